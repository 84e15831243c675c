// Stand-in contacts addin (see README): its configuration control, the data file's path.
using System.Windows.Forms;
using UCClient;

namespace addinXml
{
	public class ConfigControl : UserControl
	{
		readonly TextBox textBoxFile = new TextBox { Name = "textBoxFile", Left = 120, Top = 8, Width = 240, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };

		public ConfigControl()
		{
			Height = 40;
			Width = 370;
			Controls.Add(new Label { Text = "Data file:", Left = 8, Top = 11, AutoSize = true });
			Controls.Add(textBoxFile);
		}

		public void SetValues(dbPacket config)
		{
			textBoxFile.Text = (string)config["File", "contacts.xml"];
		}

		public void GetValues(dbPacket config)
		{
			config["File"] = textBoxFile.Text;
		}
	}
}
