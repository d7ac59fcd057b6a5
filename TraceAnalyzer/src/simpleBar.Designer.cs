namespace TraceAnalyzer
{
    partial class simpleBar
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flpContainer;
        private System.Windows.Forms.Panel pnlSection01;
        private System.Windows.Forms.Panel pnlSection02;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flpContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSection01 = new System.Windows.Forms.Panel();
            this.pnlSection02 = new System.Windows.Forms.Panel();
            this.flpContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpContainer
            // 
            this.flpContainer.Controls.Add(this.pnlSection01);
            this.flpContainer.Controls.Add(this.pnlSection02);
            this.flpContainer.Location = new System.Drawing.Point(0, 0);
            this.flpContainer.Margin = new System.Windows.Forms.Padding(0);
            this.flpContainer.MaximumSize = new System.Drawing.Size(100, 15);
            this.flpContainer.MinimumSize = new System.Drawing.Size(100, 15);
            this.flpContainer.Name = "flpContainer";
            this.flpContainer.Size = new System.Drawing.Size(100, 15);
            this.flpContainer.TabIndex = 0;
            this.flpContainer.WrapContents = false;
            // 
            // pnlSection01
            // 
            this.pnlSection01.Location = new System.Drawing.Point(0, 0);
            this.pnlSection01.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSection01.Name = "pnlSection01";
            this.pnlSection01.Size = new System.Drawing.Size(20, 15);
            this.pnlSection01.TabIndex = 0;
            // 
            // pnlSection02
            // 
            this.pnlSection02.BackColor = System.Drawing.Color.DarkRed;
            this.pnlSection02.Location = new System.Drawing.Point(20, 0);
            this.pnlSection02.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSection02.Name = "pnlSection02";
            this.pnlSection02.Size = new System.Drawing.Size(30, 15);
            this.pnlSection02.TabIndex = 1;
            // 
            // simpleBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.flpContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(100, 15);
            this.MinimumSize = new System.Drawing.Size(100, 15);
            this.Name = "simpleBar";
            this.Size = new System.Drawing.Size(100, 15);
            this.flpContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
