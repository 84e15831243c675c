using System.Reflection;
using System.Windows.Forms;
using UCClient;

namespace UCCA
{
	/// <summary>
	/// The "Connect config..." dialog: shows an addin's configuration controls as pages, one
	/// below the other.
	/// </summary>
	public partial class frmCfgPages : Form
	{
		public frmCfgPages()
		{
			InitializeComponent();
		}

		public void AddPage(Control page)
		{
			panelPages.Controls.Add(page);
		}

		/// <summary>
		/// The mirror of the pages' SetValues: each page writes its values into the new config
		/// through its GetValues method.
		/// </summary>
		public dbPacket GetConfig()
		{
			dbPacket config = new dbPacket("config");
			foreach (Control page in panelPages.Controls)
			{
				page.GetType().InvokeMember("GetValues", BindingFlags.InvokeMethod, null, page, new object[] { config });
			}
			return config;
		}
	}
}
