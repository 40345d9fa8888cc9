// Stand-in for the ERP client's UI API (namespace SAPbouiCOM): the open forms and the form object (items, data sources,
// mode, panes, choose-from-lists, closing with its events).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SAPbouiCOM
{
    public class Forms : IEnumerable
    {
        private readonly Application _app;
        internal readonly List<Form> List = new List<Form>();
        internal Forms(Application app) { _app = app; }
        public int Count { get { return List.Count; } }
        public IEnumerator GetEnumerator() { return List.ToArray().GetEnumerator(); }
        internal Form Find(string uid) { return List.FirstOrDefault(f => f.UniqueID == uid); }
        public Form Item(object Index)
        {
            if (Index is string s) return Find(s) ?? throw new InvalidOperationException("Form - Invalid Form [" + s + "]");
            int i = Convert.ToInt32(Index);
            if (i < 0 || i >= List.Count) throw new IndexOutOfRangeException("Form index out of range: " + i);
            return List[i];
        }
        internal Form ActiveFormOrNull { get { return List.LastOrDefault(f => (f.Visible || f.Loading) && f.TypeEx != "169") ?? List.LastOrDefault(f => f.TypeEx != "169"); } }
        public Form ActiveForm { get { return ActiveFormOrNull ?? throw new InvalidOperationException("Form - No active form"); } }
        /// <summary>The form of a type with the given type count (0: the last opened of that type).</summary>
        public Form GetForm(string Type, int Count)
        {
            var of = List.Where(f => f.TypeEx == Type).ToList();
            Form r = Count <= 0 ? of.LastOrDefault() : of.FirstOrDefault(f => f.TypeCount == Count);
            return r ?? throw new InvalidOperationException("Form - Invalid Form [type " + Type + ", count " + Count + "]");
        }
        public Form GetFormByTypeAndCount(int Type, int Count) { return GetForm(Type.ToString(), Count); }
        internal void Add(Form f)
        {
            f.TypeCount = List.Where(x => x.TypeEx == f.TypeEx).Select(x => x.TypeCount).DefaultIfEmpty(0).Max() + 1;
            List.Add(f);
        }
        internal void Activate(Form f) { if (List.Remove(f)) List.Add(f); }
    }

    public class Form
    {
        internal readonly Application App;
        private BoFormMode _mode = BoFormMode.fm_OK_MODE;
        internal string ActiveItemUid;
        internal bool Closed;
        internal string BusinessObjectType = "";
        internal bool LoadAll;
        /// <summary>Stand-in attribute SaveRecord="1": a client form that shows one record of its main table (e.g. the company's settings) and writes it back on OK in update mode.</summary>
        internal bool SaveRecord;
        /// <summary>The client form this one was opened from and whose data it shows (a payment's payment means), "" for others.</summary>
        internal string ParentUid = "";
        /// <summary>A client form the client is opening (its load events run): it is the active form already.</summary>
        internal bool Loading;
        internal readonly Dictionary<string, bool> MenuEnabled = new Dictionary<string, bool>();
        internal Form(Application app, string uid, string type)
        {
            App = app; UniqueID = uid; TypeEx = type;
            Items = new Items(this); DataSources = new DataSource(this); ChooseFromLists = new ChooseFromListCollection();
            Settings = new FormSettings(); DataBrowser = new DataBrowser(); BusinessObject = new BusinessObject(this);
        }

        public string UniqueID { get; }
        public string TypeEx { get; }
        public int Type { get { int.TryParse(TypeEx, out int t); return t; } }
        public int TypeCount { get; internal set; }
        public Items Items { get; }
        public DataSource DataSources { get; }
        public ChooseFromListCollection ChooseFromLists { get; }
        public FormSettings Settings { get; }
        public DataBrowser DataBrowser { get; }
        public BusinessObject BusinessObject { get; }
        public string Title { get; set; } = "";
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; } = 400;
        public int Height { get; set; } = 300;
        public int ClientWidth { get; set; } = 390;
        public int ClientHeight { get; set; } = 270;
        private bool _visible;
        /// <summary>Showing or hiding an open form raises et_FORM_VISIBLE (after).</summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value) return;
                _visible = value;
                if (!Closed && App.Forms.List.Contains(this)) App.RaiseItem(this, BoEventTypes.et_FORM_VISIBLE, false);
            }
        }
        public bool Modal { get; set; }
        public int PaneLevel { get; set; }
        public string DefButton { get; set; } = "";
        public int SupportedModes { get; set; } = -1;
        public bool AutoManaged { get; set; }
        public BoFormStateEnum State { get; set; } = BoFormStateEnum.fs_Restore;
        public string UDFFormUID { get; internal set; } = "";
        public bool Selected { get { return App.Forms.ActiveFormOrNull == this; } }
        public string ActiveItem
        {
            get { return ActiveItemUid ?? ""; }
            set { if (!HasItem(value)) throw new InvalidOperationException("Item - The item does not exist [" + value + "]"); FocusTo(value); }
        }
        /// <summary>The form's mode; a shown client or user-object form switched to find mode is emptied, as the client does.</summary>
        public BoFormMode Mode
        {
            get { return _mode; }
            set
            {
                bool find = value == BoFormMode.fm_FIND_MODE && _mode != value && Visible && (BusinessObjectType != "" || UniqueID.StartsWith("F_"));
                _mode = value;
                if (find) ClientActions.ClearData(this);
            }
        }

        internal bool HasItem(string uid) { return uid != null && Items.Find(uid) != null; }
        /// <summary>Moves the focus: the item that had it raises lost-focus, the new one got-focus.</summary>
        internal void FocusTo(string uid)
        {
            if (ActiveItemUid == uid) return;
            string old = ActiveItemUid;
            ActiveItemUid = uid;
            if (old != null && HasItem(old)) App.RaiseItem(this, BoEventTypes.et_LOST_FOCUS, false, old);
            App.RaiseItem(this, BoEventTypes.et_GOT_FOCUS, false, uid);
        }

        public void Freeze(bool newVal) { }
        public void Update() { }
        public void Refresh() { }
        public void Resize(int lWidth, int lHeight) { Width += lWidth; Height += lHeight; }
        public void EnableMenu(string MenuUID, bool EnableFlag) { MenuEnabled[MenuUID] = EnableFlag; }

        /// <summary>Makes the form the active one (et_FORM_ACTIVATE after the previous one's et_FORM_DEACTIVATE).</summary>
        public void Select()
        {
            var prev = App.Forms.ActiveFormOrNull;
            if (prev == this) return;
            if (prev != null) App.RaiseItem(prev, BoEventTypes.et_FORM_DEACTIVATE, false);
            App.Forms.Activate(this);
            App.RaiseItem(this, BoEventTypes.et_FORM_ACTIVATE, false);
        }

        /// <summary>Closes the form: et_FORM_CLOSE before (may be cancelled), et_FORM_UNLOAD before, removal, et_FORM_UNLOAD/et_FORM_CLOSE after;
        /// when it was the active form, the form below it becomes active (et_FORM_ACTIVATE).</summary>
        public void Close()
        {
            if (Closed) return;
            if (!App.RaiseItem(this, BoEventTypes.et_FORM_CLOSE, true)) return;
            if (!App.RaiseItem(this, BoEventTypes.et_FORM_UNLOAD, true)) return;
            bool active = App.Forms.ActiveFormOrNull == this;
            Closed = true;
            App.Forms.List.Remove(this);
            App.RaiseItem(this, BoEventTypes.et_FORM_UNLOAD, false);
            App.RaiseItem(this, BoEventTypes.et_FORM_CLOSE, false);
            if (UDFFormUID != "") App.Forms.Find(UDFFormUID)?.Close();
            // the form below the closed active one becomes the active form
            Form next = App.Forms.ActiveFormOrNull;
            if (active && next != null && next.Visible && next.TypeEx != "169") App.RaiseItem(next, BoEventTypes.et_FORM_ACTIVATE, false);
        }

        /// <summary>The client's action behind button "1": OK closes, update/add raise the form-data events, find loads the first match.</summary>
        internal bool DefaultAction()
        {
            // form-data events and the client's own saving/finding belong to user-defined-object forms and the client's forms
            bool managed = BusinessObjectType != "" || UniqueID.StartsWith("F_");
            if (ClientChooseFromList.PickSelected(this)) return true;
            switch (Mode)
            {
                case BoFormMode.fm_OK_MODE: case BoFormMode.fm_VIEW_MODE: Close(); return true;
                case BoFormMode.fm_UPDATE_MODE:
                    {
                        if (!managed) { Mode = BoFormMode.fm_OK_MODE; return true; }
                        // a form opened from another client form (payment means) keeps its values in that form's data sources: OK closes it
                        if (ParentUid != "") { Close(); return true; }
                        if (!App.RaiseFormData(this, BoEventTypes.et_FORM_DATA_UPDATE, true, ClientActions.Key(this))) return false;
                        string key = ClientActions.Save(this, false);
                        Mode = BoFormMode.fm_OK_MODE;
                        App.RaiseFormData(this, BoEventTypes.et_FORM_DATA_UPDATE, false, key);
                        return true;
                    }
                case BoFormMode.fm_ADD_MODE:
                    {
                        if (!managed) return true;
                        if (!App.RaiseFormData(this, BoEventTypes.et_FORM_DATA_ADD, true, "")) return false;
                        string key = ClientActions.Payment(this) ? ClientActions.AddPayment(this) : ClientActions.Save(this, true);
                        if (key == null) return false;
                        App.RaiseFormData(this, BoEventTypes.et_FORM_DATA_ADD, false, key);
                        if (BusinessObjectType != "" || ClientDocuments.Saves(this)) ClientActions.ClearData(this);
                        else if (ClientActions.Payment(this)) { ClientActions.ClearData(this); ClientActions.NewDocument(this); }
                        return true;
                    }
                case BoFormMode.fm_FIND_MODE:
                    return managed ? ClientActions.Find(this) : true;
            }
            return true;
        }
    }

    public class FormSettings
    {
        public bool Enabled { get; set; } = true;
        public string MatrixUID { get; set; } = "";
    }

    public class DataBrowser
    {
        public string BrowseBy { get; set; } = "";
    }

    public class BusinessObject
    {
        private readonly Form _f;
        internal BusinessObject(Form f) { _f = f; }
        public string Type { get { return _f.BusinessObjectType; } }
        /// <summary>The next number of a document series (NNM1.NextNumber).</summary>
        public int GetNextSerialNumber(string Series, string ObjectType = "")
        {
            var t = _f.App.Company.DI.ExecuteTable("SELECT NextNumber FROM NNM1 WHERE Series = " + Fmt.Quote(Series)
                + (string.IsNullOrEmpty(ObjectType) ? "" : " AND ObjectCode = " + Fmt.Quote(ObjectType)));
            if (t.Rows.Count == 0) throw new InvalidOperationException("Series not found [" + Series + "/" + ObjectType + "]");
            return Convert.ToInt32(t.Rows[0][0]);
        }
    }
}
