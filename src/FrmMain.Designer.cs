using System.Drawing;
using System.Windows.Forms;

namespace ReboundAnalyzer;

/// <summary>
/// 回弹数据分析主窗体
/// </summary>
public partial class FrmMain : Form
{
    /// <summary>
    /// 初始化成员
    /// </summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
        toolStrip1 = new ToolStrip();
        btnOpen = new ToolStripButton();
        btnReadData = new ToolStripButton();
        btnSave = new ToolStripButton();
        toolStripSeparator1 = new ToolStripSeparator();
        toolStripSeparator2 = new ToolStripSeparator();
        toolStripSeparator3 = new ToolStripSeparator();
        btnProjectInfo = new ToolStripButton();
        btnPersonInfo = new ToolStripButton();
        toolStripSeparator4 = new ToolStripSeparator();
        toolStripSeparator5 = new ToolStripSeparator();
        btnGenerateReport = new ToolStripButton();
        toolStripSeparator6 = new ToolStripSeparator();
        btnAbout = new ToolStripButton();
        pnlParam = new Panel();
        cbxRule = new ComboBox();
        chkPump = new CheckBox();
        cbxSide = new ComboBox();
        cbxDir = new ComboBox();
        cbxSmooth = new ComboBox();
        cbxDryWet = new ComboBox();
        cbxMode = new ComboBox();
        cbxOrder = new ComboBox();
        label19 = new Label();
        cbxRateBack = new ComboBox();
        cbxRateFront = new ComboBox();
        label18 = new Label();
        label17 = new Label();
        label16 = new Label();
        txtCoreCorrect = new TextBox();
        label13 = new Label();
        txtStdStrength = new TextBox();
        label14 = new Label();
        txtDevCheck = new TextBox();
        label15 = new Label();
        txtAvgCarbon = new TextBox();
        label10 = new Label();
        txtAvgStrength = new TextBox();
        label11 = new Label();
        txtDevNo = new TextBox();
        label12 = new Label();
        txtCompNo = new TextBox();
        label9 = new Label();
        txtEstStrength = new TextBox();
        label8 = new Label();
        txtMinStrength = new TextBox();
        label7 = new Label();
        txtDevModel = new TextBox();
        label6 = new Label();
        dtpTest = new DateTimePicker();
        dtpCast = new DateTimePicker();
        cbxCompType = new ComboBox();
        txtFloor = new TextBox();
        label5 = new Label();
        cbxGrade = new ComboBox();
        label4 = new Label();
        label3 = new Label();
        label2 = new Label();
        txtCompName = new TextBox();
        label1 = new Label();
        splitMain = new SplitContainer();
        dgvComponent = new DataGridView();
        check = new DataGridViewCheckBoxColumn();
        Seq = new DataGridViewTextBoxColumn();
        CompNo = new DataGridViewTextBoxColumn();
        CompName = new DataGridViewTextBoxColumn();
        Type = new DataGridViewTextBoxColumn();
        AreaCount = new DataGridViewTextBoxColumn();
        Strength = new DataGridViewTextBoxColumn();
        Grade = new DataGridViewTextBoxColumn();
        Percent = new DataGridViewTextBoxColumn();
        Age = new DataGridViewTextBoxColumn();
        dgvDebound = new DataGridView();
        splitRightAll = new SplitContainer();
        colAreaNo = new DataGridViewTextBoxColumn();
        colR01 = new DataGridViewTextBoxColumn();
        colR02 = new DataGridViewTextBoxColumn();
        colR03 = new DataGridViewTextBoxColumn();
        colR04 = new DataGridViewTextBoxColumn();
        colR05 = new DataGridViewTextBoxColumn();
        colR06 = new DataGridViewTextBoxColumn();
        colR07 = new DataGridViewTextBoxColumn();
        colR08 = new DataGridViewTextBoxColumn();
        colR09 = new DataGridViewTextBoxColumn();
        colR10 = new DataGridViewTextBoxColumn();
        colR11 = new DataGridViewTextBoxColumn();
        colR12 = new DataGridViewTextBoxColumn();
        colR13 = new DataGridViewTextBoxColumn();
        colR14 = new DataGridViewTextBoxColumn();
        colR15 = new DataGridViewTextBoxColumn();
        colR16 = new DataGridViewTextBoxColumn();
        colC1 = new DataGridViewTextBoxColumn();
        colC2 = new DataGridViewTextBoxColumn();
        colC3 = new DataGridViewTextBoxColumn();
        colAvgCarbon = new DataGridViewTextBoxColumn();
        colCalCarbon = new DataGridViewTextBoxColumn();
        colAvgRebound = new DataGridViewTextBoxColumn();
        colAngleCor = new DataGridViewTextBoxColumn();
        colSurfaceCor = new DataGridViewTextBoxColumn();
        colRawFcu = new DataGridViewTextBoxColumn();
        colPumpCor = new DataGridViewTextBoxColumn();
        colFinalFcu = new DataGridViewTextBoxColumn();
        colCoreFcu = new DataGridViewTextBoxColumn();
        colBlank = new DataGridViewTextBoxColumn();
        toolStrip1.SuspendLayout();
        pnlParam.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitMain).BeginInit();
        splitMain.Panel1.SuspendLayout();
        splitMain.Panel2.SuspendLayout();
        splitMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)dgvComponent).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dgvDebound).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitRightAll).BeginInit();
        splitRightAll.Panel1.SuspendLayout();
        splitRightAll.SuspendLayout();
        SuspendLayout();
        // 
        // toolStrip1
        // 
        toolStrip1.AutoSize = false;
        toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
        toolStrip1.Items.AddRange(new ToolStripItem[] { btnOpen, btnReadData, btnSave, toolStripSeparator1, toolStripSeparator2, toolStripSeparator3, btnProjectInfo, btnPersonInfo, toolStripSeparator4, toolStripSeparator5, btnGenerateReport, toolStripSeparator6, btnAbout });
        toolStrip1.Location = new Point(0, 0);
        toolStrip1.Name = "toolStrip1";
        toolStrip1.RenderMode = ToolStripRenderMode.System;
        toolStrip1.Size = new Size(1625, 40);
        toolStrip1.TabIndex = 0;
        toolStrip1.Text = "toolStrip1";
        toolStrip1.ItemClicked += toolStrip1_ItemClicked;
        // 
        // btnOpen
        // 
        btnOpen.Image = Properties.Resources.打开;
        btnOpen.ImageAlign = ContentAlignment.TopCenter;
        btnOpen.ImageTransparentColor = Color.Magenta;
        btnOpen.Name = "btnOpen";
        btnOpen.Size = new Size(60, 37);
        btnOpen.Text = "导入数据";
        btnOpen.TextAlign = ContentAlignment.BottomCenter;
        btnOpen.TextImageRelation = TextImageRelation.ImageAboveText;
        btnOpen.ToolTipText = "导入数据";
        btnOpen.Click += btnOpen_Click;
        // 
        // btnReadData
        // 
        btnReadData.Image = Properties.Resources.读取数据;
        btnReadData.ImageAlign = ContentAlignment.TopCenter;
        btnReadData.ImageTransparentColor = Color.Magenta;
        btnReadData.Name = "btnReadData";
        btnReadData.Size = new Size(60, 37);
        btnReadData.Text = "读取数据";
        btnReadData.TextAlign = ContentAlignment.BottomCenter;
        btnReadData.TextImageRelation = TextImageRelation.ImageAboveText;
        btnReadData.Click += btnReadData_Click;
        // 
        // btnSave
        // 
        btnSave.Image = Properties.Resources.保存;
        btnSave.ImageAlign = ContentAlignment.TopCenter;
        btnSave.ImageTransparentColor = Color.Magenta;
        btnSave.Name = "btnSave";
        btnSave.Size = new Size(36, 37);
        btnSave.Text = "保存";
        btnSave.TextAlign = ContentAlignment.BottomCenter;
        btnSave.TextImageRelation = TextImageRelation.ImageAboveText;
        btnSave.Click += btnSave_Click;
        // 
        // toolStripSeparator1
        // 
        toolStripSeparator1.Name = "toolStripSeparator1";
        toolStripSeparator1.Size = new Size(6, 40);
        // 
        // toolStripSeparator2
        // 
        toolStripSeparator2.Name = "toolStripSeparator2";
        toolStripSeparator2.Size = new Size(6, 40);
        // 
        // toolStripSeparator3
        // 
        toolStripSeparator3.Name = "toolStripSeparator3";
        toolStripSeparator3.Size = new Size(6, 40);
        // 
        // btnProjectInfo
        // 
        btnProjectInfo.Image = Properties.Resources.工程信息;
        btnProjectInfo.ImageAlign = ContentAlignment.TopCenter;
        btnProjectInfo.ImageTransparentColor = Color.Magenta;
        btnProjectInfo.Name = "btnProjectInfo";
        btnProjectInfo.Size = new Size(60, 37);
        btnProjectInfo.Text = "工程信息";
        btnProjectInfo.TextAlign = ContentAlignment.BottomCenter;
        btnProjectInfo.TextImageRelation = TextImageRelation.ImageAboveText;
        btnProjectInfo.Click += btnProjectInfo_Click;
        // 
        // btnPersonInfo
        // 
        btnPersonInfo.Image = Properties.Resources.人员信息;
        btnPersonInfo.ImageAlign = ContentAlignment.TopCenter;
        btnPersonInfo.ImageTransparentColor = Color.Magenta;
        btnPersonInfo.Name = "btnPersonInfo";
        btnPersonInfo.Size = new Size(60, 37);
        btnPersonInfo.Text = "人员信息";
        btnPersonInfo.TextAlign = ContentAlignment.BottomCenter;
        btnPersonInfo.TextImageRelation = TextImageRelation.ImageAboveText;
        btnPersonInfo.Click += btnPersonInfo_Click;
        // 
        // toolStripSeparator4
        // 
        toolStripSeparator4.Name = "toolStripSeparator4";
        toolStripSeparator4.Size = new Size(6, 40);
        // 
        // toolStripSeparator5
        // 
        toolStripSeparator5.Name = "toolStripSeparator5";
        toolStripSeparator5.Size = new Size(6, 40);
        // 
        // btnGenerateReport
        // 
        btnGenerateReport.Image = Properties.Resources.生成报告;
        btnGenerateReport.ImageAlign = ContentAlignment.TopCenter;
        btnGenerateReport.ImageTransparentColor = Color.Magenta;
        btnGenerateReport.Name = "btnGenerateReport";
        btnGenerateReport.Size = new Size(60, 37);
        btnGenerateReport.Text = "生成报告";
        btnGenerateReport.TextAlign = ContentAlignment.BottomCenter;
        btnGenerateReport.TextImageRelation = TextImageRelation.ImageAboveText;
        btnGenerateReport.Click += btnGenerateReport_Click;
        // 
        // toolStripSeparator6
        // 
        toolStripSeparator6.Name = "toolStripSeparator6";
        toolStripSeparator6.Size = new Size(6, 40);
        // 
        // btnAbout
        // 
        btnAbout.Image = Properties.Resources.关于;
        btnAbout.ImageAlign = ContentAlignment.TopCenter;
        btnAbout.ImageTransparentColor = Color.Magenta;
        btnAbout.Name = "btnAbout";
        btnAbout.Size = new Size(36, 37);
        btnAbout.Text = "关于";
        btnAbout.TextAlign = ContentAlignment.BottomCenter;
        btnAbout.TextImageRelation = TextImageRelation.ImageAboveText;
        btnAbout.Click += btnAbout_Click;
        // 
        // pnlParam
        // 
        pnlParam.BackColor = SystemColors.Window;
        pnlParam.Controls.Add(cbxRule);
        pnlParam.Controls.Add(chkPump);
        pnlParam.Controls.Add(cbxSide);
        pnlParam.Controls.Add(cbxDir);
        pnlParam.Controls.Add(cbxSmooth);
        pnlParam.Controls.Add(cbxDryWet);
        pnlParam.Controls.Add(cbxMode);
        pnlParam.Controls.Add(cbxOrder);
        pnlParam.Controls.Add(label19);
        pnlParam.Controls.Add(cbxRateBack);
        pnlParam.Controls.Add(cbxRateFront);
        pnlParam.Controls.Add(label18);
        pnlParam.Controls.Add(label17);
        pnlParam.Controls.Add(label16);
        pnlParam.Controls.Add(txtCoreCorrect);
        pnlParam.Controls.Add(label13);
        pnlParam.Controls.Add(txtStdStrength);
        pnlParam.Controls.Add(label14);
        pnlParam.Controls.Add(txtDevCheck);
        pnlParam.Controls.Add(label15);
        pnlParam.Controls.Add(txtAvgCarbon);
        pnlParam.Controls.Add(label10);
        pnlParam.Controls.Add(txtAvgStrength);
        pnlParam.Controls.Add(label11);
        pnlParam.Controls.Add(txtDevNo);
        pnlParam.Controls.Add(label12);
        pnlParam.Controls.Add(txtCompNo);
        pnlParam.Controls.Add(label9);
        pnlParam.Controls.Add(txtEstStrength);
        pnlParam.Controls.Add(label8);
        pnlParam.Controls.Add(txtMinStrength);
        pnlParam.Controls.Add(label7);
        pnlParam.Controls.Add(txtDevModel);
        pnlParam.Controls.Add(label6);
        pnlParam.Controls.Add(dtpTest);
        pnlParam.Controls.Add(dtpCast);
        pnlParam.Controls.Add(cbxCompType);
        pnlParam.Controls.Add(txtFloor);
        pnlParam.Controls.Add(label5);
        pnlParam.Controls.Add(cbxGrade);
        pnlParam.Controls.Add(label4);
        pnlParam.Controls.Add(label3);
        pnlParam.Controls.Add(label2);
        pnlParam.Controls.Add(txtCompName);
        pnlParam.Controls.Add(label1);
        pnlParam.Dock = DockStyle.Top;
        pnlParam.Location = new Point(0, 40);
        pnlParam.Name = "pnlParam";
        pnlParam.Size = new Size(1625, 120);
        pnlParam.TabIndex = 1;
        // 
        // cbxRule
        // 
        cbxRule.FormattingEnabled = true;
        cbxRule.Items.AddRange(new object[] { "全国规程", "福建卵石", "福建碎石", "福建泵送", "陕西泵送", "浙江泵送碎石", "浙江泵送卵石", "辽宁泵送", "宁夏泵送", "甘肃兰州", "甘肃庆阳", "北京规程", "山东规程", "青岛规程", "安徽规程", "贵州规程", "河南泵送", "河北规程", "云南泵送", "云南公路工程", "江苏一二", "江苏一五", "天津泵送", "成都泵送", "重庆规程", "广东泵送", "深圳规程", "新疆规程", "上海规程", "铁路工程", "公路路基路面", "水运规程", "水利规程", "T/CECS 801-2021" });
        cbxRule.Location = new Point(1115, 35);
        cbxRule.Name = "cbxRule";
        cbxRule.Size = new Size(138, 20);
        cbxRule.TabIndex = 47;
        cbxRule.Text = "全国规程";
        // 
        // chkPump
        // 
        chkPump.AutoSize = true;
        chkPump.Location = new Point(1036, 92);
        chkPump.Name = "chkPump";
        chkPump.Size = new Size(48, 16);
        chkPump.TabIndex = 46;
        chkPump.Text = "泵送";
        chkPump.UseVisualStyleBackColor = true;
        // 
        // cbxSide
        // 
        cbxSide.FormattingEnabled = true;
        cbxSide.Items.AddRange(new object[] { "侧面", "表面", "底面" });
        cbxSide.Location = new Point(961, 91);
        cbxSide.Name = "cbxSide";
        cbxSide.Size = new Size(59, 20);
        cbxSide.TabIndex = 45;
        cbxSide.Text = "侧面";
        // 
        // cbxDir
        // 
        cbxDir.FormattingEnabled = true;
        cbxDir.Items.AddRange(new object[] { "向上90", "向上60", "向上45", "向上30", "水平0", "向下30", "向下45", "向下60", "向下90" });
        cbxDir.Location = new Point(896, 90);
        cbxDir.Name = "cbxDir";
        cbxDir.Size = new Size(59, 20);
        cbxDir.TabIndex = 44;
        cbxDir.Text = "向下90";
        // 
        // cbxSmooth
        // 
        cbxSmooth.FormattingEnabled = true;
        cbxSmooth.Items.AddRange(new object[] { "光洁", "粗糙" });
        cbxSmooth.Location = new Point(831, 89);
        cbxSmooth.Name = "cbxSmooth";
        cbxSmooth.Size = new Size(59, 20);
        cbxSmooth.TabIndex = 43;
        cbxSmooth.Text = "光洁";
        cbxSmooth.Validated += UiMetaControl_Validated;
        // 
        // cbxDryWet
        // 
        cbxDryWet.FormattingEnabled = true;
        cbxDryWet.Items.AddRange(new object[] { "干燥", "潮湿" });
        cbxDryWet.Location = new Point(766, 89);
        cbxDryWet.Name = "cbxDryWet";
        cbxDryWet.Size = new Size(59, 20);
        cbxDryWet.TabIndex = 42;
        cbxDryWet.Text = "干燥";
        cbxDryWet.Validated += UiMetaControl_Validated;
        // 
        // cbxMode
        // 
        cbxMode.FormattingEnabled = true;
        cbxMode.Items.AddRange(new object[] { "钢模", "铝模", "木模", "其他" });
        cbxMode.Location = new Point(701, 90);
        cbxMode.Name = "cbxMode";
        cbxMode.Size = new Size(59, 20);
        cbxMode.TabIndex = 41;
        cbxMode.Text = "钢模";
        cbxMode.Validated += UiMetaControl_Validated;
        // 
        // cbxOrder
        // 
        cbxOrder.FormattingEnabled = true;
        cbxOrder.Items.AddRange(new object[] { "从左到右", "从上到下", "对称分布", "其他布置" });
        cbxOrder.Location = new Point(622, 90);
        cbxOrder.Name = "cbxOrder";
        cbxOrder.Size = new Size(73, 20);
        cbxOrder.TabIndex = 40;
        cbxOrder.Text = "从左到右";
        cbxOrder.Validated += UiMetaControl_Validated;
        // 
        // label19
        // 
        label19.AutoSize = true;
        label19.Location = new Point(551, 92);
        label19.Name = "label19";
        label19.Size = new Size(65, 12);
        label19.TabIndex = 39;
        label19.Text = "测试面状况";
        // 
        // cbxRateBack
        // 
        cbxRateBack.FormattingEnabled = true;
        cbxRateBack.Items.AddRange(new object[] { "78", "79", "80", "81", "82" });
        cbxRateBack.Location = new Point(440, 90);
        cbxRateBack.Name = "cbxRateBack";
        cbxRateBack.Size = new Size(46, 20);
        cbxRateBack.TabIndex = 38;
        cbxRateBack.Text = "80";
        // 
        // cbxRateFront
        // 
        cbxRateFront.FormattingEnabled = true;
        cbxRateFront.Items.AddRange(new object[] { "78", "79", "80", "81", "82" });
        cbxRateFront.Location = new Point(379, 89);
        cbxRateFront.Name = "cbxRateFront";
        cbxRateFront.Size = new Size(46, 20);
        cbxRateFront.TabIndex = 37;
        cbxRateFront.Text = "80";
        // 
        // label18
        // 
        label18.AutoSize = true;
        label18.Location = new Point(290, 94);
        label18.Name = "label18";
        label18.Size = new Size(83, 12);
        label18.TabIndex = 36;
        label18.Text = "率定（前/后）";
        label18.Click += label18_Click;
        // 
        // label17
        // 
        label17.AutoSize = true;
        label17.Location = new Point(1113, 66);
        label17.Name = "label17";
        label17.Size = new Size(83, 12);
        label17.TabIndex = 35;
        label17.Text = "JGJ/T 23-2011";
        // 
        // label16
        // 
        label16.AutoSize = true;
        label16.Location = new Point(1054, 39);
        label16.Name = "label16";
        label16.Size = new Size(53, 12);
        label16.TabIndex = 33;
        label16.Text = "规程曲线";
        label16.Click += label16_Click;
        // 
        // txtCoreCorrect
        // 
        txtCoreCorrect.Location = new Point(863, 63);
        txtCoreCorrect.Name = "txtCoreCorrect";
        txtCoreCorrect.Size = new Size(138, 21);
        txtCoreCorrect.TabIndex = 32;
        txtCoreCorrect.Text = "0.0 Mpa";
        txtCoreCorrect.Validated += UiMetaControl_Validated;
        // 
        // label13
        // 
        label13.AutoSize = true;
        label13.Location = new Point(792, 65);
        label13.Name = "label13";
        label13.Size = new Size(65, 12);
        label13.TabIndex = 31;
        label13.Text = "芯样修正量";
        // 
        // txtStdStrength
        // 
        txtStdStrength.Location = new Point(622, 62);
        txtStdStrength.Name = "txtStdStrength";
        txtStdStrength.Size = new Size(138, 21);
        txtStdStrength.TabIndex = 30;
        txtStdStrength.Text = "0.0";
        // 
        // label14
        // 
        label14.AutoSize = true;
        label14.Location = new Point(551, 65);
        label14.Name = "label14";
        label14.Size = new Size(65, 12);
        label14.TabIndex = 29;
        label14.Text = "强度标准差";
        // 
        // txtDevCheck
        // 
        txtDevCheck.Location = new Point(363, 62);
        txtDevCheck.Name = "txtDevCheck";
        txtDevCheck.Size = new Size(138, 21);
        txtDevCheck.TabIndex = 28;
        // 
        // label15
        // 
        label15.AutoSize = true;
        label15.Location = new Point(290, 65);
        label15.Name = "label15";
        label15.Size = new Size(65, 12);
        label15.TabIndex = 27;
        label15.Text = "仪器检定号";
        // 
        // txtAvgCarbon
        // 
        txtAvgCarbon.Location = new Point(863, 34);
        txtAvgCarbon.Name = "txtAvgCarbon";
        txtAvgCarbon.Size = new Size(138, 21);
        txtAvgCarbon.TabIndex = 26;
        txtAvgCarbon.Text = "0.0";
        // 
        // label10
        // 
        label10.AutoSize = true;
        label10.Location = new Point(792, 36);
        label10.Name = "label10";
        label10.Size = new Size(65, 12);
        label10.TabIndex = 25;
        label10.Text = "碳化平均值";
        // 
        // txtAvgStrength
        // 
        txtAvgStrength.Location = new Point(622, 33);
        txtAvgStrength.Name = "txtAvgStrength";
        txtAvgStrength.Size = new Size(138, 21);
        txtAvgStrength.TabIndex = 24;
        txtAvgStrength.Text = "0.0";
        // 
        // label11
        // 
        label11.AutoSize = true;
        label11.Location = new Point(551, 36);
        label11.Name = "label11";
        label11.Size = new Size(65, 12);
        label11.TabIndex = 23;
        label11.Text = "强度平均值";
        // 
        // txtDevNo
        // 
        txtDevNo.Location = new Point(363, 33);
        txtDevNo.Name = "txtDevNo";
        txtDevNo.Size = new Size(138, 21);
        txtDevNo.TabIndex = 22;
        // 
        // label12
        // 
        label12.AutoSize = true;
        label12.Location = new Point(302, 36);
        label12.Name = "label12";
        label12.Size = new Size(53, 12);
        label12.TabIndex = 21;
        label12.Text = "仪器编号";
        // 
        // txtCompNo
        // 
        txtCompNo.Location = new Point(1115, 4);
        txtCompNo.Name = "txtCompNo";
        txtCompNo.Size = new Size(138, 21);
        txtCompNo.TabIndex = 20;
        txtCompNo.Text = "001";
        txtCompNo.Validated += UiMetaControl_Validated;
        // 
        // label9
        // 
        label9.AutoSize = true;
        label9.Location = new Point(1054, 7);
        label9.Name = "label9";
        label9.Size = new Size(53, 12);
        label9.TabIndex = 19;
        label9.Text = "构件编号";
        // 
        // txtEstStrength
        // 
        txtEstStrength.Location = new Point(863, 4);
        txtEstStrength.Name = "txtEstStrength";
        txtEstStrength.Size = new Size(138, 21);
        txtEstStrength.TabIndex = 18;
        txtEstStrength.Text = "< 10.0";
        // 
        // label8
        // 
        label8.AutoSize = true;
        label8.Location = new Point(792, 7);
        label8.Name = "label8";
        label8.Size = new Size(65, 12);
        label8.TabIndex = 17;
        label8.Text = "强度推定值";
        // 
        // txtMinStrength
        // 
        txtMinStrength.Location = new Point(622, 3);
        txtMinStrength.Name = "txtMinStrength";
        txtMinStrength.Size = new Size(138, 21);
        txtMinStrength.TabIndex = 16;
        txtMinStrength.Text = "< 10.0";
        // 
        // label7
        // 
        label7.AutoSize = true;
        label7.Location = new Point(551, 7);
        label7.Name = "label7";
        label7.Size = new Size(65, 12);
        label7.TabIndex = 15;
        label7.Text = "强度最小值";
        // 
        // txtDevModel
        // 
        txtDevModel.Location = new Point(363, 4);
        txtDevModel.Name = "txtDevModel";
        txtDevModel.Size = new Size(138, 21);
        txtDevModel.TabIndex = 14;
        // 
        // label6
        // 
        label6.AutoSize = true;
        label6.Location = new Point(302, 7);
        label6.Name = "label6";
        label6.Size = new Size(53, 12);
        label6.TabIndex = 13;
        label6.Text = "仪器型号";
        // 
        // dtpTest
        // 
        dtpTest.Location = new Point(73, 59);
        dtpTest.Name = "dtpTest";
        dtpTest.Size = new Size(182, 21);
        dtpTest.TabIndex = 12;
        // 
        // dtpCast
        // 
        dtpCast.Location = new Point(73, 31);
        dtpCast.Name = "dtpCast";
        dtpCast.Size = new Size(182, 21);
        dtpCast.TabIndex = 11;
        // 
        // cbxCompType
        // 
        cbxCompType.FormattingEnabled = true;
        cbxCompType.Items.AddRange(new object[] { "梁", "柱", "墙", "板", "承台", "其他" });
        cbxCompType.Location = new Point(198, 92);
        cbxCompType.Name = "cbxCompType";
        cbxCompType.Size = new Size(57, 20);
        cbxCompType.TabIndex = 10;
        cbxCompType.Text = "其他1";
        cbxCompType.Validated += UiMetaControl_Validated;
        // 
        // txtFloor
        // 
        txtFloor.Location = new Point(158, 90);
        txtFloor.Name = "txtFloor";
        txtFloor.Size = new Size(34, 21);
        txtFloor.TabIndex = 9;
        txtFloor.Text = "100";
        txtFloor.Validated += UiMetaControl_Validated;
        // 
        // label5
        // 
        label5.AutoSize = true;
        label5.Location = new Point(123, 94);
        label5.Name = "label5";
        label5.Size = new Size(29, 12);
        label5.TabIndex = 8;
        label5.Text = "楼层";
        // 
        // cbxGrade
        // 
        cbxGrade.FormattingEnabled = true;
        cbxGrade.Items.AddRange(new object[] { "C15", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80", "C--" });
        cbxGrade.Location = new Point(71, 91);
        cbxGrade.Name = "cbxGrade";
        cbxGrade.Size = new Size(46, 20);
        cbxGrade.TabIndex = 7;
        cbxGrade.Text = "C15";
        cbxGrade.Validated += UiMetaControl_Validated;
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Location = new Point(12, 94);
        label4.Name = "label4";
        label4.Size = new Size(53, 12);
        label4.TabIndex = 6;
        label4.Text = "设计等级";
        label4.Click += label4_Click;
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new Point(12, 65);
        label3.Name = "label3";
        label3.Size = new Size(53, 12);
        label3.TabIndex = 4;
        label3.Text = "检测日期";
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new Point(12, 36);
        label2.Name = "label2";
        label2.Size = new Size(53, 12);
        label2.TabIndex = 2;
        label2.Text = "浇筑日期";
        // 
        // txtCompName
        // 
        txtCompName.Location = new Point(73, 4);
        txtCompName.Name = "txtCompName";
        txtCompName.Size = new Size(182, 21);
        txtCompName.TabIndex = 1;
        txtCompName.Text = "构件1";
        txtCompName.Validated += UiMetaControl_Validated;
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(12, 7);
        label1.Name = "label1";
        label1.Size = new Size(53, 12);
        label1.TabIndex = 0;
        label1.Text = "构件名称";
        // 
        // splitMain
        // 
        splitMain.Dock = DockStyle.Fill;
        splitMain.Location = new Point(0, 160);
        splitMain.Name = "splitMain";
        // 
        // splitMain.Panel1
        // 
        splitMain.Panel1.Controls.Add(dgvComponent);
        // 
        // splitMain.Panel2
        // 
        splitMain.Panel2.Controls.Add(splitRightAll);
        splitMain.Size = new Size(1625, 538);
        splitMain.SplitterDistance = 587;
        splitMain.TabIndex = 2;
        // 
        // dgvComponent
        // 
        dgvComponent.BackgroundColor = SystemColors.Control;
        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle1.BackColor = SystemColors.Control;
        dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
        dgvComponent.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        dgvComponent.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dgvComponent.Columns.AddRange(new DataGridViewColumn[] { check, Seq, CompNo, CompName, Type, AreaCount, Strength, Grade, Percent, Age });
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle2.BackColor = SystemColors.Window;
        dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
        dgvComponent.DefaultCellStyle = dataGridViewCellStyle2;
        dgvComponent.Dock = DockStyle.Fill;
        dgvComponent.GridColor = SystemColors.Control;
        dgvComponent.Location = new Point(0, 0);
        dgvComponent.Name = "dgvComponent";
        dgvComponent.RowHeadersVisible = false;
        dgvComponent.RowTemplate.Height = 23;
        dgvComponent.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dgvComponent.Size = new Size(587, 538);
        dgvComponent.TabIndex = 0;
        dgvComponent.CellContentClick += dataGridView1_CellContentClick;
        dgvComponent.SelectionChanged += DgvComponent_SelectionChanged;
        // 
        // check
        // 
        check.HeaderText = "√";
        check.Name = "check";
        check.Width = 35;
        // 
        // Seq
        // 
        Seq.HeaderText = "序号";
        Seq.Name = "Seq";
        Seq.ReadOnly = true;
        Seq.Width = 40;
        // 
        // CompNo
        // 
        CompNo.HeaderText = "构件编号";
        CompNo.Name = "CompNo";
        CompNo.Width = 80;
        // 
        // CompName
        // 
        CompName.HeaderText = "构件名称";
        CompName.Name = "CompName";
        CompName.Width = 80;
        // 
        // Type
        // 
        Type.HeaderText = "类型";
        Type.Name = "Type";
        Type.Width = 40;
        // 
        // AreaCount
        // 
        AreaCount.HeaderText = "测区";
        AreaCount.Name = "AreaCount";
        AreaCount.Width = 40;
        // 
        // Strength
        // 
        Strength.HeaderText = "强度";
        Strength.Name = "Strength";
        Strength.Width = 70;
        // 
        // Grade
        // 
        Grade.HeaderText = "等级";
        Grade.Name = "Grade";
        Grade.Width = 60;
        // 
        // Percent
        // 
        Percent.HeaderText = "百分比";
        Percent.Name = "Percent";
        Percent.Width = 70;
        // 
        // Age
        // 
        Age.HeaderText = "龄期";
        Age.Name = "Age";
        Age.Width = 60;
        // 
        // dgvDebound
        // 
        dgvDebound.BackgroundColor = SystemColors.Control;
        dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle3.BackColor = SystemColors.Control;
        dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
        dgvDebound.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
        dgvDebound.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dgvDebound.Columns.AddRange(new DataGridViewColumn[] { colAreaNo, colR01, colR02, colR03, colR04, colR05, colR06, colR07, colR08, colR09, colR10, colR11, colR12, colR13, colR14, colR15, colR16, colC1, colC2, colC3, colAvgCarbon, colCalCarbon, colAvgRebound, colAngleCor, colSurfaceCor, colRawFcu, colPumpCor, colFinalFcu, colCoreFcu, colBlank });
        dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle4.BackColor = SystemColors.Window;
        dataGridViewCellStyle4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
        dgvDebound.DefaultCellStyle = dataGridViewCellStyle4;
        dgvDebound.Dock = DockStyle.Fill;
        dgvDebound.Location = new Point(0, 0);
        dgvDebound.Name = "dgvDebound";
        dgvDebound.RowHeadersVisible = false;
        dgvDebound.RowTemplate.Height = 23;
        dgvDebound.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dgvDebound.Size = new Size(1034, 414);
        dgvDebound.TabIndex = 0;
        dgvDebound.CellContentClick += dgvDebound_CellContentClick;
        // 
        // splitRightAll
        // 
        splitRightAll.Dock = DockStyle.Fill;
        splitRightAll.Location = new Point(0, 0);
        splitRightAll.Name = "splitRightAll";
        splitRightAll.Orientation = Orientation.Horizontal;
        // 
        // splitRightAll.Panel1
        // 
        splitRightAll.Panel1.Controls.Add(dgvDebound);
        splitRightAll.Size = new Size(1034, 538);
        splitRightAll.SplitterDistance = 414;
        splitRightAll.TabIndex = 0;
        // 
        // colAreaNo
        // 
        colAreaNo.HeaderText = "";
        colAreaNo.Name = "colAreaNo";
        colAreaNo.ReadOnly = true;
        colAreaNo.Width = 32;
        // 
        // colR01
        // 
        colR01.HeaderText = "01";
        colR01.Name = "colR01";
        colR01.Width = 30;
        // 
        // colR02
        // 
        colR02.HeaderText = "02";
        colR02.Name = "colR02";
        colR02.Width = 30;
        // 
        // colR03
        // 
        colR03.HeaderText = "03";
        colR03.Name = "colR03";
        colR03.Width = 30;
        // 
        // colR04
        // 
        colR04.HeaderText = "04";
        colR04.Name = "colR04";
        colR04.Width = 30;
        // 
        // colR05
        // 
        colR05.HeaderText = "05";
        colR05.Name = "colR05";
        colR05.Width = 30;
        // 
        // colR06
        // 
        colR06.HeaderText = "06";
        colR06.Name = "colR06";
        colR06.Width = 30;
        // 
        // colR07
        // 
        colR07.HeaderText = "07";
        colR07.Name = "colR07";
        colR07.Width = 30;
        // 
        // colR08
        // 
        colR08.HeaderText = "08";
        colR08.Name = "colR08";
        colR08.Width = 30;
        // 
        // colR09
        // 
        colR09.HeaderText = "09";
        colR09.Name = "colR09";
        colR09.Width = 30;
        // 
        // colR10
        // 
        colR10.HeaderText = "10";
        colR10.Name = "colR10";
        colR10.Width = 30;
        // 
        // colR11
        // 
        colR11.HeaderText = "11";
        colR11.Name = "colR11";
        colR11.Width = 30;
        // 
        // colR12
        // 
        colR12.HeaderText = "12";
        colR12.Name = "colR12";
        colR12.Width = 30;
        // 
        // colR13
        // 
        colR13.HeaderText = "13";
        colR13.Name = "colR13";
        colR13.Width = 30;
        // 
        // colR14
        // 
        colR14.HeaderText = "14";
        colR14.Name = "colR14";
        colR14.Width = 30;
        // 
        // colR15
        // 
        colR15.HeaderText = "15";
        colR15.Name = "colR15";
        colR15.Width = 30;
        // 
        // colR16
        // 
        colR16.HeaderText = "16";
        colR16.Name = "colR16";
        colR16.Width = 30;
        // 
        // colC1
        // 
        colC1.HeaderText = "碳化1";
        colC1.Name = "colC1";
        colC1.Width = 30;
        // 
        // colC2
        // 
        colC2.HeaderText = "碳化2";
        colC2.Name = "colC2";
        colC2.Width = 30;
        // 
        // colC3
        // 
        colC3.HeaderText = "碳化3";
        colC3.Name = "colC3";
        colC3.Width = 30;
        // 
        // colAvgCarbon
        // 
        colAvgCarbon.HeaderText = "碳化平均";
        colAvgCarbon.Name = "colAvgCarbon";
        colAvgCarbon.Width = 36;
        // 
        // colCalCarbon
        // 
        colCalCarbon.HeaderText = "碳化计算";
        colCalCarbon.Name = "colCalCarbon";
        colCalCarbon.Width = 36;
        // 
        // colAvgRebound
        // 
        colAvgRebound.HeaderText = "平均回弹";
        colAvgRebound.Name = "colAvgRebound";
        colAvgRebound.Width = 36;
        // 
        // colAngleCor
        // 
        colAngleCor.HeaderText = "角度修正";
        colAngleCor.Name = "colAngleCor";
        colAngleCor.Width = 36;
        // 
        // colSurfaceCor
        // 
        colSurfaceCor.HeaderText = "面修正";
        colSurfaceCor.Name = "colSurfaceCor";
        colSurfaceCor.Width = 36;
        // 
        // colRawFcu
        // 
        colRawFcu.HeaderText = "换算强度";
        colRawFcu.Name = "colRawFcu";
        colRawFcu.Width = 36;
        // 
        // colPumpCor
        // 
        colPumpCor.HeaderText = "泵送修正";
        colPumpCor.Name = "colPumpCor";
        colPumpCor.Width = 36;
        // 
        // colFinalFcu
        // 
        colFinalFcu.HeaderText = "修正强度";
        colFinalFcu.Name = "colFinalFcu";
        colFinalFcu.Width = 36;
        // 
        // colCoreFcu
        // 
        colCoreFcu.HeaderText = "芯样强度";
        colCoreFcu.Name = "colCoreFcu";
        colCoreFcu.Width = 36;
        // 
        // colBlank
        // 
        colBlank.HeaderText = "";
        colBlank.Name = "colBlank";
        // 
        // FrmMain
        // 
        AutoScaleDimensions = new SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(1625, 698);
        Controls.Add(splitMain);
        Controls.Add(pnlParam);
        Controls.Add(toolStrip1);
        Name = "FrmMain";
        Text = "回弹仪数据分析软件";
        Load += FrmMain_Load;
        toolStrip1.ResumeLayout(false);
        toolStrip1.PerformLayout();
        pnlParam.ResumeLayout(false);
        pnlParam.PerformLayout();
        splitMain.Panel1.ResumeLayout(false);
        splitMain.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitMain).EndInit();
        splitMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)dgvComponent).EndInit();
        ((System.ComponentModel.ISupportInitialize)dgvDebound).EndInit();
        splitRightAll.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitRightAll).EndInit();
        splitRightAll.ResumeLayout(false);
        ResumeLayout(false);
    }
}
