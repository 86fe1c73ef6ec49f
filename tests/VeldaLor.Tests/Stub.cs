using System;
using System.Collections;
using System.Windows.Forms;
using CALLEVO.Tests;
using VeldaLor;
using VeldaLor.Util;

namespace VeldaLor.Tests
{
	// A dialog request handed to the stub in the studio, as the example (stubs/VeldaLorServer) hands it; the
	// dialog is answered from its own loop.
	static class Stub
	{
		// The answers go to the dialog and to each form it opens in turn (one timer: a form opened by an answer
		// is answered while that answer waits for it).
		public static ParameterTable Dialog(string func_kind, string[] values, params Action<Form>[] answers)
		{
			Hashtable response = null;
			Ui.Modal(() => response = VeldaLorServer.Program.Hand(VeldaLorServer.Program.DialogRequest(func_kind, values)), answers);
			return new ParameterTable(response);
		}

		public static DIALOG_RTN Rtn(this ParameterTable table)
		{
			return (DIALOG_RTN)table.GetSystemInt32(CommonIF.ICBProxyStub.DialogRtn);
		}

		// The control of this field name in the dialog or one of its controls.
		public static T Get<T>(Form dialog, string name) where T : Control
		{
			return Ui.Find<T>(dialog, name);
		}
	}
}
