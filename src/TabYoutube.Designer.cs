namespace DradaLia
{
    partial class TabYoutube
    {
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.Panel PanelBottom;
        internal System.Windows.Forms.Panel PanelName;
        internal LMWebCreatorKernelRes10.UCManageNameAndAlt UcManageNameAndAlt1;
        internal System.Windows.Forms.Panel Panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSrc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numEndTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numStartTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbxTheme;
        private System.Windows.Forms.ComboBox cbxAutoplay;
        private LMUtilRes10.LMShadowLine lmShadowLine1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbxLoop;

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabYoutube));
            this.PanelBottom = new System.Windows.Forms.Panel();
            this.PanelName = new System.Windows.Forms.Panel();
            this.UcManageNameAndAlt1 = new LMWebCreatorKernelRes10.UCManageNameAndAlt();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.lmShadowLine1 = new LMUtilRes10.LMShadowLine();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbxLoop = new System.Windows.Forms.ComboBox();
            this.cbxTheme = new System.Windows.Forms.ComboBox();
            this.cbxAutoplay = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numEndTime = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numStartTime = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSrc = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PanelName.SuspendLayout();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartTime)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelBottom
            // 
            resources.ApplyResources(this.PanelBottom, "PanelBottom");
            this.PanelBottom.Name = "PanelBottom";
            // 
            // PanelName
            // 
            this.PanelName.Controls.Add(this.UcManageNameAndAlt1);
            resources.ApplyResources(this.PanelName, "PanelName");
            this.PanelName.Name = "PanelName";
            // 
            // UcManageNameAndAlt1
            // 
            resources.ApplyResources(this.UcManageNameAndAlt1, "UcManageNameAndAlt1");
            this.UcManageNameAndAlt1.Name = "UcManageNameAndAlt1";
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.lmShadowLine1);
            this.Panel1.Controls.Add(this.label8);
            this.Panel1.Controls.Add(this.label9);
            this.Panel1.Controls.Add(this.label7);
            this.Panel1.Controls.Add(this.label6);
            this.Panel1.Controls.Add(this.cbxLoop);
            this.Panel1.Controls.Add(this.cbxTheme);
            this.Panel1.Controls.Add(this.cbxAutoplay);
            this.Panel1.Controls.Add(this.label4);
            this.Panel1.Controls.Add(this.numEndTime);
            this.Panel1.Controls.Add(this.label5);
            this.Panel1.Controls.Add(this.label3);
            this.Panel1.Controls.Add(this.numStartTime);
            this.Panel1.Controls.Add(this.label2);
            this.Panel1.Controls.Add(this.txtSrc);
            this.Panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.Panel1, "Panel1");
            this.Panel1.Name = "Panel1";
            // 
            // lmShadowLine1
            // 
            resources.ApplyResources(this.lmShadowLine1, "lmShadowLine1");
            this.lmShadowLine1.Name = "lmShadowLine1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cbxLoop
            // 
            this.cbxLoop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLoop.FormattingEnabled = true;
            resources.ApplyResources(this.cbxLoop, "cbxLoop");
            this.cbxLoop.Name = "cbxLoop";
            this.cbxLoop.SelectedIndexChanged += new System.EventHandler(this.cbxLoop_SelectedIndexChanged);
            // 
            // cbxTheme
            // 
            this.cbxTheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTheme.FormattingEnabled = true;
            resources.ApplyResources(this.cbxTheme, "cbxTheme");
            this.cbxTheme.Name = "cbxTheme";
            this.cbxTheme.SelectedIndexChanged += new System.EventHandler(this.cbxTheme_SelectedIndexChanged);
            // 
            // cbxAutoplay
            // 
            this.cbxAutoplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAutoplay.FormattingEnabled = true;
            resources.ApplyResources(this.cbxAutoplay, "cbxAutoplay");
            this.cbxAutoplay.Name = "cbxAutoplay";
            this.cbxAutoplay.SelectedIndexChanged += new System.EventHandler(this.cbxAutoplay_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // numEndTime
            // 
            resources.ApplyResources(this.numEndTime, "numEndTime");
            this.numEndTime.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numEndTime.Name = "numEndTime";
            this.numEndTime.Leave += new System.EventHandler(this.numEndTime_Leave);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // numStartTime
            // 
            resources.ApplyResources(this.numStartTime, "numStartTime");
            this.numStartTime.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numStartTime.Name = "numStartTime";
            this.numStartTime.Leave += new System.EventHandler(this.numStartTime_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtSrc
            // 
            resources.ApplyResources(this.txtSrc, "txtSrc");
            this.txtSrc.Name = "txtSrc";
            this.txtSrc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSrc_KeyUp);
            this.txtSrc.Leave += new System.EventHandler(this.txtSrc_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // TabYoutube
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.PanelBottom);
            this.Controls.Add(this.PanelName);
            this.Name = "TabYoutube";
            this.PanelName.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartTime)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
