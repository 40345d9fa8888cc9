// Stand-in for the ERP client's UI API (namespace SAPbouiCOM): what the client's internal reconciliation does. Its selection
// form (120060803) names the business partners (item 120000008, and a further one in 10000085); its reconciliation form
// (120060805) lists their open journal lines (JDT1) and, on "Reconcile" (120000001), reconciles the ticked lines plainly on
// the company database: a reconciliation OITR with one ITR1 row per line, the lines' open balances closed. The form then
// shows that reconciliation (data source OITR) in OK mode. The form that shows a reconciliation (10000006, opened by its linked
// button, object 321) cancels it with "Cancel Reconciliation" (10000011).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SD = System.Data;

namespace SAPbouiCOM
{
    internal static class ClientReconciliation
    {
        /// <summary>"Cancel Reconciliation" (10000011) on the form showing a reconciliation (10000006): the reconciliation is marked
        /// cancelled and its lines are open again with the amounts they were reconciled with.</summary>
        internal static bool Cancel(Form f)
        {
            var d = f.DataSources.DBDataSources.Item("OITR");
            string num = d.Size > 0 ? d.GetValue("ReconNum", 0) : "";
            var di = f.App.Company.DI;
            if (num == "" || d.GetValue("Canceled", 0) == "Y")
            {
                f.App.StatusBar.SetText("The reconciliation cannot be cancelled", BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Error);
                return false;
            }
            foreach (SD.DataRow r in di.ExecuteTable("SELECT TransId, TransRowId, ReconSum, IsCredit FROM ITR1 WHERE ReconNum = " + num).Rows)
                di.ExecuteTable("UPDATE JDT1 SET BalDueDeb = IFNULL(BalDueDeb, 0) + " + (Fmt.FromDb(r[3]) == "C" ? "0" : Fmt.FromDb(r[2])) + ", BalDueCred = IFNULL(BalDueCred, 0) + "
                    + (Fmt.FromDb(r[3]) == "C" ? Fmt.FromDb(r[2]) : "0") + ", IntrnMatch = 0 WHERE TransId = " + Fmt.FromDb(r[0]) + " AND Line_ID = " + Fmt.FromDb(r[1]));
            di.ExecuteTable("UPDATE OITR SET Canceled = 'Y' WHERE ReconNum = " + num);
            ClientActions.QueryBy(d, "ReconNum", num);
            return true;
        }

        /// <summary>Origin of a journal line as the reconciliation form shows it, by the transaction type.</summary>
        static string Origin(string transType)
        {
            switch (transType)
            {
                case "13": return "IN"; case "14": return "CN"; case "18": return "PU"; case "19": return "PC"; case "24": return "RC"; case "46": return "PS";
                case "203": return "DT"; case "204": return "DT"; default: return "JE";
            }
        }

        /// <summary>Fills a new reconciliation form with the open lines of the partners named on the last selection form.</summary>
        internal static void Fill(Application app, Form f)
        {
            Form sel = app.Forms.List.LastOrDefault(x => x.TypeEx == "120060803");
            var codes = new List<string>();
            if (sel != null)
                foreach (string uid in new[] { "120000008", "10000085" })
                    if (sel.HasItem(uid))
                        foreach (string c in sel.Items.Item(uid).Raw.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                            if (c.Trim() != "" && !codes.Contains(c.Trim())) codes.Add(c.Trim());
            f.Mode = BoFormMode.fm_ADD_MODE;
            Load(f, codes);
        }

        static void Load(Form f, List<string> codes)
        {
            var m = (Matrix)f.Items.Item("120000039").Specific;
            m.Clear();
            foreach (string k in Lines.Keys.Where(k => k.StartsWith(f.UniqueID + "|")).ToList()) Lines.Remove(k);
            if (codes.Count == 0) return;
            var di = f.App.Company.DI;
            // amounts as the client shows them: the company's separators, the currency on its side
            var adm = di.ExecuteTable("SELECT MainCurncy, DecSep, ThousSep, CurOnRight, SumDec FROM OADM").Rows[0];
            string cur = Convert.ToString(adm[0]);
            var nf = new NumberFormatInfo { NumberDecimalSeparator = Fmt.FromDb(adm[1]) == "" ? "." : Fmt.FromDb(adm[1]), NumberGroupSeparator = Fmt.FromDb(adm[2]) };
            string pattern = "#,##0." + new string('0', adm[4] is DBNull ? 2 : Convert.ToInt32(adm[4]));
            Func<string, double, string> amount = (c, v) => Fmt.FromDb(adm[3]) == "Y" ? Math.Abs(v).ToString(pattern, nf) + " " + c : c + " " + Math.Abs(v).ToString(pattern, nf);
            var t = di.ExecuteTable("SELECT T0.TransId, T0.Line_ID, T1.TransType, T1.BaseRef, T0.Ref1, IFNULL(T0.BalDueDeb, 0) - IFNULL(T0.BalDueCred, 0), T0.FCCurrency, "
                + "IFNULL(T0.BalFcDeb, 0) - IFNULL(T0.BalFcCred, 0), T0.ShortName FROM JDT1 T0 INNER JOIN OJDT T1 ON T1.TransId = T0.TransId WHERE T0.ShortName IN ("
                + string.Join(", ", codes.Select(Fmt.Quote)) + ") AND (IFNULL(T0.BalDueDeb, 0) <> 0 OR IFNULL(T0.BalDueCred, 0) <> 0) ORDER BY T0.TransId, T0.Line_ID");
            foreach (SD.DataRow r in t.Rows)
            {
                m.AddRow(1, -1);
                int row = m.RowCount;
                string type = Fmt.FromDb(r[2]);
                string baseRef = Fmt.FromDb(r[3]);
                m.Columns.Item("120000002").Values[row - 1] = "N";
                m.Columns.Item("120000005").Values[row - 1] = Origin(type);
                m.Columns.Item("10000045").Values[row - 1] = baseRef != "" ? baseRef : Fmt.FromDb(r[0]);
                m.Columns.Item("120000011").Values[row - 1] = Fmt.FromDb(r[4]);
                // the open amount of the line with its currency (debit and credit lines alike)
                m.Columns.Item("120000014").Values[row - 1] = amount(cur, Convert.ToDouble(r[5]));
                m.Columns.Item("120000016").Values[row - 1] = Fmt.FromDb(r[6]) == "" ? "" : amount(Fmt.FromDb(r[6]), Convert.ToDouble(r[7]));
                Lines[f.UniqueID + "|" + row] = new[] { Fmt.FromDb(r[0]), Fmt.FromDb(r[1]), type, Fmt.FromDb(r[8]), Convert.ToDouble(r[5]).ToString("R", Fmt.Inv) };
            }
        }

        /// <summary>The journal line behind each matrix row (form UID|row): TransId, Line_ID, TransType, ShortName, open balance.</summary>
        static readonly Dictionary<string, string[]> Lines = new Dictionary<string, string[]>();

        /// <summary>"Reconcile": the ticked lines must balance; they are reconciled and the form shows the new reconciliation.</summary>
        internal static bool Reconcile(Form f)
        {
            var m = (Matrix)f.Items.Item("120000039").Specific;
            var rows = new List<string[]>();
            for (int r = 1; r <= m.RowCount; r++)
                if (m.Columns.Item("120000002").Values[r - 1] == "Y" && Lines.TryGetValue(f.UniqueID + "|" + r, out string[] l)) rows.Add(l);
            double sum = rows.Sum(l => double.Parse(l[4], Fmt.Inv));
            if (rows.Count < 2 || Math.Round(sum, 2) != 0)
            {
                f.App.StatusBar.SetText(rows.Count < 2 ? "Select at least two transactions to reconcile" : "Selected transactions are not balanced", BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Error);
                return false;
            }
            var di = f.App.Company.DI;
            int num = Convert.ToInt32(di.ExecuteTable("SELECT IFNULL(MAX(ReconNum), 0) + 1 FROM OITR").Rows[0][0]);
            string date = f.HasItem("120000020") ? Fmt.NormDate(f.Items.Item("120000020").Raw) : "";
            if (date.Length != 8) date = DateTime.Today.ToString("yyyyMMdd", Fmt.Inv);
            date = date.Substring(0, 4) + "-" + date.Substring(4, 2) + "-" + date.Substring(6, 2);
            double total = rows.Where(l => double.Parse(l[4], Fmt.Inv) > 0).Sum(l => double.Parse(l[4], Fmt.Inv));
            di.ExecuteTable("INSERT INTO OITR (ReconNum, ReconDate, ReconType, Total, IsCard, CardOrAcct, Canceled) VALUES (" + num + ", " + Fmt.Quote(date) + ", '0', "
                + total.ToString("R", Fmt.Inv) + ", 'C', " + Fmt.Quote(rows[0][3]) + ", 'N')");
            int seq = 0;
            foreach (string[] l in rows)
            {
                double bal = double.Parse(l[4], Fmt.Inv);
                di.ExecuteTable("INSERT INTO ITR1 (ReconNum, LineSeq, TransId, TransRowId, SrcObjTyp, SrcObjAbs, ReconSum, ReconSumFC, IsCredit) VALUES (" + num + ", " + (seq++) + ", "
                    + l[0] + ", " + l[1] + ", " + Fmt.Quote(l[2]) + ", " + l[0] + ", " + Math.Abs(bal).ToString("R", Fmt.Inv) + ", 0, " + (bal < 0 ? "'C'" : "'D'") + ")");
                di.ExecuteTable("UPDATE JDT1 SET BalDueDeb = 0, BalDueCred = 0, BalFcDeb = 0, BalFcCred = 0, IntrnMatch = " + num + " WHERE TransId = " + l[0] + " AND Line_ID = " + l[1]);
            }
            var d = f.DataSources.DBDataSources.Item("OITR");
            ClientActions.QueryBy(d, "ReconNum", num.ToString(CultureInfo.InvariantCulture));
            f.Mode = BoFormMode.fm_OK_MODE;
            return true;
        }
    }
}
