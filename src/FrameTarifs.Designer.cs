namespace SSDUUtil
{
    partial class FrameTarifs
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.frameTarif1 = new FrameTarif();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.frameTarif2 = new FrameTarif();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.frameTarif3 = new FrameTarif();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.frameTarif4 = new FrameTarif();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(601, 428);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.frameTarif1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(593, 402);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Индекс 0";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // frameTarif1
            // 
            this.frameTarif1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameTarif1.Location = new System.Drawing.Point(3, 3);
            this.frameTarif1.Name = "frameTarif1";
            this.frameTarif1.Size = new System.Drawing.Size(587, 396);
            this.frameTarif1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.frameTarif2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(593, 402);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Индекс 1";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // frameTarif2
            // 
            this.frameTarif2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameTarif2.Location = new System.Drawing.Point(3, 3);
            this.frameTarif2.Name = "frameTarif2";
            this.frameTarif2.Size = new System.Drawing.Size(587, 396);
            this.frameTarif2.TabIndex = 1;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.frameTarif3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(593, 402);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Индекс 2";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // frameTarif3
            // 
            this.frameTarif3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameTarif3.Location = new System.Drawing.Point(3, 3);
            this.frameTarif3.Name = "frameTarif3";
            this.frameTarif3.Size = new System.Drawing.Size(587, 396);
            this.frameTarif3.TabIndex = 1;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.frameTarif4);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(593, 402);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Индекс 3";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // frameTarif4
            // 
            this.frameTarif4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameTarif4.Location = new System.Drawing.Point(3, 3);
            this.frameTarif4.Name = "frameTarif4";
            this.frameTarif4.Size = new System.Drawing.Size(587, 396);
            this.frameTarif4.TabIndex = 1;
            // 
            // FrameTarifs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "FrameTarifs";
            this.Size = new System.Drawing.Size(601, 428);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private FrameTarif frameTarif1;
        private FrameTarif frameTarif2;
        private FrameTarif frameTarif3;
        private FrameTarif frameTarif4;

    }
}
