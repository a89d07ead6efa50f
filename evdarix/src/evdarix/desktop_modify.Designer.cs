namespace evdarix
{
    partial class desktop_modify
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lb_bianhao = new CommonClass.myLabel();
            this.tb_bianhao = new System.Windows.Forms.TextBox();
            this.lb_name = new CommonClass.myLabel();
            this.tb_name = new System.Windows.Forms.TextBox();
            this.lb_area = new CommonClass.myLabel();
            this.cbb_area = new System.Windows.Forms.ComboBox();
            this.lb_renshu = new CommonClass.myLabel();
            this.tb_renshu = new System.Windows.Forms.TextBox();
            this.lb_state = new CommonClass.myLabel();
            this.cbb_state = new System.Windows.Forms.ComboBox();
            this.lb_note = new CommonClass.myLabel();
            this.tb_note = new System.Windows.Forms.TextBox();
            this.btn_cancel = new CommonClass.myLabel();
            this.btn_ok = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // lb_bianhao
            // 
            this.lb_bianhao.AutoSize = true;
            this.lb_bianhao.Location = new System.Drawing.Point(28, 29);
            this.lb_bianhao.Margin = new System.Windows.Forms.Padding(0);
            this.lb_bianhao.Name = "lb_bianhao";
            this.lb_bianhao.Size = new System.Drawing.Size(65, 12);
            this.lb_bianhao.TabIndex = 0;
            this.lb_bianhao.Text = "桌位编号：";
            this.lb_bianhao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_bianhao
            // 
            this.tb_bianhao.Location = new System.Drawing.Point(96, 26);
            this.tb_bianhao.MaxLength = 4;
            this.tb_bianhao.Name = "tb_bianhao";
            this.tb_bianhao.Size = new System.Drawing.Size(270, 21);
            this.tb_bianhao.TabIndex = 1;
            this.tb_bianhao.TextChanged += new System.EventHandler(this.tb_bianhao_TextChanged);
            // 
            // lb_name
            // 
            this.lb_name.AutoSize = true;
            this.lb_name.Location = new System.Drawing.Point(40, 61);
            this.lb_name.Margin = new System.Windows.Forms.Padding(0);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new System.Drawing.Size(53, 12);
            this.lb_name.TabIndex = 0;
            this.lb_name.Text = "桌位名：";
            this.lb_name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_name
            // 
            this.tb_name.Location = new System.Drawing.Point(96, 58);
            this.tb_name.MaxLength = 20;
            this.tb_name.Name = "tb_name";
            this.tb_name.Size = new System.Drawing.Size(270, 21);
            this.tb_name.TabIndex = 2;
            // 
            // lb_area
            // 
            this.lb_area.AutoSize = true;
            this.lb_area.Location = new System.Drawing.Point(28, 93);
            this.lb_area.Margin = new System.Windows.Forms.Padding(0);
            this.lb_area.Name = "lb_area";
            this.lb_area.Size = new System.Drawing.Size(65, 12);
            this.lb_area.TabIndex = 0;
            this.lb_area.Text = "所属区域：";
            this.lb_area.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_area
            // 
            this.cbb_area.FormattingEnabled = true;
            this.cbb_area.Location = new System.Drawing.Point(96, 90);
            this.cbb_area.Name = "cbb_area";
            this.cbb_area.Size = new System.Drawing.Size(270, 20);
            this.cbb_area.TabIndex = 3;
            // 
            // lb_renshu
            // 
            this.lb_renshu.AutoSize = true;
            this.lb_renshu.Location = new System.Drawing.Point(28, 125);
            this.lb_renshu.Margin = new System.Windows.Forms.Padding(0);
            this.lb_renshu.Name = "lb_renshu";
            this.lb_renshu.Size = new System.Drawing.Size(65, 12);
            this.lb_renshu.TabIndex = 0;
            this.lb_renshu.Text = "适合人数：";
            this.lb_renshu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_renshu
            // 
            this.tb_renshu.Location = new System.Drawing.Point(96, 122);
            this.tb_renshu.MaxLength = 4;
            this.tb_renshu.Name = "tb_renshu";
            this.tb_renshu.Size = new System.Drawing.Size(270, 21);
            this.tb_renshu.TabIndex = 4;
            // 
            // lb_state
            // 
            this.lb_state.AutoSize = true;
            this.lb_state.Location = new System.Drawing.Point(52, 157);
            this.lb_state.Margin = new System.Windows.Forms.Padding(0);
            this.lb_state.Name = "lb_state";
            this.lb_state.Size = new System.Drawing.Size(41, 12);
            this.lb_state.TabIndex = 0;
            this.lb_state.Text = "状态：";
            this.lb_state.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_state
            // 
            this.cbb_state.FormattingEnabled = true;
            this.cbb_state.Location = new System.Drawing.Point(96, 154);
            this.cbb_state.Name = "cbb_state";
            this.cbb_state.Size = new System.Drawing.Size(270, 20);
            this.cbb_state.TabIndex = 5;
            // 
            // lb_note
            // 
            this.lb_note.AutoSize = true;
            this.lb_note.Location = new System.Drawing.Point(52, 189);
            this.lb_note.Margin = new System.Windows.Forms.Padding(0);
            this.lb_note.Name = "lb_note";
            this.lb_note.Size = new System.Drawing.Size(41, 12);
            this.lb_note.TabIndex = 0;
            this.lb_note.Text = "备注：";
            this.lb_note.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_note
            // 
            this.tb_note.Location = new System.Drawing.Point(96, 186);
            this.tb_note.MaxLength = 50;
            this.tb_note.Name = "tb_note";
            this.tb_note.Size = new System.Drawing.Size(270, 21);
            this.tb_note.TabIndex = 6;
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSize = true;
            this.btn_cancel.Location = new System.Drawing.Point(15, 245);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(59, 12);
            this.btn_cancel.TabIndex = 8;
            this.btn_cancel.Text = "myLabel7";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(320, 245);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(59, 12);
            this.btn_ok.TabIndex = 7;
            this.btn_ok.Text = "myLabel8";
            this.btn_ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // desktop_modify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.tb_note);
            this.Controls.Add(this.lb_note);
            this.Controls.Add(this.cbb_state);
            this.Controls.Add(this.lb_state);
            this.Controls.Add(this.tb_renshu);
            this.Controls.Add(this.lb_renshu);
            this.Controls.Add(this.cbb_area);
            this.Controls.Add(this.lb_area);
            this.Controls.Add(this.tb_name);
            this.Controls.Add(this.lb_name);
            this.Controls.Add(this.tb_bianhao);
            this.Controls.Add(this.lb_bianhao);
            this.Name = "desktop_modify";
            this.Size = new System.Drawing.Size(400, 290);
            this.Load += new System.EventHandler(this.desktop_modify_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonClass.myLabel lb_bianhao;
        private System.Windows.Forms.TextBox tb_bianhao;
        private CommonClass.myLabel lb_name;
        private System.Windows.Forms.TextBox tb_name;
        private CommonClass.myLabel lb_area;
        private System.Windows.Forms.ComboBox cbb_area;
        private CommonClass.myLabel lb_renshu;
        private System.Windows.Forms.TextBox tb_renshu;
        private CommonClass.myLabel lb_state;
        private System.Windows.Forms.ComboBox cbb_state;
        private CommonClass.myLabel lb_note;
        private System.Windows.Forms.TextBox tb_note;
        private CommonClass.myLabel btn_cancel;
        private CommonClass.myLabel btn_ok;
    }
}
