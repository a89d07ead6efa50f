namespace evdarix
{
    partial class dlg_Month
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
            this.dtp_month = new System.Windows.Forms.DateTimePicker();
            this.btn_ok = new CommonClass.myLabel();
            this.btn_cancel = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // dtp_month
            // 
            this.dtp_month.CustomFormat = "yyyy-MM";
            this.dtp_month.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_month.Location = new System.Drawing.Point(15, 15);
            this.dtp_month.Name = "dtp_month";
            this.dtp_month.ShowUpDown = true;
            this.dtp_month.Size = new System.Drawing.Size(290, 21);
            this.dtp_month.TabIndex = 1;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(252, 100);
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
            this.btn_cancel.Location = new System.Drawing.Point(15, 100);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(53, 12);
            this.btn_cancel.TabIndex = 0;
            this.btn_cancel.Text = "myLabel1";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dlg_Month
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 130);
            this.Controls.Add(this.dtp_month);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlg_Month";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.dlg_Month_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DateTimePicker dtp_month;
        private CommonClass.myLabel btn_ok;
        private CommonClass.myLabel btn_cancel;
    }
}
