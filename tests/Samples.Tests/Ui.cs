using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProEasyDotNet;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Samples.Tests
{
	// Drives a sample's form as a user would: its controls by name (field or VB-style property), its buttons
	// by PerformClick, and the modal boxes and dialogs it opens through a timer that ticks inside their loop.
	static class Ui
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public static T Get<T>(object owner, string name) where T : class
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				PropertyInfo property = type.GetProperty(name, Members | BindingFlags.DeclaredOnly);
				if (property != null)
					return (T)property.GetValue(owner);
				FieldInfo field = type.GetField(name, Members | BindingFlags.DeclaredOnly);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new MissingMemberException(owner.GetType().Name, name);
		}

		public static string Text(object form, string control)
		{
			return Get<Control>(form, control).Text;
		}

		public static void Type(object form, string control, string text)
		{
			Get<Control>(form, control).Text = text;
		}

		public static void Click(object form, string button)
		{
			Get<Button>(form, button).PerformClick();
		}

		public static T Show<T>(T form) where T : Form
		{
			form.Show();
			Application.DoEvents();
			return form;
		}

		// Runs act; every modal form it opens is handed to onModal on each tick until onModal returns true,
		// then closed. Fails when a modal form is still open after the time given.
		public static void WithModal(Action act, Func<Form, bool> onModal, int seconds = 30)
		{
			var deadline = DateTime.Now.AddSeconds(seconds);
			bool late = false;
			var timer = new Timer { Interval = 20 };
			timer.Tick += (sender, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
					if (onModal(form) || (late = DateTime.Now > deadline))
						form.Close();
			};
			timer.Start();
			try
			{
				act();
			}
			finally
			{
				timer.Dispose();
			}
			Assert.False(late, "a modal form stayed open");
		}

		// The texts of the message boxes that act shows, each closed as it opens.
		public static List<string> Boxes(Action act)
		{
			var texts = new List<string>();
			WithModal(act, form =>
			{
				FieldInfo text = form.GetType().GetField("msgbox_text", Members);
				texts.Add(text == null ? form.Text : (string)text.GetValue(form));
				return true;
			});
			return texts;
		}

		public static bool Pump(Func<bool> until, int milliseconds)
		{
			var watch = Stopwatch.StartNew();
			while (!until() && watch.ElapsedMilliseconds < milliseconds)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			return until();
		}

		// Device values set and read around a sample's job, the way another program would.
		public static void Set16(string node, string device, short value)
		{
			Assert.Equal(0, ProEasy.WriteDevice16(node, device, new[] { value }, 1));
		}

		public static short Read16(string node, string device)
		{
			short[] data = null;
			Assert.Equal(0, ProEasy.ReadDevice16(node, device, ref data, 1));
			return data[0];
		}

		public static string Message(int code)
		{
			string text = null;
			ProEasy.EasyLoadErrorMessageEx(code, ref text);
			return text;
		}
	}

	// Loads a network project of the test's own for a test, and the default one again after it.
	class Project : IDisposable
	{
		public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "samples-tests-" + Guid.NewGuid().ToString("N") + ".npx");

		public Project(string text, bool load = true)
		{
			File.WriteAllText(Path, text);
			if (load)
				Assert.Equal(0, ProEasy.EasyLoadNetworkProject(Path));
		}

		public void Dispose()
		{
			ProEasy.EasyLoadNetworkProject(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(new Uri(typeof(ProEasy).Assembly.CodeBase).LocalPath), "Default.npx"));
			File.Delete(Path);
		}
	}
}
