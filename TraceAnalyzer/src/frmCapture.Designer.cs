namespace TraceAnalyzer
{
    partial class frmCapture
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
            this.lblNIC = new System.Windows.Forms.Label();
            this.cbNIC = new System.Windows.Forms.ComboBox();
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblCaptureName = new System.Windows.Forms.Label();
            this.txtCaptureName = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.ssCapture = new System.Windows.Forms.StatusStrip();
            this.tsslCapture = new System.Windows.Forms.ToolStripStatusLabel();
            this.ssCapture.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNIC
            // 
            this.lblNIC.AutoSize = true;
            this.lblNIC.Location = new System.Drawing.Point(12, 15);
            this.lblNIC.Name = "lblNIC";
            this.lblNIC.Size = new System.Drawing.Size(70, 13);
            this.lblNIC.TabIndex = 0;
            this.lblNIC.Text = "Network card";
            // 
            // cbNIC
            // 
            this.cbNIC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNIC.FormattingEnabled = true;
            this.cbNIC.Location = new System.Drawing.Point(100, 12);
            this.cbNIC.Name = "cbNIC";
            this.cbNIC.Size = new System.Drawing.Size(308, 21);
            this.cbNIC.TabIndex = 1;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(12, 42);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(64, 13);
            this.lblIP.TabIndex = 2;
            this.lblIP.Text = "IP (optional)";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(100, 39);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(150, 20);
            this.txtIP.TabIndex = 3;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(12, 68);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(73, 13);
            this.lblPort.TabIndex = 4;
            this.lblPort.Text = "Port (optional)";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(100, 65);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(60, 20);
            this.txtPort.TabIndex = 5;
            // 
            // lblCaptureName
            // 
            this.lblCaptureName.AutoSize = true;
            this.lblCaptureName.Location = new System.Drawing.Point(12, 94);
            this.lblCaptureName.Name = "lblCaptureName";
            this.lblCaptureName.Size = new System.Drawing.Size(72, 13);
            this.lblCaptureName.TabIndex = 6;
            this.lblCaptureName.Text = "Capture name";
            // 
            // txtCaptureName
            // 
            this.txtCaptureName.Location = new System.Drawing.Point(100, 91);
            this.txtCaptureName.Name = "txtCaptureName";
            this.txtCaptureName.Size = new System.Drawing.Size(200, 20);
            this.txtCaptureName.TabIndex = 7;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(100, 119);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 10;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(181, 119);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 11;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(333, 119);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ssCapture
            // 
            this.ssCapture.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslCapture});
            this.ssCapture.Location = new System.Drawing.Point(0, 180);
            this.ssCapture.Name = "ssCapture";
            this.ssCapture.Size = new System.Drawing.Size(420, 22);
            this.ssCapture.TabIndex = 13;
            this.ssCapture.Text = "statusStrip1";
            // 
            // tsslCapture
            // 
            this.tsslCapture.Name = "tsslCapture";
            this.tsslCapture.Size = new System.Drawing.Size(0, 17);
            // 
            // frmCapture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(420, 176);
            this.Controls.Add(this.lblNIC);
            this.Controls.Add(this.cbNIC);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblCaptureName);
            this.Controls.Add(this.txtCaptureName);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.ssCapture);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCapture";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Capture a Trace";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCapture_FormClosing);
            this.Load += new System.EventHandler(this.frmCapture_Load);
            this.ssCapture.ResumeLayout(false);
            this.ssCapture.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblNIC;
        private System.Windows.Forms.ComboBox cbNIC;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblCaptureName;
        private System.Windows.Forms.TextBox txtCaptureName;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.StatusStrip ssCapture;
        private System.Windows.Forms.ToolStripStatusLabel tsslCapture;
    }
}
