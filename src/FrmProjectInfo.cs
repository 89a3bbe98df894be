/*
 * Edits the shared project record in GlobalProjectData.CurrentProject. On load, each field of the
 * record is copied into a matching control. Import replaces the record with one read from an XML
 * .prjinfo file and binds it again. OK copies every control back into the record, optionally
 * writes it out as XML, and closes the dialog with OK. Cancel closes without copying the controls
 * back, but a record swapped in by Import stays in place.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

namespace ReboundAnalyzer
{
    public partial class FrmProjectInfo : Form
    {
        public FrmProjectInfo()
        {
            InitializeComponent();
        }

        private void FrmProjectInfo_Load(object sender, EventArgs e)
        {
            BindProjectInfoToUi();
        }

        /// <summary>
        /// 将GlobalProjectData内的数据绑定到界面
        /// </summary>
        private void BindProjectInfoToUi()
        {
            try
            {
                // If CurrentProject is null, the first member access below throws and the catch at
                // the end reports it.
                var p = GlobalProjectData.CurrentProject;

                // 绑定文本框
                txtProjectName.Text = p.ProjectName ?? "";
                txtProjectAddr.Text = p.ProjectAddr ?? "";
                txtDesignUnit.Text = p.DesignUnit ?? "";
                txtConstructUnit.Text = p.ConstructUnit ?? "";
                txtSuperviseUnit.Text = p.SuperviseUnit ?? "";
                txtAdminUnit.Text = p.AdminUnit ?? "";
                txtBuildArea.Text = p.BuildArea ?? "";
                // The count is stored as a number, so an unset count shows as "0"; btnOK_Click
                // parses it back.
                txtCompCount.Text = p.CompCount.ToString(); // 构件数量文本框
                cboStructType.Text = p.StructType ?? "";
                txtTestNo.Text = p.TestNo ?? "";
                txtTestReason.Text = p.TestReason ?? "";
                txtReportNo.Text = p.ReportNo ?? "";
                txtEntrustNo.Text = p.EntrustNo ?? "";

                // 绑定日期时间选择器
                if (p.EntrustDate.Year < 1900)
                {
                    // A year below 1900, such as an unset DateTime whose year is 1, counts as no
                    // date. The picker also rejects values before its 1753 minimum.
                    dtpEntrustDate.Value = DateTime.Now.Date; // 默认当前日期
                }
                else
                {
                    dtpEntrustDate.Value = p.EntrustDate;
                }

                txtDeviceInfo.Text = p.DeviceInfo ?? "";
                txtBuildOwnerUnit.Text = p.BuildOwnerUnit ?? "";
                txtProduceUnit.Text = p.ProduceUnit ?? "";
                txtDetectUnit.Text = p.DetectUnit ?? "";
                txtEntrustUnit.Text = p.EntrustUnit ?? "";
                txtCarbonModel.Text = p.CarbonModel ?? "";
                txtCarbonNo.Text = p.CarbonNo ?? "";
                // 数值类型转换为文本
                txtEnvTemp.Text = p.EnvTemp.ToString();
                // Both values use the current culture, the same as the TryParse calls in
                // btnOK_Click, so the text parses back the same way.
                txtEnvHumidity.Text = p.EnvHumidity.ToString();
            }
            catch (Exception ex)
            {
                // On failure, the controls already assigned keep their values, the rest stay
                // blank, and the form still opens.
                MessageBox.Show("绑定界面异常：" + ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        private void btnCustomCompType_Click(object sender, EventArgs e)
        {
            // The using block disposes the modal dialog once it closes; its result is not read.
            using (FrmCustomCompType frm = new FrmCustomCompType())
            {
                frm.ShowDialog(this);
            }
        }

        private void btnImportInfo_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "工程信息文件(*.prjinfo)|*.prjinfo|所有文件(*.*)|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    XmlSerializer xs = new XmlSerializer(typeof(ProjectInfoModel));
                    using (FileStream fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read))
                    {
                        // Malformed XML throws and is reported below. A root that is not a
                        // ProjectInfoModel gives null, and then nothing changes and no message is
                        // shown.
                        var info = xs.Deserialize(fs) as ProjectInfoModel;
                        if (info != null)
                        {
                            // The shared reference is replaced before binding, so btnOK_Click
                            // later writes into this imported instance.
                            GlobalProjectData.CurrentProject = info;
                            BindProjectInfoToUi();
                            MessageBox.Show("导入工程信息成功！");
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("导入失败：" + ex.Message);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Fields are written straight into the shared instance, so each change is visible
                // at once, even if the save further down fails.
                var p = GlobalProjectData.CurrentProject;
                p.ProjectName = txtProjectName.Text.Trim();
                p.ProjectAddr = txtProjectAddr.Text.Trim();
                p.DesignUnit = txtDesignUnit.Text.Trim();
                p.ConstructUnit = txtConstructUnit.Text.Trim();
                p.SuperviseUnit = txtSuperviseUnit.Text.Trim();
                p.AdminUnit = txtAdminUnit.Text.Trim();
                p.BuildArea = txtBuildArea.Text.Trim();
                // Text that does not parse becomes 0: "12a" gives 0, while " 7 " gives 7 after
                // trimming.
                p.CompCount = int.TryParse(txtCompCount.Text.Trim(), out int cc) ? cc : 0;
                p.StructType = cboStructType.Text.Trim();
                p.TestNo = txtTestNo.Text.Trim();
                p.TestReason = txtTestReason.Text.Trim();
                p.ReportNo = txtReportNo.Text.Trim();
                p.EntrustNo = txtEntrustNo.Text.Trim();
                p.EntrustDate = dtpEntrustDate.Value;
                p.DeviceInfo = txtDeviceInfo.Text.Trim();
                p.BuildOwnerUnit = txtBuildOwnerUnit.Text.Trim();
                p.ProduceUnit = txtProduceUnit.Text.Trim();
                p.DetectUnit = txtDetectUnit.Text.Trim();
                p.EntrustUnit = txtEntrustUnit.Text.Trim();
                p.CarbonModel = txtCarbonModel.Text.Trim();
                p.CarbonNo = txtCarbonNo.Text.Trim();
                p.EnvTemp = float.TryParse(txtEnvTemp.Text.Trim(), out float et) ? et : 0f;
                // Humidity is an integer, so "55.5" fails to parse and is stored as 0.
                p.EnvHumidity = int.TryParse(txtEnvHumidity.Text.Trim(), out int eh) ? eh : 0;

                // 保存xml文件
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "工程信息文件(*.prjinfo)|*.prjinfo";
                sfd.FileName = "工程信息.prjinfo";
                // Answering No, or cancelling the save dialog, skips the file but still closes the
                // form with OK.
                if (MessageBox.Show("是否单独保存工程信息文件？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        XmlSerializer xs = new XmlSerializer(typeof(ProjectInfoModel));
                        // FileMode.Create overwrites an existing file of the same name.
                        using (FileStream fs = new FileStream(sfd.FileName, FileMode.Create))
                        {
                            xs.Serialize(fs, p);
                        }
                    }
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // The form stays open, but any fields assigned before the exception remain
                // changed.
                MessageBox.Show("保存工程信息失败：" + ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is copied back from the controls, so edits made since the form loaded are
            // dropped.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void label18_Click(object sender, EventArgs e)
        {

        }
    }
}
