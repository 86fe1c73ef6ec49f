using APSTTools.Action;
using APSTTools.Station;

namespace APSTTools.Interfaces
{
	/// <summary>
	/// The studio's main window as the dialog component (VeldaLor) reaches it: the station and action
	/// editors whose node and trigger edits the dialogs call.
	/// </summary>
	public interface IVeldaLorFrom
	{
		StationMain GetStationMain();
		ActionMain2 GetActionMain();
	}
}
