// Stand-in for the ERP client's UI API (namespace SAPbouiCOM): what the client does on Add of its own document forms that
// an add-on fills (the journal entry, form 392): the form's header and lines become a new object through the DI API.
using System;
using System.Globalization;
using System.Linq;

namespace SAPbouiCOM
{
    internal static class ClientDocuments
    {
        /// <summary>True for the client forms whose Add this stand-in saves.</summary>
        internal static bool Saves(Form f) { return f.TypeEx == "392"; }

        /// <summary>Adds the object the form shows; false when the form is not one of these. The key is null when the DI API refused
        /// the object (its error goes to the status bar and the form stays as it is).</summary>
        internal static bool TryAdd(Form f, out string key)
        {
            key = null;
            if (!Saves(f)) return false;
            foreach (Item it in f.Items.List) if (it.Type == BoFormItemTypes.it_MATRIX) ((Matrix)it.Specific).FlushToDataSource();
            var di = f.App.Company.DI;
            var je = (TorneVoCOM.JournalEntries)di.GetBusinessObject(TorneVoCOM.BoObjectTypes.oJournalEntries);
            DBDataSource h = f.DataSources.DBDataSources.Item("OJDT"), l = f.DataSources.DBDataSources.Item("JDT1");
            DateTime d;
            if (Date(h.GetValue("RefDate", 0), out d)) je.ReferenceDate = d;
            if (Date(h.GetValue("DueDate", 0), out d)) je.DueDate = d;
            if (Date(h.GetValue("TaxDate", 0), out d)) je.TaxDate = d;
            if (Date(h.GetValue("VatDate", 0), out d)) je.VatDate = d;
            je.Memo = h.GetValue("Memo", 0);
            int n = 0;
            for (int r = 0; r < l.Size; r++)
            {
                string acct = l.GetValue("Account", r).Trim();
                if (acct == "") continue;
                if (n++ > 0) je.Lines.Add();
                // a business partner's code goes in as the line's short name (posted to its control account), a G/L account as the account
                if (di.ExecuteTable("SELECT 1 FROM OCRD WHERE CardCode = " + Fmt.Quote(acct)).Rows.Count > 0) je.Lines.ShortName = acct; else je.Lines.AccountCode = acct;
                je.Lines.Debit = Fmt.Num(l.GetValue("Debit", r));
                je.Lines.Credit = Fmt.Num(l.GetValue("Credit", r));
                je.Lines.LineMemo = l.GetValue("LineMemo", r);
                je.Lines.ProjectCode = l.GetValue("Project", r);
                je.Lines.CostingCode = l.GetValue("ProfitCode", r);
            }
            if (je.Add() != 0)
            {
                di.GetLastError(out int code, out string msg);
                f.App.StatusBar.SetText(msg + " [" + code + "]", BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Error);
                return true;
            }
            di.GetNewObjectCode(out key);
            return true;
        }

        static bool Date(string v, out DateTime d)
        {
            return DateTime.TryParseExact(v ?? "", "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }
    }
}
