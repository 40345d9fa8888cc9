// Stand-in for the ERP client's UI API (namespace SAPbouiCOM): event arguments and the application's event delegates.
namespace SAPbouiCOM
{
    public delegate void _IApplicationEvents_ItemEventEventHandler(string FormUID, ref ItemEvent pVal, out bool BubbleEvent);
    public delegate void _IApplicationEvents_MenuEventEventHandler(ref MenuEvent pVal, out bool BubbleEvent);
    public delegate void _IApplicationEvents_AppEventEventHandler(BoAppEventTypes EventType);
    public delegate void _IApplicationEvents_FormDataEventEventHandler(ref BusinessObjectInfo BusinessObjectInfo, out bool BubbleEvent);
    public delegate void _IApplicationEvents_RightClickEventEventHandler(ref ContextMenuInfo eventInfo, out bool BubbleEvent);
    public delegate void _IApplicationEvents_StatusBarEventEventHandler(string Text, BoStatusBarMessageType messageType);

    public interface IChooseFromListEvent
    {
        string ChooseFromListUID { get; }
        DataTable SelectedObjects { get; }
        string ColUID { get; }
        string FormUID { get; }
        string ItemUID { get; }
        int Row { get; }
        bool BeforeAction { get; }
        bool Before_Action { get; }
        BoEventTypes EventType { get; }
    }

    /// <summary>Item event as the client raises it. Plain settable properties so that a test may build one for Application.PlayItemEvent.</summary>
    public class ItemEvent : IChooseFromListEvent
    {
        public string FormUID { get; set; } = "";
        public string FormTypeEx { get; set; } = "";
        /// <summary>
        /// The stub keeps no FormType of its own: it parses FormTypeEx as a whole number and gives
        /// 0 when that fails, so FormTypeEx "UDO_X" gives FormType 0.
        /// </summary>
        public int FormType { get { int.TryParse(FormTypeEx, out int t); return t; } }
        public int FormTypeCount { get; set; }
        public int FormMode { get; set; }
        public string ItemUID { get; set; } = "";
        public string ColUID { get; set; } = "";
        public int Row { get; set; } = -1;
        public BoEventTypes EventType { get; set; }
        public bool BeforeAction { get; set; }
        public bool Before_Action { get { return BeforeAction; } set { BeforeAction = value; } }
        public bool ActionSuccess { get; set; }
        public bool Action_Success { get { return ActionSuccess; } set { ActionSuccess = value; } }
        public bool ItemChanged { get; set; }
        public bool InnerEvent { get; set; }
        public int CharPressed { get; set; }
        public int Modifiers { get; set; }
        public int PopUpIndicator { get; set; }
        public string ChooseFromListUID { get; set; } = "";
        public DataTable SelectedObjects { get; set; }
        public override string ToString() { return EventType + " " + FormUID + "/" + ItemUID + "/" + ColUID + "/" + Row + (BeforeAction ? " before" : " after"); }
    }

    public class MenuEvent
    {
        public string MenuUID { get; set; } = "";
        public bool BeforeAction { get; set; }
        public bool InnerEvent { get; set; }
    }

    public class BusinessObjectInfo
    {
        public string FormUID { get; set; } = "";
        public string FormTypeEx { get; set; } = "";
        public BoEventTypes EventType { get; set; }
        public bool BeforeAction { get; set; }
        public bool ActionSuccess { get; set; }
        public string ObjectKey { get; set; } = "";
        public string Type { get; set; } = "";
    }

    public class ContextMenuInfo
    {
        public string FormUID { get; set; } = "";
        public string ItemUID { get; set; } = "";
        public string ColUID { get; set; } = "";
        public int Row { get; set; } = -1;
        public BoEventTypes EventType { get; set; } = BoEventTypes.et_RIGHT_CLICK;
        public bool BeforeAction { get; set; }
        public bool ActionSuccess { get; set; }
    }
}
