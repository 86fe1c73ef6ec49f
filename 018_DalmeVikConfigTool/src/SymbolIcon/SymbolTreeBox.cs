/*
 * Thin subclasses of five ActiveX wrapper controls from AxSymbolIconLib. Each adds only
 * InitializeFocus, which calls OnLostFocus with empty arguments. LostFocus handlers then run as if
 * focus had left, though focus does not actually move.
 */
using System;

namespace DalmeVik.Config.Tool.SymbolIcon
{
  public class SymbolTreeBox : AxSymbolIconLib.AxSymbolTreeBox
  {
    public SymbolTreeBox()
		{
		}

		/// <summary>
		/// Can be called whether or not the control holds focus. Apart from this method, behavior
		/// is inherited unchanged from the base wrapper.
		/// </summary>
		public void InitializeFocus()
		{
				OnLostFocus(EventArgs.Empty);
		}
    
  }

  public class DataTypeBox : AxSymbolIconLib.AxDataTypeTextBox
  {
    public DataTypeBox()
    {
    }

    public void InitializeFocus()
    {
      OnLostFocus(EventArgs.Empty);
    }
  }

  public class NumericUpDown : AxSymbolIconLib.AxNumericUpDown
  {
    public NumericUpDown()
    {
    }

    public void InitializeFocus()
    {
        OnLostFocus(EventArgs.Empty);
    }
  }

  public class NodeListBox : AxSymbolIconLib.AxNodeListBox
  {
    public NodeListBox()
    {
    }

    public void InitializeFocus()
    {
        OnLostFocus(EventArgs.Empty);
    }
  }

  public class MachineListBox : AxSymbolIconLib.AxMachineListBox
  {
    public MachineListBox()
    {
    }

    public void InitializeFocus()
    {
        OnLostFocus(EventArgs.Empty);
    }
  }
}
