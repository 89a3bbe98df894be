using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ReboundAnalyzer.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartShowsToolbarParameterPanelAndGrids()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    var buttons = app.Get<ToolStrip>("toolStrip1").Items.OfType<ToolStripButton>().ToList();
                    Assert.Equal(new[] { "导入数据", "读取数据", "保存", "工程信息", "人员信息", "生成报告", "关于" },
                        buttons.Select(b => b.Text).ToArray());
                    Assert.All(buttons, b => Assert.NotNull(b.Image));
                    Assert.True(app.Get<Panel>("pnlParam").Visible);
                    Assert.Equal(10, app.Components.Columns.Count);
                    Assert.Equal(30, app.Areas.Columns.Count);
                }
            });
        }

        [Fact]
        public void AboutShowsTheAboutBox()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Click("btnAbout");
                    Assert.Single(app.Modals.Messages);
                    Assert.StartsWith("软件: V1.0.7", app.Modals.Messages[0]);
                }
            });
        }
    }
}
