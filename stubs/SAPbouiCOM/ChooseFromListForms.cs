// Stand-in for the ERP client's UI API (namespace SAPbouiCOM): the client's choose-from-list window. Opening a choose-from-list on
// an item or a matrix cell raises et_CHOOSE_FROM_LIST (before); the client then shows the list form of the list's object
// (ClientForms\<type>.srf, its matrix "7" with columns named as the object's table columns) with the rows that meet the list's
// conditions. A double click on a row, or "1" with rows selected, closes the list and returns the chosen rows to the form that
// opened it (et_CHOOSE_FROM_LIST after, SelectedObjects). A search (find mode) that matches several records shows them the same
// way in the client's list 9999 (matrix "7", columns named as the fields); the chosen record is shown in the form that searched.
using System;
using System.Collections.Generic;
using System.Linq;
using SD = System.Data;

namespace SAPbouiCOM
{
    internal static class ClientChooseFromList
    {
        /// <summary>Object type -> the client's list form that shows it.</summary>
        static readonly Dictionary<string, string> s_formOfObject = new Dictionary<string, string> { { "73", "10072" } };

        sealed class Pending { public Form Caller; public string Item, Col, Cfl, Find; public int Row; public SD.DataTable Rows; }
        // keyed by the list form itself: a list left open by an earlier client keeps its entry apart from a later form with the same UID
        static readonly Dictionary<Form, Pending> s_open = new Dictionary<Form, Pending>();

        internal static Form Open(Application app, Form f, string item, string col, int row)
        {
            Item it = f.Items.Item(item);
            string cflUid = col != "" ? ((Matrix)it.Specific).Columns.Item(col).ChooseFromListUID : it.P.CflUid;
            var cfl = f.ChooseFromLists.Item(cflUid);
            if (!s_formOfObject.TryGetValue(cfl.ObjectType, out string type)) throw new InvalidOperationException("No list form in the stand-in for object " + cfl.ObjectType);
            string table = ClientActions.TableOfObject(cfl.ObjectType) ?? throw new InvalidOperationException("No table known for object " + cfl.ObjectType);
            if (!app.RaiseItem(f, BoEventTypes.et_CHOOSE_FROM_LIST, true, item, col, row, false, true, e => e.ChooseFromListUID = cflUid)) return null;
            var rows = app.Company.DI.ExecuteTable("SELECT * FROM " + Fmt.N(table) + cfl.GetConditions().ToWhere());
            Form list = ClientForms.Open(app, type);
            var m = (Matrix)list.Items.Item("7").Specific;
            m.Clear();
            foreach (SD.DataRow r in rows.Rows)
            {
                m.AddRow(1, -1);
                foreach (Column c in m.Columns.List)
                    if (rows.Columns.Contains(c.UniqueID)) c.Values[m.RowCount - 1] = Fmt.FromDb(r[c.UniqueID]);
            }
            s_open[list] = new Pending { Caller = f, Item = item, Col = col, Row = row, Cfl = cflUid, Rows = rows };
            return list;
        }

        /// <summary>The records a search matched (the main data source's records) listed in the client's form 9999.</summary>
        internal static bool OpenFind(Form f, DBDataSource d, string keyField)
        {
            if (!System.IO.File.Exists(System.IO.Path.Combine(ClientForms.Folder, "9999.srf"))) return false;
            Form list = ClientForms.Open(f.App, "9999");
            var m = (Matrix)list.Items.Item("7").Specific;
            m.Clear();
            var keys = new SD.DataTable();
            keys.Columns.Add(keyField);
            for (int i = 0; i < d.Size; i++)
            {
                m.AddRow(1, -1);
                foreach (Column c in m.Columns.List)
                    if (d.Fields.Has(c.UniqueID)) c.Values[m.RowCount - 1] = d.GetValue(c.UniqueID, i);
                keys.Rows.Add(d.GetValue(keyField, i));
            }
            s_open[list] = new Pending { Caller = f, Find = keyField, Rows = keys };
            return true;
        }

        /// <summary>"1" on a list form: the selected rows are chosen (none selected: nothing happens).</summary>
        internal static bool PickSelected(Form list)
        {
            if (!s_open.ContainsKey(list)) return false;
            var m = (Matrix)list.Items.Item("7").Specific;
            Pick(list, m.Selection.OrderBy(x => x).ToArray());
            return true;
        }

        /// <summary>Closes the list form and returns the rows (1-based matrix rows) to the form that opened it.</summary>
        internal static bool Pick(Form list, int[] rows)
        {
            if (!s_open.TryGetValue(list, out Pending p)) return false;
            if (rows.Length == 0) return true;
            s_open.Remove(list);
            var sel = p.Rows.Clone();
            foreach (int r in rows) if (r >= 1 && r <= p.Rows.Rows.Count) sel.ImportRow(p.Rows.Rows[r - 1]);
            var app = list.App;
            if (p.Find != null)
            {
                // the chosen record is in the form that searched before the list closes and that form is active again
                ClientActions.ShowRecord(p.Caller, Convert.ToString(sel.Rows[0][0]));
                CloseTo(list, p.Caller);
                return true;
            }
            app.RaiseItem(p.Caller, BoEventTypes.et_CHOOSE_FROM_LIST, false, p.Item, p.Col, p.Row, true, true,
                e => { e.ChooseFromListUID = p.Cfl; e.SelectedObjects = sel.Rows.Count > 0 ? DataTable.FromTable(p.Cfl, sel) : null; });
            CloseTo(list, p.Caller);
            return true;
        }

        /// <summary>Closes the list form; the form that opened it is active again (et_FORM_ACTIVATE once: closing the active list activates the form below it).</summary>
        static void CloseTo(Form list, Form caller)
        {
            var app = list.App;
            bool top = app.Forms.ActiveFormOrNull == list;
            list.Close();
            if (top && caller.Visible && caller.TypeEx != "169" && app.Forms.ActiveFormOrNull == caller) return;
            if (app.Forms.ActiveFormOrNull == caller) app.RaiseItem(caller, BoEventTypes.et_FORM_ACTIVATE, false);
            else caller.Select();
        }
    }
}
