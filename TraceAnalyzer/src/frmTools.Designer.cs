namespace TraceAnalyzer
{
    partial class frmTools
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
            this.tabTools = new System.Windows.Forms.TabControl();
            this.tabConvert = new System.Windows.Forms.TabPage();
            this.btnImport = new System.Windows.Forms.Button();
            this.cbImportType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.txtImportDirectory = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ofdImport = new System.Windows.Forms.OpenFileDialog();
            this.ssTools = new System.Windows.Forms.StatusStrip();
            this.tsslTools = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbToolRemoveDups = new System.Windows.Forms.CheckBox();
            this.tabTools.SuspendLayout();
            this.tabConvert.SuspendLayout();
            this.ssTools.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabTools
            // 
            this.tabTools.Controls.Add(this.tabConvert);
            this.tabTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTools.Location = new System.Drawing.Point(0, 0);
            this.tabTools.Name = "tabTools";
            this.tabTools.SelectedIndex = 0;
            this.tabTools.Size = new System.Drawing.Size(495, 156);
            this.tabTools.TabIndex = 0;
            // 
            // tabConvert
            // 
            this.tabConvert.Controls.Add(this.cbToolRemoveDups);
            this.tabConvert.Controls.Add(this.btnImport);
            this.tabConvert.Controls.Add(this.cbImportType);
            this.tabConvert.Controls.Add(this.label2);
            this.tabConvert.Controls.Add(this.btnSelect);
            this.tabConvert.Controls.Add(this.txtImportDirectory);
            this.tabConvert.Controls.Add(this.label1);
            this.tabConvert.Location = new System.Drawing.Point(4, 22);
            this.tabConvert.Name = "tabConvert";
            this.tabConvert.Padding = new System.Windows.Forms.Padding(3);
            this.tabConvert.Size = new System.Drawing.Size(487, 130);
            this.tabConvert.TabIndex = 0;
            this.tabConvert.Text = "Convert and Import";
            this.tabConvert.UseVisualStyleBackColor = true;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(98, 65);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(73, 25);
            this.btnImport.TabIndex = 5;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // cbImportType
            // 
            this.cbImportType.FormattingEnabled = true;
            this.cbImportType.Location = new System.Drawing.Point(98, 38);
            this.cbImportType.Name = "cbImportType";
            this.cbImportType.Size = new System.Drawing.Size(144, 21);
            this.cbImportType.TabIndex = 4;
            this.cbImportType.SelectedIndexChanged += new System.EventHandler(this.cbImportType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Select file type";
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(418, 11);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(58, 20);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = "Browse";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txtImportDirectory
            // 
            this.txtImportDirectory.Location = new System.Drawing.Point(98, 12);
            this.txtImportDirectory.Name = "txtImportDirectory";
            this.txtImportDirectory.Size = new System.Drawing.Size(307, 20);
            this.txtImportDirectory.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Import From";
            // 
            // ofdImport
            // 
            this.ofdImport.FileName = "openFileDialog1";
            // 
            // ssTools
            // 
            this.ssTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslTools});
            this.ssTools.Location = new System.Drawing.Point(0, 156);
            this.ssTools.Name = "ssTools";
            this.ssTools.Size = new System.Drawing.Size(495, 22);
            this.ssTools.TabIndex = 1;
            this.ssTools.Text = "statusStrip1";
            // 
            // tsslTools
            // 
            this.tsslTools.Name = "tsslTools";
            this.tsslTools.Size = new System.Drawing.Size(0, 17);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabTools);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(495, 156);
            this.panel1.TabIndex = 2;
            // 
            // cbToolRemoveDups
            // 
            this.cbToolRemoveDups.AutoSize = true;
            this.cbToolRemoveDups.Location = new System.Drawing.Point(306, 47);
            this.cbToolRemoveDups.Name = "cbToolRemoveDups";
            this.cbToolRemoveDups.Size = new System.Drawing.Size(156, 17);
            this.cbToolRemoveDups.TabIndex = 6;
            this.cbToolRemoveDups.Text = "Remove Duplicate Packets";
            this.cbToolRemoveDups.UseVisualStyleBackColor = true;
            this.cbToolRemoveDups.CheckedChanged += new System.EventHandler(this.cbToolRemoveDups_CheckedChanged);
            // 
            // frmTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 178);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ssTools);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "frmTools";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tools and Utilities";
            this.Load += new System.EventHandler(this.frmTools_Load);
            this.tabTools.ResumeLayout(false);
            this.tabConvert.ResumeLayout(false);
            this.tabConvert.PerformLayout();
            this.ssTools.ResumeLayout(false);
            this.ssTools.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabTools;
        private System.Windows.Forms.TabPage tabConvert;
        private System.Windows.Forms.TextBox txtImportDirectory;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.OpenFileDialog ofdImport;
        private System.Windows.Forms.ComboBox cbImportType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.StatusStrip ssTools;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.ToolStripStatusLabel tsslTools;
        private System.Windows.Forms.CheckBox cbToolRemoveDups;
    }
}
