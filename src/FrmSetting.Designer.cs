namespace ObstacleDetection
{
    partial class FrmSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            MessagePack.CMessagePack.m_eventReceiveClientMsg -= new MessagePack.CMessagePack.m_dgReceiveClientMsg(ReceiveClientMsg);
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSetting));
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.m_plArmKernelPower = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.panel31 = new System.Windows.Forms.Panel();
            this.m_plShortVideo1Power = new System.Windows.Forms.Panel();
            this.panel32 = new System.Windows.Forms.Panel();
            this.m_plShortFocusPower = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.panel38 = new System.Windows.Forms.Panel();
            this.panel33 = new System.Windows.Forms.Panel();
            this.panel37 = new System.Windows.Forms.Panel();
            this.panel36 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.m_lbVideo2Export = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.m_lbSTM32Export = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.panel30 = new System.Windows.Forms.Panel();
            this.m_lbVideo1Export = new System.Windows.Forms.Label();
            this.panel29 = new System.Windows.Forms.Panel();
            this.m_lbGuidenceExport = new System.Windows.Forms.Label();
            this.panel28 = new System.Windows.Forms.Panel();
            this.m_lbRandarExport = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.m_lbSetLongParam = new System.Windows.Forms.Label();
            this.m_lbChoosePointTwo = new System.Windows.Forms.Label();
            this.m_lbSetShortParam = new System.Windows.Forms.Label();
            this.m_lbTimeCheck = new System.Windows.Forms.Label();
            this.m_lbChoosePointOne = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.m_lbArmGpu = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.panel27 = new System.Windows.Forms.Panel();
            this.m_lbArmCpu = new System.Windows.Forms.Label();
            this.panel25 = new System.Windows.Forms.Panel();
            this.m_lbArmRam = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.panel23 = new System.Windows.Forms.Panel();
            this.m_lbVideo2Gpu = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.panel24 = new System.Windows.Forms.Panel();
            this.m_lbVideo2Cpu = new System.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.m_lbVideo2Ram = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.panel20 = new System.Windows.Forms.Panel();
            this.m_lbVideo1Gpu = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.m_lbVideo1Cpu = new System.Windows.Forms.Label();
            this.panel21 = new System.Windows.Forms.Panel();
            this.m_lbVideo1Ram = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_plShortFocusReceiveStatus = new System.Windows.Forms.Panel();
            this.m_plLongFocusReceiveStatus = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.m_plRanderReceiveStatus = new System.Windows.Forms.Panel();
            this.m_plIMUReceiveStatus = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_plX86Workstate = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_plShortFocusWorkStatus = new System.Windows.Forms.Panel();
            this.m_plLongFocusWorkStatus = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.m_plTRDPStatus = new System.Windows.Forms.Panel();
            this.m_plActiveBakingWorkStatus = new System.Windows.Forms.Panel();
            this.label41 = new System.Windows.Forms.Label();
            this.m_plPassiveBakingWorkStatus = new System.Windows.Forms.Panel();
            this.m_plATPStatus = new System.Windows.Forms.Panel();
            this.label54 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.m_plRanderWorkStatus = new System.Windows.Forms.Panel();
            this.m_plMVBWorkStatus = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.m_plActiveBakingStatus = new System.Windows.Forms.Panel();
            this.m_plActiveBakingFinishStatus = new System.Windows.Forms.Panel();
            this.label44 = new System.Windows.Forms.Label();
            this.m_plPassiveBakingStatus = new System.Windows.Forms.Panel();
            this.m_plPassiveBakingFinishStatus = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_plLeftObstacleStatus = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.m_plRightObstacleStatus = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.m_plLeftDerailmentStatus = new System.Windows.Forms.Panel();
            this.m_plRightDerailmentStatus = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel30.SuspendLayout();
            this.panel29.SuspendLayout();
            this.panel28.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panel25.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel22.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel21.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(2, 12);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Location = new System.Drawing.Point(8, 64);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1338, 645);
            this.panel2.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.01497F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.98503F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 636F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1338, 636);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 602F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(736, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35.96491F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 64.03509F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(602, 636);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 302F));
            this.tableLayoutPanel3.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel6, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 228);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(602, 408);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel5.Controls.Add(this.label18);
            this.panel5.Controls.Add(this.m_plArmKernelPower);
            this.panel5.Controls.Add(this.label19);
            this.panel5.Controls.Add(this.panel31);
            this.panel5.Controls.Add(this.m_plShortVideo1Power);
            this.panel5.Controls.Add(this.panel32);
            this.panel5.Controls.Add(this.m_plShortFocusPower);
            this.panel5.Controls.Add(this.label20);
            this.panel5.Controls.Add(this.panel38);
            this.panel5.Controls.Add(this.panel33);
            this.panel5.Controls.Add(this.panel37);
            this.panel5.Controls.Add(this.panel36);
            this.panel5.Controls.Add(this.panel10);
            this.panel5.Controls.Add(this.label25);
            this.panel5.Controls.Add(this.label24);
            this.panel5.Controls.Add(this.label23);
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(294, 402);
            this.panel5.TabIndex = 0;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(42, 232);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(144, 20);
            this.label18.TabIndex = 6;
            this.label18.Text = "工业短焦摄像头电源";
            // 
            // m_plArmKernelPower
            // 
            this.m_plArmKernelPower.BackgroundImage = global::ObstacleDetection.Properties.Resources.Poweron;
            this.m_plArmKernelPower.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plArmKernelPower.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_plArmKernelPower.Location = new System.Drawing.Point(221, 63);
            this.m_plArmKernelPower.Name = "m_plArmKernelPower";
            this.m_plArmKernelPower.Size = new System.Drawing.Size(56, 21);
            this.m_plArmKernelPower.TabIndex = 32;
            this.m_plArmKernelPower.Click += new System.EventHandler(this.m_plShortFocusPower_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(42, 263);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(144, 20);
            this.label19.TabIndex = 7;
            this.label19.Text = "工业长焦摄像头电源";
            // 
            // panel31
            // 
            this.panel31.BackgroundImage = global::ObstacleDetection.Properties.Resources._5_13;
            this.panel31.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel31.Location = new System.Drawing.Point(15, 236);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(16, 16);
            this.panel31.TabIndex = 17;
            // 
            // m_plShortVideo1Power
            // 
            this.m_plShortVideo1Power.BackgroundImage = global::ObstacleDetection.Properties.Resources.Poweron;
            this.m_plShortVideo1Power.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plShortVideo1Power.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_plShortVideo1Power.Location = new System.Drawing.Point(221, 145);
            this.m_plShortVideo1Power.Name = "m_plShortVideo1Power";
            this.m_plShortVideo1Power.Size = new System.Drawing.Size(56, 21);
            this.m_plShortVideo1Power.TabIndex = 30;
            this.m_plShortVideo1Power.Click += new System.EventHandler(this.m_plShortFocusPower_Click);
            // 
            // panel32
            // 
            this.panel32.BackgroundImage = global::ObstacleDetection.Properties.Resources._5_13;
            this.panel32.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel32.Location = new System.Drawing.Point(15, 267);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(16, 16);
            this.panel32.TabIndex = 18;
            // 
            // m_plShortFocusPower
            // 
            this.m_plShortFocusPower.BackgroundImage = global::ObstacleDetection.Properties.Resources.Poweron;
            this.m_plShortFocusPower.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plShortFocusPower.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_plShortFocusPower.Location = new System.Drawing.Point(221, 267);
            this.m_plShortFocusPower.Name = "m_plShortFocusPower";
            this.m_plShortFocusPower.Size = new System.Drawing.Size(56, 21);
            this.m_plShortFocusPower.TabIndex = 25;
            this.m_plShortFocusPower.Click += new System.EventHandler(this.m_plShortFocusPower_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(42, 296);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(99, 20);
            this.label20.TabIndex = 8;
            this.label20.Text = "激光雷达电源";
            // 
            // panel38
            // 
            this.panel38.BackgroundImage = global::ObstacleDetection.Properties.Resources._5_13;
            this.panel38.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel38.Location = new System.Drawing.Point(15, 68);
            this.panel38.Name = "panel38";
            this.panel38.Size = new System.Drawing.Size(16, 16);
            this.panel38.TabIndex = 24;
            // 
            // panel33
            // 
            this.panel33.BackgroundImage = global::ObstacleDetection.Properties.Resources._5_13;
            this.panel33.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel33.Location = new System.Drawing.Point(15, 300);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(16, 16);
            this.panel33.TabIndex = 19;
            // 
            // panel37
            // 
            this.panel37.BackgroundImage = global::ObstacleDetection.Properties.Resources._5_13;
            this.panel37.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel37.Location = new System.Drawing.Point(15, 166);
            this.panel37.Name = "panel37";
            this.panel37.Size = new System.Drawing.Size(16, 16);
            this.panel37.TabIndex = 23;
            // 
            // panel36
            // 
            this.panel36.BackgroundImage = global::ObstacleDetection.Properties.Resources._5_13;
            this.panel36.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel36.Location = new System.Drawing.Point(15, 132);
            this.panel36.Name = "panel36";
            this.panel36.Size = new System.Drawing.Size(16, 16);
            this.panel36.TabIndex = 22;
            // 
            // panel10
            // 
            this.panel10.BackgroundImage = global::ObstacleDetection.Properties.Resources._1_03;
            this.panel10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel10.Controls.Add(this.label13);
            this.panel10.Location = new System.Drawing.Point(101, 6);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(125, 31);
            this.panel10.TabIndex = 16;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(28, 5);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(69, 20);
            this.label13.TabIndex = 13;
            this.label13.Text = "电源管理";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(42, 64);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(112, 20);
            this.label25.TabIndex = 13;
            this.label25.Text = "X86处理板电源";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(42, 162);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(123, 20);
            this.label24.TabIndex = 12;
            this.label24.Text = "视频处理板2电源";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(42, 128);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(123, 20);
            this.label23.TabIndex = 11;
            this.label23.Text = "视频处理板1电源";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel6.Controls.Add(this.panel12);
            this.panel6.Controls.Add(this.panel11);
            this.panel6.Controls.Add(this.label15);
            this.panel6.Controls.Add(this.label14);
            this.panel6.Controls.Add(this.panel30);
            this.panel6.Controls.Add(this.panel29);
            this.panel6.Controls.Add(this.panel28);
            this.panel6.Controls.Add(this.panel9);
            this.panel6.Controls.Add(this.label50);
            this.panel6.Controls.Add(this.label49);
            this.panel6.Controls.Add(this.label48);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(303, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(296, 402);
            this.panel6.TabIndex = 1;
            // 
            // panel12
            // 
            this.panel12.BackgroundImage = global::ObstacleDetection.Properties.Resources._4_13;
            this.panel12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel12.Controls.Add(this.m_lbVideo2Export);
            this.panel12.Location = new System.Drawing.Point(172, 232);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(46, 24);
            this.panel12.TabIndex = 25;
            // 
            // m_lbVideo2Export
            // 
            this.m_lbVideo2Export.AutoSize = true;
            this.m_lbVideo2Export.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_lbVideo2Export.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.m_lbVideo2Export.Location = new System.Drawing.Point(3, 2);
            this.m_lbVideo2Export.Name = "m_lbVideo2Export";
            this.m_lbVideo2Export.Size = new System.Drawing.Size(39, 20);
            this.m_lbVideo2Export.TabIndex = 24;
            this.m_lbVideo2Export.Text = "导出";
            this.m_lbVideo2Export.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_lbVideo2Export.Click += new System.EventHandler(this.M_lbVideo2Export_Click);
            // 
            // panel11
            // 
            this.panel11.BackgroundImage = global::ObstacleDetection.Properties.Resources._4_13;
            this.panel11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel11.Controls.Add(this.m_lbSTM32Export);
            this.panel11.Location = new System.Drawing.Point(172, 301);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(46, 24);
            this.panel11.TabIndex = 25;
            // 
            // m_lbSTM32Export
            // 
            this.m_lbSTM32Export.AutoSize = true;
            this.m_lbSTM32Export.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_lbSTM32Export.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.m_lbSTM32Export.Location = new System.Drawing.Point(3, 2);
            this.m_lbSTM32Export.Name = "m_lbSTM32Export";
            this.m_lbSTM32Export.Size = new System.Drawing.Size(39, 20);
            this.m_lbSTM32Export.TabIndex = 24;
            this.m_lbSTM32Export.Text = "导出";
            this.m_lbSTM32Export.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_lbSTM32Export.Click += new System.EventHandler(this.m_lbSTM32Export_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(26, 232);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(93, 20);
            this.label15.TabIndex = 21;
            this.label15.Text = "摄像头2数据";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(26, 301);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(114, 20);
            this.label14.TabIndex = 20;
            this.label14.Text = "弱电板日志数据";
            // 
            // panel30
            // 
            this.panel30.BackgroundImage = global::ObstacleDetection.Properties.Resources._4_13;
            this.panel30.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel30.Controls.Add(this.m_lbVideo1Export);
            this.panel30.Location = new System.Drawing.Point(172, 164);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(46, 24);
            this.panel30.TabIndex = 19;
            // 
            // m_lbVideo1Export
            // 
            this.m_lbVideo1Export.AutoSize = true;
            this.m_lbVideo1Export.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_lbVideo1Export.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.m_lbVideo1Export.Location = new System.Drawing.Point(3, 2);
            this.m_lbVideo1Export.Name = "m_lbVideo1Export";
            this.m_lbVideo1Export.Size = new System.Drawing.Size(39, 20);
            this.m_lbVideo1Export.TabIndex = 24;
            this.m_lbVideo1Export.Text = "导出";
            this.m_lbVideo1Export.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_lbVideo1Export.Click += new System.EventHandler(this.M_lbVideo1Export_Click_1);
            // 
            // panel29
            // 
            this.panel29.BackgroundImage = global::ObstacleDetection.Properties.Resources._4_13;
            this.panel29.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel29.Controls.Add(this.m_lbGuidenceExport);
            this.panel29.Location = new System.Drawing.Point(172, 107);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(46, 24);
            this.panel29.TabIndex = 18;
            // 
            // m_lbGuidenceExport
            // 
            this.m_lbGuidenceExport.AutoSize = true;
            this.m_lbGuidenceExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_lbGuidenceExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.m_lbGuidenceExport.Location = new System.Drawing.Point(3, 2);
            this.m_lbGuidenceExport.Name = "m_lbGuidenceExport";
            this.m_lbGuidenceExport.Size = new System.Drawing.Size(39, 20);
            this.m_lbGuidenceExport.TabIndex = 24;
            this.m_lbGuidenceExport.Text = "导出";
            this.m_lbGuidenceExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_lbGuidenceExport.Click += new System.EventHandler(this.m_lbGuidenceExport_Click);
            // 
            // panel28
            // 
            this.panel28.BackgroundImage = global::ObstacleDetection.Properties.Resources._4_13;
            this.panel28.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel28.Controls.Add(this.m_lbRandarExport);
            this.panel28.Location = new System.Drawing.Point(172, 47);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(46, 24);
            this.panel28.TabIndex = 17;
            // 
            // m_lbRandarExport
            // 
            this.m_lbRandarExport.AutoSize = true;
            this.m_lbRandarExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_lbRandarExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.m_lbRandarExport.Location = new System.Drawing.Point(3, 2);
            this.m_lbRandarExport.Name = "m_lbRandarExport";
            this.m_lbRandarExport.Size = new System.Drawing.Size(39, 20);
            this.m_lbRandarExport.TabIndex = 24;
            this.m_lbRandarExport.Text = "导出";
            this.m_lbRandarExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_lbRandarExport.Click += new System.EventHandler(this.m_lbExportRadar_Click);
            // 
            // panel9
            // 
            this.panel9.BackgroundImage = global::ObstacleDetection.Properties.Resources._1_03;
            this.panel9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel9.Controls.Add(this.label12);
            this.panel9.Location = new System.Drawing.Point(55, 6);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(125, 31);
            this.panel9.TabIndex = 15;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(28, 5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(69, 20);
            this.label12.TabIndex = 13;
            this.label12.Text = "数据导出";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(26, 166);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(93, 20);
            this.label50.TabIndex = 9;
            this.label50.Text = "摄像头1数据";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(26, 109);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(69, 20);
            this.label49.TabIndex = 8;
            this.label49.Text = "惯导数据";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(26, 49);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(99, 20);
            this.label48.TabIndex = 7;
            this.label48.Text = "激光雷达数据";
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel4.Controls.Add(this.panel8);
            this.panel4.Controls.Add(this.m_lbSetLongParam);
            this.panel4.Controls.Add(this.m_lbChoosePointTwo);
            this.panel4.Controls.Add(this.m_lbSetShortParam);
            this.panel4.Controls.Add(this.m_lbTimeCheck);
            this.panel4.Controls.Add(this.m_lbChoosePointOne);
            this.panel4.Controls.Add(this.label11);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(596, 222);
            this.panel4.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.BackgroundImage = global::ObstacleDetection.Properties.Resources._1_03;
            this.panel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel8.Controls.Add(this.label10);
            this.panel8.Location = new System.Drawing.Point(221, 16);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(125, 31);
            this.panel8.TabIndex = 14;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(29, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(69, 20);
            this.label10.TabIndex = 13;
            this.label10.Text = "参数设置";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_lbSetLongParam
            // 
            this.m_lbSetLongParam.AutoSize = true;
            this.m_lbSetLongParam.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.m_lbSetLongParam.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_lbSetLongParam.ForeColor = System.Drawing.Color.White;
            this.m_lbSetLongParam.Location = new System.Drawing.Point(368, 118);
            this.m_lbSetLongParam.Name = "m_lbSetLongParam";
            this.m_lbSetLongParam.Size = new System.Drawing.Size(69, 20);
            this.m_lbSetLongParam.TabIndex = 12;
            this.m_lbSetLongParam.Text = "参数下发";
            this.m_lbSetLongParam.Click += new System.EventHandler(this.m_lbSetLongParam_Click);
            // 
            // m_lbChoosePointTwo
            // 
            this.m_lbChoosePointTwo.AutoSize = true;
            this.m_lbChoosePointTwo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.m_lbChoosePointTwo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_lbChoosePointTwo.ForeColor = System.Drawing.Color.White;
            this.m_lbChoosePointTwo.Location = new System.Drawing.Point(173, 118);
            this.m_lbChoosePointTwo.Name = "m_lbChoosePointTwo";
            this.m_lbChoosePointTwo.Size = new System.Drawing.Size(153, 20);
            this.m_lbChoosePointTwo.TabIndex = 11;
            this.m_lbChoosePointTwo.Text = "视频处理板2标定参数";
            this.m_lbChoosePointTwo.Click += new System.EventHandler(this.m_lbChoosePointTwo_Click);
            // 
            // m_lbSetShortParam
            // 
            this.m_lbSetShortParam.AutoSize = true;
            this.m_lbSetShortParam.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.m_lbSetShortParam.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_lbSetShortParam.ForeColor = System.Drawing.Color.White;
            this.m_lbSetShortParam.Location = new System.Drawing.Point(368, 78);
            this.m_lbSetShortParam.Name = "m_lbSetShortParam";
            this.m_lbSetShortParam.Size = new System.Drawing.Size(69, 20);
            this.m_lbSetShortParam.TabIndex = 9;
            this.m_lbSetShortParam.Text = "参数下发";
            this.m_lbSetShortParam.Click += new System.EventHandler(this.m_lbSetShortParam_Click);
            // 
            // m_lbTimeCheck
            // 
            this.m_lbTimeCheck.AutoSize = true;
            this.m_lbTimeCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.m_lbTimeCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_lbTimeCheck.ForeColor = System.Drawing.Color.White;
            this.m_lbTimeCheck.Location = new System.Drawing.Point(468, 98);
            this.m_lbTimeCheck.Name = "m_lbTimeCheck";
            this.m_lbTimeCheck.Size = new System.Drawing.Size(39, 20);
            this.m_lbTimeCheck.TabIndex = 13;
            this.m_lbTimeCheck.Text = "校时";
            this.m_lbTimeCheck.Click += new System.EventHandler(this.m_lbTimeCheck_Click);
            // 
            // m_lbChoosePointOne
            // 
            this.m_lbChoosePointOne.AutoSize = true;
            this.m_lbChoosePointOne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.m_lbChoosePointOne.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_lbChoosePointOne.ForeColor = System.Drawing.Color.White;
            this.m_lbChoosePointOne.Location = new System.Drawing.Point(173, 78);
            this.m_lbChoosePointOne.Name = "m_lbChoosePointOne";
            this.m_lbChoosePointOne.Size = new System.Drawing.Size(153, 20);
            this.m_lbChoosePointOne.TabIndex = 8;
            this.m_lbChoosePointOne.Text = "视频处理板1标定参数";
            this.m_lbChoosePointOne.Click += new System.EventHandler(this.m_lbChoosePointOne_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(27, 94);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(99, 20);
            this.label11.TabIndex = 7;
            this.label11.Text = "目标限界范围";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel3.Controls.Add(this.groupBox7);
            this.panel3.Controls.Add(this.groupBox6);
            this.panel3.Controls.Add(this.groupBox5);
            this.panel3.Controls.Add(this.groupBox4);
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Controls.Add(this.groupBox3);
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(730, 630);
            this.panel3.TabIndex = 1;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.panel13);
            this.groupBox7.Controls.Add(this.label42);
            this.groupBox7.Controls.Add(this.label40);
            this.groupBox7.Controls.Add(this.panel27);
            this.groupBox7.Controls.Add(this.panel25);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.ForeColor = System.Drawing.Color.Black;
            this.groupBox7.Location = new System.Drawing.Point(311, 464);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(122, 153);
            this.groupBox7.TabIndex = 79;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "X86处理核心";
            // 
            // panel13
            // 
            this.panel13.BackgroundImage = global::ObstacleDetection.Properties.Resources._4_13;
            this.panel13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel13.Controls.Add(this.m_lbArmGpu);
            this.panel13.Location = new System.Drawing.Point(58, 71);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(60, 24);
            this.panel13.TabIndex = 72;
            // 
            // m_lbArmGpu
            // 
            this.m_lbArmGpu.AutoSize = true;
            this.m_lbArmGpu.ForeColor = System.Drawing.Color.Black;
            this.m_lbArmGpu.Location = new System.Drawing.Point(3, 2);
            this.m_lbArmGpu.Name = "m_lbArmGpu";
            this.m_lbArmGpu.Size = new System.Drawing.Size(40, 20);
            this.m_lbArmGpu.TabIndex = 25;
            this.m_lbArmGpu.Text = "30%";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label42.Location = new System.Drawing.Point(10, 37);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(39, 20);
            this.label42.TabIndex = 56;
            this.label42.Text = "CPU";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Location = new System.Drawing.Point(10, 114);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(45, 20);
            this.label40.TabIndex = 58;
            this.label40.Text = "RAM";
            // 
            // panel27
            // 
            this.panel27.BackgroundImage = global::ObstacleDetection.Properties.Resources._4_13;
            this.panel27.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel27.Controls.Add(this.m_lbArmCpu);
            this.panel27.Location = new System.Drawing.Point(58, 35);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(60, 24);
            this.panel27.TabIndex = 55;
            // 
            // m_lbArmCpu
            // 
            this.m_lbArmCpu.AutoSize = true;
            this.m_lbArmCpu.ForeColor = System.Drawing.Color.Black;
            this.m_lbArmCpu.Location = new System.Drawing.Point(3, 2);
            this.m_lbArmCpu.Name = "m_lbArmCpu";
            this.m_lbArmCpu.Size = new System.Drawing.Size(40, 20);
            this.m_lbArmCpu.TabIndex = 24;
            this.m_lbArmCpu.Text = "30%";
            // 
            // panel25
            // 
            this.panel25.BackgroundImage = global::ObstacleDetection.Properties.Resources._4_13;
            this.panel25.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel25.Controls.Add(this.m_lbArmRam);
            this.panel25.Location = new System.Drawing.Point(58, 112);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(60, 24);
            this.panel25.TabIndex = 60;
            // 
            // m_lbArmRam
            // 
            this.m_lbArmRam.AutoSize = true;
            this.m_lbArmRam.ForeColor = System.Drawing.Color.Black;
            this.m_lbArmRam.Location = new System.Drawing.Point(3, 2);
            this.m_lbArmRam.Name = "m_lbArmRam";
            this.m_lbArmRam.Size = new System.Drawing.Size(40, 20);
            this.m_lbArmRam.TabIndex = 24;
            this.m_lbArmRam.Text = "30%";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(10, 77);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(40, 20);
            this.label16.TabIndex = 71;
            this.label16.Text = "GPU";
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox6.Controls.Add(this.panel23);
            this.groupBox6.Controls.Add(this.label35);
            this.groupBox6.Controls.Add(this.label34);
            this.groupBox6.Controls.Add(this.label33);
            this.groupBox6.Controls.Add(this.panel24);
            this.groupBox6.Controls.Add(this.panel22);
            this.groupBox6.Location = new System.Drawing.Point(569, 464);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(122, 153);
            this.groupBox6.TabIndex = 78;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "视频处理核心2";
            // 
            // panel23
            // 
            this.panel23.BackgroundImage = global::ObstacleDetection.Properties.Resources._4_13;
            this.panel23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel23.Controls.Add(this.m_lbVideo2Gpu);
            this.panel23.Location = new System.Drawing.Point(58, 71);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(54, 24);
            this.panel23.TabIndex = 53;
            // 
            // m_lbVideo2Gpu
            // 
            this.m_lbVideo2Gpu.AutoSize = true;
            this.m_lbVideo2Gpu.Location = new System.Drawing.Point(3, 2);
            this.m_lbVideo2Gpu.Name = "m_lbVideo2Gpu";
            this.m_lbVideo2Gpu.Size = new System.Drawing.Size(40, 20);
            this.m_lbVideo2Gpu.TabIndex = 24;
            this.m_lbVideo2Gpu.Text = "30%";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(11, 36);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(39, 20);
            this.label35.TabIndex = 50;
            this.label35.Text = "CPU";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 75);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(40, 20);
            this.label34.TabIndex = 51;
            this.label34.Text = "GPU";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 114);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(45, 20);
            this.label33.TabIndex = 52;
            this.label33.Text = "RAM";
            // 
            // panel24
            // 
            this.panel24.BackgroundImage = global::ObstacleDetection.Properties.Resources._4_13;
            this.panel24.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel24.Controls.Add(this.m_lbVideo2Cpu);
            this.panel24.Location = new System.Drawing.Point(58, 35);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(54, 24);
            this.panel24.TabIndex = 49;
            // 
            // m_lbVideo2Cpu
            // 
            this.m_lbVideo2Cpu.AutoSize = true;
            this.m_lbVideo2Cpu.Location = new System.Drawing.Point(3, 2);
            this.m_lbVideo2Cpu.Name = "m_lbVideo2Cpu";
            this.m_lbVideo2Cpu.Size = new System.Drawing.Size(40, 20);
            this.m_lbVideo2Cpu.TabIndex = 24;
            this.m_lbVideo2Cpu.Text = "30%";
            // 
            // panel22
            // 
            this.panel22.BackgroundImage = global::ObstacleDetection.Properties.Resources._4_13;
            this.panel22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel22.Controls.Add(this.m_lbVideo2Ram);
            this.panel22.Location = new System.Drawing.Point(58, 112);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(54, 24);
            this.panel22.TabIndex = 54;
            // 
            // m_lbVideo2Ram
            // 
            this.m_lbVideo2Ram.AutoSize = true;
            this.m_lbVideo2Ram.Location = new System.Drawing.Point(3, 2);
            this.m_lbVideo2Ram.Name = "m_lbVideo2Ram";
            this.m_lbVideo2Ram.Size = new System.Drawing.Size(40, 20);
            this.m_lbVideo2Ram.TabIndex = 24;
            this.m_lbVideo2Ram.Text = "30%";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.panel20);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Controls.Add(this.label28);
            this.groupBox5.Controls.Add(this.label29);
            this.groupBox5.Controls.Add(this.panel19);
            this.groupBox5.Controls.Add(this.panel21);
            this.groupBox5.Location = new System.Drawing.Point(441, 464);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(122, 153);
            this.groupBox5.TabIndex = 77;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "视频处理核心1";
            // 
            // panel20
            // 
            this.panel20.BackgroundImage = global::ObstacleDetection.Properties.Resources._4_13;
            this.panel20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel20.Controls.Add(this.m_lbVideo1Gpu);
            this.panel20.Location = new System.Drawing.Point(55, 71);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(54, 24);
            this.panel20.TabIndex = 47;
            // 
            // m_lbVideo1Gpu
            // 
            this.m_lbVideo1Gpu.AutoSize = true;
            this.m_lbVideo1Gpu.Location = new System.Drawing.Point(3, 2);
            this.m_lbVideo1Gpu.Name = "m_lbVideo1Gpu";
            this.m_lbVideo1Gpu.Size = new System.Drawing.Size(40, 20);
            this.m_lbVideo1Gpu.TabIndex = 24;
            this.m_lbVideo1Gpu.Text = "30%";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 37);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(39, 20);
            this.label27.TabIndex = 19;
            this.label27.Text = "CPU";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(4, 73);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(40, 20);
            this.label28.TabIndex = 20;
            this.label28.Text = "GPU";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(4, 114);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(45, 20);
            this.label29.TabIndex = 21;
            this.label29.Text = "RAM";
            // 
            // panel19
            // 
            this.panel19.BackgroundImage = global::ObstacleDetection.Properties.Resources._4_13;
            this.panel19.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel19.Controls.Add(this.m_lbVideo1Cpu);
            this.panel19.Location = new System.Drawing.Point(55, 35);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(54, 24);
            this.panel19.TabIndex = 16;
            // 
            // m_lbVideo1Cpu
            // 
            this.m_lbVideo1Cpu.AutoSize = true;
            this.m_lbVideo1Cpu.Location = new System.Drawing.Point(3, 2);
            this.m_lbVideo1Cpu.Name = "m_lbVideo1Cpu";
            this.m_lbVideo1Cpu.Size = new System.Drawing.Size(40, 20);
            this.m_lbVideo1Cpu.TabIndex = 24;
            this.m_lbVideo1Cpu.Text = "30%";
            // 
            // panel21
            // 
            this.panel21.BackgroundImage = global::ObstacleDetection.Properties.Resources._4_13;
            this.panel21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel21.Controls.Add(this.m_lbVideo1Ram);
            this.panel21.Location = new System.Drawing.Point(55, 112);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(54, 24);
            this.panel21.TabIndex = 48;
            // 
            // m_lbVideo1Ram
            // 
            this.m_lbVideo1Ram.AutoSize = true;
            this.m_lbVideo1Ram.Location = new System.Drawing.Point(3, 2);
            this.m_lbVideo1Ram.Name = "m_lbVideo1Ram";
            this.m_lbVideo1Ram.Size = new System.Drawing.Size(40, 20);
            this.m_lbVideo1Ram.TabIndex = 24;
            this.m_lbVideo1Ram.Text = "30%";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.m_plShortFocusReceiveStatus);
            this.groupBox4.Controls.Add(this.m_plLongFocusReceiveStatus);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.m_plRanderReceiveStatus);
            this.groupBox4.Controls.Add(this.m_plIMUReceiveStatus);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox4.Location = new System.Drawing.Point(16, 56);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(253, 166);
            this.groupBox4.TabIndex = 76;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "通讯状态";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(40, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(159, 20);
            this.label5.TabIndex = 6;
            this.label5.Text = "短焦视频数据接收状态";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(40, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(159, 20);
            this.label6.TabIndex = 7;
            this.label6.Text = "长焦视频数据接收状态";
            // 
            // m_plShortFocusReceiveStatus
            // 
            this.m_plShortFocusReceiveStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plShortFocusReceiveStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plShortFocusReceiveStatus.Location = new System.Drawing.Point(18, 38);
            this.m_plShortFocusReceiveStatus.Name = "m_plShortFocusReceiveStatus";
            this.m_plShortFocusReceiveStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plShortFocusReceiveStatus.TabIndex = 41;
            // 
            // m_plLongFocusReceiveStatus
            // 
            this.m_plLongFocusReceiveStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plLongFocusReceiveStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plLongFocusReceiveStatus.Location = new System.Drawing.Point(18, 72);
            this.m_plLongFocusReceiveStatus.Name = "m_plLongFocusReceiveStatus";
            this.m_plLongFocusReceiveStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plLongFocusReceiveStatus.TabIndex = 42;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(40, 106);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(144, 20);
            this.label7.TabIndex = 8;
            this.label7.Text = "雷达源数据接收状态";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(40, 140);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(129, 20);
            this.label8.TabIndex = 9;
            this.label8.Text = "IMU数据接收状态";
            // 
            // m_plRanderReceiveStatus
            // 
            this.m_plRanderReceiveStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plRanderReceiveStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plRanderReceiveStatus.Location = new System.Drawing.Point(18, 106);
            this.m_plRanderReceiveStatus.Name = "m_plRanderReceiveStatus";
            this.m_plRanderReceiveStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plRanderReceiveStatus.TabIndex = 44;
            // 
            // m_plIMUReceiveStatus
            // 
            this.m_plIMUReceiveStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plIMUReceiveStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plIMUReceiveStatus.Location = new System.Drawing.Point(18, 140);
            this.m_plIMUReceiveStatus.Name = "m_plIMUReceiveStatus";
            this.m_plIMUReceiveStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plIMUReceiveStatus.TabIndex = 45;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_plX86Workstate);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.m_plShortFocusWorkStatus);
            this.groupBox2.Controls.Add(this.m_plLongFocusWorkStatus);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.label43);
            this.groupBox2.Controls.Add(this.m_plTRDPStatus);
            this.groupBox2.Controls.Add(this.m_plActiveBakingWorkStatus);
            this.groupBox2.Controls.Add(this.label41);
            this.groupBox2.Controls.Add(this.m_plPassiveBakingWorkStatus);
            this.groupBox2.Controls.Add(this.m_plATPStatus);
            this.groupBox2.Controls.Add(this.label54);
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.m_plRanderWorkStatus);
            this.groupBox2.Controls.Add(this.m_plMVBWorkStatus);
            this.groupBox2.Location = new System.Drawing.Point(16, 244);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(253, 356);
            this.groupBox2.TabIndex = 74;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "模块工作状态";
            // 
            // m_plX86Workstate
            // 
            this.m_plX86Workstate.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plX86Workstate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plX86Workstate.Location = new System.Drawing.Point(18, 294);
            this.m_plX86Workstate.Name = "m_plX86Workstate";
            this.m_plX86Workstate.Size = new System.Drawing.Size(16, 16);
            this.m_plX86Workstate.TabIndex = 50;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(41, 290);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(97, 20);
            this.label26.TabIndex = 49;
            this.label26.Text = "X86工作状态";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(41, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(189, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "短焦视频检测模块工作状态";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(41, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(189, 20);
            this.label4.TabIndex = 5;
            this.label4.Text = "长焦视频检测模块工作状态";
            // 
            // m_plShortFocusWorkStatus
            // 
            this.m_plShortFocusWorkStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plShortFocusWorkStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plShortFocusWorkStatus.Location = new System.Drawing.Point(18, 38);
            this.m_plShortFocusWorkStatus.Name = "m_plShortFocusWorkStatus";
            this.m_plShortFocusWorkStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plShortFocusWorkStatus.TabIndex = 15;
            // 
            // m_plLongFocusWorkStatus
            // 
            this.m_plLongFocusWorkStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plLongFocusWorkStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plLongFocusWorkStatus.Location = new System.Drawing.Point(18, 70);
            this.m_plLongFocusWorkStatus.Name = "m_plLongFocusWorkStatus";
            this.m_plLongFocusWorkStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plLongFocusWorkStatus.TabIndex = 40;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(41, 98);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(144, 20);
            this.label32.TabIndex = 66;
            this.label32.Text = "主动板设备正常状态";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(40, 130);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(144, 20);
            this.label43.TabIndex = 69;
            this.label43.Text = "被动板设备正常状态";
            // 
            // m_plTRDPStatus
            // 
            this.m_plTRDPStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plTRDPStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plTRDPStatus.Location = new System.Drawing.Point(18, 262);
            this.m_plTRDPStatus.Name = "m_plTRDPStatus";
            this.m_plTRDPStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plTRDPStatus.TabIndex = 48;
            // 
            // m_plActiveBakingWorkStatus
            // 
            this.m_plActiveBakingWorkStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plActiveBakingWorkStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plActiveBakingWorkStatus.Location = new System.Drawing.Point(18, 102);
            this.m_plActiveBakingWorkStatus.Name = "m_plActiveBakingWorkStatus";
            this.m_plActiveBakingWorkStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plActiveBakingWorkStatus.TabIndex = 17;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(40, 258);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(138, 20);
            this.label41.TabIndex = 47;
            this.label41.Text = "TRDP对外通讯状态";
            // 
            // m_plPassiveBakingWorkStatus
            // 
            this.m_plPassiveBakingWorkStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plPassiveBakingWorkStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plPassiveBakingWorkStatus.Location = new System.Drawing.Point(18, 134);
            this.m_plPassiveBakingWorkStatus.Name = "m_plPassiveBakingWorkStatus";
            this.m_plPassiveBakingWorkStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plPassiveBakingWorkStatus.TabIndex = 17;
            // 
            // m_plATPStatus
            // 
            this.m_plATPStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plATPStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plATPStatus.Location = new System.Drawing.Point(18, 230);
            this.m_plATPStatus.Name = "m_plATPStatus";
            this.m_plATPStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plATPStatus.TabIndex = 48;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(41, 162);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(189, 20);
            this.label54.TabIndex = 39;
            this.label54.Text = "雷达目标检测模块工作状态";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(40, 226);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(98, 20);
            this.label38.TabIndex = 47;
            this.label38.Text = "ATP信号状态";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(40, 194);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(163, 20);
            this.label9.TabIndex = 10;
            this.label9.Text = "MVB管理模块工作状态";
            // 
            // m_plRanderWorkStatus
            // 
            this.m_plRanderWorkStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plRanderWorkStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plRanderWorkStatus.Location = new System.Drawing.Point(18, 166);
            this.m_plRanderWorkStatus.Name = "m_plRanderWorkStatus";
            this.m_plRanderWorkStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plRanderWorkStatus.TabIndex = 43;
            // 
            // m_plMVBWorkStatus
            // 
            this.m_plMVBWorkStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plMVBWorkStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plMVBWorkStatus.Location = new System.Drawing.Point(18, 198);
            this.m_plMVBWorkStatus.Name = "m_plMVBWorkStatus";
            this.m_plMVBWorkStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plMVBWorkStatus.TabIndex = 46;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label36);
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.label37);
            this.groupBox3.Controls.Add(this.m_plActiveBakingStatus);
            this.groupBox3.Controls.Add(this.m_plActiveBakingFinishStatus);
            this.groupBox3.Controls.Add(this.label44);
            this.groupBox3.Controls.Add(this.m_plPassiveBakingStatus);
            this.groupBox3.Controls.Add(this.m_plPassiveBakingFinishStatus);
            this.groupBox3.Location = new System.Drawing.Point(412, 239);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(253, 166);
            this.groupBox3.TabIndex = 75;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "制动状态";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(52, 66);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(129, 20);
            this.label36.TabIndex = 67;
            this.label36.Text = "主动制动完成状态";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(52, 32);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(99, 20);
            this.label31.TabIndex = 65;
            this.label31.Text = "主动制动状态";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(52, 100);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(99, 20);
            this.label37.TabIndex = 68;
            this.label37.Text = "被动制动状态";
            // 
            // m_plActiveBakingStatus
            // 
            this.m_plActiveBakingStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plActiveBakingStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plActiveBakingStatus.Location = new System.Drawing.Point(27, 36);
            this.m_plActiveBakingStatus.Name = "m_plActiveBakingStatus";
            this.m_plActiveBakingStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plActiveBakingStatus.TabIndex = 17;
            // 
            // m_plActiveBakingFinishStatus
            // 
            this.m_plActiveBakingFinishStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plActiveBakingFinishStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plActiveBakingFinishStatus.Location = new System.Drawing.Point(27, 70);
            this.m_plActiveBakingFinishStatus.Name = "m_plActiveBakingFinishStatus";
            this.m_plActiveBakingFinishStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plActiveBakingFinishStatus.TabIndex = 17;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(52, 132);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(129, 20);
            this.label44.TabIndex = 70;
            this.label44.Text = "被动制动完成状态";
            // 
            // m_plPassiveBakingStatus
            // 
            this.m_plPassiveBakingStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plPassiveBakingStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plPassiveBakingStatus.Location = new System.Drawing.Point(27, 104);
            this.m_plPassiveBakingStatus.Name = "m_plPassiveBakingStatus";
            this.m_plPassiveBakingStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plPassiveBakingStatus.TabIndex = 17;
            // 
            // m_plPassiveBakingFinishStatus
            // 
            this.m_plPassiveBakingFinishStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plPassiveBakingFinishStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plPassiveBakingFinishStatus.Location = new System.Drawing.Point(27, 136);
            this.m_plPassiveBakingFinishStatus.Name = "m_plPassiveBakingFinishStatus";
            this.m_plPassiveBakingFinishStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plPassiveBakingFinishStatus.TabIndex = 17;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_plLeftObstacleStatus);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.m_plRightObstacleStatus);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.m_plLeftDerailmentStatus);
            this.groupBox1.Controls.Add(this.m_plRightDerailmentStatus);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(412, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(253, 166);
            this.groupBox1.TabIndex = 73;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "被动检测状态";
            // 
            // m_plLeftObstacleStatus
            // 
            this.m_plLeftObstacleStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plLeftObstacleStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plLeftObstacleStatus.Location = new System.Drawing.Point(27, 38);
            this.m_plLeftObstacleStatus.Name = "m_plLeftObstacleStatus";
            this.m_plLeftObstacleStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plLeftObstacleStatus.TabIndex = 16;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Location = new System.Drawing.Point(52, 34);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(69, 20);
            this.label17.TabIndex = 61;
            this.label17.Text = "左障碍物";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label21.Location = new System.Drawing.Point(52, 64);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(69, 20);
            this.label21.TabIndex = 62;
            this.label21.Text = "右障碍物";
            // 
            // m_plRightObstacleStatus
            // 
            this.m_plRightObstacleStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plRightObstacleStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plRightObstacleStatus.Location = new System.Drawing.Point(27, 70);
            this.m_plRightObstacleStatus.Name = "m_plRightObstacleStatus";
            this.m_plRightObstacleStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plRightObstacleStatus.TabIndex = 16;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label22.Location = new System.Drawing.Point(52, 98);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(54, 20);
            this.label22.TabIndex = 63;
            this.label22.Text = "左脱轨";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label30.Location = new System.Drawing.Point(52, 132);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(54, 20);
            this.label30.TabIndex = 64;
            this.label30.Text = "右脱轨";
            // 
            // m_plLeftDerailmentStatus
            // 
            this.m_plLeftDerailmentStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plLeftDerailmentStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plLeftDerailmentStatus.Location = new System.Drawing.Point(27, 102);
            this.m_plLeftDerailmentStatus.Name = "m_plLeftDerailmentStatus";
            this.m_plLeftDerailmentStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plLeftDerailmentStatus.TabIndex = 17;
            // 
            // m_plRightDerailmentStatus
            // 
            this.m_plRightDerailmentStatus.BackgroundImage = global::ObstacleDetection.Properties.Resources.dot_red;
            this.m_plRightDerailmentStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_plRightDerailmentStatus.Location = new System.Drawing.Point(27, 136);
            this.m_plRightDerailmentStatus.Name = "m_plRightDerailmentStatus";
            this.m_plRightDerailmentStatus.Size = new System.Drawing.Size(16, 16);
            this.m_plRightDerailmentStatus.TabIndex = 17;
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = global::ObstacleDetection.Properties.Resources._1_03;
            this.panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel7.Controls.Add(this.label2);
            this.panel7.Location = new System.Drawing.Point(215, 16);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(125, 31);
            this.panel7.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 20);
            this.label2.TabIndex = 13;
            this.label2.Text = "状态监测";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "1_03.png");
            this.imageList1.Images.SetKeyName(1, "2_07.png");
            this.imageList1.Images.SetKeyName(2, "3_10.png");
            this.imageList1.Images.SetKeyName(3, "4_13.png");
            this.imageList1.Images.SetKeyName(4, "5_13.png");
            this.imageList1.Images.SetKeyName(5, "11_33.png");
            this.imageList1.Images.SetKeyName(6, "23_40.png");
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1352, 708);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmSetting";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "状态监测";
            this.Controls.SetChildIndex(this.panel2, 0);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label m_lbSetShortParam;
        private System.Windows.Forms.Label m_lbTimeCheck;
        private System.Windows.Forms.Label m_lbChoosePointOne;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label m_lbSetLongParam;
        private System.Windows.Forms.Label m_lbChoosePointTwo;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel m_plShortFocusWorkStatus;
        private System.Windows.Forms.Panel m_plShortFocusReceiveStatus;
        private System.Windows.Forms.Panel m_plLongFocusWorkStatus;
        private System.Windows.Forms.Panel m_plMVBWorkStatus;
        private System.Windows.Forms.Panel m_plIMUReceiveStatus;
        private System.Windows.Forms.Panel m_plRanderReceiveStatus;
        private System.Windows.Forms.Panel m_plRanderWorkStatus;
        private System.Windows.Forms.Panel m_plLongFocusReceiveStatus;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Label m_lbVideo1Cpu;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Label m_lbVideo1Ram;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Label m_lbVideo1Gpu;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Label m_lbArmRam;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.Label m_lbArmCpu;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Label m_lbVideo2Ram;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.Label m_lbVideo2Gpu;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Label m_lbVideo2Cpu;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Label m_lbRandarExport;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.Label m_lbVideo1Export;
        private System.Windows.Forms.Panel panel29;
        private System.Windows.Forms.Label m_lbGuidenceExport;
        private System.Windows.Forms.Panel panel38;
        private System.Windows.Forms.Panel panel37;
        private System.Windows.Forms.Panel panel36;
        private System.Windows.Forms.Panel m_plShortFocusPower;
        private System.Windows.Forms.Panel m_plArmKernelPower;
        private System.Windows.Forms.Panel m_plShortVideo1Power;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panel31;
        private System.Windows.Forms.Panel panel32;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panel33;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Panel m_plPassiveBakingFinishStatus;
        private System.Windows.Forms.Panel m_plPassiveBakingWorkStatus;
        private System.Windows.Forms.Panel m_plPassiveBakingStatus;
        private System.Windows.Forms.Panel m_plActiveBakingFinishStatus;
        private System.Windows.Forms.Panel m_plActiveBakingWorkStatus;
        private System.Windows.Forms.Panel m_plActiveBakingStatus;
        private System.Windows.Forms.Panel m_plRightDerailmentStatus;
        private System.Windows.Forms.Panel m_plLeftDerailmentStatus;
        private System.Windows.Forms.Panel m_plTRDPStatus;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Panel m_plATPStatus;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel m_plRightObstacleStatus;
        private System.Windows.Forms.Panel m_plLeftObstacleStatus;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label m_lbVideo2Export;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label m_lbSTM32Export;
        private System.Windows.Forms.Label m_lbArmGpu;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Panel m_plX86Workstate;
        private System.Windows.Forms.Label label26;
    }
}
