/*
 * A test harness that loads an addin assembly, lists its exported types that implement
 * IDeviceContacts, creates one instance and drives it through configure, initialize, load, search,
 * caching, actions, pictures and properties. Each returned packet's XML is pushed onto the events
 * list, and the addin's "Log" property is shown in the errors box. The handlers share idPlugin
 * (the live instance), aPlugin (the loaded assembly) and cfg (the current configuration). The
 * assembly must be loaded through textBoxAddin before any instance can be created. Available
 * addins are scanned on a worker thread at startup. On close, the last addin, class and config are
 * saved to UCCA.config, which startup and "create" read back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using UCClient;
using UCClient.Interfaces;

namespace UCCA
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Kept at the same indexes as comboBoxClientConfig items, because Form1_Load always adds
		/// to both together; entry i holds the outer XML of the device element behind combo item i.
		/// </summary>
		List<string> clientConfigs;
		/// <summary>
		/// The single live addin instance; null means none exists, and most handlers return early
		/// in that case.
		/// </summary>
		IDeviceContacts idPlugin = null;
		/// <summary>
		/// Assembly loaded from the path in textBoxAddin; every CreateInstance call goes through
		/// it, so it must be set before create, configure or time.
		/// </summary>
		Assembly aPlugin = null;
		/// <summary>
		/// Current configuration packet. Clearing it makes buttonLoad_Click parse textBoxConfig
		/// again; while it is set, later edits to the text box are not used by load.
		/// </summary>
		UCClient.dbPacket cfg = null;
		/// <summary>
		/// Filled and sorted by getAddins on a worker thread; comboBoxAddins lists these in the
		/// same order, after an optional "Last used" entry, which comboBoxAddins_DrawItem relies
		/// on.
		/// </summary>
		List<addinInfo> curdirAddins = null;
		/// <summary>
		/// Shared by every instance and by the config dialog; null means no language has been
		/// chosen yet.
		/// </summary>
		public static UCClient.Translation trans = null;


		public Form1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Creates the instance lazily if none exists, then passes the config parsed from the text
		/// box to Configure. On success the returned packet replaces cfg; otherwise cfg stays the
		/// parsed input, so the text box is rewritten from whichever packet is kept.
		/// </summary>
		private void buttonConfigure_Click(object sender, EventArgs e)
		{
			if (idPlugin == null)
			{
				idPlugin = (IDeviceContacts)aPlugin.CreateInstance(comboBoxClass.Text, false, BindingFlags.ExactBinding, null, null, null, null);
				Text = "UC Contacts Addins - " + idPlugin.GetType().AssemblyQualifiedName;
			}

			cfg = new UCClient.dbPacket(XmlHelper.StringToElement(textBoxConfig.Text));
			UCClient.dbResult r = idPlugin.Configure(cfg);
			if (r.Success)
				cfg = r.Packet;

			logEvent(r.Packet.OuterXml);
			SetErrorList();
			if( cfg != null )
				textBoxConfig.Text = cfg.OuterXml;
		}

		/// <summary>
		/// Asks the addin to start caching the "contact" entity, resets the counter that
		/// timer1_Tick increments, and starts the timer that pulls records one call at a time.
		/// </summary>
		private void buttonCacheStart_Click(object sender, EventArgs e)
		{
			if (idPlugin == null)
				return;
			logEvent("CacheStart: " + idPlugin.CacheStart("contact").Packet.OuterXml);
			SetErrorList();
			labelCacheCount.Text = "0";
			Thread.Sleep(0);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Disabling the timer stops any further CacheRecord calls after the addin has been told to
		/// stop.
		/// </summary>
		private void buttonCacheStop_Click(object sender, EventArgs e)
		{
			if (idPlugin == null)
				return;
			logEvent(idPlugin.CacheStop().Packet.OuterXml);
			SetErrorList();
			timer1.Enabled = false;
		}

		/// <summary>
		/// Calls Load before every search, then builds a "search" packet whose five fields are
		/// copied verbatim from the text boxes; MaxRows stays text, "10" by default. Timestamps
		/// with seven fractional digits bracket the calls so their duration can be read from the
		/// log.
		/// </summary>
		private void buttonSearch_Click(object sender, EventArgs e)
		{
			if (idPlugin == null)
				return;

			logEvent("About to load at " + DateTime.Now.ToString("HH:mm:ss.fffffff"));
			dbResult r = idPlugin.Load();
			logEvent(r.Packet.OuterXml);
			UCClient.dbPacket p = new UCClient.dbPacket("search", "");
			p["Telephone"] = textBoxFindTel.Text;
			p["Who"] = textBoxFindWho.Text;
			p["Where"] = textBoxFindWhere.Text;
			p["What"] = textBoxFindWhat.Text;
			p["MaxRows"] = textBoxFindLimit.Text;
			logEvent("About to search at " + DateTime.Now.ToString("HH:mm:ss.fffffff"));
			r = idPlugin.Search("contact", p);
			DateTime n = DateTime.Now;
			// The result count comes from the subpackets of "Entities"; when there are none, only
			// the finish time is logged.
			if (r != null && r.Packet != null && r.Packet.get_SubPacket("Entities", false).SubPackets.Count > 0)
			{
				logEvent("Search done (" + r.Packet.get_SubPacket("Entities", false).SubPackets.Count + " results) at " + n.ToString("HH:mm:ss.fffffff"));
			}
			else
			{
				logEvent("Search done at " + n.ToString("HH:mm:ss.fffffff"));
			}
			logEvent(r.Packet.OuterXml);
			SetErrorList();
		}

		/// <summary>
		/// When called off the UI thread, the call re-posts itself through BeginInvoke. Inserting
		/// at index 0 keeps the newest event at the top.
		/// </summary>
		private void logEvent(string message)
		{
			if (this.listBoxEvents.InvokeRequired)
			{
				this.listBoxEvents.BeginInvoke(new Action<string>(logEvent), message);
			}
			else
			{
				listBoxEvents.Items.Insert(0, message);
			}
		}

		/// <summary>
		/// Turns each subpacket of the addin's log into one text row; if DebugOutput yields
		/// "Time=X, Data=Y", the row becomes "X Y". A null log gives an empty string, which clears
		/// the errors box.
		/// </summary>
		private string GetLogRows(UCClient.dbPacket log)
		{
			if (log == null)
				return "";
			StringBuilder rows = new StringBuilder();

			foreach (UCClient.dbPacket line in log.SubPackets)
			{
				rows.AppendLine(line.DebugOutput("").Replace("Time=", "").Replace(", Data=", " "));
			}
			return rows.ToString();
		}

		/// <summary>
		/// Handles the "doaction" button by calling DoAction through reflection with the action
		/// text, the value box as an id, and an extra packet. Matching is case-insensitive, but the
		/// text is passed on unchanged. Only CreateAppointment sends a packet, whose "Date" field
		/// also comes from the value box; every other action passes null.
		/// </summary>
		private void buttonShowContact_Click(object sender, EventArgs e)
		{
			if (idPlugin == null)
				return;
			dbResult r;
			switch (comboBoxAction.Text.ToUpperInvariant())
			{
				case "CREATEAPPOINTMENT":
					{
						dbPacket action = new dbPacket();
						action["Date"] = textBoxContactId.Text;
						r = (UCClient.dbResult)idPlugin.GetType().InvokeMember("DoAction", BindingFlags.InvokeMethod, null, idPlugin, new object[] { comboBoxAction.Text, textBoxContactId.Text,  action });
						break;
					}
				default:				
					r = (UCClient.dbResult)idPlugin.GetType().InvokeMember("DoAction", BindingFlags.InvokeMethod, null, idPlugin, new object[] { comboBoxAction.Text, textBoxContactId.Text, null });
					break;

			}

			
			logEvent(r.Packet.OuterXml);
			SetErrorList();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			bool again = true;
			// The timer is stopped while one record is fetched and restarted only if polling
			// should go on. It stops for good on failure, on an "eof" subpacket or when the instance
			// is gone. A null packet keeps it polling every 50 ms.
			timer1.Enabled = false;
			if (idPlugin == null)
				return;
			// One call per tick; while polling continues, the next call comes after the 50 ms
			// interval.
			UCClient.dbResult r = idPlugin.CacheRecord();

			//output log
			string errors = GetLogRows(idPlugin.GetProperty("Log") as UCClient.dbPacket);
			// Comparing first means the box is only rewritten when the log has changed.
			if (textBoxErrors.Text != errors)
			{
				textBoxErrors.Text = errors;
				again = true;
			}

			if (r.Packet != null)
			{
				logEvent(r.Packet.OuterXml);
				// A successful result without an "eof" subpacket counts as one cached record; a
				// failure or "eof" ends polling.
				if (r.Success && !r.Packet.HasSubPacket("eof"))
				{
					// The label holds the running count and is parsed back on every tick, so it
					// must stay an integer string, which buttonCacheStart_Click's reset to "0"
					// ensures.
					labelCacheCount.Text = (int.Parse(labelCacheCount.Text) + 1).ToString();
				}
				else
				{
					again = false;
				}
			}
			timer1.Enabled = again;
		}

		/// <summary>
		/// Parses the config text only when cfg is null, so a packet kept from Configure or the
		/// dialog wins. Initialize is called before Load, and any exception, including one raised
		/// with no instance created, is logged instead of propagating.
		/// </summary>
		private void buttonLoad_Click(object sender, EventArgs e)
		{
			try
			{
				if (cfg == null)
				{
					cfg = new UCClient.dbPacket(XmlHelper.StringToElement(textBoxConfig.Text));
				}
				UCClient.dbResult r = idPlugin.Initialize(cfg);
				logEvent(r.Packet.OuterXml);

				r = idPlugin.Load();
				if (r != null && r.Packet != null)
				{
					logEvent(r.Packet.OuterXml);
				} 
				else 
				{
					logEvent("LOAD RETURNED NULL!");
				}
			}
			catch (Exception ex)
			{
				logEvent("ERROR: " + ex.ToString());
			}
			SetErrorList();
		}

		/// <summary>
		/// Reads the instance's "Log" property and shows it, marshalling to the UI thread when
		/// needed. Every exception is swallowed, so with no instance the box simply keeps its text.
		/// </summary>
		private void SetErrorList()
		{
			try
			{
				//output log
				string log = GetLogRows(idPlugin.GetProperty("Log") as UCClient.dbPacket);
				if (textBoxErrors.InvokeRequired)
					textBoxErrors.BeginInvoke(new MethodInvoker(delegate() { textBoxErrors.Text = log; }));
				else
					textBoxErrors.Text = log;
			}
			catch
			{ }
		}
		/// <summary>
		/// Calls GetContactData by reflection for the "contact" entity, with the id from the value
		/// box and null as the third argument.
		/// </summary>
		private void buttonGetContactData_Click(object sender, EventArgs e)
		{
			if (idPlugin == null)
				return;
			UCClient.dbResult r = (UCClient.dbResult)idPlugin.GetType().InvokeMember("GetContactData", BindingFlags.InvokeMethod, null, idPlugin, new object[] { "contact", textBoxContactId.Text, null });
			logEvent(r.Packet.OuterXml);
			SetErrorList();
		}

		private void listBoxEvents_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listBoxEvents.SelectedItem != null)
			{
				tbEventDetail.Text = listBoxEvents.SelectedItem.ToString();
				showTree(listBoxEvents.SelectedItem.ToString());
			}
		}

		/// <summary>
		/// Parses the event text as XML. Plain messages such as "OK" fail to parse and hide the
		/// tree, revealing tbEventDetail, which shares the same bounds. A null resolver keeps the
		/// parse from fetching external resources.
		/// </summary>
		private void showTree(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			try
			{
				doc.LoadXml(xml);
				treeViewDetail.Visible = true;
			}
			catch
			{
				treeViewDetail.Visible = false;
			}
			if (treeViewDetail.Visible == true)
			{
				treeViewDetail.Nodes.Clear();
				// The root node shows only its start tag; addChildNode receives true so it does
				// not add the root a second time.
				TreeNode rootNode = treeViewDetail.Nodes.Add(getNodeText(doc.DocumentElement.OuterXml));
				addChildNode(doc.DocumentElement, rootNode, true);
				rootNode.Expand();
			}
		}

		/// <summary>
		/// Recursively mirrors elements into tree nodes. Elements with child elements get a node
		/// labelled with their start tag, and their children go under it. Elements without child
		/// elements become a single node holding their full outer XML.
		/// </summary>
		private void addChildNode(XmlElement xmlNode, TreeNode parentTreeNode, bool addedParent)
		{
			if (xmlNode.SelectNodes("*").Count > 0)
			{
				TreeNode tNode = null;
				if (addedParent == false)
				{
					tNode = parentTreeNode.Nodes.Add(getNodeText(xmlNode.OuterXml));
				}
				else
				{
					tNode = parentTreeNode;
				}

				foreach (XmlElement xElement in xmlNode.ChildNodes)
				{
					addChildNode(xElement, tNode, false);
					tNode.Expand();
				}
			}
			else
			{
				// Leaves keep their whole outer XML, so treeViewDetail_AfterSelect can parse them
				// back.
				parentTreeNode.Nodes.Add(xmlNode.OuterXml);
			}
		}
		
		/// <summary>
		/// Returns the text up to and including the first '&gt;' that is not inside a quoted
		/// attribute value, which is the start tag. For &lt;a x="1&gt;2"&gt;&lt;b/&gt;&lt;/a&gt;,
		/// the '"' opens a quote, the inner '&gt;' is ignored, the closing '"' ends the quote, and
		/// &lt;a x="1&gt;2"&gt; is returned. Without any '&gt;', the whole string comes back.
		/// </summary>
		private string getNodeText(string outerXML) {
			string output = "";
			char quoteType = '\0';
			foreach(char c in outerXML){
				output += c;
				if (quoteType != '\0') {
					if (quoteType == c) 
						quoteType = '\0';
				} else switch (c){
					case '"':
					case '\'':
						quoteType = c;
						break;
					case '>':
						return output;
				}
			}
			return output;
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				// Setting the text fires textBoxAddin_TextChanged, which loads the chosen
				// assembly.
				textBoxAddin.Text = openFileDialog1.FileName;
			}
		}

		/// <summary>
		/// Runs on every change but acts only once the text names an existing file. It loads that
		/// assembly, makes its folder the current directory, and replaces the class list with the
		/// full names of exported types that implement IDeviceContacts, found by simple interface
		/// name.
		/// </summary>
		private void textBoxAddin_TextChanged(object sender, EventArgs e)
		{
			if (File.Exists(textBoxAddin.Text))
			{
				comboBoxClass.Items.Clear();
				aPlugin = Assembly.LoadFile(textBoxAddin.Text);
				Text = "UC Contacts Addins - " + aPlugin.FullName;
				Environment.CurrentDirectory = Path.GetDirectoryName(textBoxAddin.Text);

				Type[] exportedTypes = aPlugin.GetExportedTypes();

				for (int i = 0; i < exportedTypes.Length; i++)
				{
					if (exportedTypes[i].GetInterface("IDeviceContacts") != null)
					{
						comboBoxClass.Items.Add(exportedTypes[i].FullName);
					}
				}
			}
		}

		/// <summary>
		/// Needs a selected class name. It shows a dialog built from the addin's own configuration
		/// controls, each filled from the config parsed out of the text box.
		/// </summary>
		private void buttonConfigNew_Click(object sender, EventArgs e)
		{
			if (comboBoxClass.Text == "")
				return;
			using (frmCfgPages frmC = new frmCfgPages())
			{
				// The instance is kept only when its ToString equals the selected class name; for
				// a type that does not override ToString, that is its full name.
				if (idPlugin != null && idPlugin.ToString() != comboBoxClass.Text)
				{
					idPlugin.Unload();
					idPlugin = null;
				}
				if (idPlugin == null)
				{
					idPlugin = ((IDeviceContacts)aPlugin.CreateInstance(comboBoxClass.Text));
				}
				Text = "UC Contacts Addins - " + idPlugin.GetType().AssemblyQualifiedName;

				cfg = new UCClient.dbPacket(XmlHelper.StringToElement(textBoxConfig.Text));
				// This packet lists control Ids; each Id is then fetched as a property that must
				// be a Control, stacked at full width with 12 px between controls.
				UCClient.dbPacket configControls = (UCClient.dbPacket)idPlugin.GetProperty("ConfigurationControls");
				int top = 0;
				if (configControls != null)
				{
					foreach (UCClient.dbPacket configControl in configControls.SubPackets)
					{
						Control c = (Control)idPlugin.GetProperty(configControl["Id", ""].ToString());
						if (c != null)
						{
							c.Top = top;
							c.Left = 0;
							c.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
							c.Visible = true;
							frmC.AddPage(c);
							c.GetType().InvokeMember("SetValues", BindingFlags.InvokeMethod, null, c, new object[] { cfg });
							top += c.Height + 12;
						}
					}
				}
				// Height is the stacked total plus 52, capped at the screen height; for controls
				// 100 and 80 pixels tall, top is 204 and the dialog is 256.
				frmC.Height = Math.Min(top + 52, Screen.GetBounds(frmC).Height);

				// Without a translation, right-to-left layout is switched off explicitly.
				if (trans != null)
					trans.TranslateComponent(frmC);
				else
				{
					frmC.RightToLeft = System.Windows.Forms.RightToLeft.No;
					frmC.RightToLeftLayout = false;
				}

				// OK replaces cfg with the dialog's result and writes it back to the text box;
				// Cancel leaves cfg as the packet parsed from the text box.
				if (frmC.ShowDialog() == DialogResult.OK)
				{
					cfg = frmC.GetConfig();

					logEvent("OK");
					SetErrorList();
					if (cfg != null)
						textBoxConfig.Text = cfg.OuterXml;
				}
				else
				{
					logEvent("Cancel");
					SetErrorList();
				}
			}
		}

		/// <summary>
		/// Choosing another class unloads the current instance and clears cfg, so the next load
		/// parses the text box again.
		/// </summary>
		private void comboBoxClass_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (idPlugin != null)
			{
				idPlugin.Unload();
				idPlugin = null;
				cfg = null;
			}
		}

		private void buttonGetPicture_Click(object sender, EventArgs e)
		{
			if (idPlugin == null)
				return;
			// The value box supplies the id and the first argument is empty; when no image comes
			// back, the black background marks the empty box.
			pictureBoxPicture.Image = idPlugin.GetPicture("", textBoxContactId.Text);
			if (pictureBoxPicture.Image == null)
			{
				pictureBoxPicture.BackColor = Color.Black;
			}
		}

		private void buttonProp_Click(object sender, EventArgs e)
		{
			if (idPlugin == null)
				return;
			// The value box holds the property name; a null result is logged as "[NULL]".
			object o = idPlugin.GetProperty(textBoxContactId.Text);
			if (o == null)
			{
				o = "[NULL]";
			}
			logEvent(string.Format("{0} = {1}", textBoxContactId.Text, o));
		}

		/// <summary>
		/// Times CreateInstance for each listed class, resetting the stopwatch each time, and logs
		/// milliseconds or the error message. idPlugin ends as the last class's instance, or null
		/// if that class failed to be created.
		/// </summary>
		private void buttonTime_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Stopwatch s = new Stopwatch();
			//load all classes... (again)
			for (int i = 0; i < comboBoxClass.Items.Count; i++)
			{
				idPlugin = null;
				s.Reset();
				s.Start();
				try
				{
					idPlugin = (IDeviceContacts)aPlugin.CreateInstance(comboBoxClass.Items[i].ToString(), false, BindingFlags.ExactBinding, null, null, null, null);
					s.Stop();
					logEvent(string.Format("{0}: {1}ms", comboBoxClass.Items[i].ToString(), s.ElapsedMilliseconds));
				}
				catch (Exception cex)
				{
					logEvent(string.Format("{0}: {1}", comboBoxClass.Items[i].ToString(), cex.Message));
				}
			}
		}

		/// <summary>
		/// Handles "create": discards any current instance and its cfg, creates the selected class,
		/// and passes it the current translation. If the saved UCCA.config names the same class,
		/// ignoring case, its saved config is copied into the text box.
		/// </summary>
		private void buttonInit_Click(object sender, EventArgs e)
		{
			if (idPlugin != null)
			{
				logEvent("Destroying existing instance");
				idPlugin = null;
				cfg = null;
			}
			if (idPlugin == null)
			{
				idPlugin = (IDeviceContacts)aPlugin.CreateInstance(comboBoxClass.Text, false, BindingFlags.ExactBinding, null, null, null, null);
				Text = "UC Contacts Addins - " + idPlugin.GetType().AssemblyQualifiedName;

				logEvent("Created instance of " + comboBoxClass.Text);

				if (trans != null)
				{
					idPlugin.SetProperty("translation", trans);
					logEvent("Set translation to " + comboBoxLanguage.Text);
				}
				if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UCCA\\UCCA.config")))
				{
					XmlDocument d = new XmlDocument();
					d.XmlResolver = null;
					d.Load(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UCCA\\UCCA.config"));
					if (d.SelectSingleNode("config/class").InnerText.ToLower() == comboBoxClass.Text.ToLower())
					{
						textBoxConfig.Text = d.SelectSingleNode("config/config").InnerXml;
					}
				}
			}
		}

		/// <summary>
		/// The error list is refreshed before idPlugin is cleared, because SetErrorList reads the
		/// log from that instance.
		/// </summary>
		private void buttonUnload_Click(object sender, EventArgs e)
		{
			if (idPlugin != null)
			{
				logEvent(idPlugin.Unload().Packet.OuterXml);
				cfg = null;
				SetErrorList();
				idPlugin = null;
				Text = "UC Contacts Addins - " + aPlugin.FullName;
			}
		}

		private void pictureBoxPicture_Click(object sender, EventArgs e)
		{
			pictureBoxPicture.SizeMode = (pictureBoxPicture.SizeMode == PictureBoxSizeMode.StretchImage
				? PictureBoxSizeMode.Normal : PictureBoxSizeMode.StretchImage);
		}

		/// <summary>
		/// Starts the addin scan on a worker thread so the UI stays responsive, lists the .dct
		/// files beside the executable as languages, and collects CRM device configs from other
		/// clients' settings.xml files. Any exception ends the scan and is shown in a message box.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			try
			{
				System.Threading.Thread th = new Thread(getAddins);
				th.Start();
				foreach (string s in Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath), "*.dct"))
				{
					comboBoxLanguage.Items.Add(Path.GetFileNameWithoutExtension(s));
				}

				clientConfigs = new List<string>();
				comboBoxClientConfig.Items.Clear();
				//look for configs in the other UC clients:
				string sCommon = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				string sUser = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				if (!sCommon.EndsWith("\\"))
					sCommon += "\\";
				foreach (string clientName in new string[] {"4sight", "OfficeLink", "CTIforAct!", "netconnectdesktop", "GoIntegrator",
					"ObneNor", "ObneNorIP", "HeartCollaboration", "CRMConnect", "CallazoCTI",
					"KPNéén", "Phone-Link", "Linx", "IntegratorforLync", "GoIntegratorM6", "NECclient", "nctiPremium",
					"OneXSIntegrator", "GoConnect", "UC+", "intelliCTi", "HIPIN", "CTIforSage", "QuavilorXchange",
					"XchangeForQuavilor", "CTIforSnom", "TelefonieLorririaZakelijk", "GoConverse", "MidatixCTI",
					"IxronoCommunicator", "GoCommunicator", "PresenceWallboard"})
				{
					// Four places per client name: machine-wide and per-user app data, each plain
					// and with "Demo" appended; for i = 1 the file is
					// CommonApplicationData\<name>Demo\settings.xml.
					for (int i = 0; i < 4; i++)
					{
						string f = "";
						switch (i)
						{
							case 0: f = Path.Combine(sCommon, clientName); break;
							case 1: f = Path.Combine(sCommon, clientName + "Demo"); break;
							case 2: f = Path.Combine(sUser, clientName); break;
							case 3: f = Path.Combine(sUser, clientName + "Demo"); break;
						}
						f = Path.Combine(f, "settings.xml");
						if (File.Exists(f))
						{
							XmlDocument settings = new XmlDocument();
							settings.XmlResolver = null;
							settings.Load(f);
							XmlNodeList crmConfigs = null;
							// Machine-wide files use a Machine root and per-user files a User
							// root; only Devices children whose names start with "CRM" are
							// collected.
							if (i < 2)
								crmConfigs = settings.SelectNodes("/Machine/Devices/*[starts-with(local-name(),'CRM')]");
							else
								crmConfigs = settings.SelectNodes("/User/Devices/*[starts-with(local-name(),'CRM')]");
							if (crmConfigs != null)
							{
								foreach (XmlElement d in crmConfigs)
								{
									XmlNode name = d.SelectSingleNode("Name");
									if (name != null)
									{
										// Devices without a Name child are skipped, which keeps
										// combo items and clientConfigs aligned.
										comboBoxClientConfig.Items.Add(name.InnerText + " (" + clientName + ")");
										clientConfigs.Add(d.OuterXml);
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Runs on a worker thread. It loads each DLL in the base directory and keeps non-abstract
		/// types implementing IDeviceContacts; a file or type that fails to load or instantiate is
		/// skipped silently. The UI is then updated through BeginInvoke, but only if the combo's
		/// handle exists; otherwise the combo stays disabled.
		/// </summary>
		private void getAddins()
		{
			//look for addins in current directory
			curdirAddins = new List<addinInfo>();
			string[] fileList = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll");
			string[] skipNames = new string[] { "IDeviceAll", "Device" };
			foreach (string filePath in fileList)
			{
				try
				{
					Assembly aPlugin = Assembly.LoadFile(filePath);
					Type[] exportedTypes = aPlugin.GetExportedTypes();

					foreach (Type eType in exportedTypes)
					{
						try
						{
							if (!eType.IsAbstract && eType.GetInterface("IDeviceContacts") != null)
							{
								// A type named Device in devOutlook.dll passes the first test;
								// Device or IDeviceAll anywhere else fails both; any other name
								// passes the second.
								if (
									//if outlook, only add plugin once
									(filePath.EndsWith(@"\devOutlook.dll", StringComparison.OrdinalIgnoreCase)
										&& eType.Name.Equals("Device"))
									||
									//ignore classes that inherit or alias these classes
									!skipNames.Any(eType.Name.Equals))
								{
									curdirAddins.Add(new addinInfo(eType.AssemblyQualifiedName));
								}
							}
						}
						catch { }
					}
				}
				catch { }
			}

			// Sorting uses addinInfo.CompareTo, so the list follows the display text shown in the
			// combo.
			curdirAddins.Sort();
			//add addins to list...
			if (comboBoxAddins.Created && comboBoxAddins.IsHandleCreated && !comboBoxAddins.IsDisposed)
				comboBoxAddins.BeginInvoke((MethodInvoker)(() =>
				{
					lblWait.Visible = false;
					comboBoxClientConfig.Enabled = true;
					comboBoxAddins.Enabled = true;
					comboBoxAddins.Items.AddRange(curdirAddins.ToArray());
					label10.Text = "select addin to use (" + curdirAddins.Count + " found):";

					//insert last used addin
					if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UCCA\\UCCA.config")))
					{
						XmlDocument d = new XmlDocument();
						d.XmlResolver = null;
						d.Load(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UCCA\\UCCA.config"));
						XmlNode last = d.SelectSingleNode("config/last");
						if (last != null)
						{
							// Selecting this entry fires comboBoxAddins_SelectedIndexChanged,
							// which jumps to the real entry with that text.
							comboBoxAddins.Items.Insert(0, string.Format("Last used ({0})", last.InnerText));
							comboBoxAddins.SelectedIndex = 0;
						}
					}
				}));
		}
		/// <summary>
		/// Info about an addin
		/// </summary>
		class addinInfo : IComparable
		{
			public string Name = "";
			public Image Icon = null;
			public Type Addin = null;
			public string Path = "";
			public dbPacket Capabilities = new dbPacket("Capabilities");

			/// <summary>
			/// Creates a throwaway instance through the parameterless constructor to read Name,
			/// Capabilities and a 16-pixel icon by reflection. Any failure propagates to getAddins,
			/// which then skips the type.
			/// </summary>
			internal addinInfo(string assemblyQualifiedName)
			{
				Addin = Type.GetType(assemblyQualifiedName);
				object o = Activator.CreateInstance(Addin);
				Name = (string)Addin.InvokeMember("GetProperty", BindingFlags.InvokeMethod, null, o, new string[] { "Name" });
				Capabilities = (dbPacket)Addin.InvokeMember("GetProperty", BindingFlags.InvokeMethod, null, o, new string[] { "Capabilities" });
				Path = Addin.Assembly.Location;
				Icon = (Image)Addin.InvokeMember("GetPicture", BindingFlags.InvokeMethod, null, o, new string[] { "ICON16", "" });
			}

			/// <summary>
			/// Builds the text shown in the combo and saved as "last": an optional "[BETA] "
			/// prefix, the name, then C or - for cache and L or - for live, where a missing value
			/// counts as Yes. With Beta "Yes", Cache "No" and Live missing, name X gives "[BETA] X
			/// (-L)".
			/// </summary>
			public override string ToString()
			{
				string _beta = "";
				string _cache = "";
				string _live = "";
				if (((string)Capabilities["Beta", ""]).Equals("Yes"))
					_beta = "[BETA] ";
				if (((string)Capabilities["Cache", "Yes"]).Equals("No"))
					_cache = "-";
				else
					_cache = "C";
				if (((string)Capabilities["Live", "Yes"]).Equals("No"))
					_live = "-";
				else
					_live = "L";
				return string.Format("{0}{3} ({1}{2})", _beta, _cache, _live, Name);
			}
			/// <summary>
			/// Orders addins by their display text.
			/// </summary>
			public int CompareTo(object o)
			{
				return ToString().CompareTo(o.ToString());
			}
		}

		/// <summary>
		/// Draws each item owner-drawn as the icon followed by the text, 16 pixels to the right. A
		/// leading "Last used" entry is drawn as text only, and later indexes are shifted down by
		/// one to reach curdirAddins. Any drawing error is swallowed, which can leave an item with
		/// only its background.
		/// </summary>
		private void comboBoxAddins_DrawItem(object sender, DrawItemEventArgs e)
		{
			try
			{
				if (e.Index != -1)
				{
					e.DrawBackground();
					if ((e.State & DrawItemState.NoFocusRect) != DrawItemState.NoFocusRect)
					{
						e.DrawFocusRectangle();
					}
					Brush b = ((e.State & DrawItemState.Selected) == DrawItemState.Selected
						? SystemBrushes.HighlightText : SystemBrushes.MenuText);
					int index = e.Index;
					if (comboBoxAddins.Items[0].ToString().StartsWith("Last used ("))
					{
						if (index == 0)
						{
							e.Graphics.DrawString(comboBoxAddins.Items[0].ToString(), e.Font, b, e.Bounds.Left, e.Bounds.Top);
							return;
						}
						else
							index--;//because we have last used first
					}
					e.Graphics.DrawImage(curdirAddins[index].Icon, e.Bounds.Left, e.Bounds.Top);
					e.Graphics.DrawString(curdirAddins[index].ToString(), e.Font, b, e.Bounds.Left + 16, e.Bounds.Top);
				}
			}
			catch (Exception)
			{ }
		}

		private void comboBoxAddins_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (comboBoxAddins.SelectedItem == null)
					return;
				// Extracts the text from the first '(' up to the last character, so "Last used (X
				// (CL))" yields "X (CL)". That text is then selected as an exact match, which
				// re-enters this handler with a real addinInfo.
				if (comboBoxAddins.SelectedIndex == 0 && comboBoxAddins.Text.StartsWith("Last used ("))
				{
					string lastused = comboBoxAddins.Text.Substring(comboBoxAddins.Text.IndexOf('(') + 1);
					lastused = lastused.Remove(lastused.Length - 1);
					int i = comboBoxAddins.FindStringExact(lastused);
					if (i != -1)
						comboBoxAddins.SelectedIndex = i;
				}
				else
				{
					// Setting the path loads the assembly, and selecting the class unloads any
					// current instance. Cache buttons are enabled only when Cache is Yes and
					// search only when Live is Yes, with missing values counting as Yes.
					addinInfo i = (addinInfo)comboBoxAddins.SelectedItem;
					textBoxAddin.Text = i.Addin.Assembly.Location;
					comboBoxClass.SelectedIndex = comboBoxClass.FindStringExact(i.Addin.FullName);
					buttonCacheStart.Enabled = buttonCacheStop.Enabled = ((string)i.Capabilities["Cache", "Yes"]).Equals("Yes");
					buttonSearch.Enabled = ((string)i.Capabilities["Live", "Yes"]).Equals("Yes");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}

		}

		/// <summary>
		/// Saves only when the config box is not empty. Path and addin text are escaped, while
		/// class and config are inserted raw, so the config XML becomes child markup of the config
		/// element. The instance is unloaded last.
		/// </summary>
		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (textBoxConfig.Text != "")
			{
				XmlDocument d = new XmlDocument();
				d.XmlResolver = null;
				d.LoadXml(string.Format("<config><last>{3}</last><file>{0}</file><class>{1}</class><config>{2}</config></config>", System.Security.SecurityElement.Escape(textBoxAddin.Text),
					comboBoxClass.Text, textBoxConfig.Text, System.Security.SecurityElement.Escape(comboBoxAddins.Text)));
				Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UCCA"));
				d.Save(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UCCA\\UCCA.config"));
			}
			if (idPlugin != null)
				idPlugin.Unload();
		}

		private void buttonSpecial_Click(object sender, EventArgs e)
		{
			//ONLY FOR TESTING
			if (idPlugin == null)
				return;
			// Test path for calendar addins: asks for appointments from now to one hour ahead,
			// passing 5 as the third argument.
			IDeviceCalendar c = idPlugin as IDeviceCalendar;
			if (c == null)
			{
				logEvent("addin does not implement calendar");
				return;
			}
			UCClient.dbResult r = c.GetAppointments(DateTime.Now, DateTime.Now.AddHours(1), 5);
			logEvent(r.Packet.OuterXml);
			SetErrorList();
		}

		/// <summary>
		/// Builds a new "UCCA" translation for the upper-cased language text and pushes it to the
		/// current instance; later instances and the config dialog pick it up from the static
		/// field.
		/// </summary>
		private void changeTranslation()
		{
			trans = new Translation("UCCA", comboBoxLanguage.Text.ToUpper());
			if (idPlugin != null && trans != null)
			{
				idPlugin.SetProperty("translation", trans);
				logEvent("Set translation to " + comboBoxLanguage.Text);
			}
		}

		private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
		{
			changeTranslation();
		}

		/// <summary>
		/// Looks up the ShortName of the stored device element and searches the scanned addins for
		/// a type with that full name. On a match it loads the addin and creates an instance. The
		/// device XML is written to the config box only after "create", so it overrides any config
		/// that create copied from UCCA.config.
		/// </summary>
		private void comboBoxClientCfg_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxClientConfig.SelectedIndex != -1 && clientConfigs.Count > comboBoxClientConfig.SelectedIndex)
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				string deviceXml = clientConfigs[comboBoxClientConfig.SelectedIndex];
				doc.LoadXml(deviceXml);
				XmlNode shortname = doc.SelectSingleNode("*/ShortName");
				if (shortname != null)
				{
					string sn = shortname.InnerText;
					foreach (addinInfo i in curdirAddins)
					{
						if (i.Addin.FullName == sn)
						{
							textBoxAddin.Text = i.Path;
							comboBoxClass.Text = sn;
							buttonInit_Click(sender, e);
							textBoxConfig.Text = deviceXml;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Only clearing the text rebuilds the translation; other typing waits for a selection
		/// change.
		/// </summary>
		private void comboBoxLanguage_TextChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(comboBoxLanguage.Text))
				changeTranslation();
		}

		/// <summary>
		/// Test shortcut on the "tel:" label: runs Load, then calls a public method named findSQL
		/// with the telephone text and the limit converted to an integer.
		/// </summary>
		private void label3_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (idPlugin == null)
				return;

			dbResult r = idPlugin.Load();
			logEvent(r.Packet.OuterXml);
			r = idPlugin.GetType().GetMethod("findSQL").Invoke(idPlugin, new object[] { textBoxFindTel.Text, Convert.ToInt32(textBoxFindLimit.Text) }) as dbResult;
			logEvent(r.Packet.OuterXml);
			SetErrorList();
		}

		/// <summary>
		/// Leaf nodes hold a complete element, so its inner text is copied into the value box for
		/// getdata, getpicture and similar actions. Parent nodes hold only a start tag, which fails
		/// to parse and leaves the box unchanged.
		/// </summary>
		private void treeViewDetail_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Node != null && e.Node.Text != null)
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				try
				{
					doc.LoadXml(e.Node.Text);}
				catch {
					doc = null;}
				if (doc != null && doc.DocumentElement != null) {
					textBoxContactId.Text = doc.DocumentElement.InnerText;}
			}
		}
	}
}
