/*
 * Event data naming the item whose name changed. The item is fixed at construction and may be
 * null.
 */
using System;

using DalmeVik.Config.Items;

namespace DalmeVik.Config.Tool
{
  public class ItemNameChangedEventArgs : EventArgs
  {
    private ItemManager _ChangeItem;

    public ItemNameChangedEventArgs(ItemManager changeItem)
    {
      ChangeItem = changeItem;
    }

    public ItemManager ChangeItem
    {
      get { return _ChangeItem; }
      private set { _ChangeItem = value; }
    }

  }
}
