using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALLEVO.Tests;
using VeldaLor;
using VeldaLor.Util;
using Xunit;

namespace VeldaLor.Tests
{
	// A dialog request handed to the stub in the studio, as the example (stubs/VeldaLorServer) hands it.
	static class Stub
	{
		// The answers go to the dialog and to each form it opens in turn, from that form's own loop; a form whose
		// answer still runs (it waits for a form it opened) is not answered again, one shown again is.
		public static ParameterTable Dialog(string func_kind, string[] values, params Action<Form>[] answers)
		{
			Hashtable response = null;
			var answered = new HashSet<Form>();
			var running = new HashSet<Form>();
			int next = 0;
			var deadline = DateTime.Now.AddSeconds(30);
			var timer = new Timer { Interval = 30 };
			timer.Tick += (sender, e) =>
			{
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
				if (top != null && DateTime.Now > deadline)
					top.Close();
				if (top == null || running.Contains(top) || !answered.Add(top))
					return;
				top.FormClosed += (form, closed) => answered.Remove(top);
				Action<Form> answer = next < answers.Length ? answers[next++] : (form => form.Close());
				running.Add(top);
				top.BeginInvoke((Action)(() =>
				{
					answer(top);
					running.Remove(top);
				}));
			};
			timer.Start();
			try
			{
				response = VeldaLorServer.Program.Hand(VeldaLorServer.Program.DialogRequest(func_kind, values));
			}
			finally
			{
				timer.Dispose();
			}
			Assert.True(DateTime.Now < deadline, "a modal form stayed open");
			Assert.Equal(answers.Length, next);
			return new ParameterTable(response);
		}

		public static DIALOG_RTN Rtn(this ParameterTable table)
		{
			return (DIALOG_RTN)table.GetSystemInt32(CommonIF.ICBProxyStub.DialogRtn);
		}

		// The control of this name in the form or one of its controls.
		public static T Get<T>(Form form, string name) where T : Control
		{
			return Ui.Find<T>(form, name);
		}
	}
}
