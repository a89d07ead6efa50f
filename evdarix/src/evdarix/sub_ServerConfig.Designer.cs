namespace evdarix
{
    partial class sub_ServerConfig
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
            this.lb_ip = new CommonClass.myLabel();
            this.tb_ip = new System.Windows.Forms.TextBox();
            this.tb_port = new System.Windows.Forms.TextBox();
            this.btn_ok = new CommonClass.myLabel();
            this.btn_cancel = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // lb_ip
            // 
            this.lb_ip.Location = new System.Drawing.Point(15, 15);
            this.lb_ip.Name = "lb_ip";
            this.lb_ip.Size = new System.Drawing.Size(100, 21);
            this.lb_ip.TabIndex = 0;
            this.lb_ip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_ip
            // 
            this.tb_ip.Location = new System.Drawing.Point(115, 15);
            this.tb_ip.Name = "tb_ip";
            this.tb_ip.Size = new System.Drawing.Size(150, 21);
            this.tb_ip.TabIndex = 1;
            // 
            // tb_port
            // 
            this.tb_port.Location = new System.Drawing.Point(270, 15);
            this.tb_port.Name = "tb_port";
            this.tb_port.Size = new System.Drawing.Size(60, 21);
            this.tb_port.TabIndex = 2;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(15, 98);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(130, 37);
            this.btn_ok.TabIndex = 3;
            this.btn_ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(255, 98);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(130, 37);
            this.btn_cancel.TabIndex = 4;
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // sub_ServerConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.tb_port);
            this.Controls.Add(this.tb_ip);
            this.Controls.Add(this.lb_ip);
            this.Name = "sub_ServerConfig";
            this.Size = new System.Drawing.Size(400, 150);
            this.Load += new System.EventHandler(this.sub_ServerConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CommonClass.myLabel lb_ip;
        private System.Windows.Forms.TextBox tb_ip;
        private System.Windows.Forms.TextBox tb_port;
        private CommonClass.myLabel btn_ok;
        private CommonClass.myLabel btn_cancel;
    }
}
