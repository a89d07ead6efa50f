namespace evdarix
{
    partial class zhuche_modifymobile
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
            this.tb_mobile = new System.Windows.Forms.TextBox();
            this.tb_activeCode = new System.Windows.Forms.TextBox();
            this.btn_ok = new CommonClass.myLabel();
            this.btn_cancel = new CommonClass.myLabel();
            this.btn_getactivecode = new CommonClass.myLabel();
            this.lb_act = new CommonClass.myLabel();
            this.lb_mobile = new CommonClass.myLabel();
            this.myLabel1 = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // tb_mobile
            // 
            this.tb_mobile.Location = new System.Drawing.Point(85, 64);
            this.tb_mobile.Name = "tb_mobile";
            this.tb_mobile.Size = new System.Drawing.Size(158, 21);
            this.tb_mobile.TabIndex = 1;
            // 
            // tb_activeCode
            // 
            this.tb_activeCode.Location = new System.Drawing.Point(85, 96);
            this.tb_activeCode.Name = "tb_activeCode";
            this.tb_activeCode.Size = new System.Drawing.Size(93, 21);
            this.tb_activeCode.TabIndex = 2;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(209, 174);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(53, 12);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "激活码：";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSize = true;
            this.btn_cancel.Location = new System.Drawing.Point(29, 174);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(53, 12);
            this.btn_cancel.TabIndex = 1;
            this.btn_cancel.Text = "激活码：";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_getactivecode
            // 
            this.btn_getactivecode.AutoSize = true;
            this.btn_getactivecode.Location = new System.Drawing.Point(190, 99);
            this.btn_getactivecode.Margin = new System.Windows.Forms.Padding(0);
            this.btn_getactivecode.Name = "btn_getactivecode";
            this.btn_getactivecode.Size = new System.Drawing.Size(53, 12);
            this.btn_getactivecode.TabIndex = 1;
            this.btn_getactivecode.Text = "激活码：";
            // 
            // lb_act
            // 
            this.lb_act.AutoSize = true;
            this.lb_act.Location = new System.Drawing.Point(29, 99);
            this.lb_act.Margin = new System.Windows.Forms.Padding(0);
            this.lb_act.Name = "lb_act";
            this.lb_act.Size = new System.Drawing.Size(53, 12);
            this.lb_act.TabIndex = 1;
            this.lb_act.Text = "激活码：";
            // 
            // lb_mobile
            // 
            this.lb_mobile.AutoSize = true;
            this.lb_mobile.Location = new System.Drawing.Point(29, 67);
            this.lb_mobile.Margin = new System.Windows.Forms.Padding(0);
            this.lb_mobile.Name = "lb_mobile";
            this.lb_mobile.Size = new System.Drawing.Size(53, 12);
            this.lb_mobile.TabIndex = 1;
            this.lb_mobile.Text = "手机号：";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.ForeColor = System.Drawing.Color.Red;
            this.myLabel1.Location = new System.Drawing.Point(29, 31);
            this.myLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(233, 12);
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "修改后需要重新获取激活码，请谨慎操作！";
            // 
            // zhuche_modifymobile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tb_activeCode);
            this.Controls.Add(this.tb_mobile);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_getactivecode);
            this.Controls.Add(this.lb_act);
            this.Controls.Add(this.lb_mobile);
            this.Controls.Add(this.myLabel1);
            this.Name = "zhuche_modifymobile";
            this.Size = new System.Drawing.Size(303, 223);
            this.Load += new System.EventHandler(this.zhuche_modifymobile_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CommonClass.myLabel myLabel1;
        private CommonClass.myLabel lb_mobile;
        private CommonClass.myLabel lb_act;
        private System.Windows.Forms.TextBox tb_mobile;
        private System.Windows.Forms.TextBox tb_activeCode;
        private CommonClass.myLabel btn_getactivecode;
        private CommonClass.myLabel btn_cancel;
        private CommonClass.myLabel btn_ok;
    }
}
