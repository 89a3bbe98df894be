/*
 * Drives the main window through its report button and reads back what each export format writes.
 * Loaded builds a three-member record with two members ticked and project, person and device
 * details filled in. Export then answers the format dialog and the save dialog before clicking,
 * because both open as modals inside that click. The checks run on the text of the written file.
 * Further facts cover the ten-area rule in the summary edition, the row layout of the record
 * edition, an empty selection and a cancelled dialog.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.XWPF.UserModel;
using ReboundAnalyzer.Controls;
using Xunit;

namespace ReboundAnalyzer.Tests
{
    /// <summary>
    /// 生成报告: the export dialog and the nine report formats.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// Builds the shared starting state. The third member differs from the other two in name,
        /// number and grade, so any of those three strings turning up in a report shows that an
        /// unticked member got in.
        /// </summary>
        private static App Loaded()
        {
            var app = new App();
            var unticked = Records.Member("三层板3", "B3", 6, (i, j) => 35);
            // Records.Member gives every member grade C30, so only this override makes C35 unique
            // to the unticked member.
            unticked.para.level = Records.Gb("C35", 4);
            app.Open(Records.WriteBin("SN-7", "HT225",
                Records.Member("一层柱1", "Z1", 10, (i, j) => 30 + j),
                Records.Member("二层梁2", "L2", 12, (i, j) => 41),
                unticked));
            app.Select(2);   // the member on screen is not among the ticked ones
            // The device certificate number comes from this text box, and the three Word formats
            // are expected to print it after their label.
            app.Get<TextBox>("txtDevCheck").Text = "JD-7";
            var p = GlobalProjectData.CurrentProject;
            p.ProjectName = "滨江花园";
            p.EntrustUnit = "甲方公司";
            p.EntrustNo = "WT-001";
            p.ConstructUnit = "施工公司";
            p.SuperviseUnit = "监理公司";
            // SG-123 is expected in the Word formats, and it is reachable only through the person
            // who is named as first tester in the assignment below.
            GlobalPersonData.Persons.Add(new PersonInfoModel { Name = "张三", CertNo = "SG-123" });
            GlobalPersonData.CurrentAssign = new PersonAssignModel { TestPerson1 = "张三", ReCheckPerson = "李四", AuditPerson = "王五", ApprovePerson = "赵六" };
            // Only the first two rows are ticked, and this has to follow Open because the grid has
            // no rows before a file is loaded.
            app.Components.Rows[0].Cells["check"].Value = true;
            app.Components.Rows[1].Cells["check"].Value = true;
            return app;
        }

        /// <summary>
        /// Both answers must be in place before the click, since the format dialog and the save
        /// dialog open modally inside it and Modals serves them from its timer. A null file leaves
        /// the queue empty, so the save dialog would be cancelled. The method returns the path it
        /// was given.
        /// </summary>
        private static string Export(App app, string format, string file)
        {
            app.Modals.OnForm = form =>
            {
                // The format is picked by its display text exactly as it stands in the list.
                Priv.Get<ListBox>(form, "lstFormat").SelectedItem = format;
                Priv.Get<Button>(form, "btnOK").PerformClick();
            };
            if (file != null) app.Modals.Files.Enqueue(file);
            app.Click("btnGenerateReport");
            return file;
        }

        /// <summary>
        /// Each row gives a format, the extension the file is saved with, and any strings that only
        /// this format is expected to print; the checks shared by all formats run for every row.
        /// </summary>
        [Theory]
        [InlineData("Word格式一", ".docx", "SG-123", "检定证号：JD-7")]
        [InlineData("Word格式二", ".docx", "SG-123", "检定证号：JD-7")]
        [InlineData("Word格式三", ".docx", "SG-123", "检定证号：JD-7")]
        [InlineData("构件汇总表", ".xlsx", "44.59")]
        [InlineData("安徽-合肥-evnetro-记录", ".docx", "滨江花园")]
        [InlineData("安徽-合肥-evnetro-批处理", ".xlsx", "滨江花园")]
        [InlineData("福建-泉州-evdevan-记录", ".docx", "李四")]
        [InlineData("回弹强度汇总版", ".docx", "监理公司")]
        [InlineData("回弹检测数据", ".xlsx", "二层梁2")]
        public void EachFormatWritesTheTickedMembers(string format, string extension, params string[] alsoPrinted)
        {
            Ui.Run(() =>
            {
                using (var app = Loaded())
                {
                    string file = Export(app, format, Path.Combine(Records.TempDir(), "report" + extension));

                    // The last message must be the completion notice carrying the chosen path,
                    // which shows that the save went to that file.
                    Assert.Equal("报表导出完成！路径：" + file, app.Modals.Messages.Last());
                    // The same text checks are applied to .docx and .xlsx output alike.
                    string text = Report.Text(file);
                    // Both ticked members must appear. The unticked one, although it is the member
                    // on screen, must not appear by name, number or grade.
                    Assert.Contains("一层柱1", text);
                    Assert.Contains("二层梁2", text);
                    Assert.Contains("37.5", text);
                    Assert.DoesNotContain("三层板3", text);
                    Assert.DoesNotContain("B3", text);
                    Assert.DoesNotContain("C35", text);
                    foreach (string printed in alsoPrinted) Assert.Contains(printed, text);
                }
            });
        }

        /// <summary>
        /// A single member with six areas falls below ten, so the summary edition must print dashes
        /// in place of both mean and deviation. The inline comments mark which sheet each assertion
        /// covers.
        /// </summary>
        [Fact]
        public void SummaryEditionHidesMeanAndDeviationOfFewerThanTenAreasOnBothSheets()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Open(Records.WriteBin("S", "M", Records.Member("三层板3", "B3", 6, (i, j) => 35)));
                    app.Components.Rows[0].Cells["check"].Value = true;

                    string text = Report.Text(Export(app, "回弹强度汇总版", Path.Combine(Records.TempDir(), "report.docx")));

                    Assert.Contains("平均强度(MPa): --- 标准差: ---", text);   // record sheet
                    Assert.Contains("平均值：---", text);                      // calculation sheet
                    Assert.Contains("标准差：---", text);
                }
            });
        }

        /// <summary>
        /// Eight ticked members are exported. The asserts show that the summary table gets a single
        /// numbered row 9 and still ends with its checker line. They also show that the first
        /// member's readings table numbers its ten areas 1 to 10.
        /// </summary>
        [Fact]
        public void RecordEditionKeepsEachRowWithEightMembers()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Open(Records.WriteBin("S", "M",
                        Enumerable.Range(1, 8).Select(n => Records.Member("柱" + n, "Z" + n, 10, (i, j) => 40)).ToArray()));
                    // Rows with IsNewRow are the grid's blank input row rather than a loaded
                    // member, so they are skipped.
                    foreach (DataGridViewRow row in app.Components.Rows)
                        if (!row.IsNewRow) row.Cells["check"].Value = true;

                    string file = Export(app, "福建-泉州-evdevan-记录", Path.Combine(Records.TempDir(), "report.docx"));

                    using (var stream = File.OpenRead(file))
                    {
                        var doc = new XWPFDocument(stream);
                        XWPFTable summary = doc.Tables[0];
                        Assert.Equal("9", summary.GetRow(10).GetCell(0).GetText());   // one placeholder row
                        Assert.StartsWith("校核：", summary.Rows.Last().GetCell(0).GetText());
                        XWPFTable areas = doc.Tables[2];   // the first member's readings
                        // Rows 2 to 11 must hold the area numbers 1 to 10 in their first cell.
                        Assert.Equal(Enumerable.Range(1, 10).Select(n => n.ToString()),
                            Enumerable.Range(2, 10).Select(r => areas.GetRow(r).GetCell(0).GetText()));
                    }
                }
            });
        }

        /// <summary>
        /// With nothing ticked the button may show only its warning. OnForm records any dialog that
        /// opens and closes it, so the test cannot hang if one does.
        /// </summary>
        [Fact]
        public void NothingTickedGivesItsMessageAndNoDialog()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Open(Records.WriteBin("S", "M", Records.Member("一层柱1", "Z1", 10, (i, j) => 40)));
                    // Open can leave messages of its own, so the list is cleared and only what the
                    // report button shows is tested.
                    app.Modals.Messages.Clear();
                    bool dialogShown = false;
                    app.Modals.OnForm = form => { dialogShown = true; form.Close(); };

                    app.Click("btnGenerateReport");

                    Assert.Equal(new[] { "请先勾选需要导出的构件记录！" }, app.Modals.Messages.ToArray());
                    Assert.False(dialogShown);
                }
            });
        }

        /// <summary>
        /// A path is queued but must stay unused. Cancelling the format dialog has to end the
        /// export before the save dialog opens, and the still-queued path, the empty folder and the
        /// lack of messages all show this.
        /// </summary>
        [Fact]
        public void CancelInTheDialogWritesNothing()
        {
            Ui.Run(() =>
            {
                using (var app = Loaded())
                {
                    // TempDir returns a fresh empty folder, so any file in it would be a written
                    // report.
                    string dir = Records.TempDir();
                    app.Modals.Files.Enqueue(Path.Combine(dir, "report.docx"));
                    app.Modals.OnForm = form => Priv.Get<Button>(form, "btnCancel").PerformClick();
                    app.Modals.Messages.Clear();

                    app.Click("btnGenerateReport");

                    Assert.Empty(Directory.GetFiles(dir));
                    Assert.Empty(app.Modals.Messages);
                    Assert.Single(app.Modals.Files);
                }
            });
        }
    }
}
