/*
 * Checks that the main window opens visible as an MDI container with sixteen screen entries under
 * its titled top menus, among them Send Notification and Purchase Return, while grpExport2 starts
 * hidden.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AccountSystem.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowOpensWithAMenuEntryForEachScreen()
        {
            string[] entries = UI.Do(() => UI.Main.menu.Items.OfType<ToolStripMenuItem>().Where(m => m.Text != null)
                .SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Select(i => i.Text).ToArray());
            Assert.True(UI.Do(() => UI.Main.IsMdiContainer && UI.Main.Visible));
            Assert.Equal(16, entries.Length);
            Assert.Contains("Send Notification", entries);
            Assert.Contains("Purchase Return", entries);
            Assert.False(UI.Do(() => UI.Main.grpExport2.Visible));
        }
    }
}
