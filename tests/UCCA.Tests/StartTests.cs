/*
 * Drives the real form through FormHost: one test checks the addin count label after start-up, the
 * other loads the addin, fetches contact 2 and checks how a selected event shows in the detail box
 * and tree.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UCCA.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartListsTheAddinsFoundWithTheirCount()
		{
			using (FormHost h = new FormHost().Start())
			{
				Assert.Equal("select addin to use (1 found):", h.Get<Label>("label10").Text);
				Assert.True(h.Get<ComboBox>("comboBoxAddins").Enabled);
			}
		}

		[Fact]
		public void EventDetailShowsXmlAsTreeAndLeafValueInValueBox()
		{
			using (FormHost h = new FormHost().Start().Loaded())
			{
				ListBox events = h.Get<ListBox>("listBoxEvents");
				TreeView tree = h.Get<TreeView>("treeViewDetail");
				h.Type("textBoxContactId", "2");
				h.Click("buttonGetContactData");
				events.SelectedIndex = 0;
				Assert.StartsWith("<Contact><Id>2</Id><Name>Bram Jansen</Name>", h.Get<TextBox>("tbEventDetail").Text);
				Assert.True(tree.Visible);
				Assert.Equal("<Contact>", tree.Nodes[0].Text);
				// Clearing the box first shows that the value seen next comes from selecting the
				// tree node.
				h.Type("textBoxContactId", "");
				tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "<Name>Bram Jansen</Name>");
				Assert.Equal("Bram Jansen", h.Get<TextBox>("textBoxContactId").Text);

				// The last entry is the creation event, so the list holds the newest event at
				// index 0.
				events.SelectedIndex = events.Items.Count - 1;
				Assert.Equal("Created instance of addinXml.XmlContacts", h.Get<TextBox>("tbEventDetail").Text);
				Assert.False(tree.Visible);
			}
		}
	}
}
