/*
 * Edits the roster and role assignment held in GlobalPersonData. Load copies the roster into the
 * grid and the five role names into the combo boxes, and each combo's drop-down rebuilds its list
 * from the named grid rows. Only OK writes back, replacing both global values with what the form
 * shows, so Cancel or closing leaves them as they were.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ReboundAnalyzer
{
    public partial class FrmPersonInfo : Form
    {
        public FrmPersonInfo()
        {
            InitializeComponent();
        }

        private void FrmPersonInfo_Load(object sender, EventArgs e)
        {
            foreach (PersonInfoModel person in GlobalPersonData.Persons)
            {
                // Rows.Add fills cells in column order, so Name lands in colName and CertNo in
                // colCertNo.
                dgvPerson.Rows.Add(person.Name, person.CertNo);
            }

            // Text is set directly, so a stored name shows even if it is no longer in the roster
            // and before any drop-down has filled Items.
            var assign = GlobalPersonData.CurrentAssign;
            cboTestPerson.Text = assign.TestPerson1;
            cboReCheckPerson.Text = assign.ReCheckPerson;
            cboAuditPerson.Text = assign.AuditPerson;
            cboApprovePerson.Text = assign.ApprovePerson;
            cboCalcPerson.Text = assign.CalcPerson;
        }

        /// <summary>
        /// 名册中填了姓名的人员
        /// </summary>
        private List<PersonInfoModel> GetPersonsFromGrid()
        {
            // EndEdit commits a cell still being typed in, so a name entered but not yet left is
            // counted.
            dgvPerson.EndEdit();
            var persons = new List<PersonInfoModel>();
            foreach (DataGridViewRow row in dgvPerson.Rows)
            {
                if (row.IsNewRow) continue;
                // Convert.ToString turns an empty cell's null into "", so Trim cannot throw; a
                // blank name skips the row, while a blank certificate number is kept as "".
                string name = Convert.ToString(row.Cells[colName.Index].Value).Trim();
                if (name.Length == 0) continue;
                persons.Add(new PersonInfoModel { Name = name, CertNo = Convert.ToString(row.Cells[colCertNo.Index].Value).Trim() });
            }
            return persons;
        }

        /// <summary>
        /// 下拉时按名册当前的姓名列出可选人员
        /// </summary>
        private void PersonCombo_DropDown(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            // Clearing Items can change the shown Text, so the current entry is saved and restored
            // around the rebuild.
            string text = cbo.Text;
            cbo.Items.Clear();
            foreach (PersonInfoModel person in GetPersonsFromGrid())
            {
                cbo.Items.Add(person.Name);
            }
            cbo.Text = text;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The grid's new-row placeholder cannot be removed, so the button does nothing when it
            // or no row is current.
            if (dgvPerson.CurrentRow == null || dgvPerson.CurrentRow.IsNewRow) return;
            dgvPerson.Rows.Remove(dgvPerson.CurrentRow);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The list is replaced, not merged; rows with blank names are dropped here.
            GlobalPersonData.Persons = GetPersonsFromGrid();
            GlobalPersonData.CurrentAssign = new PersonAssignModel
            {
                TestPerson1 = cboTestPerson.Text.Trim(),
                ReCheckPerson = cboReCheckPerson.Text.Trim(),
                AuditPerson = cboAuditPerson.Text.Trim(),
                ApprovePerson = cboApprovePerson.Text.Trim(),
                CalcPerson = cboCalcPerson.Text.Trim()
            };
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
