namespace evdarix
{
    partial class sub_DianZiShangWu_bindOBROTIX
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
            this.bindinfo_pl = new CommonClass.myMutilPanel();
            this.gongneng_pl = new CommonClass.myMutilPanel();
            this.jieshao_pl = new CommonClass.myMutilPanel();
            this.SuspendLayout();
            // 
            // bindinfo_pl
            // 
            this.bindinfo_pl.Location = new System.Drawing.Point(34, 43);
            this.bindinfo_pl.Margin = new System.Windows.Forms.Padding(0);
            this.bindinfo_pl.Name = "bindinfo_pl";
            this.bindinfo_pl.Size = new System.Drawing.Size(493, 82);
            this.bindinfo_pl.TabIndex = 1;
            // 
            // gongneng_pl
            // 
            this.gongneng_pl.Location = new System.Drawing.Point(34, 147);
            this.gongneng_pl.Margin = new System.Windows.Forms.Padding(0);
            this.gongneng_pl.Name = "gongneng_pl";
            this.gongneng_pl.Size = new System.Drawing.Size(493, 82);
            this.gongneng_pl.TabIndex = 1;
            // 
            // jieshao_pl
            // 
            this.jieshao_pl.Location = new System.Drawing.Point(34, 248);
            this.jieshao_pl.Margin = new System.Windows.Forms.Padding(0);
            this.jieshao_pl.Name = "jieshao_pl";
            this.jieshao_pl.Size = new System.Drawing.Size(493, 82);
            this.jieshao_pl.TabIndex = 1;
            // 
            // sub_DianZiShangWu_bindOBROTIX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jieshao_pl);
            this.Controls.Add(this.gongneng_pl);
            this.Controls.Add(this.bindinfo_pl);
            this.DoubleBuffered = true;
            this.Name = "sub_DianZiShangWu_bindOBROTIX";
            this.Size = new System.Drawing.Size(565, 402);
            this.Load += new System.EventHandler(this.sub_DianZiShangWu_bindOBROTIX_Load);
            this.ResumeLayout(false);
        }

        private CommonClass.myMutilPanel bindinfo_pl;
        private CommonClass.myMutilPanel gongneng_pl;
        private CommonClass.myMutilPanel jieshao_pl;
    }
}
