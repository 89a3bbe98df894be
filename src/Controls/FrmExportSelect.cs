/*
 * Modal dialog. The caller shows it, checks for DialogResult.OK, then reads SelectedFormat, which
 * stays empty when the dialog is cancelled.
 */
using System;
using System.Windows.Forms;

namespace ReboundAnalyzer.Controls
{
    /// <summary>
    /// 生成报告时选择导出格式
    /// </summary>
    public partial class FrmExportSelect : Form
    {
        /// <summary>
        /// 确定时所选格式的名称
        /// </summary>
        public string SelectedFormat { get; private set; } = "";

        public FrmExportSelect()
        {
            InitializeComponent();
            // Preselects the first format so that OK returns a name even when the user picks
            // nothing.
            lstFormat.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Stores the item's text before closing so the caller can read it after ShowDialog
            // returns.
            SelectedFormat = Convert.ToString(lstFormat.SelectedItem);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
