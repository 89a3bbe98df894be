namespace ReboundAnalyzer
{
    partial class FrmPersonInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvPerson = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCertNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.cboTestPerson = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboReCheckPerson = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboAuditPerson = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboApprovePerson = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboCalcPerson = new System.Windows.Forms.ComboBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPerson)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPerson
            // 
            this.dgvPerson.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPerson.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colCertNo});
            this.dgvPerson.Location = new System.Drawing.Point(24, 24);
            this.dgvPerson.Name = "dgvPerson";
            this.dgvPerson.RowTemplate.Height = 23;
            this.dgvPerson.Size = new System.Drawing.Size(330, 260);
            this.dgvPerson.TabIndex = 0;
            // 
            // colName
            // 
            this.colName.HeaderText = "姓名";
            this.colName.Name = "colName";
            this.colName.Width = 110;
            // 
            // colCertNo
            // 
            this.colCertNo.HeaderText = "上岗证号";
            this.colCertNo.Name = "colCertNo";
            this.colCertNo.Width = 160;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(380, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "检测";
            // 
            // cboTestPerson
            // 
            this.cboTestPerson.FormattingEnabled = true;
            this.cboTestPerson.Location = new System.Drawing.Point(420, 27);
            this.cboTestPerson.Name = "cboTestPerson";
            this.cboTestPerson.Size = new System.Drawing.Size(140, 20);
            this.cboTestPerson.TabIndex = 2;
            this.cboTestPerson.DropDown += new System.EventHandler(this.PersonCombo_DropDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(380, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "校核";
            // 
            // cboReCheckPerson
            // 
            this.cboReCheckPerson.FormattingEnabled = true;
            this.cboReCheckPerson.Location = new System.Drawing.Point(420, 63);
            this.cboReCheckPerson.Name = "cboReCheckPerson";
            this.cboReCheckPerson.Size = new System.Drawing.Size(140, 20);
            this.cboReCheckPerson.TabIndex = 4;
            this.cboReCheckPerson.DropDown += new System.EventHandler(this.PersonCombo_DropDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(380, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "审核";
            // 
            // cboAuditPerson
            // 
            this.cboAuditPerson.FormattingEnabled = true;
            this.cboAuditPerson.Location = new System.Drawing.Point(420, 99);
            this.cboAuditPerson.Name = "cboAuditPerson";
            this.cboAuditPerson.Size = new System.Drawing.Size(140, 20);
            this.cboAuditPerson.TabIndex = 6;
            this.cboAuditPerson.DropDown += new System.EventHandler(this.PersonCombo_DropDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(380, 139);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "批准";
            // 
            // cboApprovePerson
            // 
            this.cboApprovePerson.FormattingEnabled = true;
            this.cboApprovePerson.Location = new System.Drawing.Point(420, 135);
            this.cboApprovePerson.Name = "cboApprovePerson";
            this.cboApprovePerson.Size = new System.Drawing.Size(140, 20);
            this.cboApprovePerson.TabIndex = 8;
            this.cboApprovePerson.DropDown += new System.EventHandler(this.PersonCombo_DropDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(380, 175);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "计算";
            // 
            // cboCalcPerson
            // 
            this.cboCalcPerson.FormattingEnabled = true;
            this.cboCalcPerson.Location = new System.Drawing.Point(420, 171);
            this.cboCalcPerson.Name = "cboCalcPerson";
            this.cboCalcPerson.Size = new System.Drawing.Size(140, 20);
            this.cboCalcPerson.TabIndex = 10;
            this.cboCalcPerson.DropDown += new System.EventHandler(this.PersonCombo_DropDown);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(24, 300);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(113, 45);
            this.btnDelete.TabIndex = 11;
            this.btnDelete.Text = "删除人员";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(318, 300);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(113, 45);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "确    定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(447, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(113, 45);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "取    消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmPersonInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 365);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.cboCalcPerson);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cboApprovePerson);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboAuditPerson);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboReCheckPerson);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboTestPerson);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvPerson);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPersonInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "人员信息";
            this.Load += new System.EventHandler(this.FrmPersonInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPerson)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvPerson;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCertNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboTestPerson;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboReCheckPerson;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboAuditPerson;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboApprovePerson;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboCalcPerson;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
