using System.Windows.Forms;
using Xunit;

namespace BMS_Unified.Tests
{
    public class ConfigAndCommandTests
    {
        [Fact]
        public void ConfigReadSetAndReadBackThroughDevice()
        {
            using (var h = new FormHarness())
            {
                h.Connect();
                h.Get<CheckBox>("checkBox_Polling").Checked = false;
                h.Get<TabControl>("tabControl").SelectedTab = h.Get<TabPage>("tabPage_BmsCfg");
                var cap = h.Get<TextBox>("textBox_designcap");
                h.Request(() => h.Get<Button>("button_bmscfgread").PerformClick());
                Assert.Equal("100.0", cap.Text);
                Assert.Equal("16", h.Get<TextBox>("textBox_cellssum").Text);
                cap.Text = "120.0";
                h.Request(() => h.Get<Button>("button_bmscfgset").PerformClick());
                Assert.Contains("成功", h.Dialogs);
                cap.Text = "";
                h.Request(() => h.Get<Button>("button_bmscfgread").PerformClick());
                Assert.Equal("120.0", cap.Text);
            }
        }
    }
}
