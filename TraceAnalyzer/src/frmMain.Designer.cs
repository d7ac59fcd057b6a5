namespace TraceAnalyzer
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsbWireShark = new System.Windows.Forms.ToolStripButton();
            this.tsbHTTP = new System.Windows.Forms.ToolStripButton();
            this.tsbExcel = new System.Windows.Forms.ToolStripButton();
            this.tsbOptions = new System.Windows.Forms.ToolStripButton();
            this.tsbSummary = new System.Windows.Forms.ToolStripButton();
            this.tsbCapture = new System.Windows.Forms.ToolStripButton();
            this.tsbTools = new System.Windows.Forms.ToolStripButton();
            this.tsbMainStop = new System.Windows.Forms.ToolStripButton();
            this.tsbAbout = new System.Windows.Forms.ToolStripButton();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.tsslMain = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslMainMB = new System.Windows.Forms.ToolStripStatusLabel();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.dgvTraceFiles = new System.Windows.Forms.DataGridView();
            this.dgvcTraceFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTraceFileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsTraceList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiTraceListWireshark = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTraceListReanalyze = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTraceListDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTraceHeader = new System.Windows.Forms.Panel();
            this.pbRefresh = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabcontrolMain = new System.Windows.Forms.TabControl();
            this.tabConversations = new System.Windows.Forms.TabPage();
            this.dgvConversation = new System.Windows.Forms.DataGridView();
            this.dgvcConvIpType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcConvIp01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcConvIp02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcConvPort01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcConvPort02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcConvEndPoint01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcConvEndPoint02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcConvBytes01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcConvPackets01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcConvBytes02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcConvPackets02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcConvStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcConvEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcConvLatency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcConvGantt = new GanttColumn.DataGridViewGanttColumn();
            this.cmsConversationGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiConversationColumnDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConversationResetGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConversationWireshark = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlConvSummary = new System.Windows.Forms.Panel();
            this.cbPortLevelDetail = new System.Windows.Forms.CheckBox();
            this.lSPSumCaptureTimestamp = new System.Windows.Forms.Label();
            this.lSPSumPackets = new System.Windows.Forms.Label();
            this.lSPSumBytes = new System.Windows.Forms.Label();
            this.lSPSumDuration = new System.Windows.Forms.Label();
            this.lSPSumFileSize = new System.Windows.Forms.Label();
            this.lSPSumName = new System.Windows.Forms.Label();
            this.lSPSumFullName = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabTurnDetails = new System.Windows.Forms.TabPage();
            this.scTurnDetails = new System.Windows.Forms.SplitContainer();
            this.dgvTurnDetails = new System.Windows.Forms.DataGridView();
            this.dgvcTurnTurnId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTurnProtocol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTurnFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTurnTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTurnIp01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTurnIp02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTurnPort01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTurnPort02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTurnFirstPacketNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTurnLastPacketNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTurnRequestStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTurnResponseEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTurnTotalDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTurnCycleTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTurnBytes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTurnPackets = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTurnWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTurnResponseDecode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcTurnGantt = new GanttColumn.DataGridViewGanttColumn();
            this.cmsTurnGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsiTurnDeleteColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsiTurnRestoreAllColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTurnWiresharkFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.scTurnPayload = new System.Windows.Forms.SplitContainer();
            this.txtThreadDetailRequest = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtThreadDetailResponse = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlTurnFilter = new System.Windows.Forms.Panel();
            this.lTurnProcessingAborted = new System.Windows.Forms.Label();
            this.lTurnTotalTurns = new System.Windows.Forms.Label();
            this.rbTurnColorType = new System.Windows.Forms.RadioButton();
            this.rbTurnColorNodes = new System.Windows.Forms.RadioButton();
            this.rbTurnColorNone = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.cbTurnFilterPort = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbTurnFilterNode = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tabTimeSeries = new System.Windows.Forms.TabPage();
            this.pnlTSGraph = new System.Windows.Forms.Panel();
            this.zgTimeSeries = new ZedGraph.ZedGraphControl();
            this.pnlTSOptions = new System.Windows.Forms.Panel();
            this.cbTSShowSymbols = new System.Windows.Forms.CheckBox();
            this.gbTSResolution = new System.Windows.Forms.GroupBox();
            this.rbTSRes5000 = new System.Windows.Forms.RadioButton();
            this.rbTSRes1000 = new System.Windows.Forms.RadioButton();
            this.rbTSRes500 = new System.Windows.Forms.RadioButton();
            this.rbTSRes100 = new System.Windows.Forms.RadioButton();
            this.gbTSUnit = new System.Windows.Forms.GroupBox();
            this.rbAWS = new System.Windows.Forms.RadioButton();
            this.rbPPS = new System.Windows.Forms.RadioButton();
            this.rbBPS = new System.Windows.Forms.RadioButton();
            this.rbPackets = new System.Windows.Forms.RadioButton();
            this.rbBytes = new System.Windows.Forms.RadioButton();
            this.cbTimeSeriesConversation = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tabExpert = new System.Windows.Forms.TabPage();
            this.wbExpert = new System.Windows.Forms.WebBrowser();
            this.tabPredictor = new System.Windows.Forms.TabPage();
            this.gbPResults = new System.Windows.Forms.GroupBox();
            this.lPMultiTierWarning = new System.Windows.Forms.Label();
            this.sbPTrace = new TraceAnalyzer.simpleBar();
            this.txtPResultTraceP = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.sbOTrace = new TraceAnalyzer.simpleBar();
            this.txtPResultTraceO = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.sbPTier = new TraceAnalyzer.simpleBar();
            this.txtPResultTierP = new System.Windows.Forms.TextBox();
            this.lPTier2 = new System.Windows.Forms.Label();
            this.sbOTier = new TraceAnalyzer.simpleBar();
            this.txtPResultTierO = new System.Windows.Forms.TextBox();
            this.lPTier1 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.gpSummaryPredictor = new System.Windows.Forms.GroupBox();
            this.btnSPCalculate = new System.Windows.Forms.Button();
            this.cbPTCPWindow = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.nudPLatency = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.cbPBandwidth = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbSPNodePair = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tsMain.SuspendLayout();
            this.ssMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTraceFiles)).BeginInit();
            this.cmsTraceList.SuspendLayout();
            this.pnlTraceHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRefresh)).BeginInit();
            this.tabcontrolMain.SuspendLayout();
            this.tabConversations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConversation)).BeginInit();
            this.cmsConversationGrid.SuspendLayout();
            this.pnlConvSummary.SuspendLayout();
            this.tabTurnDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scTurnDetails)).BeginInit();
            this.scTurnDetails.Panel1.SuspendLayout();
            this.scTurnDetails.Panel2.SuspendLayout();
            this.scTurnDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTurnDetails)).BeginInit();
            this.cmsTurnGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scTurnPayload)).BeginInit();
            this.scTurnPayload.Panel1.SuspendLayout();
            this.scTurnPayload.Panel2.SuspendLayout();
            this.scTurnPayload.SuspendLayout();
            this.pnlTurnFilter.SuspendLayout();
            this.tabTimeSeries.SuspendLayout();
            this.pnlTSGraph.SuspendLayout();
            this.pnlTSOptions.SuspendLayout();
            this.gbTSResolution.SuspendLayout();
            this.gbTSUnit.SuspendLayout();
            this.tabExpert.SuspendLayout();
            this.tabPredictor.SuspendLayout();
            this.gbPResults.SuspendLayout();
            this.gpSummaryPredictor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPLatency)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpen,
            this.tsbRefresh,
            this.tsbWireShark,
            this.tsbHTTP,
            this.tsbExcel,
            this.tsbOptions,
            this.tsbSummary,
            this.tsbCapture,
            this.tsbTools,
            this.tsbMainStop,
            this.tsbAbout});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(1200, 25);
            this.tsMain.TabIndex = 0;
            this.tsMain.Text = "toolStrip1";
            // 
            // tsbOpen
            // 
            this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbOpen.Image = global::TraceAnalyzer.Properties.Resources.imgOpenDirectory;
            this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Size = new System.Drawing.Size(56, 22);
            this.tsbOpen.Text = "Open";
            this.tsbOpen.ToolTipText = "Open a trace folder";
            this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbRefresh.Image = global::TraceAnalyzer.Properties.Resources.imgRefresh;
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(66, 22);
            this.tsbRefresh.Text = "Refresh";
            this.tsbRefresh.ToolTipText = "Refresh the trace list";
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // tsbWireShark
            // 
            this.tsbWireShark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbWireShark.Enabled = false;
            this.tsbWireShark.Image = global::TraceAnalyzer.Properties.Resources.imgWireshark;
            this.tsbWireShark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbWireShark.Name = "tsbWireShark";
            this.tsbWireShark.Size = new System.Drawing.Size(79, 22);
            this.tsbWireShark.Text = "Wireshark";
            this.tsbWireShark.ToolTipText = "Open the selected trace in Wireshark";
            this.tsbWireShark.Click += new System.EventHandler(this.tsbWireShark_Click);
            // 
            // tsbHTTP
            // 
            this.tsbHTTP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbHTTP.Enabled = false;
            this.tsbHTTP.Image = global::TraceAnalyzer.Properties.Resources.imgHTML;
            this.tsbHTTP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHTTP.Name = "tsbHTTP";
            this.tsbHTTP.Size = new System.Drawing.Size(96, 22);
            this.tsbHTTP.Text = "Show as HTML";
            this.tsbHTTP.ToolTipText = "Show the current view as HTML";
            this.tsbHTTP.Click += new System.EventHandler(this.tsbHTTP_Click);
            // 
            // tsbExcel
            // 
            this.tsbExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbExcel.Enabled = false;
            this.tsbExcel.Image = global::TraceAnalyzer.Properties.Resources.imgExcel;
            this.tsbExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcel.Name = "tsbExcel";
            this.tsbExcel.Size = new System.Drawing.Size(60, 22);
            this.tsbExcel.Text = "Export";
            this.tsbExcel.ToolTipText = "Export the current grid";
            this.tsbExcel.Click += new System.EventHandler(this.tsbExcel_Click);
            // 
            // tsbOptions
            // 
            this.tsbOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbOptions.Image = global::TraceAnalyzer.Properties.Resources.imgOptions;
            this.tsbOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOptions.Name = "tsbOptions";
            this.tsbOptions.Size = new System.Drawing.Size(69, 22);
            this.tsbOptions.Text = "Options";
            this.tsbOptions.ToolTipText = "Edit the options";
            this.tsbOptions.Click += new System.EventHandler(this.tsbOptions_Click);
            // 
            // tsbSummary
            // 
            this.tsbSummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbSummary.Image = global::TraceAnalyzer.Properties.Resources.imgSumarizeAll;
            this.tsbSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSummary.Name = "tsbSummary";
            this.tsbSummary.Size = new System.Drawing.Size(78, 22);
            this.tsbSummary.Text = "Summary";
            this.tsbSummary.ToolTipText = "Summarize all traces in the folder";
            this.tsbSummary.Click += new System.EventHandler(this.tsbSummary_Click);
            // 
            // tsbCapture
            // 
            this.tsbCapture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbCapture.Image = global::TraceAnalyzer.Properties.Resources.imgCapture;
            this.tsbCapture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCapture.Name = "tsbCapture";
            this.tsbCapture.Size = new System.Drawing.Size(69, 22);
            this.tsbCapture.Text = "Capture";
            this.tsbCapture.ToolTipText = "Capture a new trace";
            this.tsbCapture.Click += new System.EventHandler(this.tsbCapture_Click);
            // 
            // tsbTools
            // 
            this.tsbTools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbTools.Image = global::TraceAnalyzer.Properties.Resources.imgTools;
            this.tsbTools.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTools.Name = "tsbTools";
            this.tsbTools.Size = new System.Drawing.Size(56, 22);
            this.tsbTools.Text = "Tools";
            this.tsbTools.ToolTipText = "Convert and import captures";
            this.tsbTools.Click += new System.EventHandler(this.tsbTools_Click);
            // 
            // tsbMainStop
            // 
            this.tsbMainStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbMainStop.Enabled = false;
            this.tsbMainStop.Image = global::TraceAnalyzer.Properties.Resources.imgStop;
            this.tsbMainStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMainStop.Name = "tsbMainStop";
            this.tsbMainStop.Size = new System.Drawing.Size(51, 22);
            this.tsbMainStop.Text = "Stop";
            this.tsbMainStop.ToolTipText = "Stop processing";
            this.tsbMainStop.Click += new System.EventHandler(this.tsbMainStop_Click);
            // 
            // tsbAbout
            // 
            this.tsbAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbAbout.Image = global::TraceAnalyzer.Properties.Resources.imgAbout;
            this.tsbAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAbout.Name = "tsbAbout";
            this.tsbAbout.Size = new System.Drawing.Size(60, 22);
            this.tsbAbout.Text = "About";
            this.tsbAbout.ToolTipText = "About TraceAnalyzer";
            this.tsbAbout.Click += new System.EventHandler(this.tsbAbout_Click);
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslMain,
            this.tsslMainMB});
            this.ssMain.Location = new System.Drawing.Point(0, 738);
            this.ssMain.Name = "ssMain";
            this.ssMain.Size = new System.Drawing.Size(1200, 22);
            this.ssMain.TabIndex = 2;
            this.ssMain.Text = "statusStrip1";
            // 
            // tsslMain
            // 
            this.tsslMain.Name = "tsslMain";
            this.tsslMain.Size = new System.Drawing.Size(1185, 17);
            this.tsslMain.Spring = true;
            this.tsslMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsslMain.TextChanged += new System.EventHandler(this.tsslMain_TextChanged);
            // 
            // tsslMainMB
            // 
            this.tsslMainMB.Name = "tsslMainMB";
            this.tsslMainMB.Size = new System.Drawing.Size(0, 17);
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scMain.Location = new System.Drawing.Point(0, 25);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.dgvTraceFiles);
            this.scMain.Panel1.Controls.Add(this.pnlTraceHeader);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.tabcontrolMain);
            this.scMain.Size = new System.Drawing.Size(1200, 713);
            this.scMain.SplitterDistance = 240;
            this.scMain.TabIndex = 1;
            // 
            // dgvTraceFiles
            // 
            this.dgvTraceFiles.AllowDrop = true;
            this.dgvTraceFiles.AllowUserToAddRows = false;
            this.dgvTraceFiles.AllowUserToDeleteRows = false;
            this.dgvTraceFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTraceFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcTraceFileName,
            this.dgvcTraceFileSize});
            this.dgvTraceFiles.ContextMenuStrip = this.cmsTraceList;
            this.dgvTraceFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTraceFiles.Location = new System.Drawing.Point(0, 26);
            this.dgvTraceFiles.MultiSelect = false;
            this.dgvTraceFiles.Name = "dgvTraceFiles";
            this.dgvTraceFiles.ReadOnly = true;
            this.dgvTraceFiles.RowHeadersVisible = false;
            this.dgvTraceFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTraceFiles.Size = new System.Drawing.Size(240, 687);
            this.dgvTraceFiles.TabIndex = 1;
            this.dgvTraceFiles.SelectionChanged += new System.EventHandler(this.dgvTraceFiles_SelectionChanged);
            this.dgvTraceFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvTraceFiles_DragDrop);
            this.dgvTraceFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvTraceFiles_DragEnter);
            // 
            // dgvcTraceFileName
            // 
            this.dgvcTraceFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvcTraceFileName.HeaderText = "Trace";
            this.dgvcTraceFileName.Name = "dgvcTraceFileName";
            this.dgvcTraceFileName.ReadOnly = true;
            // 
            // dgvcTraceFileSize
            // 
            this.dgvcTraceFileSize.HeaderText = "Size";
            this.dgvcTraceFileSize.Name = "dgvcTraceFileSize";
            this.dgvcTraceFileSize.ReadOnly = true;
            this.dgvcTraceFileSize.Width = 70;
            // 
            // cmsTraceList
            // 
            this.cmsTraceList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTraceListWireshark,
            this.tsmiTraceListReanalyze,
            this.tsmiTraceListDelete});
            this.cmsTraceList.Name = "cmsTraceList";
            this.cmsTraceList.Size = new System.Drawing.Size(176, 70);
            // 
            // tsmiTraceListWireshark
            // 
            this.tsmiTraceListWireshark.Name = "tsmiTraceListWireshark";
            this.tsmiTraceListWireshark.Size = new System.Drawing.Size(175, 22);
            this.tsmiTraceListWireshark.Text = "Open in Wireshark";
            this.tsmiTraceListWireshark.Click += new System.EventHandler(this.tsmiTraceListWireshark_Click);
            // 
            // tsmiTraceListReanalyze
            // 
            this.tsmiTraceListReanalyze.Name = "tsmiTraceListReanalyze";
            this.tsmiTraceListReanalyze.Size = new System.Drawing.Size(175, 22);
            this.tsmiTraceListReanalyze.Text = "Re-analyze";
            this.tsmiTraceListReanalyze.Click += new System.EventHandler(this.tsmiTraceListReanalyze_Click);
            // 
            // tsmiTraceListDelete
            // 
            this.tsmiTraceListDelete.Name = "tsmiTraceListDelete";
            this.tsmiTraceListDelete.Size = new System.Drawing.Size(175, 22);
            this.tsmiTraceListDelete.Text = "Delete";
            this.tsmiTraceListDelete.Click += new System.EventHandler(this.tsmiTraceListDelete_Click);
            // 
            // pnlTraceHeader
            // 
            this.pnlTraceHeader.Controls.Add(this.pbRefresh);
            this.pnlTraceHeader.Controls.Add(this.label1);
            this.pnlTraceHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTraceHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlTraceHeader.Name = "pnlTraceHeader";
            this.pnlTraceHeader.Size = new System.Drawing.Size(240, 26);
            this.pnlTraceHeader.TabIndex = 0;
            // 
            // pbRefresh
            // 
            this.pbRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbRefresh.Image = global::TraceAnalyzer.Properties.Resources.imgRefresh;
            this.pbRefresh.Location = new System.Drawing.Point(218, 5);
            this.pbRefresh.Name = "pbRefresh";
            this.pbRefresh.Size = new System.Drawing.Size(16, 16);
            this.pbRefresh.TabIndex = 1;
            this.pbRefresh.TabStop = false;
            this.pbRefresh.Click += new System.EventHandler(this.pbRefresh_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Trace files";
            // 
            // tabcontrolMain
            // 
            this.tabcontrolMain.Controls.Add(this.tabConversations);
            this.tabcontrolMain.Controls.Add(this.tabTurnDetails);
            this.tabcontrolMain.Controls.Add(this.tabTimeSeries);
            this.tabcontrolMain.Controls.Add(this.tabExpert);
            this.tabcontrolMain.Controls.Add(this.tabPredictor);
            this.tabcontrolMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabcontrolMain.Location = new System.Drawing.Point(0, 0);
            this.tabcontrolMain.Name = "tabcontrolMain";
            this.tabcontrolMain.SelectedIndex = 0;
            this.tabcontrolMain.Size = new System.Drawing.Size(956, 713);
            this.tabcontrolMain.TabIndex = 0;
            this.tabcontrolMain.SelectedIndexChanged += new System.EventHandler(this.tabcontrolMain_SelectedIndexChanged);
            // 
            // tabConversations
            // 
            this.tabConversations.Controls.Add(this.dgvConversation);
            this.tabConversations.Controls.Add(this.pnlConvSummary);
            this.tabConversations.Location = new System.Drawing.Point(4, 22);
            this.tabConversations.Name = "tabConversations";
            this.tabConversations.Padding = new System.Windows.Forms.Padding(3);
            this.tabConversations.Size = new System.Drawing.Size(948, 687);
            this.tabConversations.TabIndex = 0;
            this.tabConversations.Text = "Summary and Conversations";
            this.tabConversations.UseVisualStyleBackColor = true;
            // 
            // dgvConversation
            // 
            this.dgvConversation.AllowUserToAddRows = false;
            this.dgvConversation.AllowUserToDeleteRows = false;
            this.dgvConversation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConversation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcConvIpType,
            this.dgvcConvIp01,
            this.dgvcConvIp02,
            this.dgvcConvPort01,
            this.dgvcConvPort02,
            this.dgvcConvEndPoint01,
            this.dgvcConvEndPoint02,
            this.dgvcConvBytes01,
            this.dgvcConvPackets01,
            this.dgvcConvBytes02,
            this.dgvcConvPackets02,
            this.dgvcConvStart,
            this.dgvcConvEnd,
            this.dgvcConvLatency,
            this.dgvcConvGantt});
            this.dgvConversation.ContextMenuStrip = this.cmsConversationGrid;
            this.dgvConversation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvConversation.Location = new System.Drawing.Point(3, 111);
            this.dgvConversation.Name = "dgvConversation";
            this.dgvConversation.ReadOnly = true;
            this.dgvConversation.RowHeadersVisible = false;
            this.dgvConversation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvConversation.Size = new System.Drawing.Size(942, 573);
            this.dgvConversation.TabIndex = 1;
            this.dgvConversation.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvConversation_CellMouseEnter);
            // 
            // dgvcConvIpType
            // 
            this.dgvcConvIpType.DataPropertyName = "ipProtocol";
            this.dgvcConvIpType.HeaderText = "Protocol";
            this.dgvcConvIpType.Name = "dgvcConvIpType";
            this.dgvcConvIpType.ReadOnly = true;
            this.dgvcConvIpType.Width = 60;
            // 
            // dgvcConvIp01
            // 
            this.dgvcConvIp01.DataPropertyName = "ip01";
            this.dgvcConvIp01.HeaderText = "IP 1";
            this.dgvcConvIp01.Name = "dgvcConvIp01";
            this.dgvcConvIp01.ReadOnly = true;
            this.dgvcConvIp01.Width = 60;
            // 
            // dgvcConvIp02
            // 
            this.dgvcConvIp02.DataPropertyName = "ip02";
            this.dgvcConvIp02.HeaderText = "IP 2";
            this.dgvcConvIp02.Name = "dgvcConvIp02";
            this.dgvcConvIp02.ReadOnly = true;
            this.dgvcConvIp02.Width = 60;
            // 
            // dgvcConvPort01
            // 
            this.dgvcConvPort01.DataPropertyName = "port01";
            this.dgvcConvPort01.HeaderText = "Port 1";
            this.dgvcConvPort01.Name = "dgvcConvPort01";
            this.dgvcConvPort01.ReadOnly = true;
            this.dgvcConvPort01.Width = 45;
            // 
            // dgvcConvPort02
            // 
            this.dgvcConvPort02.DataPropertyName = "port02";
            this.dgvcConvPort02.HeaderText = "Port 2";
            this.dgvcConvPort02.Name = "dgvcConvPort02";
            this.dgvcConvPort02.ReadOnly = true;
            this.dgvcConvPort02.Width = 45;
            // 
            // dgvcConvEndPoint01
            // 
            this.dgvcConvEndPoint01.DataPropertyName = "endPoint01";
            this.dgvcConvEndPoint01.HeaderText = "End Point 1";
            this.dgvcConvEndPoint01.Name = "dgvcConvEndPoint01";
            this.dgvcConvEndPoint01.ReadOnly = true;
            this.dgvcConvEndPoint01.Width = 130;
            // 
            // dgvcConvEndPoint02
            // 
            this.dgvcConvEndPoint02.DataPropertyName = "endPoint02";
            this.dgvcConvEndPoint02.HeaderText = "End Point 2";
            this.dgvcConvEndPoint02.Name = "dgvcConvEndPoint02";
            this.dgvcConvEndPoint02.ReadOnly = true;
            this.dgvcConvEndPoint02.Width = 130;
            // 
            // dgvcConvBytes01
            // 
            this.dgvcConvBytes01.DataPropertyName = "Bytes01";
            this.dgvcConvBytes01.HeaderText = "Bytes 1";
            this.dgvcConvBytes01.Name = "dgvcConvBytes01";
            this.dgvcConvBytes01.ReadOnly = true;
            this.dgvcConvBytes01.Width = 70;
            // 
            // dgvcConvPackets01
            // 
            this.dgvcConvPackets01.DataPropertyName = "Packets01";
            this.dgvcConvPackets01.HeaderText = "Packets 1";
            this.dgvcConvPackets01.Name = "dgvcConvPackets01";
            this.dgvcConvPackets01.ReadOnly = true;
            this.dgvcConvPackets01.Width = 60;
            // 
            // dgvcConvBytes02
            // 
            this.dgvcConvBytes02.DataPropertyName = "Bytes02";
            this.dgvcConvBytes02.HeaderText = "Bytes 2";
            this.dgvcConvBytes02.Name = "dgvcConvBytes02";
            this.dgvcConvBytes02.ReadOnly = true;
            this.dgvcConvBytes02.Width = 70;
            // 
            // dgvcConvPackets02
            // 
            this.dgvcConvPackets02.DataPropertyName = "Packets02";
            this.dgvcConvPackets02.HeaderText = "Packets 2";
            this.dgvcConvPackets02.Name = "dgvcConvPackets02";
            this.dgvcConvPackets02.ReadOnly = true;
            this.dgvcConvPackets02.Width = 60;
            // 
            // dgvcConvStart
            // 
            this.dgvcConvStart.DataPropertyName = "start";
            this.dgvcConvStart.HeaderText = "Start (s)";
            this.dgvcConvStart.Name = "dgvcConvStart";
            this.dgvcConvStart.ReadOnly = true;
            this.dgvcConvStart.Width = 60;
            // 
            // dgvcConvEnd
            // 
            this.dgvcConvEnd.DataPropertyName = "end";
            this.dgvcConvEnd.HeaderText = "End (s)";
            this.dgvcConvEnd.Name = "dgvcConvEnd";
            this.dgvcConvEnd.ReadOnly = true;
            this.dgvcConvEnd.Width = 60;
            // 
            // dgvcConvLatency
            // 
            this.dgvcConvLatency.DataPropertyName = "Latency";
            this.dgvcConvLatency.HeaderText = "Latency (s)";
            this.dgvcConvLatency.Name = "dgvcConvLatency";
            this.dgvcConvLatency.ReadOnly = true;
            this.dgvcConvLatency.Width = 70;
            // 
            // dgvcConvGantt
            // 
            this.dgvcConvGantt.DataPropertyName = "Gantt";
            this.dgvcConvGantt.HeaderText = "Gantt";
            this.dgvcConvGantt.Name = "dgvcConvGantt";
            this.dgvcConvGantt.ReadOnly = true;
            this.dgvcConvGantt.Width = 300;
            // 
            // cmsConversationGrid
            // 
            this.cmsConversationGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiConversationColumnDelete,
            this.tsmiConversationResetGrid,
            this.tsmiConversationWireshark});
            this.cmsConversationGrid.Name = "cmsConversationGrid";
            this.cmsConversationGrid.Size = new System.Drawing.Size(200, 70);
            // 
            // tsmiConversationColumnDelete
            // 
            this.tsmiConversationColumnDelete.Name = "tsmiConversationColumnDelete";
            this.tsmiConversationColumnDelete.Size = new System.Drawing.Size(199, 22);
            this.tsmiConversationColumnDelete.Text = "Hide column";
            this.tsmiConversationColumnDelete.Click += new System.EventHandler(this.tsmiConversationColumnDelete_Click);
            // 
            // tsmiConversationResetGrid
            // 
            this.tsmiConversationResetGrid.Name = "tsmiConversationResetGrid";
            this.tsmiConversationResetGrid.Size = new System.Drawing.Size(199, 22);
            this.tsmiConversationResetGrid.Text = "Restore all columns";
            this.tsmiConversationResetGrid.Click += new System.EventHandler(this.tsmiConversationResetGrid_Click);
            // 
            // tsmiConversationWireshark
            // 
            this.tsmiConversationWireshark.Name = "tsmiConversationWireshark";
            this.tsmiConversationWireshark.Size = new System.Drawing.Size(199, 22);
            this.tsmiConversationWireshark.Text = "Copy Wireshark filter";
            this.tsmiConversationWireshark.Click += new System.EventHandler(this.tsmiConversationWireshark_Click);
            // 
            // pnlConvSummary
            // 
            this.pnlConvSummary.Controls.Add(this.cbPortLevelDetail);
            this.pnlConvSummary.Controls.Add(this.lSPSumCaptureTimestamp);
            this.pnlConvSummary.Controls.Add(this.lSPSumPackets);
            this.pnlConvSummary.Controls.Add(this.lSPSumBytes);
            this.pnlConvSummary.Controls.Add(this.lSPSumDuration);
            this.pnlConvSummary.Controls.Add(this.lSPSumFileSize);
            this.pnlConvSummary.Controls.Add(this.lSPSumName);
            this.pnlConvSummary.Controls.Add(this.lSPSumFullName);
            this.pnlConvSummary.Controls.Add(this.label8);
            this.pnlConvSummary.Controls.Add(this.label7);
            this.pnlConvSummary.Controls.Add(this.label6);
            this.pnlConvSummary.Controls.Add(this.label5);
            this.pnlConvSummary.Controls.Add(this.label4);
            this.pnlConvSummary.Controls.Add(this.label3);
            this.pnlConvSummary.Controls.Add(this.label2);
            this.pnlConvSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlConvSummary.Location = new System.Drawing.Point(3, 3);
            this.pnlConvSummary.Name = "pnlConvSummary";
            this.pnlConvSummary.Size = new System.Drawing.Size(942, 108);
            this.pnlConvSummary.TabIndex = 0;
            // 
            // cbPortLevelDetail
            // 
            this.cbPortLevelDetail.AutoSize = true;
            this.cbPortLevelDetail.Location = new System.Drawing.Point(8, 84);
            this.cbPortLevelDetail.Name = "cbPortLevelDetail";
            this.cbPortLevelDetail.Size = new System.Drawing.Size(136, 17);
            this.cbPortLevelDetail.TabIndex = 14;
            this.cbPortLevelDetail.Text = "Show port level detail";
            this.cbPortLevelDetail.UseVisualStyleBackColor = true;
            this.cbPortLevelDetail.CheckedChanged += new System.EventHandler(this.cbPortLevelDetail_CheckedChanged);
            // 
            // lSPSumCaptureTimestamp
            // 
            this.lSPSumCaptureTimestamp.AutoSize = true;
            this.lSPSumCaptureTimestamp.Location = new System.Drawing.Point(540, 62);
            this.lSPSumCaptureTimestamp.Name = "lSPSumCaptureTimestamp";
            this.lSPSumCaptureTimestamp.Size = new System.Drawing.Size(0, 13);
            this.lSPSumCaptureTimestamp.TabIndex = 13;
            // 
            // lSPSumPackets
            // 
            this.lSPSumPackets.AutoSize = true;
            this.lSPSumPackets.Location = new System.Drawing.Point(540, 44);
            this.lSPSumPackets.Name = "lSPSumPackets";
            this.lSPSumPackets.Size = new System.Drawing.Size(0, 13);
            this.lSPSumPackets.TabIndex = 12;
            // 
            // lSPSumBytes
            // 
            this.lSPSumBytes.AutoSize = true;
            this.lSPSumBytes.Location = new System.Drawing.Point(540, 26);
            this.lSPSumBytes.Name = "lSPSumBytes";
            this.lSPSumBytes.Size = new System.Drawing.Size(0, 13);
            this.lSPSumBytes.TabIndex = 11;
            // 
            // lSPSumDuration
            // 
            this.lSPSumDuration.AutoSize = true;
            this.lSPSumDuration.Location = new System.Drawing.Point(110, 62);
            this.lSPSumDuration.Name = "lSPSumDuration";
            this.lSPSumDuration.Size = new System.Drawing.Size(0, 13);
            this.lSPSumDuration.TabIndex = 10;
            // 
            // lSPSumFileSize
            // 
            this.lSPSumFileSize.AutoSize = true;
            this.lSPSumFileSize.Location = new System.Drawing.Point(110, 44);
            this.lSPSumFileSize.Name = "lSPSumFileSize";
            this.lSPSumFileSize.Size = new System.Drawing.Size(0, 13);
            this.lSPSumFileSize.TabIndex = 9;
            // 
            // lSPSumName
            // 
            this.lSPSumName.AutoSize = true;
            this.lSPSumName.Location = new System.Drawing.Point(110, 26);
            this.lSPSumName.Name = "lSPSumName";
            this.lSPSumName.Size = new System.Drawing.Size(0, 13);
            this.lSPSumName.TabIndex = 8;
            // 
            // lSPSumFullName
            // 
            this.lSPSumFullName.AutoSize = true;
            this.lSPSumFullName.Location = new System.Drawing.Point(110, 8);
            this.lSPSumFullName.Name = "lSPSumFullName";
            this.lSPSumFullName.Size = new System.Drawing.Size(0, 13);
            this.lSPSumFullName.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(440, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Capture start:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(440, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Packets:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(440, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Bytes:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Duration (s):";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "File size (bytes):";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Name:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Full name:";
            // 
            // tabTurnDetails
            // 
            this.tabTurnDetails.Controls.Add(this.scTurnDetails);
            this.tabTurnDetails.Controls.Add(this.pnlTurnFilter);
            this.tabTurnDetails.Location = new System.Drawing.Point(4, 22);
            this.tabTurnDetails.Name = "tabTurnDetails";
            this.tabTurnDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tabTurnDetails.Size = new System.Drawing.Size(948, 687);
            this.tabTurnDetails.TabIndex = 1;
            this.tabTurnDetails.Text = "Turns";
            this.tabTurnDetails.UseVisualStyleBackColor = true;
            // 
            // scTurnDetails
            // 
            this.scTurnDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTurnDetails.Location = new System.Drawing.Point(3, 35);
            this.scTurnDetails.Name = "scTurnDetails";
            this.scTurnDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scTurnDetails.Panel1
            // 
            this.scTurnDetails.Panel1.Controls.Add(this.dgvTurnDetails);
            // 
            // scTurnDetails.Panel2
            // 
            this.scTurnDetails.Panel2.Controls.Add(this.scTurnPayload);
            this.scTurnDetails.Size = new System.Drawing.Size(942, 649);
            this.scTurnDetails.SplitterDistance = 420;
            this.scTurnDetails.TabIndex = 1;
            // 
            // dgvTurnDetails
            // 
            this.dgvTurnDetails.AllowUserToAddRows = false;
            this.dgvTurnDetails.AllowUserToDeleteRows = false;
            this.dgvTurnDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTurnDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcTurnTurnId,
            this.dgvcTurnProtocol,
            this.dgvcTurnFrom,
            this.dgvcTurnTo,
            this.dgvcTurnIp01,
            this.dgvcTurnIp02,
            this.dgvcTurnPort01,
            this.dgvcTurnPort02,
            this.dgvcTurnFirstPacketNumber,
            this.dgvcTurnLastPacketNumber,
            this.dgvcTurnRequestStart,
            this.dgvcTurnResponseEnd,
            this.dgvcTurnTotalDuration,
            this.dgvcTurnCycleTime,
            this.dgvcTurnBytes,
            this.dgvcTurnPackets,
            this.dgvcTurnWeight,
            this.dgvcTurnResponseDecode,
            this.dgvcTurnGantt});
            this.dgvTurnDetails.ContextMenuStrip = this.cmsTurnGrid;
            this.dgvTurnDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTurnDetails.Location = new System.Drawing.Point(0, 0);
            this.dgvTurnDetails.MultiSelect = false;
            this.dgvTurnDetails.Name = "dgvTurnDetails";
            this.dgvTurnDetails.ReadOnly = true;
            this.dgvTurnDetails.RowHeadersVisible = false;
            this.dgvTurnDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTurnDetails.Size = new System.Drawing.Size(942, 420);
            this.dgvTurnDetails.TabIndex = 0;
            this.dgvTurnDetails.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTurnDetails_CellMouseEnter);
            this.dgvTurnDetails.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTurnDetails_ColumnHeaderMouseClick);
            this.dgvTurnDetails.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTurnDetails_DataBindingComplete);
            this.dgvTurnDetails.SelectionChanged += new System.EventHandler(this.dgvTurnDetails_SelectionChanged);
            // 
            // dgvcTurnTurnId
            // 
            this.dgvcTurnTurnId.DataPropertyName = "turnIndex";
            this.dgvcTurnTurnId.HeaderText = "Turn";
            this.dgvcTurnTurnId.Name = "dgvcTurnTurnId";
            this.dgvcTurnTurnId.ReadOnly = true;
            this.dgvcTurnTurnId.Width = 45;
            // 
            // dgvcTurnProtocol
            // 
            this.dgvcTurnProtocol.DataPropertyName = "ipProtocol";
            this.dgvcTurnProtocol.HeaderText = "Protocol";
            this.dgvcTurnProtocol.Name = "dgvcTurnProtocol";
            this.dgvcTurnProtocol.ReadOnly = true;
            this.dgvcTurnProtocol.Width = 55;
            // 
            // dgvcTurnFrom
            // 
            this.dgvcTurnFrom.DataPropertyName = "from";
            this.dgvcTurnFrom.HeaderText = "From";
            this.dgvcTurnFrom.Name = "dgvcTurnFrom";
            this.dgvcTurnFrom.ReadOnly = true;
            this.dgvcTurnFrom.Width = 130;
            // 
            // dgvcTurnTo
            // 
            this.dgvcTurnTo.DataPropertyName = "to";
            this.dgvcTurnTo.HeaderText = "To";
            this.dgvcTurnTo.Name = "dgvcTurnTo";
            this.dgvcTurnTo.ReadOnly = true;
            this.dgvcTurnTo.Width = 130;
            // 
            // dgvcTurnIp01
            // 
            this.dgvcTurnIp01.DataPropertyName = "requestIP";
            this.dgvcTurnIp01.HeaderText = "Request IP";
            this.dgvcTurnIp01.Name = "dgvcTurnIp01";
            this.dgvcTurnIp01.ReadOnly = true;
            this.dgvcTurnIp01.Width = 60;
            // 
            // dgvcTurnIp02
            // 
            this.dgvcTurnIp02.DataPropertyName = "responseIP";
            this.dgvcTurnIp02.HeaderText = "Response IP";
            this.dgvcTurnIp02.Name = "dgvcTurnIp02";
            this.dgvcTurnIp02.ReadOnly = true;
            this.dgvcTurnIp02.Width = 60;
            // 
            // dgvcTurnPort01
            // 
            this.dgvcTurnPort01.DataPropertyName = "requestPort";
            this.dgvcTurnPort01.HeaderText = "Request Port";
            this.dgvcTurnPort01.Name = "dgvcTurnPort01";
            this.dgvcTurnPort01.ReadOnly = true;
            this.dgvcTurnPort01.Width = 50;
            // 
            // dgvcTurnPort02
            // 
            this.dgvcTurnPort02.DataPropertyName = "responsePort";
            this.dgvcTurnPort02.HeaderText = "Response Port";
            this.dgvcTurnPort02.Name = "dgvcTurnPort02";
            this.dgvcTurnPort02.ReadOnly = true;
            this.dgvcTurnPort02.Width = 50;
            // 
            // dgvcTurnFirstPacketNumber
            // 
            this.dgvcTurnFirstPacketNumber.DataPropertyName = "firstPacketNumber";
            this.dgvcTurnFirstPacketNumber.HeaderText = "First Packet";
            this.dgvcTurnFirstPacketNumber.Name = "dgvcTurnFirstPacketNumber";
            this.dgvcTurnFirstPacketNumber.ReadOnly = true;
            this.dgvcTurnFirstPacketNumber.Width = 55;
            // 
            // dgvcTurnLastPacketNumber
            // 
            this.dgvcTurnLastPacketNumber.DataPropertyName = "lastPacketNumber";
            this.dgvcTurnLastPacketNumber.HeaderText = "Last Packet";
            this.dgvcTurnLastPacketNumber.Name = "dgvcTurnLastPacketNumber";
            this.dgvcTurnLastPacketNumber.ReadOnly = true;
            this.dgvcTurnLastPacketNumber.Width = 55;
            // 
            // dgvcTurnRequestStart
            // 
            dataGridViewCellStyle1.Format = "0.000";
            this.dgvcTurnRequestStart.DataPropertyName = "requestStart";
            this.dgvcTurnRequestStart.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvcTurnRequestStart.HeaderText = "Request Start";
            this.dgvcTurnRequestStart.Name = "dgvcTurnRequestStart";
            this.dgvcTurnRequestStart.ReadOnly = true;
            this.dgvcTurnRequestStart.Width = 65;
            // 
            // dgvcTurnResponseEnd
            // 
            dataGridViewCellStyle2.Format = "0.000";
            this.dgvcTurnResponseEnd.DataPropertyName = "responseEnd";
            this.dgvcTurnResponseEnd.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvcTurnResponseEnd.HeaderText = "Response End";
            this.dgvcTurnResponseEnd.Name = "dgvcTurnResponseEnd";
            this.dgvcTurnResponseEnd.ReadOnly = true;
            this.dgvcTurnResponseEnd.Width = 65;
            // 
            // dgvcTurnTotalDuration
            // 
            dataGridViewCellStyle3.Format = "0.000";
            this.dgvcTurnTotalDuration.DataPropertyName = "turnTotalTime";
            this.dgvcTurnTotalDuration.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvcTurnTotalDuration.HeaderText = "Total Time";
            this.dgvcTurnTotalDuration.Name = "dgvcTurnTotalDuration";
            this.dgvcTurnTotalDuration.ReadOnly = true;
            this.dgvcTurnTotalDuration.Width = 60;
            // 
            // dgvcTurnCycleTime
            // 
            dataGridViewCellStyle4.Format = "0.000";
            this.dgvcTurnCycleTime.DataPropertyName = "turnBackendTime";
            this.dgvcTurnCycleTime.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvcTurnCycleTime.HeaderText = "Backend Time";
            this.dgvcTurnCycleTime.Name = "dgvcTurnCycleTime";
            this.dgvcTurnCycleTime.ReadOnly = true;
            this.dgvcTurnCycleTime.Width = 60;
            // 
            // dgvcTurnBytes
            // 
            this.dgvcTurnBytes.DataPropertyName = "bytes";
            this.dgvcTurnBytes.HeaderText = "Bytes";
            this.dgvcTurnBytes.Name = "dgvcTurnBytes";
            this.dgvcTurnBytes.ReadOnly = true;
            this.dgvcTurnBytes.Width = 65;
            // 
            // dgvcTurnPackets
            // 
            this.dgvcTurnPackets.DataPropertyName = "packets";
            this.dgvcTurnPackets.HeaderText = "Packets";
            this.dgvcTurnPackets.Name = "dgvcTurnPackets";
            this.dgvcTurnPackets.ReadOnly = true;
            this.dgvcTurnPackets.Width = 55;
            // 
            // dgvcTurnWeight
            // 
            this.dgvcTurnWeight.DataPropertyName = "appTurnWeight";
            this.dgvcTurnWeight.HeaderText = "Weight";
            this.dgvcTurnWeight.Name = "dgvcTurnWeight";
            this.dgvcTurnWeight.ReadOnly = true;
            this.dgvcTurnWeight.Width = 50;
            // 
            // dgvcTurnResponseDecode
            // 
            this.dgvcTurnResponseDecode.DataPropertyName = "responseDecode";
            this.dgvcTurnResponseDecode.HeaderText = "Response Decode";
            this.dgvcTurnResponseDecode.Name = "dgvcTurnResponseDecode";
            this.dgvcTurnResponseDecode.ReadOnly = true;
            this.dgvcTurnResponseDecode.Width = 150;
            // 
            // dgvcTurnGantt
            // 
            this.dgvcTurnGantt.DataPropertyName = "Gantt";
            this.dgvcTurnGantt.HeaderText = "Gantt";
            this.dgvcTurnGantt.Name = "dgvcTurnGantt";
            this.dgvcTurnGantt.ReadOnly = true;
            this.dgvcTurnGantt.Width = 300;
            // 
            // cmsTurnGrid
            // 
            this.cmsTurnGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsiTurnDeleteColumn,
            this.cmsiTurnRestoreAllColumns,
            this.tsmiTurnWiresharkFilter});
            this.cmsTurnGrid.Name = "cmsTurnGrid";
            this.cmsTurnGrid.Size = new System.Drawing.Size(200, 70);
            this.cmsTurnGrid.Opening += new System.ComponentModel.CancelEventHandler(this.cmsTurnGrid_Opening);
            // 
            // cmsiTurnDeleteColumn
            // 
            this.cmsiTurnDeleteColumn.Name = "cmsiTurnDeleteColumn";
            this.cmsiTurnDeleteColumn.Size = new System.Drawing.Size(199, 22);
            this.cmsiTurnDeleteColumn.Text = "Hide column";
            this.cmsiTurnDeleteColumn.Click += new System.EventHandler(this.cmsiTurnDeleteColumn_Click);
            // 
            // cmsiTurnRestoreAllColumns
            // 
            this.cmsiTurnRestoreAllColumns.Name = "cmsiTurnRestoreAllColumns";
            this.cmsiTurnRestoreAllColumns.Size = new System.Drawing.Size(199, 22);
            this.cmsiTurnRestoreAllColumns.Text = "Restore all columns";
            this.cmsiTurnRestoreAllColumns.Click += new System.EventHandler(this.cmsiTurnRestoreAllColumns_Click);
            // 
            // tsmiTurnWiresharkFilter
            // 
            this.tsmiTurnWiresharkFilter.Name = "tsmiTurnWiresharkFilter";
            this.tsmiTurnWiresharkFilter.Size = new System.Drawing.Size(199, 22);
            this.tsmiTurnWiresharkFilter.Text = "Copy Wireshark filter";
            this.tsmiTurnWiresharkFilter.Click += new System.EventHandler(this.tsmiTurnWiresharkFilter_Click);
            // 
            // scTurnPayload
            // 
            this.scTurnPayload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTurnPayload.Location = new System.Drawing.Point(0, 0);
            this.scTurnPayload.Name = "scTurnPayload";
            // 
            // scTurnPayload.Panel1
            // 
            this.scTurnPayload.Panel1.Controls.Add(this.txtThreadDetailRequest);
            this.scTurnPayload.Panel1.Controls.Add(this.label11);
            // 
            // scTurnPayload.Panel2
            // 
            this.scTurnPayload.Panel2.Controls.Add(this.txtThreadDetailResponse);
            this.scTurnPayload.Panel2.Controls.Add(this.label12);
            this.scTurnPayload.Size = new System.Drawing.Size(942, 225);
            this.scTurnPayload.SplitterDistance = 469;
            this.scTurnPayload.TabIndex = 0;
            // 
            // txtThreadDetailRequest
            // 
            this.txtThreadDetailRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtThreadDetailRequest.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtThreadDetailRequest.Location = new System.Drawing.Point(0, 16);
            this.txtThreadDetailRequest.Multiline = true;
            this.txtThreadDetailRequest.Name = "txtThreadDetailRequest";
            this.txtThreadDetailRequest.ReadOnly = true;
            this.txtThreadDetailRequest.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtThreadDetailRequest.Size = new System.Drawing.Size(469, 209);
            this.txtThreadDetailRequest.TabIndex = 1;
            this.txtThreadDetailRequest.WordWrap = false;
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Top;
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(469, 16);
            this.label11.TabIndex = 0;
            this.label11.Text = "Request";
            // 
            // txtThreadDetailResponse
            // 
            this.txtThreadDetailResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtThreadDetailResponse.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtThreadDetailResponse.Location = new System.Drawing.Point(0, 16);
            this.txtThreadDetailResponse.Multiline = true;
            this.txtThreadDetailResponse.Name = "txtThreadDetailResponse";
            this.txtThreadDetailResponse.ReadOnly = true;
            this.txtThreadDetailResponse.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtThreadDetailResponse.Size = new System.Drawing.Size(469, 209);
            this.txtThreadDetailResponse.TabIndex = 1;
            this.txtThreadDetailResponse.WordWrap = false;
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(469, 16);
            this.label12.TabIndex = 0;
            this.label12.Text = "Response";
            // 
            // pnlTurnFilter
            // 
            this.pnlTurnFilter.Controls.Add(this.lTurnProcessingAborted);
            this.pnlTurnFilter.Controls.Add(this.lTurnTotalTurns);
            this.pnlTurnFilter.Controls.Add(this.rbTurnColorType);
            this.pnlTurnFilter.Controls.Add(this.rbTurnColorNodes);
            this.pnlTurnFilter.Controls.Add(this.rbTurnColorNone);
            this.pnlTurnFilter.Controls.Add(this.label18);
            this.pnlTurnFilter.Controls.Add(this.cbTurnFilterPort);
            this.pnlTurnFilter.Controls.Add(this.label10);
            this.pnlTurnFilter.Controls.Add(this.cbTurnFilterNode);
            this.pnlTurnFilter.Controls.Add(this.label9);
            this.pnlTurnFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTurnFilter.Location = new System.Drawing.Point(3, 3);
            this.pnlTurnFilter.Name = "pnlTurnFilter";
            this.pnlTurnFilter.Size = new System.Drawing.Size(942, 32);
            this.pnlTurnFilter.TabIndex = 0;
            // 
            // lTurnProcessingAborted
            // 
            this.lTurnProcessingAborted.AutoSize = true;
            this.lTurnProcessingAborted.ForeColor = System.Drawing.Color.Red;
            this.lTurnProcessingAborted.Location = new System.Drawing.Point(840, 9);
            this.lTurnProcessingAborted.Name = "lTurnProcessingAborted";
            this.lTurnProcessingAborted.Size = new System.Drawing.Size(101, 13);
            this.lTurnProcessingAborted.TabIndex = 9;
            this.lTurnProcessingAborted.Text = "Processing aborted";
            this.lTurnProcessingAborted.Visible = false;
            // 
            // lTurnTotalTurns
            // 
            this.lTurnTotalTurns.AutoSize = true;
            this.lTurnTotalTurns.Location = new System.Drawing.Point(750, 9);
            this.lTurnTotalTurns.Name = "lTurnTotalTurns";
            this.lTurnTotalTurns.Size = new System.Drawing.Size(0, 13);
            this.lTurnTotalTurns.TabIndex = 8;
            // 
            // rbTurnColorType
            // 
            this.rbTurnColorType.AutoSize = true;
            this.rbTurnColorType.Location = new System.Drawing.Point(690, 7);
            this.rbTurnColorType.Name = "rbTurnColorType";
            this.rbTurnColorType.Size = new System.Drawing.Size(44, 17);
            this.rbTurnColorType.TabIndex = 7;
            this.rbTurnColorType.Text = "Port";
            this.rbTurnColorType.UseVisualStyleBackColor = true;
            this.rbTurnColorType.CheckedChanged += new System.EventHandler(this.rbTurnColorType_CheckedChanged);
            // 
            // rbTurnColorNodes
            // 
            this.rbTurnColorNodes.AutoSize = true;
            this.rbTurnColorNodes.Location = new System.Drawing.Point(610, 7);
            this.rbTurnColorNodes.Name = "rbTurnColorNodes";
            this.rbTurnColorNodes.Size = new System.Drawing.Size(74, 17);
            this.rbTurnColorNodes.TabIndex = 6;
            this.rbTurnColorNodes.Text = "Node pair";
            this.rbTurnColorNodes.UseVisualStyleBackColor = true;
            this.rbTurnColorNodes.CheckedChanged += new System.EventHandler(this.rbTurnColorNodes_CheckedChanged);
            // 
            // rbTurnColorNone
            // 
            this.rbTurnColorNone.AutoSize = true;
            this.rbTurnColorNone.Checked = true;
            this.rbTurnColorNone.Location = new System.Drawing.Point(556, 7);
            this.rbTurnColorNone.Name = "rbTurnColorNone";
            this.rbTurnColorNone.Size = new System.Drawing.Size(51, 17);
            this.rbTurnColorNone.TabIndex = 5;
            this.rbTurnColorNone.TabStop = true;
            this.rbTurnColorNone.Text = "None";
            this.rbTurnColorNone.UseVisualStyleBackColor = true;
            this.rbTurnColorNone.CheckedChanged += new System.EventHandler(this.rbTurnColorNone_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(502, 9);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(48, 13);
            this.label18.TabIndex = 4;
            this.label18.Text = "Color by:";
            this.label18.Click += new System.EventHandler(this.label18_Click);
            // 
            // cbTurnFilterPort
            // 
            this.cbTurnFilterPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTurnFilterPort.FormattingEnabled = true;
            this.cbTurnFilterPort.Location = new System.Drawing.Point(400, 5);
            this.cbTurnFilterPort.Name = "cbTurnFilterPort";
            this.cbTurnFilterPort.Size = new System.Drawing.Size(90, 21);
            this.cbTurnFilterPort.TabIndex = 3;
            this.cbTurnFilterPort.SelectedIndexChanged += new System.EventHandler(this.cbTurnFilterPort_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(334, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Server port:";
            // 
            // cbTurnFilterNode
            // 
            this.cbTurnFilterNode.DisplayMember = "display";
            this.cbTurnFilterNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTurnFilterNode.FormattingEnabled = true;
            this.cbTurnFilterNode.Location = new System.Drawing.Point(64, 5);
            this.cbTurnFilterNode.Name = "cbTurnFilterNode";
            this.cbTurnFilterNode.Size = new System.Drawing.Size(260, 21);
            this.cbTurnFilterNode.TabIndex = 1;
            this.cbTurnFilterNode.SelectedIndexChanged += new System.EventHandler(this.cbTurnFilterNode_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Node pair:";
            // 
            // tabTimeSeries
            // 
            this.tabTimeSeries.Controls.Add(this.pnlTSGraph);
            this.tabTimeSeries.Controls.Add(this.pnlTSOptions);
            this.tabTimeSeries.Location = new System.Drawing.Point(4, 22);
            this.tabTimeSeries.Name = "tabTimeSeries";
            this.tabTimeSeries.Padding = new System.Windows.Forms.Padding(3);
            this.tabTimeSeries.Size = new System.Drawing.Size(948, 687);
            this.tabTimeSeries.TabIndex = 2;
            this.tabTimeSeries.Text = "Time Series";
            this.tabTimeSeries.UseVisualStyleBackColor = true;
            // 
            // pnlTSGraph
            // 
            this.pnlTSGraph.Controls.Add(this.zgTimeSeries);
            this.pnlTSGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTSGraph.Location = new System.Drawing.Point(3, 59);
            this.pnlTSGraph.Name = "pnlTSGraph";
            this.pnlTSGraph.Size = new System.Drawing.Size(942, 625);
            this.pnlTSGraph.TabIndex = 1;
            // 
            // zgTimeSeries
            // 
            this.zgTimeSeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zgTimeSeries.Location = new System.Drawing.Point(0, 0);
            this.zgTimeSeries.Name = "zgTimeSeries";
            this.zgTimeSeries.Size = new System.Drawing.Size(942, 625);
            this.zgTimeSeries.TabIndex = 0;
            // 
            // pnlTSOptions
            // 
            this.pnlTSOptions.Controls.Add(this.cbTSShowSymbols);
            this.pnlTSOptions.Controls.Add(this.gbTSResolution);
            this.pnlTSOptions.Controls.Add(this.gbTSUnit);
            this.pnlTSOptions.Controls.Add(this.cbTimeSeriesConversation);
            this.pnlTSOptions.Controls.Add(this.label13);
            this.pnlTSOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTSOptions.Location = new System.Drawing.Point(3, 3);
            this.pnlTSOptions.Name = "pnlTSOptions";
            this.pnlTSOptions.Size = new System.Drawing.Size(942, 56);
            this.pnlTSOptions.TabIndex = 0;
            // 
            // cbTSShowSymbols
            // 
            this.cbTSShowSymbols.AutoSize = true;
            this.cbTSShowSymbols.Location = new System.Drawing.Point(840, 24);
            this.cbTSShowSymbols.Name = "cbTSShowSymbols";
            this.cbTSShowSymbols.Size = new System.Drawing.Size(92, 17);
            this.cbTSShowSymbols.TabIndex = 4;
            this.cbTSShowSymbols.Text = "Show symbols";
            this.cbTSShowSymbols.UseVisualStyleBackColor = true;
            this.cbTSShowSymbols.Click += new System.EventHandler(this.rbTimeSeries_Click);
            // 
            // gbTSResolution
            // 
            this.gbTSResolution.Controls.Add(this.rbTSRes5000);
            this.gbTSResolution.Controls.Add(this.rbTSRes1000);
            this.gbTSResolution.Controls.Add(this.rbTSRes500);
            this.gbTSResolution.Controls.Add(this.rbTSRes100);
            this.gbTSResolution.Location = new System.Drawing.Point(622, 2);
            this.gbTSResolution.Name = "gbTSResolution";
            this.gbTSResolution.Size = new System.Drawing.Size(210, 48);
            this.gbTSResolution.TabIndex = 3;
            this.gbTSResolution.TabStop = false;
            this.gbTSResolution.Text = "Resolution";
            // 
            // rbTSRes5000
            // 
            this.rbTSRes5000.AutoSize = true;
            this.rbTSRes5000.Location = new System.Drawing.Point(150, 20);
            this.rbTSRes5000.Name = "rbTSRes5000";
            this.rbTSRes5000.Size = new System.Drawing.Size(39, 17);
            this.rbTSRes5000.TabIndex = 3;
            this.rbTSRes5000.Text = "5 s";
            this.rbTSRes5000.UseVisualStyleBackColor = true;
            this.rbTSRes5000.Click += new System.EventHandler(this.rbTSRes_Click);
            // 
            // rbTSRes1000
            // 
            this.rbTSRes1000.AutoSize = true;
            this.rbTSRes1000.Checked = true;
            this.rbTSRes1000.Location = new System.Drawing.Point(108, 20);
            this.rbTSRes1000.Name = "rbTSRes1000";
            this.rbTSRes1000.Size = new System.Drawing.Size(39, 17);
            this.rbTSRes1000.TabIndex = 2;
            this.rbTSRes1000.TabStop = true;
            this.rbTSRes1000.Text = "1 s";
            this.rbTSRes1000.UseVisualStyleBackColor = true;
            this.rbTSRes1000.Click += new System.EventHandler(this.rbTSRes_Click);
            // 
            // rbTSRes500
            // 
            this.rbTSRes500.AutoSize = true;
            this.rbTSRes500.Location = new System.Drawing.Point(58, 20);
            this.rbTSRes500.Name = "rbTSRes500";
            this.rbTSRes500.Size = new System.Drawing.Size(48, 17);
            this.rbTSRes500.TabIndex = 1;
            this.rbTSRes500.Text = "0.5 s";
            this.rbTSRes500.UseVisualStyleBackColor = true;
            this.rbTSRes500.Click += new System.EventHandler(this.rbTSRes_Click);
            // 
            // rbTSRes100
            // 
            this.rbTSRes100.AutoSize = true;
            this.rbTSRes100.Location = new System.Drawing.Point(8, 20);
            this.rbTSRes100.Name = "rbTSRes100";
            this.rbTSRes100.Size = new System.Drawing.Size(48, 17);
            this.rbTSRes100.TabIndex = 0;
            this.rbTSRes100.Text = "0.1 s";
            this.rbTSRes100.UseVisualStyleBackColor = true;
            this.rbTSRes100.Click += new System.EventHandler(this.rbTSRes_Click);
            // 
            // gbTSUnit
            // 
            this.gbTSUnit.Controls.Add(this.rbAWS);
            this.gbTSUnit.Controls.Add(this.rbPPS);
            this.gbTSUnit.Controls.Add(this.rbBPS);
            this.gbTSUnit.Controls.Add(this.rbPackets);
            this.gbTSUnit.Controls.Add(this.rbBytes);
            this.gbTSUnit.Location = new System.Drawing.Point(236, 2);
            this.gbTSUnit.Name = "gbTSUnit";
            this.gbTSUnit.Size = new System.Drawing.Size(380, 48);
            this.gbTSUnit.TabIndex = 2;
            this.gbTSUnit.TabStop = false;
            this.gbTSUnit.Text = "Unit";
            // 
            // rbAWS
            // 
            this.rbAWS.AutoSize = true;
            this.rbAWS.Location = new System.Drawing.Point(228, 20);
            this.rbAWS.Name = "rbAWS";
            this.rbAWS.Size = new System.Drawing.Size(106, 17);
            this.rbAWS.TabIndex = 4;
            this.rbAWS.Text = "Avg. TCP Window";
            this.rbAWS.UseVisualStyleBackColor = true;
            this.rbAWS.Click += new System.EventHandler(this.rbTimeSeries_Click);
            // 
            // rbPPS
            // 
            this.rbPPS.AutoSize = true;
            this.rbPPS.Location = new System.Drawing.Point(180, 20);
            this.rbPPS.Name = "rbPPS";
            this.rbPPS.Size = new System.Drawing.Size(42, 17);
            this.rbPPS.TabIndex = 3;
            this.rbPPS.Text = "pps";
            this.rbPPS.UseVisualStyleBackColor = true;
            this.rbPPS.Click += new System.EventHandler(this.rbTimeSeries_Click);
            // 
            // rbBPS
            // 
            this.rbBPS.AutoSize = true;
            this.rbBPS.Location = new System.Drawing.Point(132, 20);
            this.rbBPS.Name = "rbBPS";
            this.rbBPS.Size = new System.Drawing.Size(42, 17);
            this.rbBPS.TabIndex = 2;
            this.rbBPS.Text = "bps";
            this.rbBPS.UseVisualStyleBackColor = true;
            this.rbBPS.Click += new System.EventHandler(this.rbTimeSeries_Click);
            // 
            // rbPackets
            // 
            this.rbPackets.AutoSize = true;
            this.rbPackets.Location = new System.Drawing.Point(64, 20);
            this.rbPackets.Name = "rbPackets";
            this.rbPackets.Size = new System.Drawing.Size(64, 17);
            this.rbPackets.TabIndex = 1;
            this.rbPackets.Text = "Packets";
            this.rbPackets.UseVisualStyleBackColor = true;
            this.rbPackets.Click += new System.EventHandler(this.rbTimeSeries_Click);
            // 
            // rbBytes
            // 
            this.rbBytes.AutoSize = true;
            this.rbBytes.Checked = true;
            this.rbBytes.Location = new System.Drawing.Point(8, 20);
            this.rbBytes.Name = "rbBytes";
            this.rbBytes.Size = new System.Drawing.Size(51, 17);
            this.rbBytes.TabIndex = 0;
            this.rbBytes.TabStop = true;
            this.rbBytes.Text = "Bytes";
            this.rbBytes.UseVisualStyleBackColor = true;
            this.rbBytes.Click += new System.EventHandler(this.rbTimeSeries_Click);
            // 
            // cbTimeSeriesConversation
            // 
            this.cbTimeSeriesConversation.DisplayMember = "display";
            this.cbTimeSeriesConversation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTimeSeriesConversation.FormattingEnabled = true;
            this.cbTimeSeriesConversation.Location = new System.Drawing.Point(6, 24);
            this.cbTimeSeriesConversation.Name = "cbTimeSeriesConversation";
            this.cbTimeSeriesConversation.Size = new System.Drawing.Size(220, 21);
            this.cbTimeSeriesConversation.TabIndex = 1;
            this.cbTimeSeriesConversation.SelectedIndexChanged += new System.EventHandler(this.cbTimeSeriesConversation_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Conversation:";
            // 
            // tabExpert
            // 
            this.tabExpert.Controls.Add(this.wbExpert);
            this.tabExpert.Location = new System.Drawing.Point(4, 22);
            this.tabExpert.Name = "tabExpert";
            this.tabExpert.Padding = new System.Windows.Forms.Padding(3);
            this.tabExpert.Size = new System.Drawing.Size(948, 687);
            this.tabExpert.TabIndex = 3;
            this.tabExpert.Text = "Expert";
            this.tabExpert.UseVisualStyleBackColor = true;
            // 
            // wbExpert
            // 
            this.wbExpert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbExpert.Location = new System.Drawing.Point(3, 3);
            this.wbExpert.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbExpert.Name = "wbExpert";
            this.wbExpert.Size = new System.Drawing.Size(942, 681);
            this.wbExpert.TabIndex = 0;
            // 
            // tabPredictor
            // 
            this.tabPredictor.Controls.Add(this.gbPResults);
            this.tabPredictor.Controls.Add(this.gpSummaryPredictor);
            this.tabPredictor.Location = new System.Drawing.Point(4, 22);
            this.tabPredictor.Name = "tabPredictor";
            this.tabPredictor.Padding = new System.Windows.Forms.Padding(3);
            this.tabPredictor.Size = new System.Drawing.Size(948, 687);
            this.tabPredictor.TabIndex = 4;
            this.tabPredictor.Text = "Predictor";
            this.tabPredictor.UseVisualStyleBackColor = true;
            // 
            // gbPResults
            // 
            this.gbPResults.Controls.Add(this.lPMultiTierWarning);
            this.gbPResults.Controls.Add(this.sbPTrace);
            this.gbPResults.Controls.Add(this.txtPResultTraceP);
            this.gbPResults.Controls.Add(this.label21);
            this.gbPResults.Controls.Add(this.sbOTrace);
            this.gbPResults.Controls.Add(this.txtPResultTraceO);
            this.gbPResults.Controls.Add(this.label20);
            this.gbPResults.Controls.Add(this.sbPTier);
            this.gbPResults.Controls.Add(this.txtPResultTierP);
            this.gbPResults.Controls.Add(this.lPTier2);
            this.gbPResults.Controls.Add(this.sbOTier);
            this.gbPResults.Controls.Add(this.txtPResultTierO);
            this.gbPResults.Controls.Add(this.lPTier1);
            this.gbPResults.Controls.Add(this.label19);
            this.gbPResults.Location = new System.Drawing.Point(8, 186);
            this.gbPResults.Name = "gbPResults";
            this.gbPResults.Size = new System.Drawing.Size(520, 186);
            this.gbPResults.TabIndex = 1;
            this.gbPResults.TabStop = false;
            this.gbPResults.Text = "Results";
            this.gbPResults.Visible = false;
            // 
            // lPMultiTierWarning
            // 
            this.lPMultiTierWarning.ForeColor = System.Drawing.Color.DarkRed;
            this.lPMultiTierWarning.Location = new System.Drawing.Point(12, 148);
            this.lPMultiTierWarning.Name = "lPMultiTierWarning";
            this.lPMultiTierWarning.Size = new System.Drawing.Size(500, 30);
            this.lPMultiTierWarning.TabIndex = 13;
            this.lPMultiTierWarning.Text = "This trace has several tiers (node pairs). Only the tier of the selected node pair is predicted; the rest of the trace is kept as captured.";
            // 
            // sbPTrace
            // 
            this.sbPTrace.BackColor = System.Drawing.Color.White;
            this.sbPTrace.Location = new System.Drawing.Point(220, 121);
            this.sbPTrace.Margin = new System.Windows.Forms.Padding(0);
            this.sbPTrace.MaximumSize = new System.Drawing.Size(100, 15);
            this.sbPTrace.MinimumSize = new System.Drawing.Size(100, 15);
            this.sbPTrace.Name = "sbPTrace";
            this.sbPTrace.Size = new System.Drawing.Size(100, 15);
            this.sbPTrace.TabIndex = 12;
            // 
            // txtPResultTraceP
            // 
            this.txtPResultTraceP.Location = new System.Drawing.Point(130, 118);
            this.txtPResultTraceP.Name = "txtPResultTraceP";
            this.txtPResultTraceP.ReadOnly = true;
            this.txtPResultTraceP.Size = new System.Drawing.Size(80, 20);
            this.txtPResultTraceP.TabIndex = 11;
            this.txtPResultTraceP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 121);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(83, 13);
            this.label21.TabIndex = 10;
            this.label21.Text = "Trace predicted";
            // 
            // sbOTrace
            // 
            this.sbOTrace.BackColor = System.Drawing.Color.White;
            this.sbOTrace.Location = new System.Drawing.Point(220, 95);
            this.sbOTrace.Margin = new System.Windows.Forms.Padding(0);
            this.sbOTrace.MaximumSize = new System.Drawing.Size(100, 15);
            this.sbOTrace.MinimumSize = new System.Drawing.Size(100, 15);
            this.sbOTrace.Name = "sbOTrace";
            this.sbOTrace.Size = new System.Drawing.Size(100, 15);
            this.sbOTrace.TabIndex = 9;
            // 
            // txtPResultTraceO
            // 
            this.txtPResultTraceO.Location = new System.Drawing.Point(130, 92);
            this.txtPResultTraceO.Name = "txtPResultTraceO";
            this.txtPResultTraceO.ReadOnly = true;
            this.txtPResultTraceO.Size = new System.Drawing.Size(80, 20);
            this.txtPResultTraceO.TabIndex = 8;
            this.txtPResultTraceO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(12, 95);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(75, 13);
            this.label20.TabIndex = 7;
            this.label20.Text = "Trace original";
            // 
            // sbPTier
            // 
            this.sbPTier.BackColor = System.Drawing.Color.White;
            this.sbPTier.Location = new System.Drawing.Point(220, 69);
            this.sbPTier.Margin = new System.Windows.Forms.Padding(0);
            this.sbPTier.MaximumSize = new System.Drawing.Size(100, 15);
            this.sbPTier.MinimumSize = new System.Drawing.Size(100, 15);
            this.sbPTier.Name = "sbPTier";
            this.sbPTier.Size = new System.Drawing.Size(100, 15);
            this.sbPTier.TabIndex = 6;
            // 
            // txtPResultTierP
            // 
            this.txtPResultTierP.Location = new System.Drawing.Point(130, 66);
            this.txtPResultTierP.Name = "txtPResultTierP";
            this.txtPResultTierP.ReadOnly = true;
            this.txtPResultTierP.Size = new System.Drawing.Size(80, 20);
            this.txtPResultTierP.TabIndex = 5;
            this.txtPResultTierP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lPTier2
            // 
            this.lPTier2.AutoSize = true;
            this.lPTier2.Location = new System.Drawing.Point(12, 69);
            this.lPTier2.Name = "lPTier2";
            this.lPTier2.Size = new System.Drawing.Size(74, 13);
            this.lPTier2.TabIndex = 4;
            this.lPTier2.Text = "Tier predicted";
            // 
            // sbOTier
            // 
            this.sbOTier.BackColor = System.Drawing.Color.White;
            this.sbOTier.Location = new System.Drawing.Point(220, 43);
            this.sbOTier.Margin = new System.Windows.Forms.Padding(0);
            this.sbOTier.MaximumSize = new System.Drawing.Size(100, 15);
            this.sbOTier.MinimumSize = new System.Drawing.Size(100, 15);
            this.sbOTier.Name = "sbOTier";
            this.sbOTier.Size = new System.Drawing.Size(100, 15);
            this.sbOTier.TabIndex = 3;
            // 
            // txtPResultTierO
            // 
            this.txtPResultTierO.Location = new System.Drawing.Point(130, 40);
            this.txtPResultTierO.Name = "txtPResultTierO";
            this.txtPResultTierO.ReadOnly = true;
            this.txtPResultTierO.Size = new System.Drawing.Size(80, 20);
            this.txtPResultTierO.TabIndex = 2;
            this.txtPResultTierO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lPTier1
            // 
            this.lPTier1.AutoSize = true;
            this.lPTier1.Location = new System.Drawing.Point(12, 43);
            this.lPTier1.Name = "lPTier1";
            this.lPTier1.Size = new System.Drawing.Size(66, 13);
            this.lPTier1.TabIndex = 1;
            this.lPTier1.Text = "Tier original";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(130, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(64, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Duration (s)";
            // 
            // gpSummaryPredictor
            // 
            this.gpSummaryPredictor.Controls.Add(this.btnSPCalculate);
            this.gpSummaryPredictor.Controls.Add(this.cbPTCPWindow);
            this.gpSummaryPredictor.Controls.Add(this.label17);
            this.gpSummaryPredictor.Controls.Add(this.nudPLatency);
            this.gpSummaryPredictor.Controls.Add(this.label16);
            this.gpSummaryPredictor.Controls.Add(this.cbPBandwidth);
            this.gpSummaryPredictor.Controls.Add(this.label15);
            this.gpSummaryPredictor.Controls.Add(this.cbSPNodePair);
            this.gpSummaryPredictor.Controls.Add(this.label14);
            this.gpSummaryPredictor.Location = new System.Drawing.Point(8, 8);
            this.gpSummaryPredictor.Name = "gpSummaryPredictor";
            this.gpSummaryPredictor.Size = new System.Drawing.Size(520, 170);
            this.gpSummaryPredictor.TabIndex = 0;
            this.gpSummaryPredictor.TabStop = false;
            this.gpSummaryPredictor.Text = "Prediction inputs";
            this.gpSummaryPredictor.Enter += new System.EventHandler(this.gpSummaryPredictor_Enter);
            // 
            // btnSPCalculate
            // 
            this.btnSPCalculate.Location = new System.Drawing.Point(110, 134);
            this.btnSPCalculate.Name = "btnSPCalculate";
            this.btnSPCalculate.Size = new System.Drawing.Size(90, 25);
            this.btnSPCalculate.TabIndex = 8;
            this.btnSPCalculate.Text = "Calculate";
            this.btnSPCalculate.UseVisualStyleBackColor = true;
            this.btnSPCalculate.Click += new System.EventHandler(this.btnSPCalculate_Click);
            // 
            // cbPTCPWindow
            // 
            this.cbPTCPWindow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPTCPWindow.FormattingEnabled = true;
            this.cbPTCPWindow.Items.AddRange(new object[] {
            "8 KB",
            "16 KB",
            "32 KB",
            "64 KB",
            "128 KB",
            "1 MB"});
            this.cbPTCPWindow.Location = new System.Drawing.Point(110, 104);
            this.cbPTCPWindow.Name = "cbPTCPWindow";
            this.cbPTCPWindow.Size = new System.Drawing.Size(120, 21);
            this.cbPTCPWindow.TabIndex = 7;
            this.cbPTCPWindow.SelectedIndexChanged += new System.EventHandler(this.cbPTCPWindow_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 108);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 13);
            this.label17.TabIndex = 6;
            this.label17.Text = "TCP window:";
            this.label17.Click += new System.EventHandler(this.label17_Click);
            // 
            // nudPLatency
            // 
            this.nudPLatency.Location = new System.Drawing.Point(110, 77);
            this.nudPLatency.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nudPLatency.Name = "nudPLatency";
            this.nudPLatency.Size = new System.Drawing.Size(120, 20);
            this.nudPLatency.TabIndex = 5;
            this.nudPLatency.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudPLatency.ValueChanged += new System.EventHandler(this.nudPLatency_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 80);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(70, 13);
            this.label16.TabIndex = 4;
            this.label16.Text = "Latency (ms):";
            // 
            // cbPBandwidth
            // 
            this.cbPBandwidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPBandwidth.FormattingEnabled = true;
            this.cbPBandwidth.Items.AddRange(new object[] {
            "56 Kbps",
            "256 Kbps",
            "1.5 Mbps",
            "10 Mbps",
            "45 Mbps",
            "100 Mbps",
            "1 Gbps"});
            this.cbPBandwidth.Location = new System.Drawing.Point(110, 49);
            this.cbPBandwidth.Name = "cbPBandwidth";
            this.cbPBandwidth.Size = new System.Drawing.Size(120, 21);
            this.cbPBandwidth.TabIndex = 3;
            this.cbPBandwidth.SelectedIndexChanged += new System.EventHandler(this.cbPBandwidth_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 53);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 13);
            this.label15.TabIndex = 2;
            this.label15.Text = "Bandwidth:";
            // 
            // cbSPNodePair
            // 
            this.cbSPNodePair.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSPNodePair.FormattingEnabled = true;
            this.cbSPNodePair.Location = new System.Drawing.Point(110, 21);
            this.cbSPNodePair.Name = "cbSPNodePair";
            this.cbSPNodePair.Size = new System.Drawing.Size(290, 21);
            this.cbSPNodePair.TabIndex = 1;
            this.cbSPNodePair.SelectedIndexChanged += new System.EventHandler(this.cbSPNodePair_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(56, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Node pair:";
            this.label14.Click += new System.EventHandler(this.label14_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.tsMain);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TraceAnalyzer";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTraceFiles)).EndInit();
            this.cmsTraceList.ResumeLayout(false);
            this.pnlTraceHeader.ResumeLayout(false);
            this.pnlTraceHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRefresh)).EndInit();
            this.tabcontrolMain.ResumeLayout(false);
            this.tabConversations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvConversation)).EndInit();
            this.cmsConversationGrid.ResumeLayout(false);
            this.pnlConvSummary.ResumeLayout(false);
            this.pnlConvSummary.PerformLayout();
            this.tabTurnDetails.ResumeLayout(false);
            this.scTurnDetails.Panel1.ResumeLayout(false);
            this.scTurnDetails.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scTurnDetails)).EndInit();
            this.scTurnDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTurnDetails)).EndInit();
            this.cmsTurnGrid.ResumeLayout(false);
            this.scTurnPayload.Panel1.ResumeLayout(false);
            this.scTurnPayload.Panel1.PerformLayout();
            this.scTurnPayload.Panel2.ResumeLayout(false);
            this.scTurnPayload.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scTurnPayload)).EndInit();
            this.scTurnPayload.ResumeLayout(false);
            this.pnlTurnFilter.ResumeLayout(false);
            this.pnlTurnFilter.PerformLayout();
            this.tabTimeSeries.ResumeLayout(false);
            this.pnlTSGraph.ResumeLayout(false);
            this.pnlTSOptions.ResumeLayout(false);
            this.pnlTSOptions.PerformLayout();
            this.gbTSResolution.ResumeLayout(false);
            this.gbTSResolution.PerformLayout();
            this.gbTSUnit.ResumeLayout(false);
            this.gbTSUnit.PerformLayout();
            this.tabExpert.ResumeLayout(false);
            this.tabPredictor.ResumeLayout(false);
            this.gbPResults.ResumeLayout(false);
            this.gbPResults.PerformLayout();
            this.gpSummaryPredictor.ResumeLayout(false);
            this.gpSummaryPredictor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPLatency)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbOpen;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.Windows.Forms.ToolStripButton tsbWireShark;
        private System.Windows.Forms.ToolStripButton tsbHTTP;
        private System.Windows.Forms.ToolStripButton tsbExcel;
        private System.Windows.Forms.ToolStripButton tsbOptions;
        private System.Windows.Forms.ToolStripButton tsbSummary;
        private System.Windows.Forms.ToolStripButton tsbCapture;
        private System.Windows.Forms.ToolStripButton tsbTools;
        private System.Windows.Forms.ToolStripButton tsbMainStop;
        private System.Windows.Forms.ToolStripButton tsbAbout;
        private System.Windows.Forms.StatusStrip ssMain;
        private System.Windows.Forms.ToolStripStatusLabel tsslMain;
        private System.Windows.Forms.ToolStripStatusLabel tsslMainMB;
        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.DataGridView dgvTraceFiles;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTraceFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTraceFileSize;
        private System.Windows.Forms.ContextMenuStrip cmsTraceList;
        private System.Windows.Forms.ToolStripMenuItem tsmiTraceListWireshark;
        private System.Windows.Forms.ToolStripMenuItem tsmiTraceListReanalyze;
        private System.Windows.Forms.ToolStripMenuItem tsmiTraceListDelete;
        private System.Windows.Forms.Panel pnlTraceHeader;
        private System.Windows.Forms.PictureBox pbRefresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tabcontrolMain;
        private System.Windows.Forms.TabPage tabConversations;
        private System.Windows.Forms.DataGridView dgvConversation;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcConvIpType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcConvIp01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcConvIp02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcConvPort01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcConvPort02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcConvEndPoint01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcConvEndPoint02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcConvBytes01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcConvPackets01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcConvBytes02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcConvPackets02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcConvStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcConvEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcConvLatency;
        private GanttColumn.DataGridViewGanttColumn dgvcConvGantt;
        private System.Windows.Forms.ContextMenuStrip cmsConversationGrid;
        private System.Windows.Forms.ToolStripMenuItem tsmiConversationColumnDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiConversationResetGrid;
        private System.Windows.Forms.ToolStripMenuItem tsmiConversationWireshark;
        private System.Windows.Forms.Panel pnlConvSummary;
        private System.Windows.Forms.CheckBox cbPortLevelDetail;
        private System.Windows.Forms.Label lSPSumCaptureTimestamp;
        private System.Windows.Forms.Label lSPSumPackets;
        private System.Windows.Forms.Label lSPSumBytes;
        private System.Windows.Forms.Label lSPSumDuration;
        private System.Windows.Forms.Label lSPSumFileSize;
        private System.Windows.Forms.Label lSPSumName;
        private System.Windows.Forms.Label lSPSumFullName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabTurnDetails;
        private System.Windows.Forms.SplitContainer scTurnDetails;
        private System.Windows.Forms.DataGridView dgvTurnDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTurnTurnId;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTurnProtocol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTurnFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTurnTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTurnIp01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTurnIp02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTurnPort01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTurnPort02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTurnFirstPacketNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTurnLastPacketNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTurnRequestStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTurnResponseEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTurnTotalDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTurnCycleTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTurnBytes;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTurnPackets;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTurnWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTurnResponseDecode;
        private GanttColumn.DataGridViewGanttColumn dgvcTurnGantt;
        private System.Windows.Forms.ContextMenuStrip cmsTurnGrid;
        private System.Windows.Forms.ToolStripMenuItem cmsiTurnDeleteColumn;
        private System.Windows.Forms.ToolStripMenuItem cmsiTurnRestoreAllColumns;
        private System.Windows.Forms.ToolStripMenuItem tsmiTurnWiresharkFilter;
        private System.Windows.Forms.SplitContainer scTurnPayload;
        private System.Windows.Forms.TextBox txtThreadDetailRequest;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtThreadDetailResponse;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel pnlTurnFilter;
        private System.Windows.Forms.Label lTurnProcessingAborted;
        private System.Windows.Forms.Label lTurnTotalTurns;
        private System.Windows.Forms.RadioButton rbTurnColorType;
        private System.Windows.Forms.RadioButton rbTurnColorNodes;
        private System.Windows.Forms.RadioButton rbTurnColorNone;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cbTurnFilterPort;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbTurnFilterNode;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabTimeSeries;
        private System.Windows.Forms.Panel pnlTSGraph;
        private ZedGraph.ZedGraphControl zgTimeSeries;
        private System.Windows.Forms.Panel pnlTSOptions;
        private System.Windows.Forms.CheckBox cbTSShowSymbols;
        private System.Windows.Forms.GroupBox gbTSResolution;
        private System.Windows.Forms.RadioButton rbTSRes5000;
        private System.Windows.Forms.RadioButton rbTSRes1000;
        private System.Windows.Forms.RadioButton rbTSRes500;
        private System.Windows.Forms.RadioButton rbTSRes100;
        private System.Windows.Forms.GroupBox gbTSUnit;
        private System.Windows.Forms.RadioButton rbAWS;
        private System.Windows.Forms.RadioButton rbPPS;
        private System.Windows.Forms.RadioButton rbBPS;
        private System.Windows.Forms.RadioButton rbPackets;
        private System.Windows.Forms.RadioButton rbBytes;
        private System.Windows.Forms.ComboBox cbTimeSeriesConversation;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TabPage tabExpert;
        private System.Windows.Forms.WebBrowser wbExpert;
        private System.Windows.Forms.TabPage tabPredictor;
        private System.Windows.Forms.GroupBox gbPResults;
        private System.Windows.Forms.Label lPMultiTierWarning;
        private TraceAnalyzer.simpleBar sbPTrace;
        private System.Windows.Forms.TextBox txtPResultTraceP;
        private System.Windows.Forms.Label label21;
        private TraceAnalyzer.simpleBar sbOTrace;
        private System.Windows.Forms.TextBox txtPResultTraceO;
        private System.Windows.Forms.Label label20;
        private TraceAnalyzer.simpleBar sbPTier;
        private System.Windows.Forms.TextBox txtPResultTierP;
        private System.Windows.Forms.Label lPTier2;
        private TraceAnalyzer.simpleBar sbOTier;
        private System.Windows.Forms.TextBox txtPResultTierO;
        private System.Windows.Forms.Label lPTier1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox gpSummaryPredictor;
        private System.Windows.Forms.Button btnSPCalculate;
        private System.Windows.Forms.ComboBox cbPTCPWindow;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown nudPLatency;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cbPBandwidth;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbSPNodePair;
        private System.Windows.Forms.Label label14;
    }
}
