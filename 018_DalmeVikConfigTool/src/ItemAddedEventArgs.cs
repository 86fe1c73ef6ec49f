/*
 * Event data naming an added item, fixed at construction. Handlers may set the Cancel flag, which
 * starts false.
 */
using System;

using DalmeVik.Config.Items;

namespace DalmeVik.Config.Tool
{
  public class ItemAddedEventArgs : EventArgs
  {
    private ItemManager _Item;
    private bool _Cancel;

    public ItemAddedEventArgs(ItemManager item)
    {
      Item = item;
    }

    public ItemManager Item
    {
      get { return _Item; }
      private set { _Item = value; }
    }

    public bool Cancel
    {
      get
      {
        return _Cancel;
      }
      set
      {
        _Cancel = value;
      }
    }
  }
}
