namespace APMMonitor
{
    partial class frmMain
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

        #region Windows Form 디자이너에서 생성한 코드
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.btnApacheStart = new System.Windows.Forms.Button();
            this.btnApacheStop = new System.Windows.Forms.Button();
            this.btnApacheReStart = new System.Windows.Forms.Button();
            this.lblApacheStatus = new System.Windows.Forms.Label();
            this.timerStatus = new System.Windows.Forms.Timer(this.components);
            this.lblMySQLStatus = new System.Windows.Forms.Label();
            this.btnMySQLStop = new System.Windows.Forms.Button();
            this.btnMySQLStart = new System.Windows.Forms.Button();
            this.btnMySQLReStart = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnMain = new System.Windows.Forms.Button();
            this.btnOption = new System.Windows.Forms.Button();
            this.pnlOption = new System.Windows.Forms.Panel();
            this.tabOption = new System.Windows.Forms.TabControl();
            this.tabOptionMonitor = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkOptionMonitorShow = new System.Windows.Forms.CheckBox();
            this.chkOptionMonitorUpdateCheck = new System.Windows.Forms.CheckBox();
            this.chkOptionMonitorSize = new System.Windows.Forms.CheckBox();
            this.chkOptionMonitorStartup = new System.Windows.Forms.CheckBox();
            this.tabOptionApache = new System.Windows.Forms.TabPage();
            this.btnApacheConfigDirectory = new System.Windows.Forms.Button();
            this.btnApacheConfigCheck = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnHomeDirectory = new System.Windows.Forms.Button();
            this.txtOptionApacheDirectoryIndex = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtOptionApacheDocumentRoot = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnApachePortCheck = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtOptionApacheServerName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOptionApacheServerAdmin = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOptionApachePort = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabOptionMySQL = new System.Windows.Forms.TabPage();
            this.groupBoxMyINI = new System.Windows.Forms.GroupBox();
            this.txtOptionMySQL = new System.Windows.Forms.RichTextBox();
            this.btnShowMode = new System.Windows.Forms.Button();
            this.linkBanner = new System.Windows.Forms.LinkLabel();
            this.timerBanner = new System.Windows.Forms.Timer(this.components);
            this.bgWorkerProcess = new System.ComponentModel.BackgroundWorker();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblOSVersion = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblOSInfo = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblIPAddressRemote = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblIPAddressLocal = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblInternetConnection = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.hElvoLioApache = new Hippo.ChartControl.hElvoLio();
            this.hElvoLioMySQL = new Hippo.ChartControl.hElvoLio();
            this.groupBox1.SuspendLayout();
            this.pnlOption.SuspendLayout();
            this.tabOption.SuspendLayout();
            this.tabOptionMonitor.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabOptionApache.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabOptionMySQL.SuspendLayout();
            this.groupBoxMyINI.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnApacheStart
            // 
            this.btnApacheStart.Enabled = false;
            this.btnApacheStart.Location = new System.Drawing.Point(84, 21);
            this.btnApacheStart.Name = "btnApacheStart";
            this.btnApacheStart.Size = new System.Drawing.Size(40, 23);
            this.btnApacheStart.TabIndex = 0;
            this.btnApacheStart.TabStop = false;
            this.btnApacheStart.Text = "실행";
            this.btnApacheStart.UseVisualStyleBackColor = true;
            this.btnApacheStart.Click += new System.EventHandler(this.btnApacheStart_Click);
            // 
            // btnApacheStop
            // 
            this.btnApacheStop.Enabled = false;
            this.btnApacheStop.Location = new System.Drawing.Point(127, 21);
            this.btnApacheStop.Name = "btnApacheStop";
            this.btnApacheStop.Size = new System.Drawing.Size(40, 23);
            this.btnApacheStop.TabIndex = 1;
            this.btnApacheStop.TabStop = false;
            this.btnApacheStop.Text = "중지";
            this.btnApacheStop.UseVisualStyleBackColor = true;
            this.btnApacheStop.Click += new System.EventHandler(this.btnApacheStop_Click);
            // 
            // btnApacheReStart
            // 
            this.btnApacheReStart.Location = new System.Drawing.Point(170, 21);
            this.btnApacheReStart.Name = "btnApacheReStart";
            this.btnApacheReStart.Size = new System.Drawing.Size(40, 23);
            this.btnApacheReStart.TabIndex = 2;
            this.btnApacheReStart.TabStop = false;
            this.btnApacheReStart.Text = "재시작";
            this.btnApacheReStart.UseVisualStyleBackColor = true;
            this.btnApacheReStart.Click += new System.EventHandler(this.btnApacheReStart_Click);
            // 
            // lblApacheStatus
            // 
            this.lblApacheStatus.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblApacheStatus.Location = new System.Drawing.Point(6, 21);
            this.lblApacheStatus.Name = "lblApacheStatus";
            this.lblApacheStatus.Size = new System.Drawing.Size(75, 23);
            this.lblApacheStatus.TabIndex = 3;
            this.lblApacheStatus.Text = "...";
            this.lblApacheStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerStatus
            // 
            this.timerStatus.Interval = 4000;
            this.timerStatus.Tick += new System.EventHandler(this.timerStatus_Tick);
            // 
            // lblMySQLStatus
            // 
            this.lblMySQLStatus.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblMySQLStatus.Location = new System.Drawing.Point(216, 21);
            this.lblMySQLStatus.Name = "lblMySQLStatus";
            this.lblMySQLStatus.Size = new System.Drawing.Size(75, 23);
            this.lblMySQLStatus.TabIndex = 7;
            this.lblMySQLStatus.Text = "...";
            this.lblMySQLStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnMySQLStop
            // 
            this.btnMySQLStop.Enabled = false;
            this.btnMySQLStop.Location = new System.Drawing.Point(337, 21);
            this.btnMySQLStop.Name = "btnMySQLStop";
            this.btnMySQLStop.Size = new System.Drawing.Size(40, 23);
            this.btnMySQLStop.TabIndex = 5;
            this.btnMySQLStop.TabStop = false;
            this.btnMySQLStop.Text = "중지";
            this.btnMySQLStop.UseVisualStyleBackColor = true;
            this.btnMySQLStop.Click += new System.EventHandler(this.btnMySQLStop_Click);
            // 
            // btnMySQLStart
            // 
            this.btnMySQLStart.Enabled = false;
            this.btnMySQLStart.Location = new System.Drawing.Point(294, 21);
            this.btnMySQLStart.Name = "btnMySQLStart";
            this.btnMySQLStart.Size = new System.Drawing.Size(40, 23);
            this.btnMySQLStart.TabIndex = 4;
            this.btnMySQLStart.TabStop = false;
            this.btnMySQLStart.Text = "실행";
            this.btnMySQLStart.UseVisualStyleBackColor = true;
            this.btnMySQLStart.Click += new System.EventHandler(this.btnMySQLStart_Click);
            // 
            // btnMySQLReStart
            // 
            this.btnMySQLReStart.Location = new System.Drawing.Point(380, 21);
            this.btnMySQLReStart.Name = "btnMySQLReStart";
            this.btnMySQLReStart.Size = new System.Drawing.Size(40, 23);
            this.btnMySQLReStart.TabIndex = 6;
            this.btnMySQLReStart.TabStop = false;
            this.btnMySQLReStart.Text = "재시작";
            this.btnMySQLReStart.UseVisualStyleBackColor = true;
            this.btnMySQLReStart.Click += new System.EventHandler(this.btnMySQLReStart_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnMySQLStart);
            this.groupBox1.Controls.Add(this.lblMySQLStatus);
            this.groupBox1.Controls.Add(this.btnApacheStart);
            this.groupBox1.Controls.Add(this.btnApacheStop);
            this.groupBox1.Controls.Add(this.btnMySQLStop);
            this.groupBox1.Controls.Add(this.lblApacheStatus);
            this.groupBox1.Controls.Add(this.btnApacheReStart);
            this.groupBox1.Controls.Add(this.btnMySQLReStart);
            this.groupBox1.Location = new System.Drawing.Point(4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(436, 54);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "서비스 상태";
            // 
            // btnMain
            // 
            this.btnMain.Location = new System.Drawing.Point(446, 63);
            this.btnMain.Name = "btnMain";
            this.btnMain.Size = new System.Drawing.Size(75, 23);
            this.btnMain.TabIndex = 10;
            this.btnMain.Text = "버전 정보";
            this.btnMain.UseVisualStyleBackColor = true;
            this.btnMain.Click += new System.EventHandler(this.btnMain_Click);
            // 
            // btnOption
            // 
            this.btnOption.Location = new System.Drawing.Point(529, 63);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(75, 23);
            this.btnOption.TabIndex = 11;
            this.btnOption.Text = "서버 설정";
            this.btnOption.UseVisualStyleBackColor = true;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // pnlOption
            // 
            this.pnlOption.AutoScroll = true;
            this.pnlOption.Controls.Add(this.tabOption);
            this.pnlOption.Location = new System.Drawing.Point(4, 95);
            this.pnlOption.Name = "pnlOption";
            this.pnlOption.Size = new System.Drawing.Size(600, 290);
            this.pnlOption.TabIndex = 13;
            // 
            // tabOption
            // 
            this.tabOption.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabOption.Controls.Add(this.tabOptionMonitor);
            this.tabOption.Controls.Add(this.tabOptionApache);
            this.tabOption.Controls.Add(this.tabOptionMySQL);
            this.tabOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOption.HotTrack = true;
            this.tabOption.Location = new System.Drawing.Point(0, 0);
            this.tabOption.Multiline = true;
            this.tabOption.Name = "tabOption";
            this.tabOption.SelectedIndex = 0;
            this.tabOption.ShowToolTips = true;
            this.tabOption.Size = new System.Drawing.Size(600, 290);
            this.tabOption.TabIndex = 0;
            // 
            // tabOptionMonitor
            // 
            this.tabOptionMonitor.AutoScroll = true;
            this.tabOptionMonitor.BackColor = System.Drawing.SystemColors.Window;
            this.tabOptionMonitor.Controls.Add(this.groupBox2);
            this.tabOptionMonitor.Location = new System.Drawing.Point(22, 4);
            this.tabOptionMonitor.Name = "tabOptionMonitor";
            this.tabOptionMonitor.Padding = new System.Windows.Forms.Padding(3);
            this.tabOptionMonitor.Size = new System.Drawing.Size(574, 282);
            this.tabOptionMonitor.TabIndex = 0;
            this.tabOptionMonitor.Text = "APMSETUP";
            this.tabOptionMonitor.ToolTipText = "APMSETUP 모니터 환경설정";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkOptionMonitorShow);
            this.groupBox2.Controls.Add(this.chkOptionMonitorUpdateCheck);
            this.groupBox2.Controls.Add(this.chkOptionMonitorSize);
            this.groupBox2.Controls.Add(this.chkOptionMonitorStartup);
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(560, 121);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "APMSETUP Monitor";
            // 
            // chkOptionMonitorShow
            // 
            this.chkOptionMonitorShow.AutoSize = true;
            this.chkOptionMonitorShow.Location = new System.Drawing.Point(14, 45);
            this.chkOptionMonitorShow.Name = "chkOptionMonitorShow";
            this.chkOptionMonitorShow.Size = new System.Drawing.Size(236, 16);
            this.chkOptionMonitorShow.TabIndex = 3;
            this.chkOptionMonitorShow.Text = "프로그램 실행시 모니터를 표시 합니다.";
            this.chkOptionMonitorShow.UseVisualStyleBackColor = true;
            // 
            // chkOptionMonitorUpdateCheck
            // 
            this.chkOptionMonitorUpdateCheck.AutoSize = true;
            this.chkOptionMonitorUpdateCheck.Location = new System.Drawing.Point(14, 89);
            this.chkOptionMonitorUpdateCheck.Name = "chkOptionMonitorUpdateCheck";
            this.chkOptionMonitorUpdateCheck.Size = new System.Drawing.Size(312, 16);
            this.chkOptionMonitorUpdateCheck.TabIndex = 2;
            this.chkOptionMonitorUpdateCheck.Text = "프로그램 실행시 업데이트 버전이 있는지 확인합니다.";
            this.chkOptionMonitorUpdateCheck.UseVisualStyleBackColor = true;
            // 
            // chkOptionMonitorSize
            // 
            this.chkOptionMonitorSize.AutoSize = true;
            this.chkOptionMonitorSize.Location = new System.Drawing.Point(14, 67);
            this.chkOptionMonitorSize.Name = "chkOptionMonitorSize";
            this.chkOptionMonitorSize.Size = new System.Drawing.Size(224, 16);
            this.chkOptionMonitorSize.TabIndex = 1;
            this.chkOptionMonitorSize.Text = "프로그램 실행시 크기를 축소 합니다.";
            this.chkOptionMonitorSize.UseVisualStyleBackColor = true;
            // 
            // chkOptionMonitorStartup
            // 
            this.chkOptionMonitorStartup.AutoSize = true;
            this.chkOptionMonitorStartup.Location = new System.Drawing.Point(14, 23);
            this.chkOptionMonitorStartup.Name = "chkOptionMonitorStartup";
            this.chkOptionMonitorStartup.Size = new System.Drawing.Size(343, 16);
            this.chkOptionMonitorStartup.TabIndex = 0;
            this.chkOptionMonitorStartup.Text = "윈도우 실행시 자동으로 APMSETUP 모니터를 실행합니다.";
            this.chkOptionMonitorStartup.UseVisualStyleBackColor = true;
            // 
            // tabOptionApache
            // 
            this.tabOptionApache.AutoScroll = true;
            this.tabOptionApache.BackColor = System.Drawing.SystemColors.Window;
            this.tabOptionApache.Controls.Add(this.btnApacheConfigDirectory);
            this.tabOptionApache.Controls.Add(this.btnApacheConfigCheck);
            this.tabOptionApache.Controls.Add(this.groupBox3);
            this.tabOptionApache.ImageIndex = 0;
            this.tabOptionApache.Location = new System.Drawing.Point(22, 4);
            this.tabOptionApache.Name = "tabOptionApache";
            this.tabOptionApache.Padding = new System.Windows.Forms.Padding(3);
            this.tabOptionApache.Size = new System.Drawing.Size(574, 282);
            this.tabOptionApache.TabIndex = 1;
            this.tabOptionApache.Text = "Apache";
            this.tabOptionApache.ToolTipText = "Apache 서버 환경설정";
            // 
            // btnApacheConfigDirectory
            // 
            this.btnApacheConfigDirectory.Location = new System.Drawing.Point(389, 251);
            this.btnApacheConfigDirectory.Name = "btnApacheConfigDirectory";
            this.btnApacheConfigDirectory.Size = new System.Drawing.Size(162, 23);
            this.btnApacheConfigDirectory.TabIndex = 3;
            this.btnApacheConfigDirectory.Text = "아파치 환경설정 디렉터리";
            this.btnApacheConfigDirectory.UseVisualStyleBackColor = true;
            this.btnApacheConfigDirectory.Click += new System.EventHandler(this.btnApacheConfigDirectory_Click);
            // 
            // btnApacheConfigCheck
            // 
            this.btnApacheConfigCheck.Location = new System.Drawing.Point(6, 251);
            this.btnApacheConfigCheck.Name = "btnApacheConfigCheck";
            this.btnApacheConfigCheck.Size = new System.Drawing.Size(195, 23);
            this.btnApacheConfigCheck.TabIndex = 2;
            this.btnApacheConfigCheck.Text = "아파치 서버 환경설정 검사";
            this.btnApacheConfigCheck.UseVisualStyleBackColor = true;
            this.btnApacheConfigCheck.Click += new System.EventHandler(this.btnApacheConfigCheck_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.btnHomeDirectory);
            this.groupBox3.Controls.Add(this.txtOptionApacheDirectoryIndex);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.txtOptionApacheDocumentRoot);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.btnApachePortCheck);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txtOptionApacheServerName);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txtOptionApacheServerAdmin);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txtOptionApachePort);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(8, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(543, 239);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "아파치 서버 기본설정";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(178, 202);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(323, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "파일이 없을때 다음 지정된 파일을 찾습니다. (구분자 공백)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(178, 183);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(281, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "참고 :: 처음에 지정된 파일이 처음으로 보여집니다.";
            // 
            // btnHomeDirectory
            // 
            this.btnHomeDirectory.Location = new System.Drawing.Point(492, 133);
            this.btnHomeDirectory.Name = "btnHomeDirectory";
            this.btnHomeDirectory.Size = new System.Drawing.Size(45, 23);
            this.btnHomeDirectory.TabIndex = 13;
            this.btnHomeDirectory.Text = "선택";
            this.btnHomeDirectory.UseVisualStyleBackColor = true;
            this.btnHomeDirectory.Click += new System.EventHandler(this.btnHomeDirectory_Click);
            // 
            // txtOptionApacheDirectoryIndex
            // 
            this.txtOptionApacheDirectoryIndex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOptionApacheDirectoryIndex.Location = new System.Drawing.Point(180, 159);
            this.txtOptionApacheDirectoryIndex.Name = "txtOptionApacheDirectoryIndex";
            this.txtOptionApacheDirectoryIndex.Size = new System.Drawing.Size(357, 21);
            this.txtOptionApacheDirectoryIndex.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label7.Location = new System.Drawing.Point(6, 162);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(160, 12);
            this.label7.TabIndex = 11;
            this.label7.Text = "접근시 보여줄 기본 파일 :";
            // 
            // txtOptionApacheDocumentRoot
            // 
            this.txtOptionApacheDocumentRoot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOptionApacheDocumentRoot.Location = new System.Drawing.Point(180, 133);
            this.txtOptionApacheDocumentRoot.Name = "txtOptionApacheDocumentRoot";
            this.txtOptionApacheDocumentRoot.Size = new System.Drawing.Size(306, 21);
            this.txtOptionApacheDocumentRoot.TabIndex = 10;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label8.Location = new System.Drawing.Point(6, 136);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(121, 12);
            this.label8.TabIndex = 9;
            this.label8.Text = "홈 디렉터리 위치 : ";
            // 
            // btnApachePortCheck
            // 
            this.btnApachePortCheck.Location = new System.Drawing.Point(180, 51);
            this.btnApachePortCheck.Name = "btnApachePortCheck";
            this.btnApachePortCheck.Size = new System.Drawing.Size(357, 23);
            this.btnApachePortCheck.TabIndex = 7;
            this.btnApachePortCheck.Text = "외부접속 가능 체크하기";
            this.btnApachePortCheck.UseVisualStyleBackColor = true;
            this.btnApachePortCheck.Click += new System.EventHandler(this.btnApachePortCheck_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(244, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(172, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "(참고 :: 1~65535 까지 기본 80)";
            // 
            // txtOptionApacheServerName
            // 
            this.txtOptionApacheServerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOptionApacheServerName.Location = new System.Drawing.Point(180, 107);
            this.txtOptionApacheServerName.Name = "txtOptionApacheServerName";
            this.txtOptionApacheServerName.Size = new System.Drawing.Size(357, 21);
            this.txtOptionApacheServerName.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(6, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "서버 도메인 :";
            // 
            // txtOptionApacheServerAdmin
            // 
            this.txtOptionApacheServerAdmin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOptionApacheServerAdmin.Location = new System.Drawing.Point(180, 80);
            this.txtOptionApacheServerAdmin.Name = "txtOptionApacheServerAdmin";
            this.txtOptionApacheServerAdmin.Size = new System.Drawing.Size(357, 21);
            this.txtOptionApacheServerAdmin.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(6, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "서버 관리자 E-Mail 주소 : ";
            // 
            // txtOptionApachePort
            // 
            this.txtOptionApachePort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOptionApachePort.Location = new System.Drawing.Point(180, 23);
            this.txtOptionApachePort.MaxLength = 5;
            this.txtOptionApachePort.Name = "txtOptionApachePort";
            this.txtOptionApachePort.Size = new System.Drawing.Size(58, 21);
            this.txtOptionApachePort.TabIndex = 1;
            this.txtOptionApachePort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(6, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "포트 번호 : ";
            // 
            // tabOptionMySQL
            // 
            this.tabOptionMySQL.AutoScroll = true;
            this.tabOptionMySQL.BackColor = System.Drawing.SystemColors.Window;
            this.tabOptionMySQL.Controls.Add(this.groupBoxMyINI);
            this.tabOptionMySQL.ImageIndex = 1;
            this.tabOptionMySQL.Location = new System.Drawing.Point(22, 4);
            this.tabOptionMySQL.Name = "tabOptionMySQL";
            this.tabOptionMySQL.Size = new System.Drawing.Size(574, 282);
            this.tabOptionMySQL.TabIndex = 2;
            this.tabOptionMySQL.Text = "MySQL";
            this.tabOptionMySQL.ToolTipText = "MySQL 설정파일(my.ini)을 설정합니다.";
            // 
            // groupBoxMyINI
            // 
            this.groupBoxMyINI.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxMyINI.Controls.Add(this.txtOptionMySQL);
            this.groupBoxMyINI.Location = new System.Drawing.Point(8, 8);
            this.groupBoxMyINI.Name = "groupBoxMyINI";
            this.groupBoxMyINI.Size = new System.Drawing.Size(560, 265);
            this.groupBoxMyINI.TabIndex = 0;
            this.groupBoxMyINI.TabStop = false;
            this.groupBoxMyINI.Text = "MySQL 설정 (my.ini)";
            // 
            // txtOptionMySQL
            // 
            this.txtOptionMySQL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOptionMySQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOptionMySQL.Location = new System.Drawing.Point(3, 17);
            this.txtOptionMySQL.Name = "txtOptionMySQL";
            this.txtOptionMySQL.Size = new System.Drawing.Size(554, 245);
            this.txtOptionMySQL.TabIndex = 0;
            this.txtOptionMySQL.TabStop = false;
            this.txtOptionMySQL.Text = "";
            this.txtOptionMySQL.WordWrap = false;
            // 
            // btnShowMode
            // 
            this.btnShowMode.Location = new System.Drawing.Point(446, 12);
            this.btnShowMode.Name = "btnShowMode";
            this.btnShowMode.Size = new System.Drawing.Size(158, 47);
            this.btnShowMode.TabIndex = 14;
            this.btnShowMode.TabStop = false;
            this.btnShowMode.Text = "축소";
            this.btnShowMode.UseVisualStyleBackColor = true;
            this.btnShowMode.Click += new System.EventHandler(this.btnShowMode_Click);
            // 
            // linkBanner
            // 
            this.linkBanner.AutoSize = true;
            this.linkBanner.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.linkBanner.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkBanner.LinkColor = System.Drawing.Color.Black;
            this.linkBanner.Location = new System.Drawing.Point(8, 67);
            this.linkBanner.Name = "linkBanner";
            this.linkBanner.Size = new System.Drawing.Size(26, 13);
            this.linkBanner.TabIndex = 15;
            this.linkBanner.TabStop = true;
            this.linkBanner.Text = "AD";
            this.linkBanner.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBanner_LinkClicked);
            // 
            // timerBanner
            // 
            this.timerBanner.Interval = 15000;
            this.timerBanner.Tick += new System.EventHandler(this.timerBanner_Tick);
            // 
            // bgWorkerProcess
            // 
            this.bgWorkerProcess.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerProcess_DoWork);
            this.bgWorkerProcess.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerProcess_RunWorkerCompleted);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblOSVersion);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.lblOSInfo);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Location = new System.Drawing.Point(12, 10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(280, 100);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "버전 정보";
            // 
            // lblOSVersion
            // 
            this.lblOSVersion.AutoSize = true;
            this.lblOSVersion.Location = new System.Drawing.Point(101, 72);
            this.lblOSVersion.Name = "lblOSVersion";
            this.lblOSVersion.Size = new System.Drawing.Size(53, 12);
            this.lblOSVersion.TabIndex = 7;
            this.lblOSVersion.Text = "체크중...";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 12);
            this.label14.TabIndex = 6;
            this.label14.Text = "Version : ";
            // 
            // lblOSInfo
            // 
            this.lblOSInfo.AutoEllipsis = true;
            this.lblOSInfo.Location = new System.Drawing.Point(101, 19);
            this.lblOSInfo.Name = "lblOSInfo";
            this.lblOSInfo.Size = new System.Drawing.Size(171, 46);
            this.lblOSInfo.TabIndex = 3;
            this.lblOSInfo.Text = "체크중...";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 19);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(34, 12);
            this.label13.TabIndex = 2;
            this.label13.Text = "OS : ";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblIPAddressRemote);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.lblIPAddressLocal);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.lblInternetConnection);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Location = new System.Drawing.Point(308, 10);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(280, 100);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "인터넷 연결";
            // 
            // lblIPAddressRemote
            // 
            this.lblIPAddressRemote.AutoSize = true;
            this.lblIPAddressRemote.Location = new System.Drawing.Point(131, 73);
            this.lblIPAddressRemote.Name = "lblIPAddressRemote";
            this.lblIPAddressRemote.Size = new System.Drawing.Size(53, 12);
            this.lblIPAddressRemote.TabIndex = 5;
            this.lblIPAddressRemote.Text = "체크중...";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 73);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(84, 12);
            this.label12.TabIndex = 4;
            this.label12.Text = "외부 IP 주소 : ";
            // 
            // lblIPAddressLocal
            // 
            this.lblIPAddressLocal.AutoSize = true;
            this.lblIPAddressLocal.Location = new System.Drawing.Point(131, 48);
            this.lblIPAddressLocal.Name = "lblIPAddressLocal";
            this.lblIPAddressLocal.Size = new System.Drawing.Size(53, 12);
            this.lblIPAddressLocal.TabIndex = 3;
            this.lblIPAddressLocal.Text = "체크중...";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(84, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "로컬 IP 주소 : ";
            // 
            // lblInternetConnection
            // 
            this.lblInternetConnection.AutoSize = true;
            this.lblInternetConnection.Location = new System.Drawing.Point(131, 23);
            this.lblInternetConnection.Name = "lblInternetConnection";
            this.lblInternetConnection.Size = new System.Drawing.Size(53, 12);
            this.lblInternetConnection.TabIndex = 1;
            this.lblInternetConnection.Text = "체크중...";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(109, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "인터넷 연결 확인 : ";
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.hElvoLioMySQL);
            this.pnlMain.Controls.Add(this.hElvoLioApache);
            this.pnlMain.Controls.Add(this.groupBox5);
            this.pnlMain.Controls.Add(this.groupBox4);
            this.pnlMain.Location = new System.Drawing.Point(4, 95);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(600, 290);
            this.pnlMain.TabIndex = 9;
            // 
            // hElvoLioApache
            // 
            this.hElvoLioApache.BackColor = System.Drawing.Color.Transparent;
            this.hElvoLioApache.ChartGraphic = null;
            this.hElvoLioApache.ChartID = null;
            this.hElvoLioApache.ChartImage = null;
            this.hElvoLioApache.ChartRectangle = ((System.Drawing.RectangleF)(resources.GetObject("hElvoLioApache.ChartRectangle")));
            this.hElvoLioApache.Designer = ((Hippo.ChartDesigner)(resources.GetObject("hElvoLioApache.Designer")));
            this.hElvoLioApache.DesignType = Hippo.ChartDesignType.Designable;
            this.hElvoLioApache.Direction = Hippo.GraphAreaLocation.Vertical;
            this.hElvoLioApache.Height2 = 270F;
            this.hElvoLioApache.IsEventLog = false;
            this.hElvoLioApache.IsFileLog = false;
            this.hElvoLioApache.IsShowTooltip = false;
            this.hElvoLioApache.IsUseContextMenu = false;
            this.hElvoLioApache.Layout = ((Hippo.Layout)(resources.GetObject("hElvoLioApache.Layout")));
            this.hElvoLioApache.Left = 0F;
            this.hElvoLioApache.LegendBox = ((Hippo.LegendBox)(resources.GetObject("hElvoLioApache.LegendBox")));
            this.hElvoLioApache.Location = new System.Drawing.Point(12, 117);
            this.hElvoLioApache.Logo = ((Hippo.Logo)(resources.GetObject("hElvoLioApache.Logo")));
            this.hElvoLioApache.MinimumSize = new System.Drawing.Size(200, 140);
            this.hElvoLioApache.Name = "hElvoLioApache";
            this.hElvoLioApache.SeriesListDictionary = ((Hippo.SeriesListDictionary)(resources.GetObject("hElvoLioApache.SeriesListDictionary")));
            this.hElvoLioApache.Size = new System.Drawing.Size(280, 160);
            this.hElvoLioApache.TabIndex = 2;
            this.hElvoLioApache.Titles = ((Hippo.Title)(resources.GetObject("hElvoLioApache.Titles")));
            this.hElvoLioApache.Top = 0F;
            this.hElvoLioApache.Width2 = 400F;
            // 
            // hElvoLioMySQL
            // 
            this.hElvoLioMySQL.BackColor = System.Drawing.Color.Transparent;
            this.hElvoLioMySQL.ChartGraphic = null;
            this.hElvoLioMySQL.ChartID = null;
            this.hElvoLioMySQL.ChartImage = null;
            this.hElvoLioMySQL.ChartRectangle = ((System.Drawing.RectangleF)(resources.GetObject("hElvoLioMySQL.ChartRectangle")));
            this.hElvoLioMySQL.Designer = ((Hippo.ChartDesigner)(resources.GetObject("hElvoLioMySQL.Designer")));
            this.hElvoLioMySQL.DesignType = Hippo.ChartDesignType.Designable;
            this.hElvoLioMySQL.Direction = Hippo.GraphAreaLocation.Vertical;
            this.hElvoLioMySQL.Height2 = 270F;
            this.hElvoLioMySQL.IsEventLog = false;
            this.hElvoLioMySQL.IsFileLog = false;
            this.hElvoLioMySQL.IsShowTooltip = false;
            this.hElvoLioMySQL.IsUseContextMenu = false;
            this.hElvoLioMySQL.Layout = ((Hippo.Layout)(resources.GetObject("hElvoLioMySQL.Layout")));
            this.hElvoLioMySQL.Left = 0F;
            this.hElvoLioMySQL.LegendBox = ((Hippo.LegendBox)(resources.GetObject("hElvoLioMySQL.LegendBox")));
            this.hElvoLioMySQL.Location = new System.Drawing.Point(308, 117);
            this.hElvoLioMySQL.Logo = ((Hippo.Logo)(resources.GetObject("hElvoLioMySQL.Logo")));
            this.hElvoLioMySQL.MinimumSize = new System.Drawing.Size(200, 140);
            this.hElvoLioMySQL.Name = "hElvoLioMySQL";
            this.hElvoLioMySQL.SeriesListDictionary = ((Hippo.SeriesListDictionary)(resources.GetObject("hElvoLioMySQL.SeriesListDictionary")));
            this.hElvoLioMySQL.Size = new System.Drawing.Size(280, 160);
            this.hElvoLioMySQL.TabIndex = 3;
            this.hElvoLioMySQL.Titles = ((Hippo.Title)(resources.GetObject("hElvoLioMySQL.Titles")));
            this.hElvoLioMySQL.Top = 0F;
            this.hElvoLioMySQL.Width2 = 400F;
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(610, 389);
            this.Controls.Add(this.pnlOption);
            this.Controls.Add(this.linkBanner);
            this.Controls.Add(this.btnShowMode);
            this.Controls.Add(this.btnOption);
            this.Controls.Add(this.btnMain);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "APMSETUP Monitor";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.pnlOption.ResumeLayout(false);
            this.tabOption.ResumeLayout(false);
            this.tabOptionMonitor.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabOptionApache.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabOptionMySQL.ResumeLayout(false);
            this.groupBoxMyINI.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Button btnApacheStart;
        private System.Windows.Forms.Button btnApacheStop;
        private System.Windows.Forms.Button btnApacheReStart;
        private System.Windows.Forms.Label lblApacheStatus;
        private System.Windows.Forms.Timer timerStatus;
        private System.Windows.Forms.Label lblMySQLStatus;
        private System.Windows.Forms.Button btnMySQLStop;
        private System.Windows.Forms.Button btnMySQLStart;
        private System.Windows.Forms.Button btnMySQLReStart;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnMain;
        private System.Windows.Forms.Button btnOption;
        private System.Windows.Forms.Panel pnlOption;
        private System.Windows.Forms.TabControl tabOption;
        private System.Windows.Forms.TabPage tabOptionApache;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtOptionApachePort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOptionApacheServerAdmin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtOptionApacheServerName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnApachePortCheck;
        private System.Windows.Forms.Button btnApacheConfigDirectory;
        private System.Windows.Forms.Button btnApacheConfigCheck;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnHomeDirectory;
        private System.Windows.Forms.TextBox txtOptionApacheDirectoryIndex;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtOptionApacheDocumentRoot;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnShowMode;
        private System.Windows.Forms.LinkLabel linkBanner;
        private System.Windows.Forms.Timer timerBanner;
        private System.ComponentModel.BackgroundWorker bgWorkerProcess;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblOSInfo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lblIPAddressRemote;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblIPAddressLocal;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblInternetConnection;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TabPage tabOptionMonitor;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkOptionMonitorStartup;
        private System.Windows.Forms.Label lblOSVersion;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox chkOptionMonitorSize;
        private System.Windows.Forms.CheckBox chkOptionMonitorUpdateCheck;
        private System.Windows.Forms.CheckBox chkOptionMonitorShow;
        private System.Windows.Forms.TabPage tabOptionMySQL;
        private System.Windows.Forms.GroupBox groupBoxMyINI;
        private System.Windows.Forms.RichTextBox txtOptionMySQL;
        private Hippo.ChartControl.hElvoLio hElvoLioApache;
        private Hippo.ChartControl.hElvoLio hElvoLioMySQL;
    }
}
