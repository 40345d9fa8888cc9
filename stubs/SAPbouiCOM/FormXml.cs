// Stand-in for the ERP client's UI API (namespace SAPbouiCOM): builds forms from the client's batch form XML
// (<Application><forms><action type="add|update"><form …>), the format of the add-on's .srf files.
using System;
using System.Globalization;
using System.Xml;

namespace SAPbouiCOM
{
    internal static class FormXml
    {
        static string A(XmlNode n, string name, string def = "")
        {
            if (n?.Attributes == null) return def;
            foreach (XmlAttribute x in n.Attributes) if (string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase)) return x.Value;
            return def;
        }
        static int I(XmlNode n, string name, int def)
        {
            string s = A(n, name, null);
            return s != null && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : def;
        }
        /// <summary>An enum attribute given by number (the client's form XML) or by name.</summary>
        static T En<T>(XmlNode n, string name, T def) where T : struct
        {
            string s = A(n, name, null);
            if (string.IsNullOrEmpty(s)) return def;
            if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int v)) return (T)Enum.ToObject(typeof(T), v);
            return Enum.TryParse(s, true, out T e) ? e : def;
        }
        static bool B(XmlNode n, string name, bool def)
        {
            string s = A(n, name, null);
            if (string.IsNullOrEmpty(s)) return def;
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("Y", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Loads every form of the batch; returns the last form built. UIDs "F_n" are given to forms the XML leaves without one.</summary>
        internal static Form Load(Application app, string xml, string uidOverride, bool raiseLoad = true)
        {
            var doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(xml);
            Form last = null;
            var actions = doc.SelectNodes("/Application/forms/action");
            if (actions.Count == 0) throw new InvalidOperationException("LoadBatchActions: no /Application/forms/action in the XML");
            foreach (XmlNode action in actions)
            {
                string at = A(action, "type", "add");
                foreach (XmlNode fx in action.SelectNodes("form"))
                {
                    string uid = uidOverride ?? A(fx, "uid");
                    Form f;
                    if (at == "update")
                    {
                        f = app.Forms.Item(uid);
                        Fill(f, fx);
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(uid)) uid = app.NextFormUid();
                        if (app.Forms.Find(uid) != null) throw new InvalidOperationException("Form - Already exists [" + uid + "]");
                        string type = A(fx, "FormType", A(fx, "appformnumber", "-1"));
                        f = new Form(app, uid, type);
                        Fill(f, fx);
                        app.Forms.Add(f);
                        if (!raiseLoad) { last = f; continue; }
                        app.RaiseItem(f, BoEventTypes.et_FORM_LOAD, false);
                        if (B(fx, "visible", false)) f.Visible = true;
                    }
                    last = f;
                }
            }
            // Only the last form built is handed back, so the earlier forms of a multi-form batch
            // are reached through app.Forms; the client's LoadBatchActions returns nothing and
            // reports its results through GetLastBatchResults instead.
            return last;
        }

        static void Fill(Form f, XmlNode fx)
        {
            f.Title = A(fx, "title", f.Title);
            f.Left = I(fx, "left", f.Left); f.Top = I(fx, "top", f.Top);
            f.Width = I(fx, "width", f.Width); f.Height = I(fx, "height", f.Height);
            f.ClientWidth = I(fx, "client_width", f.Width - 10); f.ClientHeight = I(fx, "client_height", f.Height - 30);
            f.PaneLevel = I(fx, "pane", f.PaneLevel);
            f.DefButton = A(fx, "default_button", f.DefButton);
            f.AutoManaged = B(fx, "AutoManaged", f.AutoManaged);
            f.SupportedModes = I(fx, "SupportedModes", f.SupportedModes);
            f.Modal = A(fx, "BorderStyle") == "4" || B(fx, "modality", f.Modal);
            f.LoadAll = B(fx, "LoadAll", f.LoadAll);
            f.SaveRecord = B(fx, "SaveRecord", f.SaveRecord);
            string ot = A(fx, "ObjectType");
            if (ot != "") f.BusinessObjectType = ot;
            int mode = I(fx, "mode", -1);
            if (mode >= 0) f.Mode = (BoFormMode)mode;

            foreach (XmlNode d in fx.SelectNodes("datasources/dbdatasources/action/datasource"))
                f.DataSources.DBDataSources.Add(A(d, "tablename"));
            foreach (XmlNode d in fx.SelectNodes("datasources/userdatasources/action/datasource"))
            {
                string u = A(d, "uid");
                if (f.DataSources.UserDataSources.Find(u) == null)
                    f.DataSources.UserDataSources.Add(u, En(d, "type", BoDataType.dt_SHORT_TEXT), I(d, "size", 254));
            }
            foreach (XmlNode d in fx.SelectNodes("datasources/DataTables/DataTable"))
            {
                var t = f.DataSources.DataTables.Add(A(d, "Uid", A(d, "uid")));
                var q = d.SelectSingleNode("Query");
                if (q != null && q.InnerText.Trim() != "") t.ExecuteQuery(q.InnerText);
            }
            foreach (XmlNode act in fx.SelectNodes("Menus/action"))
                foreach (XmlNode m in act.SelectNodes("Menu"))
                    f.EnableMenu(A(m, "uid"), A(act, "type") != "disable");
            foreach (XmlNode c in fx.SelectNodes("ChooseFromListCollection/action/ChooseFromList"))
            {
                string u = A(c, "UniqueID");
                if (u == "" || u == "-1") continue;
                var cfl = f.ChooseFromLists.Add(new ChooseFromListCreationParams { UniqueID = u, ObjectType = A(c, "ObjectType"), MultiSelection = B(c, "MultiSelection", false) });
                var cond = new Conditions();
                foreach (XmlNode cn in c.SelectNodes("conditions/condition"))
                {
                    var x = cond.Add();
                    x.Alias = A(cn, "alias"); x.CondVal = A(cn, "cond_value"); x.CondEndVal = A(cn, "cond_end_val");
                    x.Operation = (BoConditionOperation)I(cn, "operation", 1); x.Relationship = (BoConditionRelationship)I(cn, "relationship", 0);
                    x.BracketOpenNum = I(cn, "bracket_open_num", 0); x.BracketCloseNum = I(cn, "bracket_close_num", 0);
                }
                cfl.SetConditions(cond);
            }
            foreach (XmlNode act in fx.SelectNodes("items/action"))
            {
                string at = A(act, "type", "add");
                foreach (XmlNode ix in act.SelectNodes("item"))
                {
                    string uid = A(ix, "uid");
                    Item it = f.Items.Find(uid);
                    if (at == "remove") { if (it != null) f.Items.List.Remove(it); continue; }
                    if (it == null) it = f.Items.Add(uid, En(ix, "type", BoFormItemTypes.it_EDIT));
                    FillItem(f, it, ix);
                }
            }
            var db = fx.SelectSingleNode("DataBrowser");
            if (db != null) f.DataBrowser.BrowseBy = A(db, "BrowseBy");
            var st = fx.SelectSingleNode("Settings");
            if (st != null) { f.Settings.Enabled = B(st, "Enabled", true); f.Settings.MatrixUID = A(st, "MatrixUID"); }
            // option buttons and folders grouped in the XML by their GroupWith/val attributes
            foreach (XmlNode ix in fx.SelectNodes("items/action/item"))
            {
                string g = A(ix.SelectSingleNode("specific"), "GroupWith");
                if (g != "" && f.HasItem(g)) Groups.Join(f, A(ix, "uid"), g);
            }
        }

        static void FillItem(Form f, Item it, XmlNode ix)
        {
            it.Left = I(ix, "left", it.Left); it.Top = I(ix, "top", it.Top); it.Width = I(ix, "width", it.Width); it.Height = I(ix, "height", it.Height);
            it.Visible = B(ix, "visible", it.Visible); it.Enabled = B(ix, "enabled", it.Enabled);
            it.FromPane = I(ix, "from_pane", it.FromPane); it.ToPane = I(ix, "to_pane", it.ToPane);
            it.LinkTo = A(ix, "linkto", it.LinkTo); it.Description = A(ix, "description", it.Description);
            it.RightJustified = B(ix, "right_just", it.RightJustified); it.DisplayDesc = B(ix, "disp_desc", it.DisplayDesc);
            it.AffectsFormMode = B(ix, "AffectsFormMode", it.AffectsFormMode);
            it.ForeColor = I(ix, "forecolor", it.ForeColor); it.BackColor = I(ix, "backcolor", it.BackColor);
            it.TextStyle = I(ix, "text_style", it.TextStyle); it.FontSize = I(ix, "font_size", it.FontSize); it.TabOrder = I(ix, "tab_order", it.TabOrder);
            var sp = ix.SelectSingleNode("specific");
            if (sp == null) return;
            var p = it.P;
            p.Caption = A(sp, "caption", p.Caption);
            p.ValOn = A(sp, "val_on", p.ValOn); p.ValOff = A(sp, "val_off", p.ValOff);
            p.CflUid = A(sp, "ChooseFromListUID", p.CflUid); p.CflAlias = A(sp, "ChooseFromListAlias", p.CflAlias);
            p.IsPassword = B(sp, "IsPassword", p.IsPassword); p.SuppressZeros = B(sp, "supp_zeros", p.SuppressZeros);
            p.Picture = A(sp, "picture", p.Picture);
            p.LinkedObject = A(sp, "linkedObject", A(sp, "LinkedObjectType", p.LinkedObject));
            Bind(it.DataBind, sp.SelectSingleNode("databind"));
            AddValues(it.ValidValues, sp);
            QueryValues(f, it.ValidValues, A(sp, "ValidValuesQuery"));
            string value = A(sp, "value", null);
            if (value != null) ((IHost)it).Raw = value;
            if (it.Type == BoFormItemTypes.it_MATRIX)
            {
                var m = (Matrix)it.Specific;
                m.SelectionMode = (BoMatrixSelect)I(sp, "SelectionMode", (int)m.SelectionMode);
                m.KeepsNewRow = B(sp, "NewRow", m.KeepsNewRow);
                foreach (XmlNode cx in sp.SelectNodes("columns/action/column"))
                {
                    var c = m.Columns.Add(A(cx, "uid"), En(cx, "type", BoFormItemTypes.it_EDIT));
                    c.TitleObject.Caption = A(cx, "title"); c.Description = A(cx, "description");
                    c.Visible = B(cx, "visible", true); c.Editable = B(cx, "editable", true); c.Width = I(cx, "width", c.Width);
                    c.RightJustified = B(cx, "right_just", false); c.DisplayDesc = B(cx, "disp_desc", false);
                    c.TitleObject.Sortable = B(cx, "sortable", false); c.AffectsFormMode = B(cx, "AffectsFormMode", true);
                    c.ValOn = A(cx, "val_on", c.ValOn); c.ValOff = A(cx, "val_off", c.ValOff);
                    c.ChooseFromListUID = A(cx, "ChooseFromListUID"); c.ChooseFromListAlias = A(cx, "ChooseFromListAlias");
                    Bind(c.DataBind, cx.SelectSingleNode("databind"));
                    AddValues(c.ValidValues, cx);
                    QueryValues(f, c.ValidValues, A(cx, "ValidValuesQuery"));
                    var ext = cx.SelectSingleNode("ExtendedObject");
                    if (ext != null) c.P.LinkedObject = A(ext, "linkedObject", A(ext, "LinkedObjectType"));
                }
            }
        }

        static void Bind(DataBind b, XmlNode d)
        {
            if (d == null) return;
            if (B(d, "databound", false) || A(d, "alias") != "") b.SetBound(true, A(d, "table"), A(d, "alias"));
        }

        /// <summary>Stand-in attribute for the client's own forms: the combo's valid values are the rows (value, description) of this query,
        /// as the client fills them from the company database.</summary>
        static void QueryValues(Form f, ValidValues vv, string sql)
        {
            if (string.IsNullOrEmpty(sql)) return;
            foreach (System.Data.DataRow r in f.App.Company.DI.ExecuteTable(sql).Rows)
            {
                string v = Fmt.FromDb(r[0]);
                if (vv.List.TrueForAll(x => x.Value != v)) vv.Add(v, r.Table.Columns.Count > 1 ? Convert.ToString(r[1]) : v);
            }
        }

        static void AddValues(ValidValues vv, XmlNode sp)
        {
            foreach (XmlNode v in sp.SelectNodes("ValidValues/action/ValidValue"))
            {
                string val = A(v, "value");
                if (vv.List.TrueForAll(x => x.Value != val)) vv.Add(val, A(v, "description"));
            }
        }
    }
}
