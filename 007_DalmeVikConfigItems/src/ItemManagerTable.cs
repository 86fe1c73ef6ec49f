/*
 * Provides a name-keyed table of ItemManager objects, kept in the default string comparer's order,
 * and a record pairing an item with an import error message.
 */
using System.Collections.Generic;

namespace DalmeVik.Config.Items
{
    public class ItemManagerTable : SortedDictionary<string, ItemManager>
    {
    }

    public class ImportErrorInfo
    {
        ItemManager _ErrorItem;
        string _Message;

        /// <summary>
        /// Both values are fixed at construction; the setters are private.
        /// </summary>
        public ImportErrorInfo(ItemManager item, string message)
        {
            this.ErrorItem = item;
            this.Message = message;
        }

        public ItemManager ErrorItem
        {
            get { return _ErrorItem; }
            private set { _ErrorItem = value; }
        }

        public string Message
        {
            get { return _Message; }
            private set { _Message = value; }
        }
    }
}
