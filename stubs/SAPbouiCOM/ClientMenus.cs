// Stand-in for the ERP client's UI API (namespace SAPbouiCOM): the client's own menus (present from the start), the client forms
// they open (form XML files in ClientForms\<FormType>.srf next to this assembly) and the client's record actions behind them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SAPbouiCOM
{
    internal static class ClientMenus
    {
        // parent UID -> (UID, caption, type); the client's menu tree as far as the add-on names it
        static readonly string[][] s_tree =
        {
            new[] { "", "43520", "Modules", "P" },
            new[] { "43520", "3328", "Administration", "P" },
            new[] { "3328", "43523", "Add-Ons", "P" },
            new[] { "3328", "8192", "System Initialization", "P" },
            new[] { "8192", "8194", "Company Details", "S" },
            new[] { "8192", "8199", "General Settings", "S" },
            new[] { "43520", "3072", "Inventory", "P" },
            new[] { "3072", "15872", "Price Lists", "S" },
            new[] { "43520", "1536", "Financials", "P" },
            new[] { "1536", "1537", "Chart of Accounts", "S" },
            new[] { "1536", "1540", "Journal Entry", "S" },
            new[] { "43520", "2560", "Business Partners", "P" },
            new[] { "2560", "2561", "Business Partner Master Data", "S" },
            new[] { "43520", "2048", "Sales - A/R", "P" },
            new[] { "2048", "2053", "A/R Invoice", "S" },
            new[] { "2048", "2055", "A/R Credit Memo", "S" },
            new[] { "2048", "2058", "Document Printing", "S" },
            new[] { "2048", "2330", "Down Payment", "S" },
            new[] { "43520", "2304", "Purchasing - A/P", "P" },
            new[] { "2304", "2308", "A/P Invoice", "S" },
            new[] { "2304", "2309", "A/P Credit Memo", "S" },
            new[] { "43520", "2816", "Banking", "P" },
            new[] { "2816", "2817", "Incoming Payments", "S" },
            new[] { "2816", "2818", "Outgoing Payments", "S" },
            new[] { "43520", "9456", "Reconciliations", "P" },
            new[] { "9456", "9459", "Reconciliation", "S" },
            new[] { "", "43521", "File", "P" },
            new[] { "43521", "519", "Print Preview", "S" },
            new[] { "43521", "520", "Print", "S" },
            new[] { "", "1280", "Data", "P" },
            new[] { "1280", "1281", "Find", "S" }, new[] { "1280", "1282", "Add", "S" }, new[] { "1280", "1283", "Remove", "S" },
            new[] { "1280", "1284", "Cancel", "S" }, new[] { "1280", "1285", "Restore", "S" }, new[] { "1280", "1286", "Close", "S" },
            new[] { "1280", "1287", "Duplicate", "S" }, new[] { "1280", "1288", "Next Record", "S" }, new[] { "1280", "1289", "Previous Record", "S" },
            new[] { "1280", "1290", "First Data Record", "S" }, new[] { "1280", "1291", "Last Data Record", "S" }, new[] { "1280", "1292", "Add Row", "S" },
            new[] { "1280", "1293", "Delete Row", "S" }, new[] { "1280", "1294", "Duplicate Row", "S" }, new[] { "1280", "1295", "Copy from Cell Above", "S" },
            new[] { "1280", "1296", "Copy from Cell Below", "S" }, new[] { "1280", "1299", "Close Row", "S" }, new[] { "1280", "1304", "Refresh Record", "S" },
            new[] { "1280", "4869", "Filter Table", "S" }, new[] { "1280", "4870", "Sort Table", "S" },
            new[] { "", "43525", "Help", "P" },
            new[] { "43525", "257", "About", "S" },
        };

        /// <summary>Client menu UID -> the client form type it opens (ClientForms\&lt;type&gt;.srf).</summary>
        internal static readonly Dictionary<string, string> FormOfMenu = new Dictionary<string, string>
        {
            { "257", "999999" }, { "1537", "804" }, { "1540", "392" }, { "2058", "184" }, { "2330", "65309" }, { "2561", "134" }, { "8194", "136" }, { "8199", "138" }, { "15872", "155" },
            { "2817", "170" }, { "2818", "426" }, { "9459", "120060803" }, { "2308", "141" },
        };

        /// <summary>Client matrices whose row opens another client form on a double click: "formType|itemUID" -> form type.</summary>
        internal static readonly Dictionary<string, string> FormOfDoubleClick = new Dictionary<string, string>
        {
            { "155|3", "608" },
        };

        /// <summary>Client buttons that open another client form: "formType|itemUID" -> form type.</summary>
        internal static readonly Dictionary<string, string> FormOfButton = new Dictionary<string, string>
        {
            { "170|234000001", "146" }, { "426|234000001", "196" }, { "184|1", "191" }, { "120060803|120000001", "120060805" },
        };

        /// <summary>Client keyboard shortcuts that open another client form from the active one: "formType|keys" -> form type
        /// (a payment's payment means, as the add-on sends the shortcut before Add).</summary>
        internal static readonly Dictionary<string, string> FormOfKeys = new Dictionary<string, string>
        {
            { "170|^Y", "146" }, { "426|^Y", "196" },
        };

        internal static void Seed(Application app)
        {
            foreach (var m in s_tree)
            {
                Menus parent = m[0] == "" ? app.Menus : app.MenuIndex[m[0]].SubMenus;
                parent.Add(m[1], m[2], m[3] == "P" ? BoMenuType.mt_POPUP : BoMenuType.mt_STRING, parent.Count);
            }
        }

        /// <summary>What the client does for one of its own menus (add-on menus do nothing beyond their events).</summary>
        internal static void Perform(Application app, string uid)
        {
            if (FormOfMenu.TryGetValue(uid, out string type)) { ClientForms.Open(app, type); return; }
            Form f = app.Forms.ActiveFormOrNull;
            if (f == null) return;
            // the client manages the data of its own forms and of user-defined-object forms; on an add-on's plain form it only switches the mode
            bool managed = f.BusinessObjectType != "" || f.UniqueID.StartsWith("F_");
            if (!managed)
            {
                if (uid == "1281") f.Mode = BoFormMode.fm_FIND_MODE;
                else if (uid == "1282") f.Mode = BoFormMode.fm_ADD_MODE;
                else if (uid == "1286") f.Close();
                return;
            }
            switch (uid)
            {
                case "1281": if (f.Mode != BoFormMode.fm_FIND_MODE) { f.Mode = BoFormMode.fm_FIND_MODE; ClientActions.ClearData(f); } break;
                case "1282": f.Mode = BoFormMode.fm_ADD_MODE; ClientActions.ClearData(f); ClientActions.NewDocument(f); break;
                case "1286": f.Close(); break;
                case "1288": ClientActions.Browse(f, +1); break;
                case "1289": ClientActions.Browse(f, -1); break;
                case "1290": ClientActions.Browse(f, int.MinValue); break;
                case "1291": ClientActions.Browse(f, int.MaxValue); break;
                case "1304": ClientActions.Browse(f, 0); break;
                case "520": ClientPrinting.PrintShown(f); break;
                case "1292": case "1293":
                    {
                        // the row menus work on the form's settings matrix, else its first matrix: add a row / delete the focused (selected) row
                        Item mi = f.Settings.MatrixUID != "" && f.HasItem(f.Settings.MatrixUID) ? f.Items.Item(f.Settings.MatrixUID)
                            : f.Items.List.FirstOrDefault(i => i.Type == BoFormItemTypes.it_MATRIX);
                        if (mi == null) break;
                        var m = (Matrix)mi.Specific;
                        if (uid == "1292") m.AddRow(1, -1);
                        else
                        {
                            int r = m.GetNextSelectedRow(0, BoOrderType.ot_RowOrder);
                            if (r < 1) r = m.FocusRow;
                            if (r >= 1 && r <= m.RowCount) m.DeleteRow(r);
                        }
                        if (f.Mode == BoFormMode.fm_OK_MODE) f.Mode = BoFormMode.fm_UPDATE_MODE;
                        break;
                    }
            }
        }
    }

    internal static class ClientForms
    {
        internal static string Folder { get { return Path.Combine(Path.GetDirectoryName(typeof(Application).Assembly.Location), "ClientForms"); } }

        /// <summary>Opens a client form from its form XML file; its UDF side form (type -type) too when there is a file for it.
        /// A form opened from another client form (payment means of a payment) works on that form's DB data sources of the same tables; it is then that form's child (ParentUid) and is not browsed to a record;
        /// <paramref name="show"/>, when given, loads the record the form shows before it comes to the front.</summary>
        internal static Form Open(Application app, string type, Form parent = null, Action<Form> show = null)
        {
            string file = Path.Combine(Folder, type + ".srf");
            if (!File.Exists(file)) throw new InvalidOperationException("Client form " + type + " is not in the stand-in (" + file + ")");
            Form prev = app.Forms.ActiveFormOrNull;
            Form f = FormXml.Load(app, File.ReadAllText(file), app.NextFormUid(), false);
            if (parent != null)
            {
                var own = f.DataSources.DBDataSources.List;
                for (int i = 0; i < own.Count; i++)
                {
                    DBDataSource shared = parent.DataSources.DBDataSources.Find(own[i].TableName);
                    if (shared == null) continue;
                    own[i] = shared;
                    f.ParentUid = parent.UniqueID;
                }
            }
            else if (f.Mode == BoFormMode.fm_ADD_MODE) { ClientActions.ClearData(f); ClientActions.NewDocument(f); }
            string udf = Path.Combine(Folder, "-" + type + ".srf");
            Form u = null;
            if (File.Exists(udf))
            {
                u = FormXml.Load(app, File.ReadAllText(udf), app.NextFormUid(), false);
                f.UDFFormUID = u.UniqueID;
            }
            if (type == "120060805") ClientReconciliation.Fill(app, f);
            f.Loading = true;
            if (type == "191") ClientPrinting.Fill(app, f);
            app.RaiseItem(f, BoEventTypes.et_FORM_LOAD, true);
            app.RaiseItem(f, BoEventTypes.et_FORM_LOAD, false);
            if (u != null) app.RaiseItem(u, BoEventTypes.et_FORM_LOAD, false);
            f.Loading = false;
            if (f.Closed) return f;
            f.Visible = true;
            if (u != null) u.Visible = true;
            if (show != null) show(f);
            else if (f.LoadAll)
            {
                // a list form (stand-in attribute LoadAll="1"): all rows of its table, shown in its matrices
                foreach (DBDataSource d in f.DataSources.DBDataSources.List) d.Query(null);
                foreach (Item it in f.Items.List) if (it.Type == BoFormItemTypes.it_MATRIX) ((Matrix)it.Specific).LoadFromDataSource();
            }
            else if (f.Mode == BoFormMode.fm_OK_MODE && f.ParentUid == "" && f.DataSources.DBDataSources.Count > 0) ClientActions.Browse(f, int.MinValue);
            // the new form comes to the front: the one before loses the focus, the new one gets it
            if (prev != null && prev != f) app.RaiseItem(prev, BoEventTypes.et_FORM_DEACTIVATE, false);
            if (!f.Closed) { app.Forms.Activate(f); app.RaiseItem(f, BoEventTypes.et_FORM_ACTIVATE, false); }
            return f;
        }

        /// <summary>The client's main menu form (type 169), open from the start.</summary>
        internal static void OpenMainMenu(Application app)
        {
            var f = new Form(app, "F_0", "169") { Title = "Main Menu", Left = 0, Top = 0, Width = 240, Height = 600, Visible = true };
            app.Forms.Add(f);
        }
    }

    internal static class ClientActions
    {
        /// <summary>Find/Add mode: DB data sources start with one empty record, user data sources and unbound values are cleared.</summary>
        internal static void ClearData(Form f)
        {
            foreach (DBDataSource d in f.DataSources.DBDataSources.List) { d.Clear(); d.InsertRecord(0); }
            foreach (Item it in f.Items.List)
                if (it.Type == BoFormItemTypes.it_MATRIX) { var m = (Matrix)it.Specific; m.Clear(); if (m.KeepsNewRow) m.AddRow(1, -1); }
        }

        /// <summary>A new document on a client form in add mode: its dates (DocDate, DocDueDate, TaxDate) start as today.</summary>
        internal static void NewDocument(Form f)
        {
            var d = Main(f);
            if (d == null || d.Size == 0) return;
            foreach (string k in new[] { "DocDate", "DocDueDate", "TaxDate" })
                if (d.Fields.Has(k) && d.GetValue(k, 0) == "") d.SetValue(k, 0, DateTime.Today.ToString("yyyyMMdd", Fmt.Inv));
        }

        /// <summary>The form-data event's ObjectKey as the client gives it (XML with the record's key).</summary>
        internal static string ObjectKey(Form f, string key)
        {
            if (string.IsNullOrEmpty(key)) return "";
            var d = Main(f);
            string kf = d == null ? "DocEntry" : KeyField(d);
            string root = kf.Equals("Code", StringComparison.OrdinalIgnoreCase) ? "MasterDataParams" : "DocumentParams";
            return "<?xml version=\"1.0\" encoding=\"UTF-16\" ?><" + root + "><" + kf + ">" + System.Security.SecurityElement.Escape(key) + "</" + kf + "></" + root + ">";
        }

        /// <summary>The client form that shows an object (linked buttons): 1 -> 804, 2 -> 134, 18 -> 141, 24 -> 170, 30 -> 392, 46 -> 426, 321 (internal reconciliation) -> 10000006.</summary>
        internal static string FormOfObject(string type)
        {
            switch (type) { case "1": return "804"; case "2": return "134"; case "18": return "141"; case "24": return "170"; case "30": return "392"; case "46": return "426"; case "321": return "10000006"; default: return null; }
        }

        /// <summary>What the client does for a linked button: opens the object's form showing the record with this key.</summary>
        internal static void OpenLinked(Application app, string objectType, string key)
        {
            string ft = FormOfObject(objectType);
            if (ft == null || string.IsNullOrEmpty(key)) return;
            ClientForms.Open(app, ft, null, f =>
            {
                var d = Main(f);
                if (d != null && !ShowRecord(f, key)) d.InsertRecord(0);
            });
        }

        internal static string TableOfObject(string type)
        {
            switch (type)
            {
                case "1": return "OACT"; case "2": return "OCRD"; case "4": return "OITM"; case "13": return "OINV"; case "14": return "ORIN";
                case "18": return "OPCH"; case "19": return "ORPC"; case "24": return "ORCT"; case "30": return "OJDT"; case "46": return "OVPM";
                case "20": return "OPDN"; case "23": return "OQUT"; case "73": return "OSCN";
                default: return null;
            }
        }

        static DBDataSource Main(Form f) { return f.DataSources.DBDataSources.List.FirstOrDefault(); }

        /// <summary>A client payment form (incoming 170 / outgoing 426 payment: main table ORCT / OVPM).</summary>
        internal static bool Payment(Form f)
        {
            var d = Main(f);
            return f.BusinessObjectType == "" && d != null && (d.TableName.Equals("ORCT", StringComparison.OrdinalIgnoreCase) || d.TableName.Equals("OVPM", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The client keeps a payment's total (item 77, local currency) up to date as its lines change, shown as the company writes numbers.</summary>
        internal static void Totals(Form f)
        {
            if (!Payment(f) || !f.HasItem("77")) return;
            string sep = Convert.ToString(f.App.Company.DI.ExecuteTable("SELECT DecSep FROM OADM").Rows.Cast<System.Data.DataRow>().Select(r => r[0]).FirstOrDefault());
            ((IHost)f.Items.Item("77")).Raw = PaymentLines(f).Sum(l => Fmt.Num(l["SumApplied"])).ToString("0.00", Fmt.Inv).Replace(".", sep == "" ? "." : sep);
        }

        /// <summary>The lines of a payment on account (matrix 71): account (column "1", else "8"), description, VAT group, amount (local "5", else foreign
        /// "10000024"), distribution rules, project and the user-defined columns (U_*); lines without an account or an amount are left out.</summary>
        static List<Dictionary<string, string>> PaymentLines(Form f)
        {
            var lines = new List<Dictionary<string, string>>();
            if (!f.HasItem("71")) return lines;
            var m = (Matrix)f.Items.Item("71").Specific;
            Func<string, int, string> cell = (c, r) => m.Columns.List.Any(x => x.UniqueID == c) ? m.Columns.Item(c).Cell(r) : "";
            for (int r = 1; r <= m.RowCount; r++)
            {
                string acct = cell("1", r) != "" ? cell("1", r) : cell("8", r);
                string sum = cell("5", r) != "" && Fmt.Num(cell("5", r)) != 0 ? cell("5", r) : cell("10000024", r);
                if (acct == "" || Fmt.Num(sum) == 0) continue;
                var l = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                {
                    { "AcctCode", acct }, { "Descrip", cell("3", r) }, { "VatGroup", cell("4", r) }, { "SumApplied", Fmt.Num(sum).ToString("R", Fmt.Inv) },
                    { "OcrCode", cell("10000012", r) != "" ? cell("10000012", r) : cell("10000044", r) }, { "OcrCode2", cell("10000036", r) }, { "OcrCode3", cell("10000038", r) },
                    { "OcrCode4", cell("10000040", r) }, { "OcrCode5", cell("10000042", r) }, { "Project", cell("10000010", r) },
                };
                foreach (Column c in m.Columns.List.Where(x => x.UniqueID.StartsWith("U_"))) l[c.UniqueID] = c.Cell(r);
                lines.Add(l);
            }
            return lines;
        }

        /// <summary>What is still to be paid of a payment (the form a payment means form was opened from): its lines' total less its payment means.</summary>
        internal static string BalanceDue(Form means)
        {
            Form f = means.App.Forms.Find(means.ParentUid);
            if (f == null) return "0";
            double total = PaymentLines(f).Sum(l => Fmt.Num(l["SumApplied"]));
            var d = Main(f);
            foreach (string k in new[] { "CashSum", "CheckSum", "TrsfrSum", "CreditSum" })
                if (d.Size > 0 && d.Fields.Has(k)) total -= Fmt.Num(d.GetValue(k, 0));
            return Math.Max(0, total).ToString("R", Fmt.Inv);
        }

        /// <summary>What the client does on Add of an incoming (ORCT) / outgoing (OVPM) payment: the header from the main DB data source (next DocEntry,
        /// DocNum from its series, DocType A when the account option 58 is chosen, today when no date is given), the lines of the payment on account
        /// into RCT4 / VPM4, and its journal entry (cash account against the lines' accounts) into OJDT/JDT1. The payment means must cover the lines'
        /// total, else the client refuses the document (status bar message, null).</summary>
        internal static string AddPayment(Form f)
        {
            var d = Main(f);
            var di = f.App.Company.DI;
            bool incoming = d.TableName.Equals("ORCT", StringComparison.OrdinalIgnoreCase);
            var rec = d.Records[0];
            var lines = PaymentLines(f);
            double total = lines.Sum(l => Fmt.Num(l["SumApplied"]));
            double cash = Fmt.Num(d.GetValue("CashSum", 0));
            if (lines.Count == 0 || d.GetValue("CashAcct", 0) == "" || Math.Abs(cash - total) > 0.005)
            {
                f.App.StatusBar.SetText("Payment means total must equal the document total", BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Error);
                return null;
            }
            Func<string, int> next = sql => { var t = di.ExecuteTable(sql); return t.Rows.Count > 0 && !(t.Rows[0][0] is DBNull) ? Convert.ToInt32(t.Rows[0][0]) + 1 : 1; };
            int entry = next("SELECT MAX(DocEntry) FROM " + d.TableName);
            int number = entry;
            string series = d.GetValue("Series", 0);
            if (series != "")
            {
                var s = di.ExecuteTable("SELECT NextNumber FROM NNM1 WHERE Series = " + Fmt.Quote(series));
                if (s.Rows.Count > 0 && !(s.Rows[0][0] is DBNull)) { number = Convert.ToInt32(s.Rows[0][0]); di.ExecuteTable("UPDATE NNM1 SET NextNumber = NextNumber + 1 WHERE Series = " + Fmt.Quote(series)); }
            }
            string date = d.GetValue("DocDate", 0) != "" ? d.GetValue("DocDate", 0) : DateTime.Today.ToString("yyyyMMdd", Fmt.Inv);
            int trans = next("SELECT MAX(TransId) FROM OJDT");
            rec["DocEntry"] = entry.ToString(Fmt.Inv); rec["DocNum"] = number.ToString(Fmt.Inv); rec["DocDate"] = date; rec["TransId"] = trans.ToString(Fmt.Inv);
            rec["DocTotal"] = total.ToString("R", Fmt.Inv);
            if (f.HasItem("58") && ((OptionBtn)f.Items.Item("58").Specific).Selected) rec["DocType"] = "A";
            foreach (string k in new[] { "DocDueDate", "TaxDate" }) if (d.GetValue(k, 0) == "") rec[k] = date;
            var cols = rec.Keys.Where(k => d.Fields.Has(k)).ToList();
            di.ExecuteTable("INSERT INTO " + Fmt.N(d.TableName) + " (" + string.Join(", ", cols.Select(Fmt.N)) + ") VALUES (" + string.Join(", ", cols.Select(c => Lit(d, c, rec[c]))) + ")");
            string lt = incoming ? "RCT4" : "VPM4";
            var ltCols = di.ExecuteTable("SELECT * FROM " + lt + " WHERE 1=0").Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName).ToList();
            string jdt1 = "INSERT INTO JDT1 (TransId, Line_ID, Account, ShortName, Debit, Credit, LineMemo, RefDate, DueDate, TaxDate, ProfitCode, Project, TransType) VALUES ";
            string memo = Fmt.Quote((incoming ? "Incoming payment " : "Outgoing payment ") + number);
            Func<int, string, double, double, string, string, string> jl = (n, acct, deb, cred, ocr, prj) => "(" + trans + ", " + n + ", " + Fmt.Quote(acct) + ", " + Fmt.Quote(acct) + ", "
                + deb.ToString("R", Fmt.Inv) + ", " + cred.ToString("R", Fmt.Inv) + ", " + memo + ", " + Fmt.Quote(date) + ", " + Fmt.Quote(date) + ", " + Fmt.Quote(date) + ", "
                + Fmt.Quote(ocr) + ", " + Fmt.Quote(prj) + ", " + Fmt.Quote(incoming ? "24" : "46") + ")";
            var je = new List<string> { jl(0, d.GetValue("CashAcct", 0), incoming ? cash : 0, incoming ? 0 : cash, "", "") };
            for (int i = 0; i < lines.Count; i++)
            {
                var l = lines[i];
                l["DocNum"] = entry.ToString(Fmt.Inv); l["LineId"] = i.ToString(Fmt.Inv);
                l["AcctName"] = Convert.ToString(di.ExecuteTable("SELECT AcctName FROM OACT WHERE AcctCode = " + Fmt.Quote(l["AcctCode"])).Rows.Cast<System.Data.DataRow>().Select(r => r[0]).FirstOrDefault());
                var lc = l.Keys.Where(k => ltCols.Contains(k, StringComparer.OrdinalIgnoreCase)).ToList();
                di.ExecuteTable("INSERT INTO " + lt + " (" + string.Join(", ", lc.Select(Fmt.N)) + ") VALUES (" + string.Join(", ", lc.Select(c => Fmt.Quote(l[c]))) + ")");
                double a = Fmt.Num(l["SumApplied"]);
                je.Add(jl(i + 1, l["AcctCode"], incoming ? 0 : a, incoming ? a : 0, l["OcrCode"], l["Project"]));
            }
            di.ExecuteTable("INSERT INTO OJDT (TransId, Number, RefDate, DueDate, TaxDate, Memo, TransType, BaseRef, LocTotal) VALUES (" + trans + ", " + trans + ", " + Fmt.Quote(date) + ", "
                + Fmt.Quote(date) + ", " + Fmt.Quote(date) + ", " + memo + ", " + Fmt.Quote(incoming ? "24" : "46") + ", " + Fmt.Quote(number.ToString(Fmt.Inv)) + ", " + total.ToString("R", Fmt.Inv) + ")");
            di.ExecuteTable(jdt1 + string.Join(", ", je));
            return entry.ToString(Fmt.Inv);
        }

        /// <summary>The key of the main table's current record (DocEntry or Code, else its first column).</summary>
        internal static string Key(Form f)
        {
            var d = Main(f);
            if (d == null || d.Size == 0) return "";
            return d.GetValue(KeyField(d), 0);
        }
        static string KeyField(DBDataSource d)
        {
            foreach (string k in new[] { "DocEntry", "Code" }) if (d.Fields.Has(k)) return d.Fields.Item(k).Name;
            return d.Fields.Item(0).Name;
        }
        static string Lit(DBDataSource d, string field, string v)
        {
            var t = d.Fields.Item(field).Type;
            if (v == null || v == "") return t == BoFieldsType.ft_AlphaNumeric || t == BoFieldsType.ft_Text ? "''" : "NULL";
            if (t == BoFieldsType.ft_Date && v.Length == 8) return Fmt.Quote(v.Substring(0, 4) + "-" + v.Substring(4, 2) + "-" + v.Substring(6, 2));
            if (t == BoFieldsType.ft_Float || t == BoFieldsType.ft_Integer || t == BoFieldsType.ft_ShortNumber)
                return double.TryParse(v, System.Globalization.NumberStyles.Float, Fmt.Inv, out double n) ? n.ToString("R", Fmt.Inv) : "NULL";
            return Fmt.Quote(v);
        }

        /// <summary>What the client does with a user-defined object's form on Add/Update (forms whose XML names an ObjectType):
        /// the main DB data source's record goes into its table (Add: next DocEntry, DocNum = DocEntry when empty), the other
        /// DB data sources with a DocEntry column are its lines (rewritten with LineId/VisOrder). A client form marked SaveRecord writes its
        /// main record back on Update the same way. Returns the record's key.</summary>
        internal static string Save(Form f, bool add)
        {
            if (add && f.BusinessObjectType == "" && ClientDocuments.TryAdd(f, out string added)) return added;
            var d = Main(f);
            if (d == null || (f.BusinessObjectType == "" && !(f.SaveRecord && !add)) || d.Size == 0) return Key(f);
            var di = f.App.Company.DI;
            // the rows of matrices bound to DB data sources go into their data sources first
            foreach (Item it in f.Items.List)
                if (it.Type == BoFormItemTypes.it_MATRIX && ((Matrix)it.Specific).Columns.List.Any(c => c.DataBind.DataBound && c.DataBind.TableName != "")) ((Matrix)it.Specific).FlushToDataSource();
            string kf = KeyField(d);
            var rec = d.Records[0];
            string key = d.GetValue(kf, 0);
            if (add && kf.Equals("DocEntry", StringComparison.OrdinalIgnoreCase))
            {
                var t = di.ExecuteTable("SELECT MAX(DocEntry) FROM " + Fmt.N(d.TableName));
                int next = t.Rows.Count > 0 && !(t.Rows[0][0] is DBNull) ? Convert.ToInt32(t.Rows[0][0]) + 1 : 1;
                key = next.ToString(Fmt.Inv);
                rec[kf] = key;
                if (d.Fields.Has("DocNum") && (d.GetValue("DocNum", 0) == "" || d.GetValue("DocNum", 0) == "0")) rec["DocNum"] = key;
                if (d.Fields.Has("Object") && d.GetValue("Object", 0) == "") rec["Object"] = f.BusinessObjectType;
                if (d.Fields.Has("UserSign") && d.GetValue("UserSign", 0) == "") rec["UserSign"] = di.UserSignature.ToString(Fmt.Inv);
                // the number taken from the object's default series moves that series on
                if (d.Fields.Has("DocNum"))
                    di.ExecuteTable("UPDATE NNM1 SET NextNumber = " + Lit(d, "DocNum", rec["DocNum"]) + " + 1, LastNum = " + Lit(d, "DocNum", rec["DocNum"])
                        + " WHERE Series = (SELECT DfltSeries FROM ONNM WHERE ObjectCode = " + Fmt.Quote(f.BusinessObjectType) + ") AND NextNumber <= " + Lit(d, "DocNum", rec["DocNum"]));
            }
            if (key == "") throw new InvalidOperationException("Form - the record has no key [" + d.TableName + "." + kf + "]");
            var cols = rec.Keys.Where(k => d.Fields.Has(k)).ToList();
            if (add)
                di.ExecuteTable("INSERT INTO " + Fmt.N(d.TableName) + " (" + string.Join(", ", cols.Select(Fmt.N)) + ") VALUES (" + string.Join(", ", cols.Select(c => Lit(d, c, rec[c]))) + ")");
            else
                di.ExecuteTable("UPDATE " + Fmt.N(d.TableName) + " SET " + string.Join(", ", cols.Where(c => !c.Equals(kf, StringComparison.OrdinalIgnoreCase)).Select(c => Fmt.N(c) + " = " + Lit(d, c, rec[c])))
                    + " WHERE " + Fmt.N(kf) + " = " + Lit(d, kf, key));
            foreach (DBDataSource l in f.DataSources.DBDataSources.List.Where(o => o != d && o.TableName.StartsWith("@") && o.Fields.Has("DocEntry") && o.Fields.Has("LineId")))
            {
                di.ExecuteTable("DELETE FROM " + Fmt.N(l.TableName) + " WHERE DocEntry = " + Lit(l, "DocEntry", key));
                for (int i = 0; i < l.Size; i++)
                {
                    var r = l.Records[i];
                    if (r.Where(kv => kv.Value != "" && !kv.Key.Equals("DocEntry", StringComparison.OrdinalIgnoreCase) && !kv.Key.Equals("LineId", StringComparison.OrdinalIgnoreCase)).Count() == 0) continue;
                    r["DocEntry"] = key; r["LineId"] = (i + 1).ToString(Fmt.Inv);
                    if (l.Fields.Has("VisOrder")) r["VisOrder"] = i.ToString(Fmt.Inv);
                    var lc = r.Keys.Where(k => l.Fields.Has(k)).ToList();
                    di.ExecuteTable("INSERT INTO " + Fmt.N(l.TableName) + " (" + string.Join(", ", lc.Select(Fmt.N)) + ") VALUES (" + string.Join(", ", lc.Select(c => Lit(l, c, r[c]))) + ")");
                }
            }
            return key;
        }

        /// <summary>Find mode + button 1: the first record of the main table matching the bound items that hold a value.</summary>
        internal static bool Find(Form f)
        {
            var d = Main(f);
            if (d == null) return false;
            var cond = new Conditions();
            var rec = d.Records.Count > 0 ? d.Records[0] : new Dictionary<string, string>();
            foreach (var kv in rec.Where(kv => kv.Value != ""))
            {
                var c = cond.Add(); c.Alias = kv.Key; c.Operation = BoConditionOperation.co_EQUAL; c.CondVal = kv.Value; c.Relationship = BoConditionRelationship.cr_AND;
            }
            d.Query(cond);
            if (d.Size == 0) { d.InsertRecord(0); f.App.StatusBar.SetText("No matching records found", BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Error); return false; }
            if (d.Size > 1 && ClientChooseFromList.OpenFind(f, d, KeyField(d))) return false;
            while (d.Size > 1) d.RemoveRecord(d.Size - 1);
            return Loaded(f, d);
        }

        /// <summary>Shows the record of the main table with this key (a linked object's, the one chosen in the client's list of matches); false when there is none.</summary>
        internal static bool ShowRecord(Form f, string key)
        {
            var d = Main(f);
            QueryBy(d, KeyField(d), key);
            if (d.Size == 0) return false;
            Loaded(f, d);
            return true;
        }

        /// <summary>Loads the records of a DB data source whose field holds the value.</summary>
        internal static void QueryBy(DBDataSource d, string field, string value)
        {
            var c = new Conditions(); var x = c.Add(); x.Alias = field; x.Operation = BoConditionOperation.co_EQUAL; x.CondVal = value;
            d.Query(c);
        }

        /// <summary>Record navigation over the main table by its first column (the key): step +1/-1, first, last, or 0 = reload.</summary>
        internal static void Browse(Form f, int step)
        {
            var d = Main(f);
            if (d == null) return;
            string key = KeyField(d);
            string cur = d.Size > 0 ? d.GetValue(key, 0) : "";
            var all = f.App.Company.DI.ExecuteTable("SELECT " + Fmt.N(key) + " FROM " + Fmt.N(d.TableName) + " ORDER BY " + Fmt.N(key));
            var keys = all.Rows.Cast<System.Data.DataRow>().Select(r => Fmt.FromDb(r[0])).ToList();
            if (keys.Count == 0) return;
            int i = keys.IndexOf(cur);
            int n = step == int.MinValue ? 0 : step == int.MaxValue ? keys.Count - 1 : i < 0 ? (step < 0 ? keys.Count - 1 : 0) : Math.Max(0, Math.Min(keys.Count - 1, i + step));
            if (!f.App.RaiseFormData(f, BoEventTypes.et_FORM_DATA_LOAD, true, keys[n])) return;
            QueryBy(d, key, keys[n]);
            Loaded(f, d, false);
        }

        /// <summary>A double click on a row of a list form that opens another form from it (155 -> 608): the list form's DB data
        /// sources hold the record of that row, the one the opened form works on.</summary>
        internal static void RowRecord(Form f, int row)
        {
            foreach (DBDataSource d in f.DataSources.DBDataSources.List)
            {
                d.Query(null);
                if (row < 1 || row > d.Size) continue;
                var r = d.Records[row - 1]; d.Records.Clear(); d.Records.Add(r);
            }
        }

        static bool Loaded(Form f, DBDataSource d, bool before = true)
        {
            string key = Key(f);
            if (before && !f.App.RaiseFormData(f, BoEventTypes.et_FORM_DATA_LOAD, true, key)) return false;
            foreach (DBDataSource other in f.DataSources.DBDataSources.List.Where(o => o != d))
                try { QueryBy(other, KeyField(d), key); } catch (Exception) { other.Clear(); }
            foreach (Item it in f.Items.List)
                if (it.Type == BoFormItemTypes.it_MATRIX) ((Matrix)it.Specific).LoadFromDataSource();
            // the form's UDF side form shows the same record (its data sources of the main table)
            Form u = f.UDFFormUID != "" ? f.App.Forms.Find(f.UDFFormUID) : null;
            if (u != null)
                foreach (DBDataSource ud in u.DataSources.DBDataSources.List.Where(o => o.TableName == d.TableName)) QueryBy(ud, KeyField(d), key);
            f.Mode = BoFormMode.fm_OK_MODE;
            f.App.RaiseFormData(f, BoEventTypes.et_FORM_DATA_LOAD, false, key);
            return true;
        }
    }
}
