namespace QiangPiaoTool {
    partial class Form1 {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.txtLoginPassCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnLogin = new System.Windows.Forms.Button();
            this.rtbMsg = new System.Windows.Forms.RichTextBox();
            this.pbxLoginPassCode = new System.Windows.Forms.PictureBox();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.txtUid = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtStartStation = new System.Windows.Forms.TextBox();
            this.txtEndStation = new System.Windows.Forms.TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.pbxSumitPassCode = new System.Windows.Forms.PictureBox();
            this.txtSubmitPassCode = new System.Windows.Forms.TextBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.dgvTrainList = new System.Windows.Forms.DataGridView();
            this.TrainCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartStationName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndStationName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LiShi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YpBusiness = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YpSpecial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YpOne = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YpTwo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YpAdvancedSleeper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YpSoftSleeper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YpHardSleeper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YpSoftSeat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YpHardSeat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YpNOSeat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YpOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPersonList = new System.Windows.Forms.DataGridView();
            this.PersonName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IdentityCard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckbLoginLoop = new System.Windows.Forms.CheckBox();
            this.ckbUserSave = new System.Windows.Forms.CheckBox();
            this.ckbPlanSave = new System.Windows.Forms.CheckBox();
            this.ckbSubmitLoop = new System.Windows.Forms.CheckBox();
            this.bsPersonList = new System.Windows.Forms.BindingSource(this.components);
            this.txtTainCode = new System.Windows.Forms.TextBox();
            this.cbxSeatType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.bnPersonList = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.label7 = new System.Windows.Forms.Label();
            this.tmMonitor = new System.Windows.Forms.Timer(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnMonitor = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLoginPassCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSumitPassCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrainList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPersonList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonList)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bnPersonList)).BeginInit();
            this.bnPersonList.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtLoginPassCode
            // 
            this.txtLoginPassCode.Location = new System.Drawing.Point(65, 74);
            this.txtLoginPassCode.Name = "txtLoginPassCode";
            this.txtLoginPassCode.Size = new System.Drawing.Size(100, 21);
            this.txtLoginPassCode.TabIndex = 2;
            this.txtLoginPassCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtValiCode_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "验证码：";
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(115, 109);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Text = "登陆";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // rtbMsg
            // 
            this.rtbMsg.BackColor = System.Drawing.SystemColors.WindowText;
            this.rtbMsg.ForeColor = System.Drawing.SystemColors.Info;
            this.rtbMsg.Location = new System.Drawing.Point(1057, 166);
            this.rtbMsg.Name = "rtbMsg";
            this.rtbMsg.Size = new System.Drawing.Size(205, 382);
            this.rtbMsg.TabIndex = 5;
            this.rtbMsg.Text = "";
            // 
            // pbxLoginPassCode
            // 
            this.pbxLoginPassCode.Location = new System.Drawing.Point(171, 65);
            this.pbxLoginPassCode.Name = "pbxLoginPassCode";
            this.pbxLoginPassCode.Size = new System.Drawing.Size(74, 42);
            this.pbxLoginPassCode.TabIndex = 6;
            this.pbxLoginPassCode.TabStop = false;
            this.pbxLoginPassCode.Click += new System.EventHandler(this.pbxLoginPassCode_Click);
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(65, 47);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(100, 21);
            this.txtPwd.TabIndex = 7;
            this.txtPwd.UseSystemPasswordChar = true;
            // 
            // txtUid
            // 
            this.txtUid.Location = new System.Drawing.Point(65, 20);
            this.txtUid.Name = "txtUid";
            this.txtUid.Size = new System.Drawing.Size(100, 21);
            this.txtUid.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "用户名：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "密码：";
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new System.Drawing.Point(53, 47);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(130, 21);
            this.dtpDate.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 13;
            this.label4.Text = "日期：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(159, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 16;
            this.label5.Text = "区间：";
            // 
            // txtStartStation
            // 
            this.txtStartStation.Location = new System.Drawing.Point(53, 20);
            this.txtStartStation.Name = "txtStartStation";
            this.txtStartStation.Size = new System.Drawing.Size(100, 21);
            this.txtStartStation.TabIndex = 17;
            // 
            // txtEndStation
            // 
            this.txtEndStation.Location = new System.Drawing.Point(176, 20);
            this.txtEndStation.Name = "txtEndStation";
            this.txtEndStation.Size = new System.Drawing.Size(100, 21);
            this.txtEndStation.TabIndex = 18;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(181, 99);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 19;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // pbxSumitPassCode
            // 
            this.pbxSumitPassCode.Location = new System.Drawing.Point(8, 20);
            this.pbxSumitPassCode.Name = "pbxSumitPassCode";
            this.pbxSumitPassCode.Size = new System.Drawing.Size(80, 35);
            this.pbxSumitPassCode.TabIndex = 23;
            this.pbxSumitPassCode.TabStop = false;
            this.pbxSumitPassCode.Click += new System.EventHandler(this.pbxSumitPassCode_Click);
            // 
            // txtSubmitPassCode
            // 
            this.txtSubmitPassCode.Location = new System.Drawing.Point(65, 62);
            this.txtSubmitPassCode.Name = "txtSubmitPassCode";
            this.txtSubmitPassCode.Size = new System.Drawing.Size(100, 21);
            this.txtSubmitPassCode.TabIndex = 24;
            this.txtSubmitPassCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSubmitPassCode_KeyDown);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(65, 100);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 25;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // dgvTrainList
            // 
            this.dgvTrainList.AllowUserToAddRows = false;
            this.dgvTrainList.AllowUserToDeleteRows = false;
            this.dgvTrainList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTrainList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TrainCode,
            this.StartStationName,
            this.EndStationName,
            this.StartTime,
            this.EndTime,
            this.LiShi,
            this.YpBusiness,
            this.YpSpecial,
            this.YpOne,
            this.YpTwo,
            this.YpAdvancedSleeper,
            this.YpSoftSleeper,
            this.YpHardSleeper,
            this.YpSoftSeat,
            this.YpHardSeat,
            this.YpNOSeat,
            this.YpOther});
            this.dgvTrainList.Location = new System.Drawing.Point(11, 166);
            this.dgvTrainList.Name = "dgvTrainList";
            this.dgvTrainList.ReadOnly = true;
            this.dgvTrainList.RowTemplate.Height = 23;
            this.dgvTrainList.Size = new System.Drawing.Size(1043, 382);
            this.dgvTrainList.TabIndex = 27;
            this.dgvTrainList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTrainList_CellClick);
            // 
            // TrainCode
            // 
            this.TrainCode.DataPropertyName = "TrainCode";
            this.TrainCode.HeaderText = "车次";
            this.TrainCode.Name = "TrainCode";
            this.TrainCode.ReadOnly = true;
            this.TrainCode.Width = 55;
            // 
            // StartStationName
            // 
            this.StartStationName.DataPropertyName = "StartStationName";
            this.StartStationName.HeaderText = "发站";
            this.StartStationName.Name = "StartStationName";
            this.StartStationName.ReadOnly = true;
            this.StartStationName.Width = 55;
            // 
            // EndStationName
            // 
            this.EndStationName.DataPropertyName = "EndStationName";
            this.EndStationName.HeaderText = "到站";
            this.EndStationName.Name = "EndStationName";
            this.EndStationName.ReadOnly = true;
            this.EndStationName.Width = 55;
            // 
            // StartTime
            // 
            this.StartTime.DataPropertyName = "StartTime";
            this.StartTime.HeaderText = "开点";
            this.StartTime.Name = "StartTime";
            this.StartTime.ReadOnly = true;
            this.StartTime.Width = 55;
            // 
            // EndTime
            // 
            this.EndTime.DataPropertyName = "EndTime";
            this.EndTime.HeaderText = "到点";
            this.EndTime.Name = "EndTime";
            this.EndTime.ReadOnly = true;
            this.EndTime.Width = 55;
            // 
            // LiShi
            // 
            this.LiShi.DataPropertyName = "LiShi";
            this.LiShi.HeaderText = "历时";
            this.LiShi.Name = "LiShi";
            this.LiShi.ReadOnly = true;
            this.LiShi.Width = 55;
            // 
            // YpBusiness
            // 
            this.YpBusiness.DataPropertyName = "YpBusiness";
            this.YpBusiness.HeaderText = "商务座";
            this.YpBusiness.Name = "YpBusiness";
            this.YpBusiness.ReadOnly = true;
            this.YpBusiness.Width = 65;
            // 
            // YpSpecial
            // 
            this.YpSpecial.DataPropertyName = "YpSpecial";
            this.YpSpecial.HeaderText = "特等座";
            this.YpSpecial.Name = "YpSpecial";
            this.YpSpecial.ReadOnly = true;
            this.YpSpecial.Width = 65;
            // 
            // YpOne
            // 
            this.YpOne.DataPropertyName = "YpOne";
            this.YpOne.HeaderText = "一等座";
            this.YpOne.Name = "YpOne";
            this.YpOne.ReadOnly = true;
            this.YpOne.Width = 65;
            // 
            // YpTwo
            // 
            this.YpTwo.DataPropertyName = "YpTwo";
            this.YpTwo.HeaderText = "二等座";
            this.YpTwo.Name = "YpTwo";
            this.YpTwo.ReadOnly = true;
            this.YpTwo.Width = 65;
            // 
            // YpAdvancedSleeper
            // 
            this.YpAdvancedSleeper.DataPropertyName = "YpAdvancedSleeper";
            this.YpAdvancedSleeper.HeaderText = "高级软卧";
            this.YpAdvancedSleeper.Name = "YpAdvancedSleeper";
            this.YpAdvancedSleeper.ReadOnly = true;
            this.YpAdvancedSleeper.Width = 80;
            // 
            // YpSoftSleeper
            // 
            this.YpSoftSleeper.DataPropertyName = "YpSoftSleeper";
            this.YpSoftSleeper.HeaderText = "软卧";
            this.YpSoftSleeper.Name = "YpSoftSleeper";
            this.YpSoftSleeper.ReadOnly = true;
            this.YpSoftSleeper.Width = 55;
            // 
            // YpHardSleeper
            // 
            this.YpHardSleeper.DataPropertyName = "YpHardSleeper";
            this.YpHardSleeper.HeaderText = "硬卧";
            this.YpHardSleeper.Name = "YpHardSleeper";
            this.YpHardSleeper.ReadOnly = true;
            this.YpHardSleeper.Width = 55;
            // 
            // YpSoftSeat
            // 
            this.YpSoftSeat.DataPropertyName = "YpSoftSeat";
            this.YpSoftSeat.HeaderText = "软座";
            this.YpSoftSeat.Name = "YpSoftSeat";
            this.YpSoftSeat.ReadOnly = true;
            this.YpSoftSeat.Width = 55;
            // 
            // YpHardSeat
            // 
            this.YpHardSeat.DataPropertyName = "YpHardSeat";
            this.YpHardSeat.HeaderText = "硬座";
            this.YpHardSeat.Name = "YpHardSeat";
            this.YpHardSeat.ReadOnly = true;
            this.YpHardSeat.Width = 55;
            // 
            // YpNOSeat
            // 
            this.YpNOSeat.DataPropertyName = "YpNOSeat";
            this.YpNOSeat.HeaderText = "无座";
            this.YpNOSeat.Name = "YpNOSeat";
            this.YpNOSeat.ReadOnly = true;
            this.YpNOSeat.Width = 55;
            // 
            // YpOther
            // 
            this.YpOther.DataPropertyName = "YpOther";
            this.YpOther.HeaderText = "其他";
            this.YpOther.Name = "YpOther";
            this.YpOther.ReadOnly = true;
            this.YpOther.Width = 55;
            // 
            // dgvPersonList
            // 
            this.dgvPersonList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPersonList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PersonName,
            this.IdentityCard,
            this.Phone});
            this.dgvPersonList.Location = new System.Drawing.Point(6, 20);
            this.dgvPersonList.Name = "dgvPersonList";
            this.dgvPersonList.RowTemplate.Height = 23;
            this.dgvPersonList.Size = new System.Drawing.Size(458, 84);
            this.dgvPersonList.TabIndex = 29;
            this.dgvPersonList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPersonList_CellEndEdit);
            this.dgvPersonList.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvPersonList_RowsRemoved);
            // 
            // PersonName
            // 
            this.PersonName.DataPropertyName = "PersonName";
            this.PersonName.HeaderText = "姓名";
            this.PersonName.Name = "PersonName";
            this.PersonName.Width = 110;
            // 
            // IdentityCard
            // 
            this.IdentityCard.DataPropertyName = "IdentityCard";
            this.IdentityCard.HeaderText = "身份证号";
            this.IdentityCard.Name = "IdentityCard";
            this.IdentityCard.Width = 180;
            // 
            // Phone
            // 
            this.Phone.DataPropertyName = "Phone";
            this.Phone.HeaderText = "手机";
            this.Phone.Name = "Phone";
            this.Phone.Width = 120;
            // 
            // ckbLoginLoop
            // 
            this.ckbLoginLoop.AutoSize = true;
            this.ckbLoginLoop.Location = new System.Drawing.Point(61, 109);
            this.ckbLoginLoop.Name = "ckbLoginLoop";
            this.ckbLoginLoop.Size = new System.Drawing.Size(48, 16);
            this.ckbLoginLoop.TabIndex = 31;
            this.ckbLoginLoop.Text = "重复";
            this.ckbLoginLoop.UseVisualStyleBackColor = true;
            this.ckbLoginLoop.CheckedChanged += new System.EventHandler(this.ckbLoginLoop_CheckedChanged);
            // 
            // ckbUserSave
            // 
            this.ckbUserSave.AutoSize = true;
            this.ckbUserSave.Checked = true;
            this.ckbUserSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbUserSave.Location = new System.Drawing.Point(7, 109);
            this.ckbUserSave.Name = "ckbUserSave";
            this.ckbUserSave.Size = new System.Drawing.Size(48, 16);
            this.ckbUserSave.TabIndex = 32;
            this.ckbUserSave.Text = "记住";
            this.ckbUserSave.UseVisualStyleBackColor = true;
            // 
            // ckbPlanSave
            // 
            this.ckbPlanSave.AutoSize = true;
            this.ckbPlanSave.Checked = true;
            this.ckbPlanSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbPlanSave.Location = new System.Drawing.Point(10, 106);
            this.ckbPlanSave.Name = "ckbPlanSave";
            this.ckbPlanSave.Size = new System.Drawing.Size(48, 16);
            this.ckbPlanSave.TabIndex = 33;
            this.ckbPlanSave.Text = "记住";
            this.ckbPlanSave.UseVisualStyleBackColor = true;
            // 
            // ckbSubmitLoop
            // 
            this.ckbSubmitLoop.AutoSize = true;
            this.ckbSubmitLoop.Location = new System.Drawing.Point(11, 106);
            this.ckbSubmitLoop.Name = "ckbSubmitLoop";
            this.ckbSubmitLoop.Size = new System.Drawing.Size(48, 16);
            this.ckbSubmitLoop.TabIndex = 34;
            this.ckbSubmitLoop.Text = "重复";
            this.ckbSubmitLoop.UseVisualStyleBackColor = true;
            this.ckbSubmitLoop.CheckedChanged += new System.EventHandler(this.ckbSubmitLoop_CheckedChanged);
            // 
            // txtTainCode
            // 
            this.txtTainCode.Location = new System.Drawing.Point(53, 74);
            this.txtTainCode.Name = "txtTainCode";
            this.txtTainCode.Size = new System.Drawing.Size(100, 21);
            this.txtTainCode.TabIndex = 37;
            // 
            // cbxSeatType
            // 
            this.cbxSeatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSeatType.FormattingEnabled = true;
            this.cbxSeatType.Items.AddRange(new object[] {
            "商务座",
            "特等座",
            "一等座",
            "二等座",
            "高级软卧",
            "软卧",
            "硬卧",
            "软座",
            "硬座",
            "无座"});
            this.cbxSeatType.Location = new System.Drawing.Point(176, 75);
            this.cbxSeatType.Name = "cbxSeatType";
            this.cbxSeatType.Size = new System.Drawing.Size(80, 20);
            this.cbxSeatType.TabIndex = 38;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtUid);
            this.groupBox1.Controls.Add(this.txtPwd);
            this.groupBox1.Controls.Add(this.txtLoginPassCode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnLogin);
            this.groupBox1.Controls.Add(this.pbxLoginPassCode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.ckbLoginLoop);
            this.groupBox1.Controls.Add(this.ckbUserSave);
            this.groupBox1.Location = new System.Drawing.Point(11, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(251, 148);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "登陆信息";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtStartStation);
            this.groupBox2.Controls.Add(this.cbxSeatType);
            this.groupBox2.Controls.Add(this.ckbPlanSave);
            this.groupBox2.Controls.Add(this.txtTainCode);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtEndStation);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.btnQuery);
            this.groupBox2.Controls.Add(this.dtpDate);
            this.groupBox2.Location = new System.Drawing.Point(268, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(319, 125);
            this.groupBox2.TabIndex = 41;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "乘车计划";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 82);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 40;
            this.label9.Text = "车次：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.bnPersonList);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.dgvPersonList);
            this.groupBox3.Location = new System.Drawing.Point(791, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(471, 148);
            this.groupBox3.TabIndex = 42;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "乘客信息";
            // 
            // bnPersonList
            // 
            this.bnPersonList.AddNewItem = this.bindingNavigatorAddNewItem;
            this.bnPersonList.CountItem = this.bindingNavigatorCountItem;
            this.bnPersonList.DeleteItem = this.bindingNavigatorDeleteItem;
            this.bnPersonList.Dock = System.Windows.Forms.DockStyle.None;
            this.bnPersonList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem});
            this.bnPersonList.Location = new System.Drawing.Point(6, 109);
            this.bnPersonList.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bnPersonList.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bnPersonList.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bnPersonList.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bnPersonList.Name = "bnPersonList";
            this.bnPersonList.PositionItem = this.bindingNavigatorPositionItem;
            this.bnPersonList.Size = new System.Drawing.Size(251, 25);
            this.bnPersonList.TabIndex = 45;
            this.bnPersonList.Text = "bnPersonList";
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorAddNewItem.Text = "新添";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(31, 22);
            this.bindingNavigatorCountItem.Text = "/ {0}";
            this.bindingNavigatorCountItem.ToolTipText = "总项数";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorDeleteItem.Text = "删除";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "移到第一条记录";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "移到上一条记录";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "位置";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "当前位置";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "移到下一条记录";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "移到最后一条记录";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(270, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 12);
            this.label7.TabIndex = 36;
            this.label7.Text = "（最多5人）";
            // 
            // tmMonitor
            // 
            this.tmMonitor.Interval = 5000;
            this.tmMonitor.Tick += new System.EventHandler(this.tmMonitor_Tick);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 69);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 43;
            this.label8.Text = "验证码：";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ckbSubmitLoop);
            this.groupBox4.Controls.Add(this.btnSubmit);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.pbxSumitPassCode);
            this.groupBox4.Controls.Add(this.txtSubmitPassCode);
            this.groupBox4.Location = new System.Drawing.Point(593, 15);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(177, 145);
            this.groupBox4.TabIndex = 44;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "提交操作";
            // 
            // btnMonitor
            // 
            this.btnMonitor.Location = new System.Drawing.Point(439, 140);
            this.btnMonitor.Name = "btnMonitor";
            this.btnMonitor.Size = new System.Drawing.Size(75, 23);
            this.btnMonitor.TabIndex = 41;
            this.btnMonitor.Text = "自动监控";
            this.btnMonitor.UseVisualStyleBackColor = true;
            this.btnMonitor.Click += new System.EventHandler(this.btnMonitor_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1265, 560);
            this.Controls.Add(this.btnMonitor);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgvTrainList);
            this.Controls.Add(this.rtbMsg);
            this.Name = "Form1";
            this.Text = "12306克星-power by sellenex @BeiJing";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbxLoginPassCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSumitPassCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrainList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPersonList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonList)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bnPersonList)).EndInit();
            this.bnPersonList.ResumeLayout(false);
            this.bnPersonList.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtLoginPassCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.RichTextBox rtbMsg;
        private System.Windows.Forms.PictureBox pbxLoginPassCode;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.TextBox txtUid;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtStartStation;
        private System.Windows.Forms.TextBox txtEndStation;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.PictureBox pbxSumitPassCode;
        private System.Windows.Forms.TextBox txtSubmitPassCode;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.DataGridView dgvTrainList;
        private System.Windows.Forms.DataGridView dgvPersonList;
        private System.Windows.Forms.CheckBox ckbLoginLoop;
        private System.Windows.Forms.CheckBox ckbUserSave;
        private System.Windows.Forms.CheckBox ckbPlanSave;
        private System.Windows.Forms.CheckBox ckbSubmitLoop;
        private System.Windows.Forms.BindingSource bsPersonList;
        private System.Windows.Forms.TextBox txtTainCode;
        private System.Windows.Forms.ComboBox cbxSeatType;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridViewTextBoxColumn TrainCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartStationName;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndStationName;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn LiShi;
        private System.Windows.Forms.DataGridViewTextBoxColumn YpBusiness;
        private System.Windows.Forms.DataGridViewTextBoxColumn YpSpecial;
        private System.Windows.Forms.DataGridViewTextBoxColumn YpOne;
        private System.Windows.Forms.DataGridViewTextBoxColumn YpTwo;
        private System.Windows.Forms.DataGridViewTextBoxColumn YpAdvancedSleeper;
        private System.Windows.Forms.DataGridViewTextBoxColumn YpSoftSleeper;
        private System.Windows.Forms.DataGridViewTextBoxColumn YpHardSleeper;
        private System.Windows.Forms.DataGridViewTextBoxColumn YpSoftSeat;
        private System.Windows.Forms.DataGridViewTextBoxColumn YpHardSeat;
        private System.Windows.Forms.DataGridViewTextBoxColumn YpNOSeat;
        private System.Windows.Forms.DataGridViewTextBoxColumn YpOther;
        private System.Windows.Forms.DataGridViewTextBoxColumn PersonName;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdentityCard;
        private System.Windows.Forms.DataGridViewTextBoxColumn Phone;
        private System.Windows.Forms.Timer tmMonitor;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnMonitor;
        private System.Windows.Forms.BindingNavigator bnPersonList;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
    }
}
