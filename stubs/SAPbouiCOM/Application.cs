// Stand-in for the ERP client's UI API (namespace SAPbouiCOM): the connection, the application object, its events,
// message boxes and status bar (written to standard output), and the company bound to the connection string.
using System;
using System.Collections.Generic;
using System.IO;

namespace SAPbouiCOM
{
    public interface SboGuiApi
    {
        void Connect(string ConnectionString);
        Application GetApplication(int ApplicationIndex = -1);
    }

    public class SboGuiApiClass : SboGuiApi
    {
        #region stand-in hooks (not in the client's API)
        /// <summary>Set by a test only: Connect uses this company database path instead of the string passed in.</summary>
        public static string TestConnectionString;
        /// <summary>The application the last GetApplication call handed out (a test plays user actions on it).</summary>
        public static Application LastApplication { get; private set; }
        #endregion

        private string _cs;
        /// <summary>The connection string the client handed the add-on: the path of the company database file.</summary>
        public void Connect(string ConnectionString)
        {
            if (!string.IsNullOrEmpty(TestConnectionString)) ConnectionString = TestConnectionString;
            if (string.IsNullOrEmpty(ConnectionString)) throw new ArgumentException("Connection string is empty");
            _cs = ConnectionString;
        }
        public Application GetApplication(int ApplicationIndex = -1)
        {
            if (_cs == null) throw new InvalidOperationException("Not connected to the client (call Connect first)");
            return LastApplication = new Application(_cs);
        }
    }

    public class Application
    {
        #region stand-in hooks (not in the client's API)
        private static readonly Queue<int> s_answers = new Queue<int>();
        /// <summary>Queues the button number (1..3) that the next MessageBox call answers instead of its default button.</summary>
        public static void QueueMessageBoxAnswer(int button) { lock (s_answers) s_answers.Enqueue(button); }
        /// <summary>Opens one of the client's own forms (stubs/SAPbouiCOM/Forms/&lt;type&gt;.srf) as the client does, raising et_FORM_LOAD.</summary>
        public Form OpenClientForm(string FormType) { return ClientForms.Open(this, FormType); }
        /// <summary>Drops answers still queued.</summary>
        public static void ClearMessageBoxAnswers() { lock (s_answers) s_answers.Clear(); }
        #endregion

        private readonly System.Windows.Forms.Control _ui;
        private volatile bool _noPump;
        internal readonly string ConnectionString;
        internal readonly Dictionary<string, MenuItem> MenuIndex = new Dictionary<string, MenuItem>();
        private readonly HashSet<string> _raising = new HashSet<string>();
        private int _formCounter;

        internal Application(string cs)
        {
            ConnectionString = cs;
            Company = new Company(this);
            Forms = new Forms(this);
            Menus = new Menus(this, null);
            StatusBar = new StatusBar(this);
            Desktop = new Desktop();
            ClientMenus.Seed(this);
            try
            {
                // a hidden control on the creating thread (the one that later runs Application.Run) to marshal events onto it
                _ui = new System.Windows.Forms.Control();
                _ui.CreateControl();
                IntPtr h = _ui.Handle;
            }
            catch (Exception) { _ui = null; }
            ClientForms.OpenMainMenu(this);
        }

        public event _IApplicationEvents_ItemEventEventHandler ItemEvent;
        public event _IApplicationEvents_MenuEventEventHandler MenuEvent;
        public event _IApplicationEvents_AppEventEventHandler AppEvent;
        public event _IApplicationEvents_FormDataEventEventHandler FormDataEvent;
        public event _IApplicationEvents_RightClickEventEventHandler RightClickEvent;
        public event _IApplicationEvents_StatusBarEventEventHandler StatusBarEvent;

        public Company Company { get; }
        public Forms Forms { get; }
        public Menus Menus { get; }
        public StatusBar StatusBar { get; }
        public Desktop Desktop { get; }
        public BoLanguages Language { get; set; } = BoLanguages.ln_English;
        public bool MetadataAutoRefresh { get; set; } = true;

        public int MessageBox(string Text, int DefaultBtn = 1, string Btn1Caption = "Ok", string Btn2Caption = "", string Btn3Caption = "")
        {
            int answer = DefaultBtn;
            lock (s_answers) if (s_answers.Count > 0) answer = s_answers.Dequeue();
            Console.Out.WriteLine("[MessageBox] " + Text + " [" + Btn1Caption + (string.IsNullOrEmpty(Btn2Caption) ? "" : "|" + Btn2Caption)
                + (string.IsNullOrEmpty(Btn3Caption) ? "" : "|" + Btn3Caption) + "] -> " + answer);
            Console.Out.Flush();
            return answer;
        }

        public void SetStatusBarMessage(string Text, BoMessageTime Seconds = BoMessageTime.bmt_Short, bool IsError = true)
        {
            StatusBar.SetText(Text, Seconds, IsError ? BoStatusBarMessageType.smt_Error : BoStatusBarMessageType.smt_Warning);
        }

        public object CreateObject(BoCreatableObjectType Object)
        {
            switch (Object)
            {
                case BoCreatableObjectType.cot_MenuCreationParams: return new MenuCreationParams();
                case BoCreatableObjectType.cot_ChooseFromListCreationParams: return new ChooseFromListCreationParams();
                default: throw new NotSupportedException("CreateObject " + Object);
            }
        }

        /// <summary>Keys typed into the active form: plain text replaces the value of the focused edit item or matrix cell
        /// (without events, as typing), {TAB}/^{TAB}/{ENTER} leave it (validate and lost-focus events), ^B in a payment means amount
        /// copies the payment's balance due, a shortcut of ClientMenus.FormOfKeys opens its form; other keys are only logged.</summary>
        public void SendKeys(string Keys)
        {
            Console.Out.WriteLine("[SendKeys] " + Keys);
            Form f = Forms.ActiveFormOrNull;
            if (f != null && ClientMenus.FormOfKeys.TryGetValue(f.TypeEx + "|" + Keys, out string next)) { ClientForms.Open(this, next, f); return; }
            if (f == null || f.ActiveItemUid == null || !f.HasItem(f.ActiveItemUid) || string.IsNullOrEmpty(Keys)) return;
            Item it = f.Items.Item(f.ActiveItemUid);
            IHost h = it;
            if (it.Type == BoFormItemTypes.it_MATRIX)
            {
                var m = (Matrix)it.Specific;
                if (m.FocusRow < 1 || m.FocusRow > m.RowCount || m.FocusCol < 0 || m.FocusCol >= m.Columns.Count) return;
                h = new Cell(m.Columns.Item(m.FocusCol), m.FocusRow);
            }
            if (Keys == "^B" && f.ParentUid != "" && it.Type == BoFormItemTypes.it_FOLDER && f.HasItem(it.LinkTo)) h = f.Items.Item(it.LinkTo);
            if (Keys == "^B" && f.ParentUid != "" && h.DataBind.DataBound && h.DataBind.TableName != "")
            {
                // Ctrl+B in an amount of a payment's payment means (or on its tab: the tab's amount): the client copies the payment's balance due into it
                h.Raw = ClientActions.BalanceDue(f);
                if (h.AffectsFormMode && f.Mode == BoFormMode.fm_OK_MODE) f.Mode = BoFormMode.fm_UPDATE_MODE;
            }
            else if (Keys == "{TAB}" || Keys == "^{TAB}" || Keys == "{ENTER}" || Keys == "+{TAB}")
            {
                if (RaiseItem(f, BoEventTypes.et_VALIDATE, true, h.ItemUID, h.ColUID, h.Row, true)) RaiseItem(f, BoEventTypes.et_VALIDATE, false, h.ItemUID, h.ColUID, h.Row, true);
                RaiseItem(f, BoEventTypes.et_LOST_FOCUS, false, h.ItemUID, h.ColUID, h.Row);
            }
            else if (Keys.IndexOfAny(new[] { '{', '^', '%', '+', '~' }) < 0 && (it.Type == BoFormItemTypes.it_EDIT || it.Type == BoFormItemTypes.it_EXTEDIT || it.Type == BoFormItemTypes.it_MATRIX))
            {
                h.Raw = Controls.FromDisplay(h, Keys);
                (h as Cell)?.NewRowAfterLast();
                if (h.AffectsFormMode && f.Mode == BoFormMode.fm_OK_MODE) f.Mode = BoFormMode.fm_UPDATE_MODE;
            }
        }

        public void ActivateMenuItem(string MenuUID)
        {
            if (!MenuIndex.TryGetValue(MenuUID, out MenuItem mi)) throw new InvalidOperationException("Menu - Not found [" + MenuUID + "]");
            if (!RaiseMenu(MenuUID, true)) return;
            ClientMenus.Perform(this, MenuUID);
            RaiseMenu(MenuUID, false);
        }

        public void LoadBatchActions(ref string Buffer)
        {
            FormXml.Load(this, Buffer, null);
        }

        private string _dateFormat;
        /// <summary>How the client shows dates (EditText.String): the company's OADM DateFormat and DateSep.</summary>
        internal string DateFormat
        {
            get
            {
                if (_dateFormat != null) return _dateFormat;
                string f = "dd.MM.yyyy";
                try
                {
                    var t = Company.DI.ExecuteTable("SELECT DateFormat, DateSep FROM OADM");
                    if (t.Rows.Count > 0)
                    {
                        string sep = Convert.ToString(t.Rows[0][1]); if (sep == "") sep = ".";
                        string[] p = { "dd|MM|yy", "dd|MM|yyyy", "MM|dd|yy", "MM|dd|yyyy", "yyyy|MM|dd", "dd|MMMM|yyyy", "yy|MM|dd" };
                        int i; if (int.TryParse(Convert.ToString(t.Rows[0][0]), out i) && i >= 0 && i < p.Length) f = p[i].Replace("|", "'" + sep + "'");
                    }
                }
                catch (Exception) { }
                return _dateFormat = f;
            }
        }

        #region raising events (stand-in internals)
        internal string NextFormUid() { return "F_" + (++_formCounter); }

        /// <summary>Runs an event raise on the thread that created the application (the one running Application.Run). When that thread
        /// pumps no messages (e.g. a test thread), the raise runs on the calling thread after a short wait.</summary>
        internal void OnUi(Action a)
        {
            var ui = _ui;
            if (ui == null || _noPump || !ui.IsHandleCreated || !ui.InvokeRequired) { a(); return; }
            int claimed = 0;
            var done = new System.Threading.ManualResetEventSlim(false);
            Action run = () =>
            {
                if (System.Threading.Interlocked.Exchange(ref claimed, 1) != 0) return;
                try { a(); } finally { done.Set(); }
            };
            try { ui.BeginInvoke(run); } catch (Exception) { run(); }
            if (!done.Wait(TimeSpan.FromSeconds(2)))
            {
                // that thread pumps no messages: run here from now on, until a probe shows its loop runs
                _noPump = true;
                try { ui.BeginInvoke((Action)(() => _noPump = false)); } catch (Exception) { }
                run();
            }
            done.Wait();
        }

        private static void Report(Exception e)
        {
            Console.Error.WriteLine("[SAPbouiCOM stand-in] event handler failed: " + e);
        }

        internal bool RaiseItem(Form f, BoEventTypes type, bool before, string item = "", string col = "", int row = -1, bool changed = false,
            bool success = true, Action<ItemEvent> fill = null)
        {
            var e = new ItemEvent
            {
                FormUID = f.UniqueID, FormTypeEx = f.TypeEx, FormTypeCount = f.TypeCount, FormMode = (int)f.Mode, ItemUID = item ?? "", ColUID = col ?? "",
                Row = row, EventType = type, BeforeAction = before, ActionSuccess = !before && success, ItemChanged = changed
            };
            fill?.Invoke(e);
            return PlayItemEvent(e);
        }

        /// <summary>Raises an item event as the client would (stand-in hook: a test may raise an event the stand-in does not play itself).</summary>
        public bool PlayItemEvent(ItemEvent e)
        {
            string key = e.FormUID + "|" + e.ItemUID + "|" + e.ColUID + "|" + e.Row + "|" + e.EventType + "|" + e.BeforeAction;
            lock (_raising) { if (!_raising.Add(key)) return true; }
            bool bubble = true;
            try
            {
                var h = ItemEvent;
                if (h == null) return true;
                OnUi(() =>
                {
                    foreach (_IApplicationEvents_ItemEventEventHandler d in h.GetInvocationList())
                    {
                        try { bool b; d(e.FormUID, ref e, out b); if (!b) bubble = false; } catch (Exception x) { Report(x); }
                    }
                });
            }
            finally { lock (_raising) _raising.Remove(key); }
            return bubble;
        }

        internal bool RaiseMenu(string uid, bool before)
        {
            var h = MenuEvent;
            if (h == null) return true;
            var e = new MenuEvent { MenuUID = uid, BeforeAction = before };
            bool bubble = true;
            OnUi(() =>
            {
                foreach (_IApplicationEvents_MenuEventEventHandler d in h.GetInvocationList())
                {
                    try { bool b; d(ref e, out b); if (!b) bubble = false; } catch (Exception x) { Report(x); }
                }
            });
            return bubble;
        }

        internal bool RaiseFormData(Form f, BoEventTypes type, bool before, string key, bool success = true)
        {
            var h = FormDataEvent;
            if (h == null) return true;
            var e = new BusinessObjectInfo
            {
                FormUID = f.UniqueID, FormTypeEx = f.TypeEx, EventType = type, BeforeAction = before, ActionSuccess = !before && success,
                ObjectKey = ClientActions.ObjectKey(f, key), Type = f.BusinessObjectType ?? ""
            };
            bool bubble = true;
            OnUi(() =>
            {
                foreach (_IApplicationEvents_FormDataEventEventHandler d in h.GetInvocationList())
                {
                    try { bool b; d(ref e, out b); if (!b) bubble = false; } catch (Exception x) { Report(x); }
                }
            });
            return bubble;
        }

        /// <summary>Plays a right click on a form item (or a matrix cell): raises the right-click event before and after; with
        /// <paramref name="MenuUID"/> the user picks that entry of the context menu in between.</summary>
        public bool PlayRightClick(string FormUID, string ItemUID, string ColUID = "", int Row = -1, string MenuUID = null)
        {
            var h = RightClickEvent;
            if (h == null) return true;
            bool bubble = true;
            foreach (bool before in new[] { true, false })
            {
                if (!before && !bubble) break;
                if (!before && MenuUID != null) ActivateMenuItem(MenuUID);
                var e = new ContextMenuInfo { FormUID = FormUID, ItemUID = ItemUID ?? "", ColUID = ColUID ?? "", Row = Row, BeforeAction = before, ActionSuccess = !before };
                OnUi(() =>
                {
                    foreach (_IApplicationEvents_RightClickEventEventHandler d in h.GetInvocationList())
                    {
                        try { bool b; d(ref e, out b); if (!b && before) bubble = false; } catch (Exception x) { Report(x); }
                    }
                });
            }
            return bubble;
        }

        /// <summary>Plays a choose-from-list pick: et_CHOOSE_FROM_LIST before, then after with SelectedObjects = the rows of the list's
        /// object whose key (first column) is one of Keys (objects: 1 OACT, 2 OCRD, 4 OITM, 13 OINV, 14 ORIN, 18 OPCH, 19 ORPC, 20 OPDN, 23 OQUT, 24 ORCT, 30 OJDT, 46 OVPM, 73 OSCN;
        /// another object: its table named in ObjectTable). With ListFormType, the client's list form of that type opens after the before-event
        /// and closes after the pick, and the form of the list becomes active again.</summary>
        public bool PlayChooseFromList(string FormUID, string ItemUID, string ColUID, int Row, string[] Keys, string ObjectTable = null, string ListFormType = null)
        {
            Form f = Forms.Item(FormUID);
            Item it = f.Items.Item(ItemUID);
            string cflUid = ColUID != null && ColUID != "" ? ((Matrix)it.Specific).Columns.Item(ColUID).ChooseFromListUID : it.P.CflUid;
            var cfl = f.ChooseFromLists.Item(cflUid);
            string table = ObjectTable ?? ClientActions.TableOfObject(cfl.ObjectType) ?? throw new InvalidOperationException("No table known for object " + cfl.ObjectType);
            Action<ItemEvent> fill = e => e.ChooseFromListUID = cflUid;
            if (!RaiseItem(f, BoEventTypes.et_CHOOSE_FROM_LIST, true, ItemUID, ColUID, Row, false, true, fill)) return false;
            Form list = ListFormType != null ? OpenClientForm(ListFormType) : null;
            var all = Company.DI.ExecuteTable("SELECT * FROM " + Fmt.N(table) + cfl.GetConditions().ToWhere());
            var sel = all.Clone();
            foreach (System.Data.DataRow r in all.Rows) if (Array.IndexOf(Keys ?? new string[0], Fmt.FromDb(r[0])) >= 0) sel.ImportRow(r);
            RaiseItem(f, BoEventTypes.et_CHOOSE_FROM_LIST, false, ItemUID, ColUID, Row, true, true,
                e => { e.ChooseFromListUID = cflUid; e.SelectedObjects = sel.Rows.Count > 0 ? DataTable.FromTable(cflUid, sel) : null; });
            if (list != null) { list.Close(); if (Forms.ActiveFormOrNull == f) RaiseItem(f, BoEventTypes.et_FORM_ACTIVATE, false); else f.Select(); }
            return true;
        }

        /// <summary>Opens a choose-from-list as the user does on an item or a matrix cell (its button or Tab): et_CHOOSE_FROM_LIST before,
        /// then the client's list form of the object with the rows that meet the list's conditions (see ClientChooseFromList).</summary>
        public Form OpenChooseFromList(string FormUID, string ItemUID, string ColUID = "", int Row = -1)
        {
            return ClientChooseFromList.Open(this, Forms.Item(FormUID), ItemUID, ColUID ?? "", Row);
        }

        /// <summary>Plays an application event (shut-down, company or language change) as the client raises it.</summary>
        public void PlayAppEvent(BoAppEventTypes EventType)
        {
            var h = AppEvent;
            if (h == null) return;
            OnUi(() =>
            {
                foreach (_IApplicationEvents_AppEventEventHandler d in h.GetInvocationList())
                {
                    try { d(EventType); } catch (Exception x) { Report(x); }
                }
            });
        }

        internal void RaiseStatusBar(string text, BoStatusBarMessageType t)
        {
            var h = StatusBarEvent;
            if (h == null) return;
            OnUi(() =>
            {
                foreach (_IApplicationEvents_StatusBarEventEventHandler d in h.GetInvocationList())
                {
                    try { d(text, t); } catch (Exception x) { Report(x); }
                }
            });
        }
        #endregion
    }

    public class StatusBar
    {
        private readonly Application _app;
        internal StatusBar(Application app) { _app = app; }
        public void SetText(string Text, BoMessageTime Seconds = BoMessageTime.bmt_Short, BoStatusBarMessageType Type = BoStatusBarMessageType.smt_Error)
        {
            Console.Out.WriteLine("[StatusBar " + Type + "] " + Text);
            Console.Out.Flush();
            _app.RaiseStatusBar(Text, Type);
        }
    }

    public class Desktop
    {
        public int Width { get; set; } = 1280;
        public int Height { get; set; } = 1024;
    }

    /// <summary>The company the client is logged on to: the company database file named by the connection string.</summary>
    public class Company
    {
        private readonly Application _app;
        private TorneVoCOM.CompanyClass _di;
        internal Company(Application app) { _app = app; }

        public string DatabaseName { get { return Path.GetFileNameWithoutExtension(_app.ConnectionString); } }
        public string ServerName { get { return Environment.MachineName; } }
        public string UserName { get { return "manager"; } }
        public string Name
        {
            get
            {
                var t = DI.ExecuteTable("SELECT CompnyName FROM OADM");
                return t.Rows.Count > 0 ? Convert.ToString(t.Rows[0][0]) : "";
            }
        }

        /// <summary>Hands the DI API the login context: the path of the company database file.</summary>
        public string GetConnectionContext(string sCookie) { return _app.ConnectionString; }

        public object GetDICompany() { return DI; }

        internal TorneVoCOM.CompanyClass DI
        {
            get
            {
                if (_di == null)
                {
                    var c = new TorneVoCOM.CompanyClass();
                    c.SetSboLoginContext(_app.ConnectionString);
                    int rc = c.Connect();
                    if (rc != 0) throw new InvalidOperationException("DI company connect failed: " + rc);
                    _di = c;
                }
                return _di;
            }
        }
    }
}
