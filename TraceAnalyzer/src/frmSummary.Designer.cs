namespace TraceAnalyzer
{
    partial class frmSummary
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvSummary = new System.Windows.Forms.DataGridView();
            this.dgvcSummaryTrace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSummaryFileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSummaryStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSummaryDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSummaryPackets = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSummaryBytes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSummaryConversations = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSummaryTurns = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSummaryErrors = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSummary)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvSummary
            // 
            this.dgvSummary.AllowUserToAddRows = false;
            this.dgvSummary.AllowUserToDeleteRows = false;
            this.dgvSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcSummaryTrace,
            this.dgvcSummaryFileSize,
            this.dgvcSummaryStart,
            this.dgvcSummaryDuration,
            this.dgvcSummaryPackets,
            this.dgvcSummaryBytes,
            this.dgvcSummaryConversations,
            this.dgvcSummaryTurns,
            this.dgvcSummaryErrors});
            this.dgvSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSummary.Location = new System.Drawing.Point(0, 0);
            this.dgvSummary.Name = "dgvSummary";
            this.dgvSummary.ReadOnly = true;
            this.dgvSummary.RowHeadersVisible = false;
            this.dgvSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSummary.Size = new System.Drawing.Size(900, 261);
            this.dgvSummary.TabIndex = 0;
            // 
            // dgvcSummaryTrace
            // 
            this.dgvcSummaryTrace.HeaderText = "Trace";
            this.dgvcSummaryTrace.Name = "dgvcSummaryTrace";
            this.dgvcSummaryTrace.ReadOnly = true;
            this.dgvcSummaryTrace.Width = 160;
            // 
            // dgvcSummaryFileSize
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N0";
            this.dgvcSummaryFileSize.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvcSummaryFileSize.HeaderText = "File Size (bytes)";
            this.dgvcSummaryFileSize.Name = "dgvcSummaryFileSize";
            this.dgvcSummaryFileSize.ReadOnly = true;
            this.dgvcSummaryFileSize.Width = 90;
            // 
            // dgvcSummaryStart
            // 
            dataGridViewCellStyle2.Format = "yyyy-MM-dd HH:mm:ss";
            this.dgvcSummaryStart.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvcSummaryStart.HeaderText = "Capture Start";
            this.dgvcSummaryStart.Name = "dgvcSummaryStart";
            this.dgvcSummaryStart.ReadOnly = true;
            this.dgvcSummaryStart.Width = 130;
            // 
            // dgvcSummaryDuration
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "0.000";
            this.dgvcSummaryDuration.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvcSummaryDuration.HeaderText = "Duration (s)";
            this.dgvcSummaryDuration.Name = "dgvcSummaryDuration";
            this.dgvcSummaryDuration.ReadOnly = true;
            this.dgvcSummaryDuration.Width = 75;
            // 
            // dgvcSummaryPackets
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N0";
            this.dgvcSummaryPackets.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvcSummaryPackets.HeaderText = "Packets";
            this.dgvcSummaryPackets.Name = "dgvcSummaryPackets";
            this.dgvcSummaryPackets.ReadOnly = true;
            this.dgvcSummaryPackets.Width = 65;
            // 
            // dgvcSummaryBytes
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N0";
            this.dgvcSummaryBytes.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvcSummaryBytes.HeaderText = "Bytes";
            this.dgvcSummaryBytes.Name = "dgvcSummaryBytes";
            this.dgvcSummaryBytes.ReadOnly = true;
            this.dgvcSummaryBytes.Width = 85;
            // 
            // dgvcSummaryConversations
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgvcSummaryConversations.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvcSummaryConversations.HeaderText = "Conversations";
            this.dgvcSummaryConversations.Name = "dgvcSummaryConversations";
            this.dgvcSummaryConversations.ReadOnly = true;
            this.dgvcSummaryConversations.Width = 85;
            // 
            // dgvcSummaryTurns
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgvcSummaryTurns.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvcSummaryTurns.HeaderText = "Weighted Turns";
            this.dgvcSummaryTurns.Name = "dgvcSummaryTurns";
            this.dgvcSummaryTurns.ReadOnly = true;
            this.dgvcSummaryTurns.Width = 90;
            // 
            // dgvcSummaryErrors
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgvcSummaryErrors.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvcSummaryErrors.HeaderText = "Processing Errors";
            this.dgvcSummaryErrors.Name = "dgvcSummaryErrors";
            this.dgvcSummaryErrors.ReadOnly = true;
            this.dgvcSummaryErrors.Width = 100;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 261);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(900, 35);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(813, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(900, 296);
            this.Controls.Add(this.dgvSummary);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmSummary";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trace Summary";
            this.Load += new System.EventHandler(this.frmSummary_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSummary)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvSummary;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSummaryTrace;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSummaryFileSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSummaryStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSummaryDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSummaryPackets;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSummaryBytes;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSummaryConversations;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSummaryTurns;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSummaryErrors;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnClose;
    }
}
