namespace TraceAnalyzer
{
    partial class frmOptions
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
            this.gbDisplay = new System.Windows.Forms.GroupBox();
            this.cbUseFriendlyNames = new System.Windows.Forms.CheckBox();
            this.cbIncludeTrailingAcks = new System.Windows.Forms.CheckBox();
            this.cbHTTPStatusCodeOnly = new System.Windows.Forms.CheckBox();
            this.cbSimpleThreadDetailDecode = new System.Windows.Forms.CheckBox();
            this.cbUseCustomGridLayout = new System.Windows.Forms.CheckBox();
            this.gbTurns = new System.Windows.Forms.GroupBox();
            this.lblTurnWarning = new System.Windows.Forms.Label();
            this.nudTurnWarning = new System.Windows.Forms.NumericUpDown();
            this.lblTurnDelayWarning = new System.Windows.Forms.Label();
            this.nudTurnDelayWarning = new System.Windows.Forms.NumericUpDown();
            this.lblMaxDecodeLength = new System.Windows.Forms.Label();
            this.nudMaxDecodeLength = new System.Windows.Forms.NumericUpDown();
            this.gbExpert = new System.Windows.Forms.GroupBox();
            this.lblMaxClientDelay = new System.Windows.Forms.Label();
            this.nudMaxClientDelay = new System.Windows.Forms.NumericUpDown();
            this.lblMaxTierDelay = new System.Windows.Forms.Label();
            this.nudMaxTierDelay = new System.Windows.Forms.NumericUpDown();
            this.lblMaxConversationDataTransfered = new System.Windows.Forms.Label();
            this.nudMaxConversationDataTransfered = new System.Windows.Forms.NumericUpDown();
            this.lblMaxConversationTurns = new System.Windows.Forms.Label();
            this.nudMaxConversationTurns = new System.Windows.Forms.NumericUpDown();
            this.lblMaxHTTPConnections = new System.Windows.Forms.Label();
            this.nudMaxHTTPConnections = new System.Windows.Forms.NumericUpDown();
            this.lblMaxUncompressedText = new System.Windows.Forms.Label();
            this.nudMaxUncompressedText = new System.Windows.Forms.NumericUpDown();
            this.gbFriendlyNames = new System.Windows.Forms.GroupBox();
            this.dgvFriendlyNames = new System.Windows.Forms.DataGridView();
            this.dgvcFriendlyIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcFriendlyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbServerPorts = new System.Windows.Forms.GroupBox();
            this.dgvServerPorts = new System.Windows.Forms.DataGridView();
            this.dgvcServerPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbDisplay.SuspendLayout();
            this.gbTurns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTurnWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTurnDelayWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxDecodeLength)).BeginInit();
            this.gbExpert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxClientDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxTierDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxConversationDataTransfered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxConversationTurns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxHTTPConnections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxUncompressedText)).BeginInit();
            this.gbFriendlyNames.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFriendlyNames)).BeginInit();
            this.gbServerPorts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServerPorts)).BeginInit();
            this.SuspendLayout();
            // 
            // gbDisplay
            // 
            this.gbDisplay.Controls.Add(this.cbUseFriendlyNames);
            this.gbDisplay.Controls.Add(this.cbIncludeTrailingAcks);
            this.gbDisplay.Controls.Add(this.cbHTTPStatusCodeOnly);
            this.gbDisplay.Controls.Add(this.cbSimpleThreadDetailDecode);
            this.gbDisplay.Controls.Add(this.cbUseCustomGridLayout);
            this.gbDisplay.Location = new System.Drawing.Point(12, 12);
            this.gbDisplay.Name = "gbDisplay";
            this.gbDisplay.Size = new System.Drawing.Size(300, 140);
            this.gbDisplay.TabIndex = 0;
            this.gbDisplay.TabStop = false;
            this.gbDisplay.Text = "Display";
            // 
            // cbUseFriendlyNames
            // 
            this.cbUseFriendlyNames.AutoSize = true;
            this.cbUseFriendlyNames.Location = new System.Drawing.Point(9, 20);
            this.cbUseFriendlyNames.Name = "cbUseFriendlyNames";
            this.cbUseFriendlyNames.Size = new System.Drawing.Size(284, 17);
            this.cbUseFriendlyNames.TabIndex = 0;
            this.cbUseFriendlyNames.Text = "Show friendly names in place of IP addresses";
            this.cbUseFriendlyNames.UseVisualStyleBackColor = true;
            // 
            // cbIncludeTrailingAcks
            // 
            this.cbIncludeTrailingAcks.AutoSize = true;
            this.cbIncludeTrailingAcks.Location = new System.Drawing.Point(9, 43);
            this.cbIncludeTrailingAcks.Name = "cbIncludeTrailingAcks";
            this.cbIncludeTrailingAcks.Size = new System.Drawing.Size(236, 17);
            this.cbIncludeTrailingAcks.TabIndex = 1;
            this.cbIncludeTrailingAcks.Text = "Include trailing ACKs in turn timing";
            this.cbIncludeTrailingAcks.UseVisualStyleBackColor = true;
            // 
            // cbHTTPStatusCodeOnly
            // 
            this.cbHTTPStatusCodeOnly.AutoSize = true;
            this.cbHTTPStatusCodeOnly.Location = new System.Drawing.Point(9, 66);
            this.cbHTTPStatusCodeOnly.Name = "cbHTTPStatusCodeOnly";
            this.cbHTTPStatusCodeOnly.Size = new System.Drawing.Size(278, 17);
            this.cbHTTPStatusCodeOnly.TabIndex = 2;
            this.cbHTTPStatusCodeOnly.Text = "Show only the HTTP status code of responses";
            this.cbHTTPStatusCodeOnly.UseVisualStyleBackColor = true;
            // 
            // cbSimpleThreadDetailDecode
            // 
            this.cbSimpleThreadDetailDecode.AutoSize = true;
            this.cbSimpleThreadDetailDecode.Location = new System.Drawing.Point(9, 89);
            this.cbSimpleThreadDetailDecode.Name = "cbSimpleThreadDetailDecode";
            this.cbSimpleThreadDetailDecode.Size = new System.Drawing.Size(266, 17);
            this.cbSimpleThreadDetailDecode.TabIndex = 3;
            this.cbSimpleThreadDetailDecode.Text = "Simple decode of the request and response";
            this.cbSimpleThreadDetailDecode.UseVisualStyleBackColor = true;
            // 
            // cbUseCustomGridLayout
            // 
            this.cbUseCustomGridLayout.AutoSize = true;
            this.cbUseCustomGridLayout.Location = new System.Drawing.Point(9, 112);
            this.cbUseCustomGridLayout.Name = "cbUseCustomGridLayout";
            this.cbUseCustomGridLayout.Size = new System.Drawing.Size(176, 17);
            this.cbUseCustomGridLayout.TabIndex = 4;
            this.cbUseCustomGridLayout.Text = "Use the custom grid layout";
            this.cbUseCustomGridLayout.UseVisualStyleBackColor = true;
            // 
            // gbTurns
            // 
            this.gbTurns.Controls.Add(this.nudTurnWarning);
            this.gbTurns.Controls.Add(this.lblTurnWarning);
            this.gbTurns.Controls.Add(this.nudTurnDelayWarning);
            this.gbTurns.Controls.Add(this.lblTurnDelayWarning);
            this.gbTurns.Controls.Add(this.nudMaxDecodeLength);
            this.gbTurns.Controls.Add(this.lblMaxDecodeLength);
            this.gbTurns.Location = new System.Drawing.Point(12, 160);
            this.gbTurns.Name = "gbTurns";
            this.gbTurns.Size = new System.Drawing.Size(300, 102);
            this.gbTurns.TabIndex = 1;
            this.gbTurns.TabStop = false;
            this.gbTurns.Text = "Turn Warnings";
            // 
            // lblTurnWarning
            // 
            this.lblTurnWarning.AutoSize = true;
            this.lblTurnWarning.Location = new System.Drawing.Point(6, 24);
            this.lblTurnWarning.Name = "lblTurnWarning";
            this.lblTurnWarning.Size = new System.Drawing.Size(150, 13);
            this.lblTurnWarning.TabIndex = 0;
            this.lblTurnWarning.Text = "Turn duration warning (s)";
            // 
            // nudTurnWarning
            // 
            this.nudTurnWarning.DecimalPlaces = 3;
            this.nudTurnWarning.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudTurnWarning.Location = new System.Drawing.Point(198, 22);
            this.nudTurnWarning.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.nudTurnWarning.Name = "nudTurnWarning";
            this.nudTurnWarning.Size = new System.Drawing.Size(92, 20);
            this.nudTurnWarning.TabIndex = 1;
            // 
            // lblTurnDelayWarning
            // 
            this.lblTurnDelayWarning.AutoSize = true;
            this.lblTurnDelayWarning.Location = new System.Drawing.Point(6, 50);
            this.lblTurnDelayWarning.Name = "lblTurnDelayWarning";
            this.lblTurnDelayWarning.Size = new System.Drawing.Size(132, 13);
            this.lblTurnDelayWarning.TabIndex = 2;
            this.lblTurnDelayWarning.Text = "Turn delay warning (s)";
            // 
            // nudTurnDelayWarning
            // 
            this.nudTurnDelayWarning.DecimalPlaces = 3;
            this.nudTurnDelayWarning.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudTurnDelayWarning.Location = new System.Drawing.Point(198, 48);
            this.nudTurnDelayWarning.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.nudTurnDelayWarning.Name = "nudTurnDelayWarning";
            this.nudTurnDelayWarning.Size = new System.Drawing.Size(92, 20);
            this.nudTurnDelayWarning.TabIndex = 3;
            // 
            // lblMaxDecodeLength
            // 
            this.lblMaxDecodeLength.AutoSize = true;
            this.lblMaxDecodeLength.Location = new System.Drawing.Point(6, 76);
            this.lblMaxDecodeLength.Name = "lblMaxDecodeLength";
            this.lblMaxDecodeLength.Size = new System.Drawing.Size(180, 13);
            this.lblMaxDecodeLength.TabIndex = 4;
            this.lblMaxDecodeLength.Text = "Decode length (bytes, 0 = all)";
            // 
            // nudMaxDecodeLength
            // 
            this.nudMaxDecodeLength.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudMaxDecodeLength.Location = new System.Drawing.Point(198, 74);
            this.nudMaxDecodeLength.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudMaxDecodeLength.Name = "nudMaxDecodeLength";
            this.nudMaxDecodeLength.Size = new System.Drawing.Size(92, 20);
            this.nudMaxDecodeLength.TabIndex = 5;
            // 
            // gbExpert
            // 
            this.gbExpert.Controls.Add(this.nudMaxClientDelay);
            this.gbExpert.Controls.Add(this.lblMaxClientDelay);
            this.gbExpert.Controls.Add(this.nudMaxTierDelay);
            this.gbExpert.Controls.Add(this.lblMaxTierDelay);
            this.gbExpert.Controls.Add(this.nudMaxConversationDataTransfered);
            this.gbExpert.Controls.Add(this.lblMaxConversationDataTransfered);
            this.gbExpert.Controls.Add(this.nudMaxConversationTurns);
            this.gbExpert.Controls.Add(this.lblMaxConversationTurns);
            this.gbExpert.Controls.Add(this.nudMaxHTTPConnections);
            this.gbExpert.Controls.Add(this.lblMaxHTTPConnections);
            this.gbExpert.Controls.Add(this.nudMaxUncompressedText);
            this.gbExpert.Controls.Add(this.lblMaxUncompressedText);
            this.gbExpert.Location = new System.Drawing.Point(12, 270);
            this.gbExpert.Name = "gbExpert";
            this.gbExpert.Size = new System.Drawing.Size(300, 180);
            this.gbExpert.TabIndex = 2;
            this.gbExpert.TabStop = false;
            this.gbExpert.Text = "Expert Thresholds";
            // 
            // lblMaxClientDelay
            // 
            this.lblMaxClientDelay.AutoSize = true;
            this.lblMaxClientDelay.Location = new System.Drawing.Point(6, 24);
            this.lblMaxClientDelay.Name = "lblMaxClientDelay";
            this.lblMaxClientDelay.Size = new System.Drawing.Size(120, 13);
            this.lblMaxClientDelay.TabIndex = 0;
            this.lblMaxClientDelay.Text = "Max client delay (s)";
            // 
            // nudMaxClientDelay
            // 
            this.nudMaxClientDelay.DecimalPlaces = 3;
            this.nudMaxClientDelay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudMaxClientDelay.Location = new System.Drawing.Point(198, 22);
            this.nudMaxClientDelay.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.nudMaxClientDelay.Name = "nudMaxClientDelay";
            this.nudMaxClientDelay.Size = new System.Drawing.Size(92, 20);
            this.nudMaxClientDelay.TabIndex = 1;
            // 
            // lblMaxTierDelay
            // 
            this.lblMaxTierDelay.AutoSize = true;
            this.lblMaxTierDelay.Location = new System.Drawing.Point(6, 50);
            this.lblMaxTierDelay.Name = "lblMaxTierDelay";
            this.lblMaxTierDelay.Size = new System.Drawing.Size(108, 13);
            this.lblMaxTierDelay.TabIndex = 2;
            this.lblMaxTierDelay.Text = "Max tier delay (s)";
            // 
            // nudMaxTierDelay
            // 
            this.nudMaxTierDelay.DecimalPlaces = 3;
            this.nudMaxTierDelay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudMaxTierDelay.Location = new System.Drawing.Point(198, 48);
            this.nudMaxTierDelay.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.nudMaxTierDelay.Name = "nudMaxTierDelay";
            this.nudMaxTierDelay.Size = new System.Drawing.Size(92, 20);
            this.nudMaxTierDelay.TabIndex = 3;
            // 
            // lblMaxConversationDataTransfered
            // 
            this.lblMaxConversationDataTransfered.AutoSize = true;
            this.lblMaxConversationDataTransfered.Location = new System.Drawing.Point(6, 76);
            this.lblMaxConversationDataTransfered.Name = "lblMaxConversationDataTransfered";
            this.lblMaxConversationDataTransfered.Size = new System.Drawing.Size(156, 13);
            this.lblMaxConversationDataTransfered.TabIndex = 4;
            this.lblMaxConversationDataTransfered.Text = "Max bytes per conversation";
            // 
            // nudMaxConversationDataTransfered
            // 
            this.nudMaxConversationDataTransfered.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudMaxConversationDataTransfered.Location = new System.Drawing.Point(198, 74);
            this.nudMaxConversationDataTransfered.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudMaxConversationDataTransfered.Name = "nudMaxConversationDataTransfered";
            this.nudMaxConversationDataTransfered.Size = new System.Drawing.Size(92, 20);
            this.nudMaxConversationDataTransfered.TabIndex = 5;
            // 
            // lblMaxConversationTurns
            // 
            this.lblMaxConversationTurns.AutoSize = true;
            this.lblMaxConversationTurns.Location = new System.Drawing.Point(6, 102);
            this.lblMaxConversationTurns.Name = "lblMaxConversationTurns";
            this.lblMaxConversationTurns.Size = new System.Drawing.Size(156, 13);
            this.lblMaxConversationTurns.TabIndex = 6;
            this.lblMaxConversationTurns.Text = "Max turns per conversation";
            // 
            // nudMaxConversationTurns
            // 
            this.nudMaxConversationTurns.Location = new System.Drawing.Point(198, 100);
            this.nudMaxConversationTurns.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudMaxConversationTurns.Name = "nudMaxConversationTurns";
            this.nudMaxConversationTurns.Size = new System.Drawing.Size(92, 20);
            this.nudMaxConversationTurns.TabIndex = 7;
            // 
            // lblMaxHTTPConnections
            // 
            this.lblMaxHTTPConnections.AutoSize = true;
            this.lblMaxHTTPConnections.Location = new System.Drawing.Point(6, 128);
            this.lblMaxHTTPConnections.Name = "lblMaxHTTPConnections";
            this.lblMaxHTTPConnections.Size = new System.Drawing.Size(120, 13);
            this.lblMaxHTTPConnections.TabIndex = 8;
            this.lblMaxHTTPConnections.Text = "Max HTTP connections";
            // 
            // nudMaxHTTPConnections
            // 
            this.nudMaxHTTPConnections.Location = new System.Drawing.Point(198, 126);
            this.nudMaxHTTPConnections.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudMaxHTTPConnections.Name = "nudMaxHTTPConnections";
            this.nudMaxHTTPConnections.Size = new System.Drawing.Size(92, 20);
            this.nudMaxHTTPConnections.TabIndex = 9;
            // 
            // lblMaxUncompressedText
            // 
            this.lblMaxUncompressedText.AutoSize = true;
            this.lblMaxUncompressedText.Location = new System.Drawing.Point(6, 154);
            this.lblMaxUncompressedText.Name = "lblMaxUncompressedText";
            this.lblMaxUncompressedText.Size = new System.Drawing.Size(174, 13);
            this.lblMaxUncompressedText.TabIndex = 10;
            this.lblMaxUncompressedText.Text = "Max uncompressed text (bytes)";
            // 
            // nudMaxUncompressedText
            // 
            this.nudMaxUncompressedText.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudMaxUncompressedText.Location = new System.Drawing.Point(198, 152);
            this.nudMaxUncompressedText.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudMaxUncompressedText.Name = "nudMaxUncompressedText";
            this.nudMaxUncompressedText.Size = new System.Drawing.Size(92, 20);
            this.nudMaxUncompressedText.TabIndex = 11;
            // 
            // gbFriendlyNames
            // 
            this.gbFriendlyNames.Controls.Add(this.dgvFriendlyNames);
            this.gbFriendlyNames.Location = new System.Drawing.Point(320, 12);
            this.gbFriendlyNames.Name = "gbFriendlyNames";
            this.gbFriendlyNames.Size = new System.Drawing.Size(300, 250);
            this.gbFriendlyNames.TabIndex = 3;
            this.gbFriendlyNames.TabStop = false;
            this.gbFriendlyNames.Text = "Friendly Names";
            // 
            // dgvFriendlyNames
            // 
            this.dgvFriendlyNames.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFriendlyNames.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcFriendlyIp,
            this.dgvcFriendlyName});
            this.dgvFriendlyNames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFriendlyNames.Location = new System.Drawing.Point(3, 16);
            this.dgvFriendlyNames.Name = "dgvFriendlyNames";
            this.dgvFriendlyNames.RowHeadersWidth = 24;
            this.dgvFriendlyNames.Size = new System.Drawing.Size(294, 231);
            this.dgvFriendlyNames.TabIndex = 0;
            // 
            // dgvcFriendlyIp
            // 
            this.dgvcFriendlyIp.HeaderText = "IP";
            this.dgvcFriendlyIp.Name = "dgvcFriendlyIp";
            this.dgvcFriendlyIp.Width = 110;
            // 
            // dgvcFriendlyName
            // 
            this.dgvcFriendlyName.HeaderText = "Name";
            this.dgvcFriendlyName.Name = "dgvcFriendlyName";
            this.dgvcFriendlyName.Width = 140;
            // 
            // gbServerPorts
            // 
            this.gbServerPorts.Controls.Add(this.dgvServerPorts);
            this.gbServerPorts.Location = new System.Drawing.Point(320, 270);
            this.gbServerPorts.Name = "gbServerPorts";
            this.gbServerPorts.Size = new System.Drawing.Size(300, 148);
            this.gbServerPorts.TabIndex = 4;
            this.gbServerPorts.TabStop = false;
            this.gbServerPorts.Text = "Server Ports";
            // 
            // dgvServerPorts
            // 
            this.dgvServerPorts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvServerPorts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcServerPort});
            this.dgvServerPorts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvServerPorts.Location = new System.Drawing.Point(3, 16);
            this.dgvServerPorts.Name = "dgvServerPorts";
            this.dgvServerPorts.RowHeadersWidth = 24;
            this.dgvServerPorts.Size = new System.Drawing.Size(294, 129);
            this.dgvServerPorts.TabIndex = 0;
            // 
            // dgvcServerPort
            // 
            this.dgvcServerPort.HeaderText = "Port";
            this.dgvcServerPort.Name = "dgvcServerPort";
            this.dgvcServerPort.Width = 100;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(464, 427);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(545, 427);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(632, 462);
            this.Controls.Add(this.gbDisplay);
            this.Controls.Add(this.gbTurns);
            this.Controls.Add(this.gbExpert);
            this.Controls.Add(this.gbFriendlyNames);
            this.Controls.Add(this.gbServerPorts);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.gbDisplay.ResumeLayout(false);
            this.gbDisplay.PerformLayout();
            this.gbTurns.ResumeLayout(false);
            this.gbTurns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTurnWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTurnDelayWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxDecodeLength)).EndInit();
            this.gbExpert.ResumeLayout(false);
            this.gbExpert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxClientDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxTierDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxConversationDataTransfered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxConversationTurns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxHTTPConnections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxUncompressedText)).EndInit();
            this.gbFriendlyNames.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFriendlyNames)).EndInit();
            this.gbServerPorts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvServerPorts)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbDisplay;
        private System.Windows.Forms.CheckBox cbUseFriendlyNames;
        private System.Windows.Forms.CheckBox cbIncludeTrailingAcks;
        private System.Windows.Forms.CheckBox cbHTTPStatusCodeOnly;
        private System.Windows.Forms.CheckBox cbSimpleThreadDetailDecode;
        private System.Windows.Forms.CheckBox cbUseCustomGridLayout;
        private System.Windows.Forms.GroupBox gbTurns;
        private System.Windows.Forms.Label lblTurnWarning;
        private System.Windows.Forms.NumericUpDown nudTurnWarning;
        private System.Windows.Forms.Label lblTurnDelayWarning;
        private System.Windows.Forms.NumericUpDown nudTurnDelayWarning;
        private System.Windows.Forms.Label lblMaxDecodeLength;
        private System.Windows.Forms.NumericUpDown nudMaxDecodeLength;
        private System.Windows.Forms.GroupBox gbExpert;
        private System.Windows.Forms.Label lblMaxClientDelay;
        private System.Windows.Forms.NumericUpDown nudMaxClientDelay;
        private System.Windows.Forms.Label lblMaxTierDelay;
        private System.Windows.Forms.NumericUpDown nudMaxTierDelay;
        private System.Windows.Forms.Label lblMaxConversationDataTransfered;
        private System.Windows.Forms.NumericUpDown nudMaxConversationDataTransfered;
        private System.Windows.Forms.Label lblMaxConversationTurns;
        private System.Windows.Forms.NumericUpDown nudMaxConversationTurns;
        private System.Windows.Forms.Label lblMaxHTTPConnections;
        private System.Windows.Forms.NumericUpDown nudMaxHTTPConnections;
        private System.Windows.Forms.Label lblMaxUncompressedText;
        private System.Windows.Forms.NumericUpDown nudMaxUncompressedText;
        private System.Windows.Forms.GroupBox gbFriendlyNames;
        private System.Windows.Forms.DataGridView dgvFriendlyNames;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcFriendlyIp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcFriendlyName;
        private System.Windows.Forms.GroupBox gbServerPorts;
        private System.Windows.Forms.DataGridView dgvServerPorts;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcServerPort;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
