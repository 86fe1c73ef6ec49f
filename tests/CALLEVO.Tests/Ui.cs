using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CALLEVO.Tests
{
	// Drives the studio's forms as a user would: controls by field name, buttons by PerformClick, and the
	// modal boxes and dialogs a job opens through a timer that ticks inside their loop.
	static class Ui
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		public static T Get<T>(object owner, string name) where T : class
		{
			for (Type type = owner as Type ?? owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, Members | BindingFlags.DeclaredOnly);
				if (field != null)
					return (T)field.GetValue(owner is Type ? null : owner);
			}
			throw new MissingMemberException(owner.GetType().Name, name);
		}

		public static void Set(object owner, string name, object value)
		{
			Type type = owner as Type ?? owner.GetType();
			type.GetField(name, Members).SetValue(owner is Type ? null : owner, value);
		}

		public static object Call(object owner, string method, params object[] args)
		{
			Type type = owner as Type ?? owner.GetType();
			return type.GetMethods(Members).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(owner is Type ? null : owner, args);
		}

		// The control of this name anywhere in the form.
		public static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true).First();
		}

		public static void Click(object owner, string button)
		{
			Get<Button>(owner, button).PerformClick();
		}

		// Raises an event of a control the way the user's pointer or keyboard would (OnClick, OnMouseEnter ...).
		public static void Raise(Control control, string on_method, EventArgs e)
		{
			Call(control, on_method, e);
		}

		// Runs act; each modal form that comes to the top while it runs is recorded (a message box by its
		// text, another form by its title) and handed the next answer, or closed when none is left.
		public static List<string> Modal(Action act, params Action<Form>[] answers)
		{
			var seen = new List<string>();
			int next = 0;
			Form acted = null;
			var deadline = DateTime.Now.AddSeconds(30);
			var timer = new Timer { Interval = 30 };
			timer.Tick += (sender, e) =>
			{
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
				if (top == null || top == acted)
				{
					if (top != null && DateTime.Now > deadline)
						top.Close();
					return;
				}
				acted = top;
				FieldInfo text = top.GetType().GetField("msgbox_text", Members);
				seen.Add(text == null ? top.Text : (string)text.GetValue(top));
				Action<Form> answer = (next < answers.Length) ? answers[next++] : (form => form.Close());
				// Answered from the form's own loop, not inside this tick: a box the answer opens needs the
				// timer to tick again.
				top.BeginInvoke((Action)(() =>
				{
					try
					{
						answer(top);
					}
					catch (Exception ex)
					{
						seen.Add(ex.Message);
						top.Close();
					}
				}));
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
			Assert.True(DateTime.Now < deadline, "a modal form stayed open");
			return seen;
		}

		// An answer: presses the button with this text.
		public static Action<Form> Press(string text)
		{
			return form => All(form).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
		}

		// An answer: fills the text boxes (name, text, ...) and presses the button.
		public static Action<Form> Fill(string button, params string[] boxes)
		{
			return form =>
			{
				for (int i = 0; i < boxes.Length; i += 2)
					Find<TextBox>(form, boxes[i]).Text = boxes[i + 1];
				Find<Button>(form, button).PerformClick();
			};
		}

		// An answer to a file dialog: the file name typed, then Save.
		public static Action<Form> FileName(string path)
		{
			return form =>
			{
				All(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				Press("Save")(form);
			};
		}

		static IEnumerable<Control> All(Control root)
		{
			foreach (Control c in root.Controls)
			{
				yield return c;
				foreach (Control d in All(c))
					yield return d;
			}
		}

		public static bool Pump(Func<bool> until, int milliseconds)
		{
			var end = DateTime.Now.AddMilliseconds(milliseconds);
			while (!until() && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			return until();
		}
	}
}
