using System.Drawing;
using System.Windows.Forms;

namespace evdarix
{
    partial class sub_order_details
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
            this.suminfo_pl = new Panel();
            this.details_pl = new Panel();
            this.btn_cancel = new CommonClass.myLabel();
            this.btn_ok = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // suminfo_pl
            // 
            this.suminfo_pl.Location = new Point(61, 15);
            this.suminfo_pl.Name = "suminfo_pl";
            this.suminfo_pl.Size = new Size(398, 87);
            this.suminfo_pl.TabIndex = 0;
            // 
            // details_pl
            // 
            this.details_pl.Location = new Point(61, 118);
            this.details_pl.Name = "details_pl";
            this.details_pl.Size = new Size(398, 87);
            this.details_pl.TabIndex = 0;
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSize = true;
            this.btn_cancel.Location = new Point(40, 298);
            this.btn_cancel.Margin = new Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(53, 12);
            this.btn_cancel.TabIndex = 1;
            this.btn_cancel.Text = "myLabel1";
            this.btn_cancel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new Point(438, 298);
            this.btn_ok.Margin = new Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(53, 12);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "myLabel1";
            this.btn_ok.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // sub_order_details
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.details_pl);
            this.Controls.Add(this.suminfo_pl);
            this.Name = "sub_order_details";
            this.Size = new Size(534, 361);
            this.Load += new System.EventHandler(this.sub_order_details_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Panel suminfo_pl;
        private Panel details_pl;
        private CommonClass.myLabel btn_cancel;
        private CommonClass.myLabel btn_ok;
    }
}
