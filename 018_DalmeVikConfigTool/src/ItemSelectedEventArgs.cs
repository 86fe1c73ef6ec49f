/*
 * Event data holding the selected item, which can never be null. The setter throws
 * ArgumentNullException, so passing null to the constructor throws as well. Unlike the other item
 * arguments, this setter is public.
 */
using System;

namespace DalmeVik.Config.Tool
{
    public class ItemSelectedEventArgs : EventArgs
    {
        private DalmeVik.Config.Items.ItemManager _SelectedItem;

        public ItemSelectedEventArgs(DalmeVik.Config.Items.ItemManager item)
        {
            SelectedItem = item;
        }

        public DalmeVik.Config.Items.ItemManager SelectedItem
        {
            get
            {
                return _SelectedItem;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("SelectedItem");
                }
                _SelectedItem = value;
            }
        }
    }
}
