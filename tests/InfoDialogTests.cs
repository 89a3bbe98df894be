/*
 * xUnit tests that drive the real dialogs through the App and Ui helpers, scripting each modal
 * form in Modals.OnForm and queueing answers and file paths in advance. They check that 确定 stores
 * values in the globals, 取消 leaves them as they were, the .prjinfo file round-trips, custom
 * component types reach the main window's combo, and certificate lookup handles empty or unknown
 * names.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ReboundAnalyzer.Tests
{
    /// <summary>
    /// 工程信息 (with its .prjinfo file and 自定义构件类型) and 人员信息.
    /// </summary>
    public class InfoDialogTests
    {
        /// <summary>
        /// Reaches private designer fields by their names, so renaming a control in a designer file
        /// breaks these tests.
        /// </summary>
        private static T Control<T>(Form form, string name) => Priv.Get<T>(form, name);

        private static void Press(Form form, string button) => Control<Button>(form, button).PerformClick();

        [Fact]
        public void ProjectInformationIsStoredSavedAndImported()
        {
            string file = Path.Combine(Records.TempDir(), "工程信息.prjinfo");
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    // Only the separate-save question is answered Yes; every other message box
                    // gets OK.
                    app.Modals.Answer = text => text == "是否单独保存工程信息文件？" ? DialogResult.Yes : DialogResult.OK;
                    // The queued path is used by the next file dialog the code opens.
                    app.Modals.Files.Enqueue(file);
                    app.Modals.OnForm = form =>
                    {
                        Control<TextBox>(form, "txtProjectName").Text = "滨江花园";
                        Control<TextBox>(form, "txtSuperviseUnit").Text = "监理公司";
                        Control<TextBox>(form, "txtCompCount").Text = "12";
                        Control<TextBox>(form, "txtEnvHumidity").Text = "65";
                        Press(form, "btnOK");
                    };
                    app.Click("btnProjectInfo");

                    Assert.Equal("滨江花园", GlobalProjectData.CurrentProject.ProjectName);
                    Assert.Equal(12, GlobalProjectData.CurrentProject.CompCount);
                    // The saved file is XML with one element per property, checked here on its raw
                    // text.
                    Assert.Contains("<SuperviseUnit>监理公司</SuperviseUnit>", File.ReadAllText(file));

                    // 关闭 keeps what is stored
                    app.Modals.OnForm = form =>
                    {
                        Assert.Equal("滨江花园", Control<TextBox>(form, "txtProjectName").Text);
                        Control<TextBox>(form, "txtProjectName").Text = "别的工程";
                        // Editing then cancelling shows the stored project is not changed by the
                        // form's fields.
                        Press(form, "btnCancel");
                    };
                    app.Click("btnProjectInfo");
                    Assert.Equal("滨江花园", GlobalProjectData.CurrentProject.ProjectName);

                    // 导入信息 reads the file back into the fields
                    GlobalProjectData.CurrentProject = new ProjectInfoModel();
                    // The global was just reset, so the values shown after import can only have
                    // come from the file.
                    string shown = null;
                    app.Modals.Files.Enqueue(file);
                    app.Modals.OnForm = form =>
                    {
                        Press(form, "btnImportInfo");
                        shown = Control<TextBox>(form, "txtSuperviseUnit").Text + "/" + Control<TextBox>(form, "txtEnvHumidity").Text;
                        Press(form, "btnCancel");
                    };
                    app.Click("btnProjectInfo");

                    Assert.Equal("监理公司/65", shown);
                    Assert.Contains("导入工程信息成功！", app.Modals.Messages);
                    // Expects the stored name back despite 取消, so the import step is what restores
                    // the global project.
                    Assert.Equal("滨江花园", GlobalProjectData.CurrentProject.ProjectName);
                }
            });
        }

        [Fact]
        public void CustomComponentTypesAreOfferedByTheMainWindow()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    // Declared before the handler and assigned later, so each round swaps the
                    // dialog script without registering OnForm again.
                    Action<Form> customTypes = null;
                    app.Modals.OnForm = form =>
                    {
                        // The custom-type dialog opens from inside the project dialog, so the one
                        // handler tells the two forms apart by type.
                        if (form is FrmProjectInfo)
                        {
                            Press(form, "btnCustomCompType");
                            Press(form, "btnCancel");
                        }
                        else customTypes(form);
                    };
                    // Fetched once; the same combo instance is checked after each round.
                    var offered = app.Get<ComboBox>("cbxCompType");

                    customTypes = form =>
                    {
                        Control<TextBox>(form, "txtCompType").Text = "桩";
                        Press(form, "btnAdd");
                        Press(form, "btnClose");
                    };
                    app.Click("btnProjectInfo");
                    // The six built-in types come first and the added type is appended at the end.
                    Assert.Equal(new[] { "梁", "柱", "墙", "板", "承台", "其他", "桩" }, offered.Items.Cast<string>().ToArray());

                    customTypes = form =>
                    {
                        Control<ListBox>(form, "lstCompType").SelectedItem = "桩";
                        Press(form, "btnRemove");
                        Press(form, "btnClose");
                    };
                    app.Click("btnProjectInfo");
                    Assert.DoesNotContain("桩", offered.Items.Cast<string>());
                    Assert.Equal(6, offered.Items.Count);
                }
            });
        }

        [Fact]
        public void PersonsAndTheirRolesAreKeptAndShownAgain()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Modals.OnForm = form =>
                    {
                        var grid = Control<DataGridView>(form, "dgvPerson");
                        grid.Rows.Add("张三", "SG-123");
                        grid.Rows.Add("李四", "SG-456");
                        foreach (var (box, name) in new[] { ("cboTestPerson", "张三"), ("cboReCheckPerson", "李四"), ("cboAuditPerson", "李四") })
                        {
                            var combo = Control<ComboBox>(form, box);
                            // Calls the protected OnDropDown by reflection to raise DropDown,
                            // which fills Items from the grid; without it SelectedItem would find
                            // no match.
                            Priv.Call(combo, "OnDropDown", EventArgs.Empty);
                            combo.SelectedItem = name;
                        }
                        Press(form, "btnOK");
                    };
                    app.Click("btnPersonInfo");

                    var assign = GlobalPersonData.CurrentAssign;
                    // Roles never chosen come back as "" rather than null.
                    Assert.Equal(new[] { "张三", "李四", "李四", "", "" },
                        new[] { assign.TestPerson1, assign.ReCheckPerson, assign.AuditPerson, assign.ApprovePerson, assign.CalcPerson });
                    Assert.Equal("SG-123", GlobalPersonData.GetCertNoByName("张三"));
                    Assert.Equal("SG-456", GlobalPersonData.GetCertNoByName("李四"));

                    // reopened: the roster and roles as stored; 取消 changes nothing
                    string shown = null;
                    app.Modals.OnForm = form =>
                    {
                        var grid = Control<DataGridView>(form, "dgvPerson");
                        // Row 1 holds the second person added, showing the grid keeps roster order
                        // when reloaded.
                        shown = grid.Rows[1].Cells[0].Value + "/" + grid.Rows[1].Cells[1].Value + "/" + Control<ComboBox>(form, "cboTestPerson").Text;
                        // Removing a row and changing a role before 取消 checks that neither edit
                        // reaches the globals.
                        grid.Rows.RemoveAt(0);
                        Control<ComboBox>(form, "cboTestPerson").Text = "李四";
                        Press(form, "btnCancel");
                    };
                    app.Click("btnPersonInfo");

                    Assert.Equal("李四/SG-456/张三", shown);
                    Assert.Equal("张三", GlobalPersonData.CurrentAssign.TestPerson1);
                    Assert.Equal("SG-123", GlobalPersonData.GetCertNoByName("张三"));
                }
            });
        }

        [Theory]
        [InlineData("")]
        [InlineData("王五")]
        public void CertificateOfAnEmptyOrUnknownNameIsEmpty(string name)
        {
            // Adds to the shared static roster, where the entry stays; test parallelization is
            // disabled for the assembly, so no other test runs against this list at the same time.
            GlobalPersonData.Persons.Add(new PersonInfoModel { Name = "张三", CertNo = "SG-123" });
            // "" is caught by the blank check; "王五" is not in the roster, so Find returns null and
            // ?? gives "".
            Assert.Equal("", GlobalPersonData.GetCertNoByName(name));
        }
    }
}
