// Stand-in for the ERP client's UI API (namespace SAPbouiCOM): the client's document printing. Its selection form (184) names
// the document type (item 3, "<object> --"), the number range (11, 13) and the posting dates (10000080, 10000081); the document
// form (191) lists the documents in that range (matrix 3: tick column 0, number column 1) and, on OK, prints the ticked ones:
// the stand-in writes one line per document to standard output ("[Print] <object> <number>").
// Print (menu 520) on a client form prints the payment it shows with the default layout of its report type (RTYP.DEFLT_REP, which the
// client keeps per report type): "[Print] <object> <number> <layout>".
using System;
using System.Collections.Generic;
using System.Linq;
using SD = System.Data;

namespace SAPbouiCOM
{
    internal static class ClientPrinting
    {
        /// <summary>The document type each open document form lists (form UID -> object type).</summary>
        static readonly Dictionary<string, string> Types = new Dictionary<string, string>();

        static string Table(string objectType)
        {
            return objectType == "13" ? "OINV" : objectType == "14" ? "ORIN" : objectType == "165" ? "OCSI" : null;
        }

        /// <summary>Fills the document form with the documents the last selection form names.</summary>
        internal static void Fill(Application app, Form f)
        {
            var m = (Matrix)f.Items.Item("3").Specific;
            m.Clear();
            Types.Remove(f.UniqueID);
            Form sel = app.Forms.List.LastOrDefault(x => x.TypeEx == "184");
            if (sel == null) return;
            Func<string, string> v = uid => sel.HasItem(uid) ? sel.Items.Item(uid).Raw.Trim() : "";
            string type = v("3").Split(' ')[0];
            string table = Table(type);
            if (table == null) return;
            Types[f.UniqueID] = type;
            var where = new List<string> { "CANCELED = 'N'" };
            int n;
            if (int.TryParse(v("11"), out n)) where.Add("DocNum >= " + n);
            if (int.TryParse(v("13"), out n)) where.Add("DocNum <= " + n);
            string d1 = Fmt.NormDate(v("10000080")), d2 = Fmt.NormDate(v("10000081"));
            if (d1.Length == 8) where.Add("DocDate >= " + Fmt.Quote(d1));
            if (d2.Length == 8) where.Add("DocDate <= " + Fmt.Quote(d2));
            bool exists = f.App.Company.DI.ExecuteTable("SELECT name FROM sqlite_master WHERE type = 'table' AND name = " + Fmt.Quote(table)).Rows.Count > 0;
            if (!exists) return;
            foreach (SD.DataRow r in f.App.Company.DI.ExecuteTable("SELECT DocNum FROM " + table + " WHERE " + string.Join(" AND ", where) + " ORDER BY DocNum").Rows)
            {
                m.AddRow(1, -1);
                m.Columns.Item("0").Values[m.RowCount - 1] = "N";
                m.Columns.Item("1").Values[m.RowCount - 1] = Fmt.FromDb(r[0]);
            }
        }

        /// <summary>Print (menu 520) on a payment form: the payment it shows, with the default layout of its report type (incoming RCT2, outgoing VPM2).</summary>
        internal static void PrintShown(Form f)
        {
            var d = f.DataSources.DBDataSources.List.FirstOrDefault();
            if (d == null || d.Size == 0 || d.GetValue("DocNum", 0).Trim() == "") return;
            string table = d.TableName.ToUpperInvariant();
            if (table != "ORCT" && table != "OVPM") return;
            var t = f.App.Company.DI.ExecuteTable("SELECT DEFLT_REP FROM RTYP WHERE CODE = " + Fmt.Quote(table == "ORCT" ? "RCT2" : "VPM2"));
            string layout = t.Rows.Count > 0 ? Fmt.FromDb(t.Rows[0][0]) : "";
            Console.Out.WriteLine("[Print] " + (table == "ORCT" ? "24" : "46") + " " + d.GetValue("DocNum", 0).Trim() + " " + layout);
            Console.Out.Flush();
        }

        /// <summary>OK on the document form: the ticked documents are printed.</summary>
        internal static void Print(Form f)
        {
            var m = (Matrix)f.Items.Item("3").Specific;
            string type;
            if (!Types.TryGetValue(f.UniqueID, out type)) return;
            for (int r = 1; r <= m.RowCount; r++)
                if (m.Columns.Item("0").Values[r - 1] == "Y") Console.Out.WriteLine("[Print] " + type + " " + m.Columns.Item("1").Values[r - 1]);
            Console.Out.Flush();
        }
    }
}
