namespace evdarix
{
    partial class sub_zhuche_duanxin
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
            this.lb_telnumpro = new System.Windows.Forms.Label();
            this.lb_bottom = new System.Windows.Forms.Label();
            this.request_pl = new System.Windows.Forms.Panel();
            this.btn_OK = new CommonClass.myLabel();
            this.lb_requestcode = new System.Windows.Forms.Label();
            this.request_pl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_telnumpro
            // 
            this.lb_telnumpro.AutoSize = true;
            this.lb_telnumpro.Location = new System.Drawing.Point(128, 34);
            this.lb_telnumpro.Name = "lb_telnumpro";
            this.lb_telnumpro.Size = new System.Drawing.Size(113, 12);
            this.lb_telnumpro.TabIndex = 1;
            this.lb_telnumpro.Text = "您注册的手机号为：";
            // 
            // lb_bottom
            // 
            this.lb_bottom.AutoSize = true;
            this.lb_bottom.Location = new System.Drawing.Point(53, 301);
            this.lb_bottom.Name = "lb_bottom";
            this.lb_bottom.Size = new System.Drawing.Size(401, 12);
            this.lb_bottom.TabIndex = 1;
            this.lb_bottom.Text = "注：特服号955**正在申请中，请暂时发送信息到13900000000获取激活码。";
            // 
            // request_pl
            // 
            this.request_pl.BackgroundImage = global::evdarix.Properties.Resources.zhuche_duangxing_bg;
            this.request_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.request_pl.Controls.Add(this.lb_requestcode);
            this.request_pl.Location = new System.Drawing.Point(76, 78);
            this.request_pl.Name = "request_pl";
            this.request_pl.Size = new System.Drawing.Size(342, 112);
            this.request_pl.TabIndex = 2;
            // 
            // btn_OK
            // 
            this.btn_OK.AutoSize = true;
            this.btn_OK.Location = new System.Drawing.Point(141, 232);
            this.btn_OK.Margin = new System.Windows.Forms.Padding(0);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(53, 12);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "myLabel1";
            // 
            // lb_requestcode
            // 
            this.lb_requestcode.AutoSize = true;
            this.lb_requestcode.Location = new System.Drawing.Point(245, 23);
            this.lb_requestcode.Name = "lb_requestcode";
            this.lb_requestcode.Size = new System.Drawing.Size(41, 12);
            this.lb_requestcode.TabIndex = 1;
            this.lb_requestcode.Text = "232323";
            // 
            // sub_zhuche_duanxin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.request_pl);
            this.Controls.Add(this.lb_telnumpro);
            this.Controls.Add(this.lb_bottom);
            this.Name = "sub_zhuche_duanxin";
            this.Size = new System.Drawing.Size(500, 330);
            this.request_pl.ResumeLayout(false);
            this.request_pl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lb_bottom;
        private System.Windows.Forms.Label lb_telnumpro;
        private System.Windows.Forms.Panel request_pl;
        private CommonClass.myLabel btn_OK;
        private System.Windows.Forms.Label lb_requestcode;
    }
}
