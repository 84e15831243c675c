/*
 * Drives Form1 only through the controls it finds by name, with addinXml.XmlContacts as the addin.
 * After each click it checks the form's title, the event list or the error box. Each test opens
 * its own FormHost, chained from Start to Create or Loaded, and the using block disposes it. The
 * event list reads newest first, so Split('\n')[0] is the reply to the last click. Expected ids
 * and counts come from the data file the addin loads.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace UCCA.Tests
{
	/// <summary>
	/// Each job of Form1 on the stand-in addin, through Form1's own controls.
	/// </summary>
	public class AddinTests
	{
		/// <summary>
		/// XML contacts is the text that XmlContacts.GetProperty returns for Name. Picking the
		/// entry is expected to fill the dll path and class and to enable the cache and search
		/// buttons.
		/// </summary>
		[Fact]
		public void PickingTheAddinFillsPathClassAndButtons()
		{
			using (FormHost h = new FormHost().Start())
			{
				ComboBox addins = h.Get<ComboBox>("comboBoxAddins");
				Assert.Equal("XML contacts (CL)", addins.Items[0].ToString());
				addins.SelectedIndex = 0;
				Assert.EndsWith("addinXml.dll", h.Get<TextBox>("textBoxAddin").Text);
				Assert.Equal("addinXml.XmlContacts", h.Get<ComboBox>("comboBoxClass").Text);
				Assert.True(h.Get<Button>("buttonCacheStart").Enabled && h.Get<Button>("buttonSearch").Enabled);
			}
		}

		[Fact]
		public void BrowseLoadsTheChosenDll()
		{
			using (FormHost h = new FormHost().Start())
			{
				string dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "addinXml.dll");
				h.ClickAndAnswer("buttonBrowse", d =>
				{
					// The dialog is answered by writing the path into its one empty ComboBox and
					// accepting. The exact type test skips controls derived from ComboBox, and
					// Single throws unless exactly one matches.
					d.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = dll;
					((Button)d.AcceptButton).PerformClick();
				});
				Assert.Equal(dll, h.Get<TextBox>("textBoxAddin").Text);
				// The dll should offer exactly one class.
				Assert.Equal(new object[] { "addinXml.XmlContacts" }, h.Get<ComboBox>("comboBoxClass").Items.Cast<object>());
			}
		}

		[Fact]
		public void CreateAndTimeMakeInstances()
		{
			using (FormHost h = new FormHost().Start().Create())
			{
				Assert.Contains("Created instance of addinXml.XmlContacts", h.Events);
				Assert.StartsWith("UC Contacts Addins - addinXml.XmlContacts, addinXml", h.Form.Text);
				h.Click("buttonTime");
				// The timing line should start with the class name and a whole number of
				// milliseconds.
				Assert.Matches("^addinXml.XmlContacts: \\d+ms", h.Events);
			}
		}

		[Fact]
		public void PhoneConfigReturnsTheConfigOrKeepsItOnCancel()
		{
			using (FormHost h = new FormHost().Start().Create())
			{
				h.Type("textBoxConfig", "<CRMXml><Name>Test</Name></CRMXml>");
				// On Cancel the config text must stay as typed, and the error box shows the
				// message that XmlContacts.Configure passes to Fail.
				h.ClickAndAnswer("buttonConfigure", d => d.CancelButton.PerformClick());
				Assert.Equal("<CRMXml><Name>Test</Name></CRMXml>", h.Get<TextBox>("textBoxConfig").Text);
				Assert.Contains("Configuration cancelled", h.Get<TextBox>("textBoxErrors").Text);
				h.ClickAndAnswer("buttonConfigure", d =>
				{
					d.Controls.Find("textBoxFile", true).Single().Text = "other.xml";
					((Button)d.AcceptButton).PerformClick();
				});
				// On OK the existing Name is kept and the dialog's file comes back as a File
				// element after it.
				Assert.Equal("<CRMXml><Name>Test</Name><File>other.xml</File></CRMXml>", h.Get<TextBox>("textBoxConfig").Text);
			}
		}

		[Fact]
		public void ConnectConfigBuildsTheConfigFromThePages()
		{
			using (FormHost h = new FormHost().Start())
			{
				h.Get<ComboBox>("comboBoxAddins").SelectedIndex = 0;
				h.ClickAndAnswer("buttonConfigNew", d => ((Button)d.AcceptButton).PerformClick());
				// With no config to start from, OK yields only the File value, and its text is
				// ConfigControl's default contacts.xml.
				Assert.Equal("<config><File>contacts.xml</File></config>", h.Get<TextBox>("textBoxConfig").Text);
				Assert.Contains("OK", h.Events);
			}
		}

		[Fact]
		public void InitLoadReadsTheDataFileOrLogsWhyNot()
		{
			using (FormHost h = new FormHost().Start().Loaded())
			{
				Assert.Contains("Loaded 6 contacts", h.Get<TextBox>("textBoxErrors").Text);
				h.Type("textBoxConfig", "<config><File>other.xml</File></config>");
				// Three failures follow, each by a different path: a file that cannot be read
				// after reconfiguring, a missing file after recreating the addin, and "<config>",
				// which is not well-formed XML. The last one surfaces as an XmlException in the
				// event list rather than as an addin log line.
				h.ClickAndAnswer("buttonConfigure", d => ((Button)d.AcceptButton).PerformClick());
				h.Click("buttonLoad");
				Assert.Matches("ERROR Cannot load .*other.xml", h.Get<TextBox>("textBoxErrors").Text);
				h.Click("buttonUnload");
				h.Type("textBoxConfig", "<config><File>missing.xml</File></config>");
				h.Click("buttonCreate");
				h.Click("buttonLoad");
				Assert.Contains("ERROR Cannot load", h.Get<TextBox>("textBoxErrors").Text);
				h.Type("textBoxConfig", "<config>");
				h.Click("buttonUnload");
				h.Click("buttonCreate");
				h.Click("buttonLoad");
				Assert.StartsWith("ERROR: System.Xml.XmlException", h.Events);
			}
		}

		/// <summary>
		/// Fills all five search boxes, so an empty argument clears what an earlier call typed. It
		/// returns the newest event line, expected to be the result XML.
		/// </summary>
		string Search(FormHost h, string tel, string who, string where, string what, string max)
		{
			h.Type("textBoxFindTel", tel);
			h.Type("textBoxFindWho", who);
			h.Type("textBoxFindWhere", where);
			h.Type("textBoxFindWhat", what);
			h.Type("textBoxFindLimit", max);
			h.Click("buttonSearch");
			return h.Events.Split('\n')[0];
		}

		static string Ids(string result)
		{
			// Joins the text of every Id element at any depth, in document order; a result with no
			// contacts gives "".
			return string.Join(",", System.Xml.Linq.XElement.Parse(result).Descendants("Id").Select(e => e.Value));
		}

		[Fact]
		public void SearchMatchesEachFieldTogetherUpToMax()
		{
			using (FormHost h = new FormHost().Start().Loaded())
			{
				// The query's digits 31102345678 must match contact 2 because one number, without
				// leading zeros, ends with the other. City, name and company compare as
				// case-insensitive substrings, and every filled field must match. Limit 2 keeps
				// the first two contacts in file order. 0999 becomes 999 and should match none.
				Assert.Equal("2", Ids(Search(h, "+31 10 234 56 78", "", "", "", "10")));
				Assert.Contains("Search done (1 results)", h.Events);
				Assert.Equal("1,4", Ids(Search(h, "", "", "UTRECHT", "", "10")));
				Assert.Equal("3", Ids(Search(h, "", "visser", "", "", "10")));
				Assert.Equal("1,3", Ids(Search(h, "", "", "", "bakkerij", "10")));
				Assert.Equal("1", Ids(Search(h, "", "", "utrecht", "molen", "10")));
				Assert.Equal("1,2", Ids(Search(h, "", "", "", "", "2")));
				Assert.Equal("", Ids(Search(h, "0999", "", "", "", "10")));
			}
		}

		[Fact]
		public void MaxThatIsNoNumberShowsTheAddinLogInErrors()
		{
			using (FormHost h = new FormHost().Start().Loaded())
			{
				// The reply is the addin's Fail packet. The error box should show the addin's log
				// entry, with its HH:mm:ss time before the message.
				Assert.Equal("<Error>MaxRows is not a number: ten</Error>", Search(h, "", "", "", "", "ten"));
				Assert.Matches("\\d\\d:\\d\\d:\\d\\d ERROR MaxRows is not a number: ten", h.Get<TextBox>("textBoxErrors").Text);
			}
		}

		[Fact]
		public void CacheCountsEveryContact()
		{
			using (FormHost h = new FormHost().Start().Loaded())
			{
				h.Click("buttonCacheStart");
				// The test polls until the eof packet heads the events, rather than assuming every
				// record has arrived when Click returns; the label should then count all 6
				// contacts.
				FormHost.WaitFor(() => h.Events.StartsWith("<Cache><eof /></Cache>"));
				Assert.Equal("6", h.Get<Label>("labelCacheCount").Text);
				h.Click("buttonCacheStop");
				Assert.StartsWith("<CacheStop>OK</CacheStop>", h.Events);
			}
		}

		[Fact]
		public void GetPropertyLogsValueOrNull()
		{
			using (FormHost h = new FormHost().Start().Create())
			{
				h.Type("textBoxContactId", "Name");
				h.Click("buttonGetProperty");
				h.Type("textBoxContactId", "Nothing");
				h.Click("buttonGetProperty");
				// The later lookup comes first; a name that GetProperty doesn't know gives null,
				// shown as [NULL].
				Assert.StartsWith("Nothing = [NULL]\nName = XML contacts", h.Events);
			}
		}

		[Fact]
		public void ActionsShowAndRecordOnContactsAndAppointments()
		{
			using (FormHost h = new FormHost().Start().Loaded())
			{
				// Sets the action and its argument, clicks DoAction and returns the newest event
				// line.
				Func<string, string, string> act = (action, value) =>
				{
					h.Get<ComboBox>("comboBoxAction").Text = action;
					h.Type("textBoxContactId", value);
					h.Click("buttonDoAction");
					return h.Events.Split('\n')[0];
				};
				// Action names match whatever their case, through ToUpperInvariant.
				Assert.StartsWith("<Contact><Id>3</Id>", act("showcontact", "3"));
				// CreatePhoneActivity adds an Activities element to the contact element itself, so
				// the next ShowContact still shows it.
				Assert.Matches("<Activities><Activity><Type>Phone</Type><Time>\\d{4}-", act("CreatePhoneActivity", "3"));
				Assert.Contains("<Activities>", act("ShowContact", "3"));
				// The new id is the highest existing appointment id plus one, 2 here, and the date
				// is rewritten in the sortable "s" form.
				Assert.Equal("<Appointment><Id>2</Id><Date>2027-03-04T09:30:00</Date><Subject>Appointment</Subject></Appointment>", act("CreateAppointment", "2027-03-04 09:30"));
				Assert.StartsWith("<Appointment><Id>2</Id>", act("ShowAppointment", "2"));
				Assert.Equal("<Error>Not a date: soon</Error>", act("CreateAppointment", "soon"));
				Assert.Equal("<Error>Unknown action Call</Error>", act("Call", "3"));
				Assert.Equal("<Error>No contact with id 9</Error>", act("ShowContact", "9"));
			}
		}

		[Fact]
		public void SpecialListsAppointmentsOfTheComingHour()
		{
			using (FormHost h = new FormHost().Start().Loaded())
			{
				// The time is set 30 minutes ahead in the "s" form, which the addin parses back
				// unchanged, so the Special listing must start with this appointment.
				string when = DateTime.Now.AddMinutes(30).ToString("s");
				h.Get<ComboBox>("comboBoxAction").Text = "CreateAppointment";
				h.Type("textBoxContactId", when);
				h.Click("buttonDoAction");
				h.Click("buttonSpecial");
				Assert.StartsWith("<Appointments><Appointment><Id>2</Id><Date>" + when + "</Date>", h.Events);
			}
		}

		[Fact]
		public void GetPictureShowsThePictureOrBlack()
		{
			using (FormHost h = new FormHost().Start().Loaded())
			{
				PictureBox picture = h.Get<PictureBox>("pictureBoxPicture");
				h.Type("textBoxContactId", "1");
				h.Click("buttonGetPicture");
				// Contact 1 holds a picture 48 pixels wide; contact 2 has none, and the box should
				// then hold no image on a black background.
				Assert.Equal(48, picture.Image.Width);
				h.Type("textBoxContactId", "2");
				h.Click("buttonGetPicture");
				Assert.Null(picture.Image);
				Assert.Equal(System.Drawing.Color.Black, picture.BackColor);
			}
		}

		[Fact]
		public void DoubleClickOnTelLooksUpTheNumber()
		{
			using (FormHost h = new FormHost().Start().Loaded())
			{
				h.Type("textBoxFindTel", "0612345678");
				h.Type("textBoxFindWho", "");
				h.Type("textBoxFindLimit", "10");
				Label tel = h.Get<Label>("label3");
				// The double click is raised by reflection through Control's protected
				// OnMouseDoubleClick, which calls the label's MouseDoubleClick handlers. The
				// digits 612345678 should find only contact 4.
				typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(tel, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0) });
				Assert.Equal("4", Ids(h.Events.Split('\n')[0]));
			}
		}

		[Fact]
		public void UnloadLetsGoOfTheInstance()
		{
			using (FormHost h = new FormHost().Start().Loaded())
			{
				h.Click("buttonCacheStart");
				h.Click("buttonUnload");
				// Caching is still running when the instance is unloaded. Every button that needs
				// an instance is then clicked, and Sleep plus DoEvents let pending messages run.
				// Unload's reply must still be the newest event, so none of these clicks may add
				// one.
				foreach (string button in new[] { "buttonCacheStart", "buttonCacheStop", "buttonDoAction", "buttonGetContactData", "buttonGetPicture", "buttonGetProperty", "buttonSpecial" })
					h.Click(button);
				System.Threading.Thread.Sleep(100);
				Application.DoEvents();
				Assert.StartsWith("<Unload>OK</Unload>", h.Events);
				Assert.DoesNotContain("addinXml.XmlContacts", h.Form.Text);
			}
		}
	}
}
