// Stand-in contacts addin (see README): in place of an addin for a CRM server that can't be had,
// it keeps its contacts and appointments in an XML data file and answers UCCA's calls from it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using UCClient;
using UCClient.Interfaces;

namespace addinXml
{
	public class XmlContacts : IDeviceContacts, IDeviceCalendar
	{
		dbPacket config;
		XmlDocument data;
		Translation translation;
		List<XmlElement> cache;
		int cacheNext;
		readonly dbPacket log = new dbPacket("Log");

		dbResult Ok(dbPacket packet, string message)
		{
			Log(message);
			return new dbResult(true, packet);
		}

		dbResult Fail(string message)
		{
			Log("ERROR " + message);
			return new dbResult(false, new dbPacket("Error", message));
		}

		void Log(string message)
		{
			dbPacket entry = new dbPacket("Entry");
			entry["Time"] = DateTime.Now.ToString("HH:mm:ss");
			entry["Data"] = message;
			log.AddSubPacket(entry);
		}

		IEnumerable<XmlElement> Contacts
		{
			get { return data.SelectNodes("/Data/Contacts/Contact").Cast<XmlElement>(); }
		}

		XmlElement Find(string path, string id)
		{
			return data == null ? null : data.SelectNodes(path).Cast<XmlElement>().FirstOrDefault(e => e["Id"].InnerText == id);
		}

		public dbResult Configure(dbPacket config)
		{
			ConfigControl page = new ConfigControl { Dock = DockStyle.Top };
			page.SetValues(config);
			using (Form dialog = new Form { Text = "XML contacts", ClientSize = new Size(460, 80), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
			{
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 290, Top = 48 };
				Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 375, Top = 48 };
				dialog.Controls.AddRange(new Control[] { page, ok, cancel });
				dialog.AcceptButton = ok;
				dialog.CancelButton = cancel;
				if (translation != null)
					translation.TranslateComponent(dialog);
				if (dialog.ShowDialog() != DialogResult.OK)
					return Fail("Configuration cancelled");
				page.GetValues(config);
			}
			return Ok(config, "Configured");
		}

		public dbResult Initialize(dbPacket config)
		{
			if ((string)config["File", ""] == "")
				return Fail("The config names no data file");
			this.config = config;
			data = null;
			return Ok(new dbPacket("Initialize", "OK"), "Initialized");
		}

		/// <summary>
		/// Reads the data file once after each Initialize; a relative path resolves against the
		/// current directory.
		/// </summary>
		public dbResult Load()
		{
			if (config == null)
				return Fail("Not initialized");
			if (data != null)
				return Ok(new dbPacket("Load", "OK"), "Already loaded");
			string file = Path.GetFullPath((string)config["File", ""]);
			try
			{
				XmlDocument d = new XmlDocument();
				d.XmlResolver = null;
				d.Load(file);
				data = d;
			}
			catch (Exception ex)
			{
				return Fail("Cannot load " + file + ": " + ex.Message);
			}
			return Ok(new dbPacket("Load", "OK"), "Loaded " + Contacts.Count() + " contacts from " + file);
		}

		public dbResult Unload()
		{
			data = null;
			cache = null;
			return Ok(new dbPacket("Unload", "OK"), "Unloaded");
		}

		static string Digits(string telephone)
		{
			return new string(telephone.Where(char.IsDigit).ToArray()).TrimStart('0');
		}

		static bool Matches(XmlElement contact, string field, string text)
		{
			return contact[field].InnerText.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
		}

		/// <summary>
		/// Empty fields match all. Telephone numbers compare on their digits without leading
		/// zeros, the longer ending with the shorter, so a country prefix still matches. A contact
		/// without a number matches no number.
		/// </summary>
		public dbResult Search(string entity, dbPacket query)
		{
			int maxRows;
			if (entity != "contact")
				return Fail("Unknown entity " + entity);
			if (data == null)
				return Fail("Not loaded");
			if (!int.TryParse((string)query["MaxRows", ""], out maxRows))
				return Fail("MaxRows is not a number: " + query["MaxRows", ""]);
			string tel = Digits((string)query["Telephone", ""]);
			IEnumerable<XmlElement> found = Contacts.Where(c =>
				{
					string ctel = Digits(c["Telephone"].InnerText);
					return (tel == "" || ctel != "" && (ctel.EndsWith(tel) || tel.EndsWith(ctel)))
						&& Matches(c, "Name", (string)query["Who", ""])
						&& Matches(c, "City", (string)query["Where", ""])
						&& Matches(c, "Company", (string)query["What", ""]);
				}).Take(maxRows);
			dbPacket result = new dbPacket("Result");
			dbPacket entities = result.get_SubPacket("Entities", true);
			foreach (XmlElement c in found)
				entities.AddSubPacket(new dbPacket(c));
			return Ok(result, "Found " + entities.SubPackets.Count + " contacts");
		}

		public dbResult findSQL(string telephone, int maxRows)
		{
			dbPacket query = new dbPacket("search");
			query["Telephone"] = telephone;
			query["MaxRows"] = maxRows.ToString();
			return Search("contact", query);
		}

		public dbResult CacheStart(string entity)
		{
			if (entity != "contact")
				return Fail("Unknown entity " + entity);
			if (data == null)
				return Fail("Not loaded");
			cache = Contacts.ToList();
			cacheNext = 0;
			return Ok(new dbPacket("CacheStart", "OK"), "Cache started");
		}

		public dbResult CacheRecord()
		{
			if (cache == null)
				return Fail("CacheRecord without CacheStart");
			if (cacheNext < cache.Count)
				return new dbResult(true, new dbPacket(cache[cacheNext++]));
			dbPacket end = new dbPacket("Cache");
			end.get_SubPacket("eof", true);
			return Ok(end, "Cached " + cache.Count + " contacts");
		}

		public dbResult CacheStop()
		{
			cache = null;
			return Ok(new dbPacket("CacheStop", "OK"), "Cache stopped");
		}

		public dbResult GetContactData(string entity, string id, dbPacket extra)
		{
			XmlElement contact = Find("/Data/Contacts/Contact", id);
			if (entity != "contact" || contact == null)
				return Fail("No " + entity + " with id " + id);
			return new dbResult(true, new dbPacket(contact));
		}

		public dbResult DoAction(string action, string id, dbPacket packet)
		{
			switch (action.ToUpperInvariant())
			{
				case "SHOWCONTACT":
					return GetContactData("contact", id, packet);
				case "CREATEPHONEACTIVITY":
					{
						dbResult r = GetContactData("contact", id, packet);
						if (r.Success)
						{
							dbPacket activity = new dbPacket("Activity");
							activity["Type"] = "Phone";
							activity["Time"] = DateTime.Now.ToString("s");
							r.Packet.get_SubPacket("Activities", true).AddSubPacket(activity);
							Log("Phone activity on contact " + id);
						}
						return r;
					}
				case "CREATEAPPOINTMENT":
					{
						DateTime date;
						if (data == null)
							return Fail("Not loaded");
						if (!DateTime.TryParse((string)packet["Date", ""], out date))
							return Fail("Not a date: " + packet["Date", ""]);
						XmlElement appointments = (XmlElement)data.SelectSingleNode("/Data/Appointments");
						dbPacket a = new dbPacket("Appointment");
						a["Id"] = (appointments.SelectNodes("Appointment/Id").Cast<XmlNode>().Select(n => int.Parse(n.InnerText)).DefaultIfEmpty(0).Max() + 1).ToString();
						a["Date"] = date.ToString("s");
						a["Subject"] = "Appointment";
						return Ok(new dbPacket(appointments).AddSubPacket(a), "Created appointment " + a["Id", ""]);
					}
				case "SHOWAPPOINTMENT":
					{
						XmlElement a = Find("/Data/Appointments/Appointment", id);
						return a == null ? Fail("No appointment with id " + id) : new dbResult(true, new dbPacket(a));
					}
			}
			return Fail("Unknown action " + action);
		}

		public dbResult GetAppointments(DateTime from, DateTime to, int max)
		{
			if (data == null)
				return Fail("Not loaded");
			dbPacket result = new dbPacket("Appointments");
			foreach (XmlElement a in data.SelectNodes("/Data/Appointments/Appointment").Cast<XmlElement>()
				.Where(a =>
				{
					DateTime date = DateTime.Parse(a["Date"].InnerText, CultureInfo.InvariantCulture);
					return date >= from && date <= to;
				}).Take(max))
				result.AddSubPacket(new dbPacket(a));
			return new dbResult(true, result);
		}

		public object GetProperty(string name)
		{
			switch (name)
			{
				case "Name":
					return "XML contacts";
				case "Capabilities":
					{
						dbPacket p = new dbPacket("Capabilities");
						p["Cache"] = "Yes";
						p["Live"] = "Yes";
						return p;
					}
				case "Log":
					return log;
				case "ConfigurationControls":
					{
						dbPacket p = new dbPacket("ConfigurationControls");
						p.get_SubPacket("Page", true)["Id"] = "ConfigPage";
						return p;
					}
				case "ConfigPage":
					return new ConfigControl();
			}
			return null;
		}

		public void SetProperty(string name, object value)
		{
			if (name == "translation")
				translation = value as Translation;
		}

		/// <summary>
		/// ICON16 is the addin's icon, a blank placeholder; any other kind is the contact's
		/// picture, or null when it has none.
		/// </summary>
		public Image GetPicture(string kind, string id)
		{
			if (kind == "ICON16")
				return new Bitmap(16, 16);
			XmlElement contact = Find("/Data/Contacts/Contact", id);
			if (contact == null || contact["Picture"] == null)
				return null;
			return Image.FromStream(new MemoryStream(Convert.FromBase64String(contact["Picture"].InnerText)));
		}
	}
}
