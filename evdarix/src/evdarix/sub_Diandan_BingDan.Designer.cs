namespace evdarix
{
    partial class sub_Diandan_BingDan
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
            this.od_from_pl = new CommonClass.myMutilPanel();
            this.middle_pl = new CommonClass.myMutilPanel();
            this.btn_toright = new CommonClass.myLabel();
            this.od_to_pl = new CommonClass.myMutilPanel();
            this.btn_ok = new CommonClass.myLabel();
            this.btn_cancel = new CommonClass.myLabel();
            this.middle_pl.SuspendLayout();
            this.SuspendLayout();
            // 
            // od_from_pl
            // 
            this.od_from_pl.Location = new System.Drawing.Point(10, 10);
            this.od_from_pl.Margin = new System.Windows.Forms.Padding(0);
            this.od_from_pl.Name = "od_from_pl";
            this.od_from_pl.Size = new System.Drawing.Size(410, 520);
            this.od_from_pl.TabIndex = 0;
            // 
            // middle_pl
            // 
            this.middle_pl.Controls.Add(this.btn_toright);
            this.middle_pl.Location = new System.Drawing.Point(420, 10);
            this.middle_pl.Margin = new System.Windows.Forms.Padding(0);
            this.middle_pl.Name = "middle_pl";
            this.middle_pl.Size = new System.Drawing.Size(60, 520);
            this.middle_pl.TabIndex = 1;
            // 
            // btn_toright
            // 
            this.btn_toright.AutoSize = true;
            this.btn_toright.Location = new System.Drawing.Point(20, 250);
            this.btn_toright.Margin = new System.Windows.Forms.Padding(0);
            this.btn_toright.Name = "btn_toright";
            this.btn_toright.Size = new System.Drawing.Size(19, 22);
            this.btn_toright.TabIndex = 0;
            // 
            // od_to_pl
            // 
            this.od_to_pl.Location = new System.Drawing.Point(480, 10);
            this.od_to_pl.Margin = new System.Windows.Forms.Padding(0);
            this.od_to_pl.Name = "od_to_pl";
            this.od_to_pl.Size = new System.Drawing.Size(410, 520);
            this.od_to_pl.TabIndex = 2;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(740, 550);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(53, 12);
            this.btn_ok.TabIndex = 4;
            this.btn_ok.Text = "myLabel1";
            this.btn_ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSize = true;
            this.btn_cancel.Location = new System.Drawing.Point(10, 550);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(53, 12);
            this.btn_cancel.TabIndex = 3;
            this.btn_cancel.Text = "myLabel1";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sub_Diandan_BingDan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.od_to_pl);
            this.Controls.Add(this.middle_pl);
            this.Controls.Add(this.od_from_pl);
            this.Name = "sub_Diandan_BingDan";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.sub_Diandan_BingDan_Load);
            this.middle_pl.ResumeLayout(false);
            this.middle_pl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CommonClass.myMutilPanel od_from_pl;
        private CommonClass.myMutilPanel middle_pl;
        private CommonClass.myLabel btn_toright;
        private CommonClass.myMutilPanel od_to_pl;
        private CommonClass.myLabel btn_ok;
        private CommonClass.myLabel btn_cancel;
    }
}
