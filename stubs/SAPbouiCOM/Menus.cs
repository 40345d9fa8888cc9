// Stand-in for the ERP client's UI API (namespace SAPbouiCOM): the client's menu tree and the menus the add-on adds to it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SAPbouiCOM
{
    public class Menus : IEnumerable
    {
        private readonly Application _app;
        private readonly MenuItem _parent;
        internal readonly List<MenuItem> List = new List<MenuItem>();
        internal Menus(Application app, MenuItem parent) { _app = app; _parent = parent; }

        public int Count { get { return List.Count; } }
        public IEnumerator GetEnumerator() { return List.ToArray().GetEnumerator(); }

        /// <summary>By position in this collection (int) or by unique ID anywhere in the menu tree (string).</summary>
        public MenuItem Item(object Index)
        {
            if (Index is string s)
            {
                if (_app.MenuIndex.TryGetValue(s, out MenuItem m)) return m;
                throw new InvalidOperationException("Menu - Not found [" + s + "]");
            }
            int i = Convert.ToInt32(Index);
            if (i < 0 || i >= List.Count) throw new IndexOutOfRangeException("Menu index out of range: " + i);
            return List[i];
        }

        public bool Exists(string UniqueID) { return _app.MenuIndex.ContainsKey(UniqueID); }

        public MenuItem Add(string UniqueID, string String, BoMenuType Type, int Position)
        {
            if (_app.MenuIndex.ContainsKey(UniqueID)) throw new InvalidOperationException("Menu - Already exists [" + UniqueID + "]");
            var m = new MenuItem(_app, _parent, UniqueID, String, Type);
            if (Position < 0 || Position > List.Count) Position = List.Count;
            List.Insert(Position, m);
            _app.MenuIndex[UniqueID] = m;
            return m;
        }

        public MenuItem AddEx(MenuCreationParams oCreationPackage)
        {
            var m = Add(oCreationPackage.UniqueID, oCreationPackage.String, oCreationPackage.Type, oCreationPackage.Position);
            m.Enabled = oCreationPackage.Enabled;
            m.Checked = oCreationPackage.Checked;
            m.Image = oCreationPackage.Image;
            return m;
        }

        public void Remove(MenuItem oMenuItem)
        {
            if (oMenuItem != null) RemoveEx(oMenuItem.UID);
        }

        public void RemoveEx(string UniqueID)
        {
            if (!_app.MenuIndex.TryGetValue(UniqueID, out MenuItem m)) throw new InvalidOperationException("Menu - Not found [" + UniqueID + "]");
            m.Unlink();
        }

        internal void Forget(MenuItem m) { List.Remove(m); }
    }

    public class MenuItem
    {
        private readonly Application _app;
        internal MenuItem Parent;
        internal MenuItem(Application app, MenuItem parent, string uid, string text, BoMenuType type)
        {
            _app = app; Parent = parent; UID = uid; String = text; Type = type;
            SubMenus = new Menus(app, this);
        }
        public string UID { get; }
        public string String { get; set; }
        public BoMenuType Type { get; }
        public bool Enabled { get; set; } = true;
        public bool Checked { get; set; }
        public string Image { get; set; } = "";
        public Menus SubMenus { get; }
        public void Activate() { _app.ActivateMenuItem(UID); }

        internal void Unlink()
        {
            foreach (MenuItem c in SubMenus.List.ToArray()) c.Unlink();
            (Parent == null ? _app.Menus : Parent.SubMenus).Forget(this);
            _app.MenuIndex.Remove(UID);
        }
    }

    public class MenuCreationParams
    {
        public string UniqueID { get; set; } = "";
        public string String { get; set; } = "";
        public BoMenuType Type { get; set; } = BoMenuType.mt_STRING;
        public bool Enabled { get; set; } = true;
        public bool Checked { get; set; }
        public string Image { get; set; } = "";
        public int Position { get; set; } = -1;
    }
}
