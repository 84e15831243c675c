using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using UCCA;

namespace UCCA.Tests
{
	/// <summary>
	/// Starts the real Form1 with fresh per-user folders and works it through its own controls.
	/// </summary>
	public class FormHost : IDisposable
	{
		public readonly string Home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		public Form1 Form;

		public FormHost()
		{
			// Mono reads these on every GetFolderPath call; HOME itself is read once per process.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, ".local/share"));
		}

		public FormHost Start()
		{
			Form = new Form1();
			Form.Show();
			WaitFor(() => !Get<Label>("lblWait").Visible);
			return this;
		}

		public T Get<T>(string name) where T : Control
		{
			return (T)Form.Controls.Find(name, true).Single();
		}

		public void Click(string button)
		{
			Get<Button>(button).PerformClick();
			Application.DoEvents();
		}

		public void Type(string box, string text)
		{
			Get<Control>(box).Text = text;
		}

		public string Events
		{
			get { return string.Join("\n", Get<ListBox>("listBoxEvents").Items.Cast<object>()); }
		}

		/// <summary>
		/// Picks the addin in the list and creates an instance of its class.
		/// </summary>
		public FormHost Create()
		{
			Get<ComboBox>("comboBoxAddins").SelectedIndex = 0;
			Click("buttonCreate");
			return this;
		}

		/// <summary>
		/// Creates the addin and runs init/load on its data file.
		/// </summary>
		public FormHost Loaded()
		{
			Create();
			Type("textBoxConfig", "<config><File>contacts.xml</File></config>");
			Click("buttonLoad");
			return this;
		}

		/// <summary>
		/// Clicks the button, and answers the modal dialog it opens once that shows.
		/// </summary>
		public void ClickAndAnswer(string button, Action<Form> answer)
		{
			Form dialog = null;
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
			t.Tick += (s, e) =>
			{
				dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
				if (dialog != null)
				{
					t.Stop();
					answer(dialog);
				}
			};
			t.Start();
			Click(button);
			t.Dispose();
			if (dialog == null)
				throw new Exception("No dialog opened");
		}

		public static void WaitFor(Func<bool> condition)
		{
			Stopwatch s = Stopwatch.StartNew();
			while (!condition())
			{
				if (s.Elapsed.TotalSeconds > 30)
					throw new TimeoutException();
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		public void Dispose()
		{
			if (Form != null)
				Form.Dispose();
			if (Directory.Exists(Home))
				Directory.Delete(Home, true);
		}
	}
}
