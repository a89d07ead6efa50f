namespace evdarix
{
    partial class obrotix_login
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
            this.tb_username = new System.Windows.Forms.TextBox();
            this.tb_pswd = new System.Windows.Forms.TextBox();
            this.cbb_shops = new System.Windows.Forms.ComboBox();
            this.btn_ok = new CommonClass.myLabel();
            this.btn_cancel = new CommonClass.myLabel();
            this.mlb_username = new CommonClass.myLabel();
            this.mlb_pswd = new CommonClass.myLabel();
            this.mlb_shop = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // tb_username
            // 
            this.tb_username.Location = new System.Drawing.Point(126, 30);
            this.tb_username.Name = "tb_username";
            this.tb_username.Size = new System.Drawing.Size(212, 21);
            this.tb_username.TabIndex = 1;
            // 
            // tb_pswd
            // 
            this.tb_pswd.Location = new System.Drawing.Point(126, 60);
            this.tb_pswd.Name = "tb_pswd";
            this.tb_pswd.PasswordChar = '*';
            this.tb_pswd.Size = new System.Drawing.Size(212, 21);
            this.tb_pswd.TabIndex = 2;
            // 
            // cbb_shops
            // 
            this.cbb_shops.FormattingEnabled = true;
            this.cbb_shops.Location = new System.Drawing.Point(126, 90);
            this.cbb_shops.Name = "cbb_shops";
            this.cbb_shops.Size = new System.Drawing.Size(212, 20);
            this.cbb_shops.TabIndex = 3;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(285, 184);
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
            this.btn_cancel.Location = new System.Drawing.Point(29, 184);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(53, 12);
            this.btn_cancel.TabIndex = 0;
            this.btn_cancel.Text = "myLabel1";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mlb_username
            // 
            this.mlb_username.AutoSize = true;
            this.mlb_username.Location = new System.Drawing.Point(38, 33);
            this.mlb_username.Margin = new System.Windows.Forms.Padding(0);
            this.mlb_username.Name = "mlb_username";
            this.mlb_username.Size = new System.Drawing.Size(53, 12);
            this.mlb_username.TabIndex = 0;
            this.mlb_username.Text = "myLabel1";
            this.mlb_username.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mlb_pswd
            // 
            this.mlb_pswd.AutoSize = true;
            this.mlb_pswd.Location = new System.Drawing.Point(38, 63);
            this.mlb_pswd.Margin = new System.Windows.Forms.Padding(0);
            this.mlb_pswd.Name = "mlb_pswd";
            this.mlb_pswd.Size = new System.Drawing.Size(53, 12);
            this.mlb_pswd.TabIndex = 0;
            this.mlb_pswd.Text = "myLabel1";
            this.mlb_pswd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mlb_shop
            // 
            this.mlb_shop.AutoSize = true;
            this.mlb_shop.Location = new System.Drawing.Point(38, 93);
            this.mlb_shop.Margin = new System.Windows.Forms.Padding(0);
            this.mlb_shop.Name = "mlb_shop";
            this.mlb_shop.Size = new System.Drawing.Size(53, 12);
            this.mlb_shop.TabIndex = 0;
            this.mlb_shop.Text = "myLabel1";
            this.mlb_shop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // obrotix_login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tb_username);
            this.Controls.Add(this.tb_pswd);
            this.Controls.Add(this.cbb_shops);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.mlb_username);
            this.Controls.Add(this.mlb_pswd);
            this.Controls.Add(this.mlb_shop);
            this.Name = "obrotix_login";
            this.Size = new System.Drawing.Size(420, 240);
            this.Load += new System.EventHandler(this.obrotix_login_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CommonClass.myLabel mlb_username;
        private System.Windows.Forms.TextBox tb_username;
        private CommonClass.myLabel mlb_pswd;
        private System.Windows.Forms.TextBox tb_pswd;
        private CommonClass.myLabel mlb_shop;
        private System.Windows.Forms.ComboBox cbb_shops;
        private CommonClass.myLabel btn_cancel;
        private CommonClass.myLabel btn_ok;
    }
}
