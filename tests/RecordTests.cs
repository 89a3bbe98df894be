using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ReboundAnalyzer.Tests
{
    /// <summary>
    /// 打开 a hammer export, the detail view of a member, and the recompute after a parameter or a
    /// reading changes.
    /// </summary>
    public class RecordTests
    {
        // Area readings 30..45 in every area: the trimmed mean keeps 33..42, so Rm is 37.5.
        private static int Spread(int area, int reading) => 30 + reading;

        private static string ThreeMembers() => Records.WriteBin("SN-0042", "HT225",
            Records.Member("一层柱1", "Z1", 10, Spread),
            Records.Member("二层梁2", "L2", 12, (i, j) => 40, csGlobal.StdType.FuJian_PUMPED),
            Records.Member("三层板3", "B3", 6, (i, j) => 35));

        [Fact]
        public void OpenListsTheMembersAndSelectsTheFirst()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Open(ThreeMembers());

                    Assert.Equal("读取到3条构件记录", app.Modals.Messages[0]);
                    Assert.Equal(3, csGlobal.recordItem_all);
                    var rows = app.Components.Rows;
                    Assert.Equal(new object[] { false, 1, "Z1", "一层柱1", "柱", 10 },
                        new[] { rows[0].Cells[0].Value, rows[0].Cells[1].Value, rows[0].Cells[2].Value, rows[0].Cells[3].Value, rows[0].Cells[4].Value, rows[0].Cells[5].Value });
                    Assert.Equal("B3", rows[2].Cells["CompNo"].Value);
                    Assert.Equal("SN-0042", app.Get<TextBox>("txtDevNo").Text);
                    Assert.Equal("HT225", app.Get<TextBox>("txtDevModel").Text);
                    Assert.Equal(0, app.Components.SelectedRows[0].Index);
                    Assert.Equal(10, app.Areas.Rows.Count - (app.Areas.AllowUserToAddRows ? 1 : 0));
                }
            });
        }

        [Fact]
        public void SelectingAMemberShowsItsAreasStrengthsAndRule()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Open(ThreeMembers());
                    app.Select(1);

                    Assert.Equal("二层梁2", app.Get<TextBox>("txtCompName").Text);
                    Assert.Equal("40", app.Area(11, "colR16"));
                    Assert.Equal("1.0", app.Area(0, "colC1"));
                    Assert.Equal("40.0", app.Area(0, "colAvgRebound"));
                    Assert.Equal("0.0", app.Area(0, "colAngleCor"));
                    // pumped curve, R 40, dm 1: 0.034488 x 40^1.94 x 10^-0.0173 = 42.5
                    Assert.Equal("42.5", app.Area(0, "colRawFcu"));
                    Assert.Equal("42.5", app.Get<TextBox>("txtEstStrength").Text);
                    Assert.Equal("0.00", app.Get<TextBox>("txtStdStrength").Text);
                    Assert.Equal("福建泵送", app.Get<ComboBox>("cbxRule").Text);
                    Assert.Equal("JGJ/T 23-2011", app.Get<Label>("label17").Text);
                    Assert.True(app.Get<CheckBox>("chkPump").Checked);

                    // the area grid's layout is not left suspended once it is filled (Mono's counter)
                    var suspended = typeof(Control).GetField("layout_suspended", BindingFlags.Instance | BindingFlags.NonPublic);
                    Assert.Equal(0, suspended.GetValue(app.Areas));
                }
            });
        }

        [Fact]
        public void ChangingTheAngleRecomputesTheMember()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Open(ThreeMembers());
                    string before = app.Area(0, "colRawFcu");

                    app.Get<ComboBox>("cbxDir").SelectedItem = "向下90";
                    Ui.Pump();

                    // down 90 between Rm 30 (+3.5) and 40 (+3.0) at 37.5: +3.125
                    Assert.Equal("3.1", app.Area(0, "colAngleCor"));
                    Assert.NotEqual(before, app.Area(0, "colRawFcu"));
                    Assert.Equal("向下90", app.Get<ComboBox>("cbxDir").Text);
                }
            });
        }

        [Fact]
        public void TopAndBottomFacesCorrectTheAngleCorrectedValue()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Open(ThreeMembers());
                    var side = app.Get<ComboBox>("cbxSide");

                    side.SelectedItem = "表面";
                    Ui.Pump();
                    Assert.Equal("0.8", app.Area(0, "colSurfaceCor"));   // 2.5 - 0.1 x (37.5 - 20)

                    side.SelectedItem = "底面";
                    Ui.Pump();
                    Assert.Equal("-1.3", app.Area(0, "colSurfaceCor"));  // -3.0 + 0.1 x (37.5 - 20)
                }
            });
        }

        [Fact]
        public void PumpingAndRuleSwitchTheStrengthCurve()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Open(ThreeMembers());
                    // R 37.5, dm 1, pumped: 0.034488 x 37.5^1.94 x 10^-0.0173 = 37.5
                    Assert.Equal("37.5", app.Area(0, "colRawFcu"));

                    app.Get<CheckBox>("chkPump").Checked = false;
                    Ui.Pump();
                    // non-pumped: 0.025 x 37.5^2.0108 x 10^-0.0358 = 33.7
                    Assert.Equal("33.7", app.Area(0, "colRawFcu"));

                    app.Get<ComboBox>("cbxRule").SelectedItem = "福建卵石";
                    Ui.Pump();
                    Assert.Equal("福建卵石", app.Get<ComboBox>("cbxRule").Text);
                    Assert.False(app.Get<CheckBox>("chkPump").Checked);
                    Assert.Equal("33.7", app.Area(0, "colRawFcu"));
                }
            });
        }

        [Fact]
        public void EstimateAndItsFlagsFollowTheAreas()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Open(Records.WriteBin("S", "M",
                        Records.Member("十测区", "A", 10, (i, j) => 36 + i % 2 * 4),
                        Records.Member("六测区", "B", 6, (i, j) => 36 + i % 2 * 4),
                        Records.Member("偏低", "C", 10, (i, j) => i == 0 ? 15 : 36)));

                    // areas alternate 34.6 / 42.5: mean 38.5, deviation 4.16, 38.5 - 1.645 x 4.16 = 31.7
                    Assert.Equal("38.5", app.Get<TextBox>("txtAvgStrength").Text);
                    Assert.Equal("4.16", app.Get<TextBox>("txtStdStrength").Text);
                    Assert.Equal("31.7", app.Get<TextBox>("txtEstStrength").Text);
                    Assert.Equal("34.6", app.Get<TextBox>("txtMinStrength").Text);

                    app.Select(1);   // fewer than ten areas: the minimum, no mean or deviation
                    Assert.Equal("34.6", app.Get<TextBox>("txtEstStrength").Text);
                    Assert.Equal("---", app.Get<TextBox>("txtAvgStrength").Text);
                    Assert.Equal("---", app.Get<TextBox>("txtStdStrength").Text);

                    app.Select(2);   // an area below 10 MPa
                    Assert.Equal("<10.0", app.Area(0, "colRawFcu"));
                    Assert.Equal("<10.0", app.Get<TextBox>("txtEstStrength").Text);
                    Assert.Equal("<10.0", app.Get<TextBox>("txtMinStrength").Text);
                    Assert.Equal("---", app.Get<TextBox>("txtAvgStrength").Text);
                }
            });
        }

        private static void Edit(App app, int row, string column, string text)
        {
            var grid = app.Areas;
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(false);
            grid.EditingControl.Text = text;
            grid.EndEdit();
            Ui.Pump();
        }

        [Fact]
        public void EditingAReadingRecomputesTheTrimmedMean()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Open(ThreeMembers());
                    Assert.Equal("37.5", app.Area(0, "colAvgRebound"));
                    string before = app.Components.Rows[0].Cells["Strength"].Value.ToString();

                    Edit(app, 0, "colR16", "20");   // 45 becomes 20: 32..41 remain, mean 36.5

                    Assert.Equal("20", app.Area(0, "colR16"));
                    Assert.Equal("36.5", app.Area(0, "colAvgRebound"));
                    Assert.Equal("37.5", app.Area(1, "colAvgRebound"));
                    Assert.NotEqual(before, app.Components.Rows[0].Cells["Strength"].Value.ToString());
                }
            });
        }

        [Theory]
        [InlineData("abc", "请输入有效的回弹值（整数）！")]
        [InlineData("120", "回弹值超出合理范围(0~100)！")]
        public void ABadReadingIsRefusedAndTheGridRestored(string text, string message)
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Open(ThreeMembers());
                    app.Modals.Messages.Clear();

                    Edit(app, 0, "colR03", text);

                    Assert.Equal(new[] { message }, app.Modals.Messages.ToArray());
                    Assert.Equal("32", app.Area(0, "colR03"));
                }
            });
        }

        [Fact]
        public void CarbonationDepthIsClampedAndAveraged()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Open(ThreeMembers());
                    app.Modals.Messages.Clear();

                    Edit(app, 0, "colC1", "7.2");

                    Assert.Equal("6.0", app.Area(0, "colC1"));
                    // (6 + 1 + 1) / 3 = 2.67 rounds to the half step 2.5; the member: (2.5 + 9 x 1) / 10 = 1.15 -> 1.0
                    Assert.Equal("2.5", app.Area(0, "colAvgCarbon"));
                    Assert.Equal("1.0", app.Area(0, "colCalCarbon"));
                    Assert.Empty(app.Modals.Messages);
                }
            });
        }
    }
}
