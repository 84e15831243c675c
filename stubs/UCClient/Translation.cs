// Stand-in for the UCClient library's translation (see README). The dictionary is <language>.dct in
// the program's folder: "[application]" starts a section, and each "original=translated" line in
// the section of the given application applies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace UCClient
{
	public class Translation
	{
		readonly Dictionary<string, string> texts = new Dictionary<string, string>();

		public Translation(string application, string language)
		{
			string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, language + ".dct");
			if (language == "" || !File.Exists(file))
				return;
			string section = null;
			foreach (string line in File.ReadAllLines(file))
			{
				int eq = line.IndexOf('=');
				if (line.StartsWith("[") && line.EndsWith("]"))
					section = line.Substring(1, line.Length - 2);
				else if (eq > 0 && section == application)
					texts[line.Substring(0, eq)] = line.Substring(eq + 1);
			}
		}

		/// <summary>
		/// Replaces the Text of the control and of all controls inside it that the dictionary holds.
		/// </summary>
		public void TranslateComponent(Control control)
		{
			string text;
			if (texts.TryGetValue(control.Text, out text))
				control.Text = text;
			foreach (Control c in control.Controls)
				TranslateComponent(c);
		}
	}
}
