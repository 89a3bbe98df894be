namespace ReboundAnalyzer
{
    partial class FrmProjectInfo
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
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBuildOwnerUnit = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtProduceUnit = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTestNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtProjectAddr = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDetectUnit = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTestReason = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDesignUnit = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtEntrustUnit = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtReportNo = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtConstructUnit = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtCarbonModel = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtEntrustNo = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtSuperviseUnit = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtCarbonNo = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtAdminUnit = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtEnvTemp = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtDeviceInfo = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtBuildArea = new System.Windows.Forms.TextBox();
            this.cboStructType = new System.Windows.Forms.ComboBox();
            this.dtpEntrustDate = new System.Windows.Forms.DateTimePicker();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtCompCount = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtEnvHumidity = new System.Windows.Forms.TextBox();
            this.btnImportInfo = new System.Windows.Forms.Button();
            this.btnCustomCompType = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtProjectName
            // 
            this.txtProjectName.Location = new System.Drawing.Point(81, 36);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(189, 21);
            this.txtProjectName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "工程名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(302, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "结构类型";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(586, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "建设单位";
            // 
            // txtBuildOwnerUnit
            // 
            this.txtBuildOwnerUnit.Location = new System.Drawing.Point(645, 39);
            this.txtBuildOwnerUnit.Name = "txtBuildOwnerUnit";
            this.txtBuildOwnerUnit.Size = new System.Drawing.Size(189, 21);
            this.txtBuildOwnerUnit.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(586, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "生产单位";
            // 
            // txtProduceUnit
            // 
            this.txtProduceUnit.Location = new System.Drawing.Point(645, 75);
            this.txtProduceUnit.Name = "txtProduceUnit";
            this.txtProduceUnit.Size = new System.Drawing.Size(189, 21);
            this.txtProduceUnit.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(302, 75);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "试验编号";
            // 
            // txtTestNo
            // 
            this.txtTestNo.Location = new System.Drawing.Point(361, 72);
            this.txtTestNo.Name = "txtTestNo";
            this.txtTestNo.Size = new System.Drawing.Size(189, 21);
            this.txtTestNo.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 7;
            this.label6.Text = "工程地址";
            // 
            // txtProjectAddr
            // 
            this.txtProjectAddr.Location = new System.Drawing.Point(81, 72);
            this.txtProjectAddr.Name = "txtProjectAddr";
            this.txtProjectAddr.Size = new System.Drawing.Size(189, 21);
            this.txtProjectAddr.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(586, 115);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 17;
            this.label7.Text = "检测单位";
            // 
            // txtDetectUnit
            // 
            this.txtDetectUnit.Location = new System.Drawing.Point(645, 112);
            this.txtDetectUnit.Name = "txtDetectUnit";
            this.txtDetectUnit.Size = new System.Drawing.Size(189, 21);
            this.txtDetectUnit.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(302, 112);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "检测原因";
            // 
            // txtTestReason
            // 
            this.txtTestReason.Location = new System.Drawing.Point(361, 109);
            this.txtTestReason.Name = "txtTestReason";
            this.txtTestReason.Size = new System.Drawing.Size(189, 21);
            this.txtTestReason.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 112);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 13;
            this.label9.Text = "设计单位";
            // 
            // txtDesignUnit
            // 
            this.txtDesignUnit.Location = new System.Drawing.Point(81, 109);
            this.txtDesignUnit.Name = "txtDesignUnit";
            this.txtDesignUnit.Size = new System.Drawing.Size(189, 21);
            this.txtDesignUnit.TabIndex = 12;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(586, 153);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 23;
            this.label10.Text = "委托单位";
            // 
            // txtEntrustUnit
            // 
            this.txtEntrustUnit.Location = new System.Drawing.Point(645, 150);
            this.txtEntrustUnit.Name = "txtEntrustUnit";
            this.txtEntrustUnit.Size = new System.Drawing.Size(189, 21);
            this.txtEntrustUnit.TabIndex = 22;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(302, 150);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 21;
            this.label11.Text = "报告编号";
            // 
            // txtReportNo
            // 
            this.txtReportNo.Location = new System.Drawing.Point(361, 147);
            this.txtReportNo.Name = "txtReportNo";
            this.txtReportNo.Size = new System.Drawing.Size(189, 21);
            this.txtReportNo.TabIndex = 20;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(22, 150);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 19;
            this.label12.Text = "施工单位";
            // 
            // txtConstructUnit
            // 
            this.txtConstructUnit.Location = new System.Drawing.Point(81, 147);
            this.txtConstructUnit.Name = "txtConstructUnit";
            this.txtConstructUnit.Size = new System.Drawing.Size(189, 21);
            this.txtConstructUnit.TabIndex = 18;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(586, 190);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 29;
            this.label13.Text = "碳化型号";
            // 
            // txtCarbonModel
            // 
            this.txtCarbonModel.Location = new System.Drawing.Point(645, 187);
            this.txtCarbonModel.Name = "txtCarbonModel";
            this.txtCarbonModel.Size = new System.Drawing.Size(189, 21);
            this.txtCarbonModel.TabIndex = 28;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(302, 187);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 27;
            this.label14.Text = "委托编号";
            // 
            // txtEntrustNo
            // 
            this.txtEntrustNo.Location = new System.Drawing.Point(361, 184);
            this.txtEntrustNo.Name = "txtEntrustNo";
            this.txtEntrustNo.Size = new System.Drawing.Size(189, 21);
            this.txtEntrustNo.TabIndex = 26;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(22, 187);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 25;
            this.label15.Text = "监理单位";
            // 
            // txtSuperviseUnit
            // 
            this.txtSuperviseUnit.Location = new System.Drawing.Point(81, 184);
            this.txtSuperviseUnit.Name = "txtSuperviseUnit";
            this.txtSuperviseUnit.Size = new System.Drawing.Size(189, 21);
            this.txtSuperviseUnit.TabIndex = 24;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(586, 227);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 35;
            this.label16.Text = "碳化编号";
            // 
            // txtCarbonNo
            // 
            this.txtCarbonNo.Location = new System.Drawing.Point(645, 224);
            this.txtCarbonNo.Name = "txtCarbonNo";
            this.txtCarbonNo.Size = new System.Drawing.Size(189, 21);
            this.txtCarbonNo.TabIndex = 34;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(302, 224);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 33;
            this.label17.Text = "委托日期";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(22, 224);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 31;
            this.label18.Text = "监督单位";
            this.label18.Click += new System.EventHandler(this.label18_Click);
            // 
            // txtAdminUnit
            // 
            this.txtAdminUnit.Location = new System.Drawing.Point(81, 221);
            this.txtAdminUnit.Name = "txtAdminUnit";
            this.txtAdminUnit.Size = new System.Drawing.Size(189, 21);
            this.txtAdminUnit.TabIndex = 30;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(586, 263);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 41;
            this.label19.Text = "环境温度";
            // 
            // txtEnvTemp
            // 
            this.txtEnvTemp.Location = new System.Drawing.Point(645, 260);
            this.txtEnvTemp.Name = "txtEnvTemp";
            this.txtEnvTemp.Size = new System.Drawing.Size(43, 21);
            this.txtEnvTemp.TabIndex = 40;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(302, 260);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 39;
            this.label20.Text = "设备信息";
            // 
            // txtDeviceInfo
            // 
            this.txtDeviceInfo.Location = new System.Drawing.Point(361, 257);
            this.txtDeviceInfo.Name = "txtDeviceInfo";
            this.txtDeviceInfo.Size = new System.Drawing.Size(189, 21);
            this.txtDeviceInfo.TabIndex = 38;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(22, 260);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 37;
            this.label21.Text = "建筑面积";
            // 
            // txtBuildArea
            // 
            this.txtBuildArea.Location = new System.Drawing.Point(81, 257);
            this.txtBuildArea.Name = "txtBuildArea";
            this.txtBuildArea.Size = new System.Drawing.Size(66, 21);
            this.txtBuildArea.TabIndex = 36;
            // 
            // cboStructType
            // 
            this.cboStructType.FormattingEnabled = true;
            this.cboStructType.Items.AddRange(new object[] {
            "砖混",
            "框架",
            "剪力墙",
            "框架-剪力墙",
            "筒体",
            "框架-筒体"});
            this.cboStructType.Location = new System.Drawing.Point(362, 36);
            this.cboStructType.Name = "cboStructType";
            this.cboStructType.Size = new System.Drawing.Size(188, 20);
            this.cboStructType.TabIndex = 42;
            // 
            // dtpEntrustDate
            // 
            this.dtpEntrustDate.Location = new System.Drawing.Point(361, 218);
            this.dtpEntrustDate.Name = "dtpEntrustDate";
            this.dtpEntrustDate.Size = new System.Drawing.Size(189, 21);
            this.dtpEntrustDate.TabIndex = 43;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(153, 263);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(41, 12);
            this.label22.TabIndex = 44;
            this.label22.Text = "平方米";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(22, 295);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 46;
            this.label23.Text = "构件数量";
            // 
            // txtCompCount
            // 
            this.txtCompCount.Location = new System.Drawing.Point(81, 292);
            this.txtCompCount.Name = "txtCompCount";
            this.txtCompCount.Size = new System.Drawing.Size(66, 21);
            this.txtCompCount.TabIndex = 45;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(694, 266);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(23, 12);
            this.label24.TabIndex = 47;
            this.label24.Text = "°C";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(822, 263);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(11, 12);
            this.label25.TabIndex = 50;
            this.label25.Text = "%";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(738, 263);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(29, 12);
            this.label26.TabIndex = 49;
            this.label26.Text = "湿度";
            // 
            // txtEnvHumidity
            // 
            this.txtEnvHumidity.Location = new System.Drawing.Point(773, 260);
            this.txtEnvHumidity.Name = "txtEnvHumidity";
            this.txtEnvHumidity.Size = new System.Drawing.Size(43, 21);
            this.txtEnvHumidity.TabIndex = 48;
            // 
            // btnImportInfo
            // 
            this.btnImportInfo.Location = new System.Drawing.Point(24, 368);
            this.btnImportInfo.Name = "btnImportInfo";
            this.btnImportInfo.Size = new System.Drawing.Size(111, 45);
            this.btnImportInfo.TabIndex = 51;
            this.btnImportInfo.Text = "导入信息";
            this.btnImportInfo.UseVisualStyleBackColor = true;
            this.btnImportInfo.Click += new System.EventHandler(this.btnImportInfo_Click);
            // 
            // btnCustomCompType
            // 
            this.btnCustomCompType.Location = new System.Drawing.Point(185, 368);
            this.btnCustomCompType.Name = "btnCustomCompType";
            this.btnCustomCompType.Size = new System.Drawing.Size(113, 45);
            this.btnCustomCompType.TabIndex = 52;
            this.btnCustomCompType.Text = "自定义构件类型";
            this.btnCustomCompType.UseVisualStyleBackColor = true;
            this.btnCustomCompType.Click += new System.EventHandler(this.btnCustomCompType_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(556, 368);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(113, 45);
            this.btnOK.TabIndex = 53;
            this.btnOK.Text = "确    定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(720, 368);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(113, 45);
            this.btnCancel.TabIndex = 54;
            this.btnCancel.Text = "关    闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmProjectInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 450);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCustomCompType);
            this.Controls.Add(this.btnImportInfo);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.txtEnvHumidity);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.txtCompCount);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.dtpEntrustDate);
            this.Controls.Add(this.cboStructType);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtEnvTemp);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtDeviceInfo);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtBuildArea);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtCarbonNo);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtAdminUnit);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtCarbonModel);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtEntrustNo);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtSuperviseUnit);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtEntrustUnit);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtReportNo);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtConstructUnit);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtDetectUnit);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtTestReason);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtDesignUnit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtProduceUnit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTestNo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtProjectAddr);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtBuildOwnerUnit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtProjectName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProjectInfo";
            this.Text = "工程信息";
            this.Load += new System.EventHandler(this.FrmProjectInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBuildOwnerUnit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtProduceUnit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtTestNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtProjectAddr;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtDetectUnit;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtTestReason;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDesignUnit;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtEntrustUnit;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtReportNo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtConstructUnit;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtCarbonModel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtEntrustNo;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtSuperviseUnit;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtCarbonNo;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtAdminUnit;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtEnvTemp;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtDeviceInfo;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtBuildArea;
        private System.Windows.Forms.ComboBox cboStructType;
        private System.Windows.Forms.DateTimePicker dtpEntrustDate;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtCompCount;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtEnvHumidity;
        private System.Windows.Forms.Button btnImportInfo;
        private System.Windows.Forms.Button btnCustomCompType;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
