/*
 * Interfaces and a dictionary for per-item menu state. Every MenuID starts disabled, and reading a
 * missing key returns false instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace DalmeVik.Config.Tool
{
    public interface IMenu
    {
        MenuEnabledDictionary GetMenusEnabled();
    }

    public interface IRemove
    {
        ItemNode[] Remove();
    }

    public enum MenuID
    {
        Delete,
        Rename,
        Modify,
        AddTagGroup,
        AddTag,
        Find,
        NPXSymbolImport,
        Enable
    }

    public class MenuEnabledDictionary : Dictionary<MenuID, bool>
    {
        public MenuEnabledDictionary()
        {
            foreach(MenuID id in Enum.GetValues(typeof(MenuID)))
            {
                this[id] = false;
            }
        }

        public new bool this[MenuID id]
        {
            // This indexer hides the base one, so it applies only through a MenuEnabledDictionary
            // reference. Through a Dictionary reference, a missing key still throws
            // KeyNotFoundException.
            get { return ContainsKey(id) && base[id]; }
            set { base[id] = value; }
        }
    }
}
