/*
 * Checks what Form1 restores from files: translated dialog texts for a chosen language, the
 * devices listed in a settings.xml the test writes into the host's home folder, and the last used
 * addin after the form is closed and started again on the same host. Each test reads the results
 * back through the form's named controls and its event list.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UCCA.Tests
{
	/// <summary>
	/// The jobs of Form1 that rest on files: the language dictionaries, the clients' configs and
	/// the last used addin.
	/// </summary>
	public class FileTests
	{
		[Fact]
		public void ChosenLanguageTranslatesConnectConfigUntilCleared()
		{
			using (FormHost h = new FormHost().Start().Create())
			{
				string texts = null;
				ComboBox language = h.Get<ComboBox>("comboBoxLanguage");
				language.SelectedItem = "NL";
				Assert.StartsWith("Set translation to NL", h.Events);
				h.ClickAndAnswer("buttonConfigNew", d =>
				{
					// The page's label is reached as the only Label beside textBoxFile. All four
					// texts are collected before Cancel closes the dialog.
					texts = string.Join(",", d.Controls.Find("buttonOK", true).Concat(d.Controls.Find("buttonCancel", true)).Select(c => c.Text));
					texts += "," + d.Text + "," + d.Controls.Find("textBoxFile", true).Single().Parent.Controls.OfType<Label>().Single().Text;
					d.CancelButton.PerformClick();
				});
				Assert.Equal("Akkoord,Annuleren,Verbindingsinstellingen,Gegevensbestand:", texts);

				// After the language is cleared, the next dialog should show the untranslated OK.
				language.Text = "";
				h.ClickAndAnswer("buttonConfigNew", d =>
				{
					texts = ((Button)d.AcceptButton).Text;
					d.CancelButton.PerformClick();
				});
				Assert.Equal("OK", texts);
			}
		}

		[Fact]
		public void ClientConfigCreatesItsAddinForInitLoadAndSearch()
		{
			using (FormHost h = new FormHost())
			{
				string device = "<CRMXml><Name>Contacts file</Name><ShortName>addinXml.XmlContacts</ShortName><File>contacts.xml</File></CRMXml>";
				Directory.CreateDirectory(Path.Combine(h.Home, ".config/GoConnect"));
				// The file lists two devices. Each should become an entry named by its Name, and
				// choosing one puts its whole element into the config box and creates the class
				// named in ShortName.
				File.WriteAllText(Path.Combine(h.Home, ".config/GoConnect/settings.xml"), "<User><Devices>" + device
					+ "<CRMXml2><Name>Missing file</Name><ShortName>addinXml.XmlContacts</ShortName><File>missing.xml</File></CRMXml2></Devices></User>");
				h.Start();
				ComboBox configs = h.Get<ComboBox>("comboBoxClientConfig");
				Assert.Equal(new object[] { "Contacts file (GoConnect)", "Missing file (GoConnect)" }, configs.Items.Cast<object>());
				configs.SelectedIndex = 0;
				Assert.Equal(device, h.Get<TextBox>("textBoxConfig").Text);
				Assert.Contains("Created instance of addinXml.XmlContacts", h.Events);
				h.Click("buttonLoad");
				h.Type("textBoxFindWho", "jansen");
				h.Click("buttonSearch");
				Assert.Contains("Search done (1 results)", h.Events);
				// The second device names a file that does not exist, so its Load should log an
				// error.
				configs.SelectedIndex = 1;
				h.Click("buttonLoad");
				Assert.Contains("ERROR Cannot load", h.Get<TextBox>("textBoxErrors").Text);
			}
		}

		[Fact]
		public void LastUsedAddinAndConfigComeBackAfterRestart()
		{
			using (FormHost h = new FormHost().Start().Loaded())
			{
				// A path with an ampersand is typed before closing. After the restart a Last used
				// entry should be added and selected, with the class restored, and Create should
				// give the default config.
				h.Type("textBoxAddin", "/tmp/R&D/addinXml.dll");
				h.Form.Close();
				h.Start();
				ComboBox addins = h.Get<ComboBox>("comboBoxAddins");
				Assert.Equal("Last used (XML contacts (CL))", addins.Items[0]);
				Assert.Equal(1, addins.SelectedIndex);
				Assert.Equal("addinXml.XmlContacts", h.Get<ComboBox>("comboBoxClass").Text);
				h.Click("buttonCreate");
				Assert.Equal("<config><File>contacts.xml</File></config>", h.Get<TextBox>("textBoxConfig").Text);
			}
		}
	}
}
