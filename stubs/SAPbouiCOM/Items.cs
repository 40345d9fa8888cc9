// Stand-in for the ERP client's UI API (namespace SAPbouiCOM): form items and their Specific controls
// (EditText, StaticText, Button, ComboBox, CheckBox, OptionBtn, Folder, LinkedButton, PictureBox, PaneComboBox).
// Values live in the bound data source (user or DB) or in the item itself; user-like changes raise the client's item events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SAPbouiCOM
{
    public interface IItem
    {
        string UniqueID { get; }
        object Specific { get; }
        BoFormItemTypes Type { get; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
    }

    /// <summary>What a Specific reads and writes: a form item, or one cell of a matrix column.</summary>
    internal interface IHost
    {
        Form Form { get; }
        string ItemUID { get; }
        string ColUID { get; }
        int Row { get; }
        string Raw { get; set; }
        DataBind DataBind { get; }
        ValidValues ValidValues { get; }
        BoDataType DataType { get; }
        HostProps P { get; }
        bool AffectsFormMode { get; }
    }

    /// <summary>Plain properties an item or a matrix column keeps for its controls.</summary>
    internal class HostProps
    {
        public string Caption = "", ValOn = "Y", ValOff = "N", CflUid = "", CflAlias = "", Picture = "", LinkedObject = "", GroupWith = "";
        public bool Selected, IsPassword, SuppressZeros;
        public BoExpandType ExpandType = BoExpandType.et_DescriptionOnly;
    }

    public class Items : IEnumerable
    {
        private readonly Form _f;
        internal readonly List<Item> List = new List<Item>();
        internal Items(Form f) { _f = f; }
        public int Count { get { return List.Count; } }
        public IEnumerator GetEnumerator() { return List.ToArray().GetEnumerator(); }
        internal Item Find(string uid) { return List.FirstOrDefault(i => i.UniqueID == uid); }
        public Item Item(object ItemUID)
        {
            if (ItemUID is string s) return Find(s) ?? throw new InvalidOperationException("Item - The item does not exist [" + s + "] on form " + _f.UniqueID + " (" + _f.TypeEx + ")");
            int i = Convert.ToInt32(ItemUID);
            if (i < 0 || i >= List.Count) throw new IndexOutOfRangeException("Item index out of range: " + i);
            return List[i];
        }
        public Item Add(string UniqueID, BoFormItemTypes Type)
        {
            if (Find(UniqueID) != null) throw new InvalidOperationException("Item - Already exists [" + UniqueID + "]");
            var it = new Item(_f, UniqueID, Type);
            List.Add(it);
            return it;
        }
    }

    public class Item : IItem, IHost
    {
        internal readonly Form Owner;
        private string _v = "";
        private object _specific;
        internal readonly HostProps P = new HostProps();
        internal Item(Form f, string uid, BoFormItemTypes type)
        {
            Owner = f; UniqueID = uid; Type = type; DataBind = new DataBind(); ValidValues = new ValidValues(() => Owner.App);
        }

        public string UniqueID { get; }
        public BoFormItemTypes Type { get; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; } = 80;
        public int Height { get; set; } = 14;
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public int FromPane { get; set; }
        public int ToPane { get; set; }
        public string LinkTo { get; set; } = "";
        public string Description { get; set; } = "";
        public bool AffectsFormMode { get; set; } = true;
        public bool RightJustified { get; set; }
        public bool DisplayDesc { get; set; }
        public int BackColor { get; set; } = -1;
        public int ForeColor { get; set; } = -1;
        public int TextStyle { get; set; }
        public int FontSize { get; set; }
        public int TabOrder { get; set; }
        public DataBind DataBind { get; }
        internal ValidValues ValidValues { get; }
        internal BoDataType DataType
        {
            get
            {
                if (!DataBind.DataBound) return BoDataType.dt_SHORT_TEXT;
                if (DataBind.TableName == "") { var u = Owner.DataSources.UserDataSources.Find(DataBind.Alias); return u != null ? u.DataType : BoDataType.dt_SHORT_TEXT; }
                var d = Owner.DataSources.DBDataSources.Find(DataBind.TableName);
                var fl = d?.Fields.Find(DataBind.Alias);
                return fl == null ? BoDataType.dt_SHORT_TEXT : Fmt.FromField(fl.Type);
            }
        }

        public object Specific
        {
            get
            {
                if (_specific == null) _specific = Controls.Create(Type, this, true);
                return _specific;
            }
        }

        public void Update() { }
        public void Refresh() { }

        /// <summary>Plays a click on the item: et_CLICK, then for buttons, check boxes, option buttons and folders et_ITEM_PRESSED and the client's action
        /// (a check box changes after et_CLICK (before), so et_CLICK (after) reads the new value, and changes back when et_ITEM_PRESSED (before) is cancelled).</summary>
        public void Click(BoCellClickType ClickType = BoCellClickType.ct_Regular)
        {
            var app = Owner.App;
            if (ClickType == BoCellClickType.ct_Double)
            {
                if (app.RaiseItem(Owner, BoEventTypes.et_DOUBLE_CLICK, true, UniqueID)) app.RaiseItem(Owner, BoEventTypes.et_DOUBLE_CLICK, false, UniqueID);
                return;
            }
            if (ClickType == BoCellClickType.ct_Linked)
            {
                if (app.RaiseItem(Owner, BoEventTypes.et_MATRIX_LINK_PRESSED, true, UniqueID)) app.RaiseItem(Owner, BoEventTypes.et_MATRIX_LINK_PRESSED, false, UniqueID);
                return;
            }
            if (!Visible || !Enabled) throw new InvalidOperationException("Item - Can't be clicked, it is " + (Visible ? "disabled" : "invisible") + " [" + UniqueID + "]");
            Owner.FocusTo(UniqueID);
            if (!app.RaiseItem(Owner, BoEventTypes.et_CLICK, true, UniqueID)) return;
            // a check box takes its new value after et_CLICK (before), as et_CLICK (after) and et_ITEM_PRESSED read it, and gets the old one back
            // when et_ITEM_PRESSED (before) is cancelled
            string was = Raw; BoFormMode mode = Owner.Mode;
            if (Type == BoFormItemTypes.it_CHECK_BOX) ((CheckBox)Specific).Checked = !((CheckBox)Specific).Checked;
            bool changed = Raw != was;
            app.RaiseItem(Owner, BoEventTypes.et_CLICK, false, UniqueID);
            switch (Type)
            {
                case BoFormItemTypes.it_BUTTON: case BoFormItemTypes.it_CHECK_BOX: case BoFormItemTypes.it_OPTION_BUTTON:
                case BoFormItemTypes.it_FOLDER: case BoFormItemTypes.it_LINKED_BUTTON: case BoFormItemTypes.it_PICTURE:
                    break;
                default: return;
            }
            if (!app.RaiseItem(Owner, BoEventTypes.et_ITEM_PRESSED, true, UniqueID, changed: changed))
            {
                if (Type == BoFormItemTypes.it_CHECK_BOX) { Raw = was; Owner.Mode = mode; }
                return;
            }
            bool ok = true;
            switch (Type)
            {
                case BoFormItemTypes.it_OPTION_BUTTON: ((OptionBtn)Specific).Selected = true; break;
                case BoFormItemTypes.it_FOLDER: ((Folder)Specific).Select(); break;
                case BoFormItemTypes.it_LINKED_BUTTON:
                    app.RaiseItem(Owner, BoEventTypes.et_ITEM_PRESSED, false, UniqueID);
                    if (LinkTo != "" && Owner.HasItem(LinkTo)) ClientActions.OpenLinked(app, P.LinkedObject, ((IHost)Owner.Items.Item(LinkTo)).Raw);
                    return;
                case BoFormItemTypes.it_BUTTON:
                    if (ClientMenus.FormOfButton.TryGetValue(Owner.TypeEx + "|" + UniqueID, out string next))
                    {
                        app.RaiseItem(Owner, BoEventTypes.et_ITEM_PRESSED, false, UniqueID);
                        ClientForms.Open(app, next, Owner);
                        return;
                    }
                    if (UniqueID == "1") { if (Owner.TypeEx == "191") ClientPrinting.Print(Owner); ok = Owner.DefaultAction(); if (Owner.Closed) return; }
                    else if (UniqueID == "2") { app.RaiseItem(Owner, BoEventTypes.et_ITEM_PRESSED, false, UniqueID); Owner.Close(); return; }
                    else if (Owner.TypeEx == "120060805" && UniqueID == "120000001") ok = ClientReconciliation.Reconcile(Owner);
                    else if (Owner.TypeEx == "10000006" && UniqueID == "10000011") ok = ClientReconciliation.Cancel(Owner);
                    break;
            }
            app.RaiseItem(Owner, BoEventTypes.et_ITEM_PRESSED, false, UniqueID, changed: changed, success: ok);
        }

        /// <summary>Leaves the item as the user does with TAB: validate and lost-focus events.</summary>
        internal void LeaveFocus()
        {
            var app = Owner.App;
            if (app.RaiseItem(Owner, BoEventTypes.et_VALIDATE, true, UniqueID)) app.RaiseItem(Owner, BoEventTypes.et_VALIDATE, false, UniqueID);
            app.RaiseItem(Owner, BoEventTypes.et_LOST_FOCUS, false, UniqueID);
        }

        #region IHost
        Form IHost.Form { get { return Owner; } }
        string IHost.ItemUID { get { return UniqueID; } }
        string IHost.ColUID { get { return ""; } }
        int IHost.Row { get { return -1; } }
        DataBind IHost.DataBind { get { return DataBind; } }
        ValidValues IHost.ValidValues { get { return ValidValues; } }
        BoDataType IHost.DataType { get { return DataType; } }
        HostProps IHost.P { get { return P; } }
        bool IHost.AffectsFormMode { get { return AffectsFormMode; } }
        string IHost.Raw { get { return Raw; } set { Raw = value; } }
        internal string Raw
        {
            get
            {
                if (!DataBind.DataBound || DataBind.Alias == "") return _v;
                if (DataBind.TableName == "")
                {
                    var u = Owner.DataSources.UserDataSources.Find(DataBind.Alias);
                    return u != null ? u.ValueEx : _v;
                }
                var d = Owner.DataSources.DBDataSources.Find(DataBind.TableName);
                if (d == null || d.Size == 0) return _v;
                return d.GetValue(DataBind.Alias, Math.Min(Math.Max(d.Offset, 0), d.Size - 1));
            }
            set
            {
                if (!DataBind.DataBound || DataBind.Alias == "") { _v = value ?? ""; return; }
                if (DataBind.TableName == "")
                {
                    var u = Owner.DataSources.UserDataSources.Find(DataBind.Alias);
                    if (u != null) u.ValueEx = value; else _v = value ?? "";
                    return;
                }
                var d = Owner.DataSources.DBDataSources.Find(DataBind.TableName);
                if (d == null) { _v = value ?? ""; return; }
                if (d.Size == 0) d.InsertRecord(0);
                d.SetValue(DataBind.Alias, Math.Min(Math.Max(d.Offset, 0), d.Size - 1), value);
            }
        }
        #endregion
    }

    internal static class Controls
    {
        internal static object Create(BoFormItemTypes t, IHost it, bool item)
        {
            switch (t)
            {
                case BoFormItemTypes.it_EDIT: case BoFormItemTypes.it_EXTEDIT: return new EditText(it);
                case BoFormItemTypes.it_STATIC: return new StaticText(it);
                case BoFormItemTypes.it_BUTTON: return new Button(it);
                case BoFormItemTypes.it_COMBO_BOX: return new ComboBox(it);
                case BoFormItemTypes.it_PANE_COMBO_BOX: return new PaneComboBox(it);
                case BoFormItemTypes.it_CHECK_BOX: return new CheckBox(it);
                case BoFormItemTypes.it_OPTION_BUTTON: return new OptionBtn(it);
                case BoFormItemTypes.it_FOLDER: return new Folder(it);
                case BoFormItemTypes.it_LINKED_BUTTON: return new LinkedButton(it);
                case BoFormItemTypes.it_PICTURE: return new PictureBox(it);
                case BoFormItemTypes.it_MATRIX: if (item) return new Matrix((Item)it); break;
                case BoFormItemTypes.it_GRID: if (item) return new Grid((Item)it); break;
            }
            // Any item type that is not listed here, an ActiveX item for instance, gets a plain
            // Rectangle in this stub, while the client returns that type's own control object from
            // Specific.
            return item ? new Rectangle(it) : (object)new EditText(it);
        }

        /// <summary>A value change as the user makes it: the value, the form mode (OK -> update), then validate and lost-focus events.</summary>
        internal static void UserSet(IHost h, string v, bool events = true)
        {
            string old = h.Raw;
            h.Raw = v;
            string now = h.Raw;
            if (old == now) return;
            if (h.ItemUID == "71" && h.ColUID != "") ClientActions.Totals(h.Form);
            (h as Cell)?.NewRowAfterLast();
            Form f = h.Form;
            if (h.AffectsFormMode && f.Mode == BoFormMode.fm_OK_MODE) f.Mode = BoFormMode.fm_UPDATE_MODE;
            if (!events) return;
            var app = f.App;
            if (app.RaiseItem(f, BoEventTypes.et_VALIDATE, true, h.ItemUID, h.ColUID, h.Row, true))
                app.RaiseItem(f, BoEventTypes.et_VALIDATE, false, h.ItemUID, h.ColUID, h.Row, true);
            app.RaiseItem(f, BoEventTypes.et_LOST_FOCUS, false, h.ItemUID, h.ColUID, h.Row, true);
        }

        internal static string Display(IHost h, string raw)
        {
            if (h.DataType == BoDataType.dt_DATE && raw.Length == 8 && DateTime.TryParseExact(raw, "yyyyMMdd", Fmt.Inv, DateTimeStyles.None, out DateTime d))
                return d.ToString(h.Form.App.DateFormat, Fmt.Inv);
            return raw;
        }

        /// <summary>A value typed as the user sees it (dates in the company's format) into the client's internal form.</summary>
        internal static string FromDisplay(IHost h, string v)
        {
            if (h.DataType == BoDataType.dt_DATE && !string.IsNullOrWhiteSpace(v)
                && DateTime.TryParseExact(v.Trim(), h.Form.App.DateFormat, Fmt.Inv, DateTimeStyles.None, out DateTime d))
                return d.ToString("yyyyMMdd", Fmt.Inv);
            return v;
        }
    }

    /// <summary>Base of the Specific controls: an item or a matrix cell they stand on.</summary>
    public abstract class ItemControl
    {
        internal readonly IHost H;
        internal ItemControl(IHost h) { H = h; }
        public DataBind DataBind { get { return H.DataBind; } }
    }

    public class EditText : ItemControl
    {
        internal EditText(IHost h) : base(h) { }
        public string Value { get { return H.Raw; } set { Controls.UserSet(H, value); } }
        public string String { get { return Controls.Display(H, H.Raw); } set { Controls.UserSet(H, Controls.FromDisplay(H, value)); } }
        public string ChooseFromListUID { get { return H.P.CflUid; } set { H.P.CflUid = value ?? ""; } }
        public string ChooseFromListAlias { get { return H.P.CflAlias; } set { H.P.CflAlias = value ?? ""; } }
        public bool IsPassword { get { return H.P.IsPassword; } set { H.P.IsPassword = value; } }
        public bool SuppressZeros { get { return H.P.SuppressZeros; } set { H.P.SuppressZeros = value; } }
        public void Active() { H.Form.FocusTo(H.ItemUID); }
    }

    public class StaticText : ItemControl
    {
        internal StaticText(IHost h) : base(h) { }
        public string Caption { get { return H.P.Caption; } set { H.P.Caption = value ?? ""; } }
    }

    public class Button : ItemControl
    {
        internal Button(IHost h) : base(h) { }
        public string Caption { get { return H.P.Caption; } set { H.P.Caption = value ?? ""; } }
        public string ChooseFromListUID { get { return H.P.CflUid; } set { H.P.CflUid = value ?? ""; } }
        public string Image { get { return H.P.Picture; } set { H.P.Picture = value ?? ""; } }
    }

    public class ComboBox : ItemControl
    {
        internal ComboBox(IHost h) : base(h) { }
        public ValidValues ValidValues { get { return H.ValidValues; } }
        public BoExpandType ExpandType { get { return H.P.ExpandType; } set { H.P.ExpandType = value; } }
        public string Value { get { return H.Raw; } }
        public ValidValue Selected { get { string v = H.Raw; return H.ValidValues.List.FirstOrDefault(x => x.Value == v) ?? H.ValidValues.List.FirstOrDefault(x => x.Value.Trim() == v.Trim() && v.Trim() != ""); } }
        /// <summary>Selects a valid value as the user does: value, form mode, et_COMBO_SELECT before and after.</summary>
        public void Select(object Index, BoSearchKey SearchKey = BoSearchKey.psk_Index)
        {
            var vv = H.ValidValues.Find(Index, SearchKey) ?? throw new InvalidOperationException("Combo box - value not found [" + Index + "] in " + H.ItemUID + (H.ColUID != "" ? "/" + H.ColUID : ""));
            Form f = H.Form;
            var app = f.App;
            if (!app.RaiseItem(f, BoEventTypes.et_COMBO_SELECT, true, H.ItemUID, H.ColUID, H.Row)) return;
            string old = H.Raw;
            H.Raw = vv.Value;
            bool changed = old != H.Raw;
            if (changed && H.AffectsFormMode && f.Mode == BoFormMode.fm_OK_MODE) f.Mode = BoFormMode.fm_UPDATE_MODE;
            app.RaiseItem(f, BoEventTypes.et_COMBO_SELECT, false, H.ItemUID, H.ColUID, H.Row, changed);
        }
        /// <summary>Sets the value without raising events.</summary>
        public void SelectExclusive(object Index, BoSearchKey SearchKey = BoSearchKey.psk_Index)
        {
            var vv = H.ValidValues.Find(Index, SearchKey) ?? throw new InvalidOperationException("Combo box - value not found [" + Index + "]");
            H.Raw = vv.Value;
        }
    }

    public class PaneComboBox : ComboBox
    {
        internal PaneComboBox(IHost h) : base(h) { }
    }

    public class CheckBox : ItemControl
    {
        internal CheckBox(IHost h) : base(h) { }
        public string Caption { get { return H.P.Caption; } set { H.P.Caption = value ?? ""; } }
        public string ValOn { get { return H.P.ValOn; } set { H.P.ValOn = value ?? ""; } }
        public string ValOff { get { return H.P.ValOff; } set { H.P.ValOff = value ?? ""; } }
        public bool Checked
        {
            get { return H.Raw == H.P.ValOn; }
            set { Controls.UserSet(H, value ? H.P.ValOn : H.P.ValOff, false); }
        }
    }

    public class OptionBtn : ItemControl
    {
        internal OptionBtn(IHost h) : base(h) { }
        public string Caption { get { return H.P.Caption; } set { H.P.Caption = value ?? ""; } }
        public string ValOn { get { return H.P.ValOn; } set { H.P.ValOn = value ?? ""; } }
        public string ValOff { get { return H.P.ValOff; } set { H.P.ValOff = value ?? ""; } }
        public void GroupWith(string ItemUID) { Groups.Join(H.Form, H.ItemUID, ItemUID); }
        /// <summary>Selected when the bound value equals ValOn (unbound: a flag); selecting clears the others of the group.</summary>
        public bool Selected
        {
            get { return H.DataBind.DataBound ? H.Raw == H.P.ValOn : H.P.Selected; }
            set
            {
                if (!value) { if (H.DataBind.DataBound) { if (H.Raw == H.P.ValOn) H.Raw = H.P.ValOff; } H.P.Selected = false; return; }
                foreach (var other in Groups.Members(H.Form, H.ItemUID))
                    if (other != H.ItemUID)
                    {
                        // the other buttons of the group are no longer selected: their bound data sources take their ValOff
                        var o = H.Form.Items.Find(other);
                        o.P.Selected = false;
                        if (o.DataBind.DataBound) o.Raw = o.P.ValOff;
                    }
                H.P.Selected = true;
                if (H.DataBind.DataBound) Controls.UserSet(H, H.P.ValOn, false);
            }
        }
    }

    public class Folder : ItemControl
    {
        internal Folder(IHost h) : base(h) { }
        public string Caption { get { return H.P.Caption; } set { H.P.Caption = value ?? ""; } }
        public string ValOn { get { return H.P.ValOn; } set { H.P.ValOn = value ?? ""; } }
        public string ValOff { get { return H.P.ValOff; } set { H.P.ValOff = value ?? ""; } }
        public bool Selected { get { return H.P.Selected; } }
        public void GroupWith(string ItemUID) { Groups.Join(H.Form, H.ItemUID, ItemUID); }
        public void Select()
        {
            foreach (var other in Groups.Members(H.Form, H.ItemUID))
                if (other != H.ItemUID) H.Form.Items.Find(other).P.Selected = false;
            H.P.Selected = true;
            if (H.DataBind.DataBound) H.Raw = H.P.ValOn;
        }
    }

    internal static class Groups
    {
        internal static void Join(Form f, string a, string b)
        {
            var ia = f.Items.Item(a); var ib = f.Items.Item(b);
            string g = ib.P.GroupWith != "" ? ib.P.GroupWith : b;
            ib.P.GroupWith = g; ia.P.GroupWith = g;
        }
        internal static IEnumerable<string> Members(Form f, string uid)
        {
            var it = f.Items.Find(uid);
            string g = it.P.GroupWith;
            if (g == "") return new[] { uid };
            return f.Items.List.Where(i => i.P.GroupWith == g || i.UniqueID == g).Select(i => i.UniqueID).ToList();
        }
    }

    public class LinkedButton : ItemControl
    {
        internal LinkedButton(IHost h) : base(h) { }
        public BoLinkedObject LinkedObject { get { int.TryParse(H.P.LinkedObject, out int n); return (BoLinkedObject)n; } set { H.P.LinkedObject = ((int)value).ToString(); } }
        public string LinkedObjectType { get { return H.P.LinkedObject; } set { H.P.LinkedObject = value ?? ""; } }
    }

    public class PictureBox : ItemControl
    {
        internal PictureBox(IHost h) : base(h) { }
        public string Picture { get { return H.P.Picture; } set { H.P.Picture = value ?? ""; } }
    }

    public class Rectangle : ItemControl
    {
        internal Rectangle(IHost h) : base(h) { }
    }
}
