namespace evdarix
{
    partial class sub_DataBaseConfig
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
            this.btn_CreateNew = new CommonClass.myLabel();
            this.btn_ok = new CommonClass.myLabel();
            this.btn_cancel = new CommonClass.myLabel();
            this.lb_allDatabase = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // btn_CreateNew
            // 
            this.btn_CreateNew.AutoSize = true;
            this.btn_CreateNew.Location = new System.Drawing.Point(38, 28);
            this.btn_CreateNew.Margin = new System.Windows.Forms.Padding(0);
            this.btn_CreateNew.Name = "btn_CreateNew";
            this.btn_CreateNew.Size = new System.Drawing.Size(53, 12);
            this.btn_CreateNew.TabIndex = 0;
            this.btn_CreateNew.Text = "myLabel1";
            this.btn_CreateNew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(131, 28);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(53, 12);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "myLabel1";
            this.btn_ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSize = true;
            this.btn_cancel.Location = new System.Drawing.Point(221, 28);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(53, 12);
            this.btn_cancel.TabIndex = 0;
            this.btn_cancel.Text = "myLabel1";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_allDatabase
            // 
            this.lb_allDatabase.FormattingEnabled = true;
            this.lb_allDatabase.ItemHeight = 12;
            this.lb_allDatabase.Location = new System.Drawing.Point(40, 89);
            this.lb_allDatabase.Name = "lb_allDatabase";
            this.lb_allDatabase.Size = new System.Drawing.Size(390, 220);
            this.lb_allDatabase.TabIndex = 1;
            // 
            // sub_DataBaseConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lb_allDatabase);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_CreateNew);
            this.Name = "sub_DataBaseConfig";
            this.Size = new System.Drawing.Size(473, 343);
            this.Load += new System.EventHandler(this.sub_DataBaseConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CommonClass.myLabel btn_CreateNew;
        private CommonClass.myLabel btn_ok;
        private CommonClass.myLabel btn_cancel;
        private System.Windows.Forms.ListBox lb_allDatabase;
    }
}
