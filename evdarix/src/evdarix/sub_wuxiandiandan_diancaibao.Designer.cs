namespace evdarix
{
    partial class sub_wuxiandiandan_diancaibao
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cbb_com = new System.Windows.Forms.ComboBox();
            this.tb_bianhao = new System.Windows.Forms.TextBox();
            this.lb_zhongyaoshuoming = new CommonClass.myLabel();
            this.myLabel5 = new CommonClass.myLabel();
            this.myLabel4 = new CommonClass.myLabel();
            this.btn_stop = new CommonClass.myLabel();
            this.btn_restart = new CommonClass.myLabel();
            this.btn_start = new CommonClass.myLabel();
            this.btn_createdata = new CommonClass.myLabel();
            this.btn_addBianhao = new CommonClass.myLabel();
            this.lb_addedBianhao = new CommonClass.myLabel();
            this.lb_bianhao = new CommonClass.myLabel();
            this.myLabel3 = new CommonClass.myLabel();
            this.lb_com = new CommonClass.myLabel();
            this.myLabel2 = new CommonClass.myLabel();
            this.myLabel1 = new CommonClass.myLabel();
            this.bianhao_pl = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // cbb_com
            // 
            this.cbb_com.FormattingEnabled = true;
            this.cbb_com.Items.AddRange(new object[] {
            "COM1",
            "COM2"});
            this.cbb_com.Location = new System.Drawing.Point(289, 78);
            this.cbb_com.Name = "cbb_com";
            this.cbb_com.Size = new System.Drawing.Size(67, 20);
            this.cbb_com.TabIndex = 1;
            this.cbb_com.Text = "COM1";
            // 
            // tb_bianhao
            // 
            this.tb_bianhao.Location = new System.Drawing.Point(192, 140);
            this.tb_bianhao.Name = "tb_bianhao";
            this.tb_bianhao.Size = new System.Drawing.Size(112, 21);
            this.tb_bianhao.TabIndex = 2;
            // 
            // lb_zhongyaoshuoming
            // 
            this.lb_zhongyaoshuoming.Location = new System.Drawing.Point(41, 321);
            this.lb_zhongyaoshuoming.Margin = new System.Windows.Forms.Padding(0);
            this.lb_zhongyaoshuoming.Name = "lb_zhongyaoshuoming";
            this.lb_zhongyaoshuoming.Size = new System.Drawing.Size(713, 73);
            this.lb_zhongyaoshuoming.TabIndex = 0;
            this.lb_zhongyaoshuoming.Text = "重要说明:\r\n1 若部分电脑没有COM口,可安装PCI转COM卡,并安装驱动,详细操作建议咨询IT人员,或与我司技术人员联系(400-000-0000)\r" +
                "\n2 每次修改过(菜类,菜品,桌位,特殊要求,退菜理由,制作方法)数据,需要重新执行上述4~5步骤\r\n3 请配置点菜宝和基站的信道一致。并且点菜宝编号需要与棉花糖系统内添加的点菜宝编号一致。且点菜宝编号不能重复。\r\n";
            this.lb_zhongyaoshuoming.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(41, 236);
            this.myLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.Size = new System.Drawing.Size(677, 12);
            this.myLabel5.TabIndex = 0;
            this.myLabel5.Text = "5 请在生成点菜宝数据之后，启用点菜宝，在屏幕右下角点击点菜宝管理，点击页面的“开始下载”按钮，进行数据同步操作。";
            this.myLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(41, 205);
            this.myLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.Size = new System.Drawing.Size(125, 12);
            this.myLabel4.TabIndex = 0;
            this.myLabel4.Text = "4 生成点菜宝所需数据";
            this.myLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_stop
            // 
            this.btn_stop.AutoSize = true;
            this.btn_stop.Location = new System.Drawing.Point(200, 447);
            this.btn_stop.Margin = new System.Windows.Forms.Padding(0);
            this.btn_stop.Name = "btn_stop";
            this.btn_stop.Size = new System.Drawing.Size(125, 12);
            this.btn_stop.TabIndex = 0;
            this.btn_stop.Text = "已添加的点菜宝编号：";
            this.btn_stop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_restart
            // 
            this.btn_restart.AutoSize = true;
            this.btn_restart.Location = new System.Drawing.Point(368, 447);
            this.btn_restart.Margin = new System.Windows.Forms.Padding(0);
            this.btn_restart.Name = "btn_restart";
            this.btn_restart.Size = new System.Drawing.Size(125, 12);
            this.btn_restart.TabIndex = 0;
            this.btn_restart.Text = "已添加的点菜宝编号：";
            this.btn_restart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_start
            // 
            this.btn_start.AutoSize = true;
            this.btn_start.Location = new System.Drawing.Point(41, 447);
            this.btn_start.Margin = new System.Windows.Forms.Padding(0);
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size(125, 12);
            this.btn_start.TabIndex = 0;
            this.btn_start.Text = "已添加的点菜宝编号：";
            this.btn_start.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_createdata
            // 
            this.btn_createdata.AutoSize = true;
            this.btn_createdata.Location = new System.Drawing.Point(173, 201);
            this.btn_createdata.Margin = new System.Windows.Forms.Padding(0);
            this.btn_createdata.Name = "btn_createdata";
            this.btn_createdata.Size = new System.Drawing.Size(125, 12);
            this.btn_createdata.TabIndex = 0;
            this.btn_createdata.Text = "已添加的点菜宝编号：";
            this.btn_createdata.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_addBianhao
            // 
            this.btn_addBianhao.AutoSize = true;
            this.btn_addBianhao.Location = new System.Drawing.Point(307, 139);
            this.btn_addBianhao.Margin = new System.Windows.Forms.Padding(0);
            this.btn_addBianhao.Name = "btn_addBianhao";
            this.btn_addBianhao.Size = new System.Drawing.Size(125, 12);
            this.btn_addBianhao.TabIndex = 0;
            this.btn_addBianhao.Text = "已添加的点菜宝编号：";
            this.btn_addBianhao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_addedBianhao
            // 
            this.lb_addedBianhao.AutoSize = true;
            this.lb_addedBianhao.Location = new System.Drawing.Point(71, 174);
            this.lb_addedBianhao.Margin = new System.Windows.Forms.Padding(0);
            this.lb_addedBianhao.Name = "lb_addedBianhao";
            this.lb_addedBianhao.Size = new System.Drawing.Size(125, 12);
            this.lb_addedBianhao.TabIndex = 0;
            this.lb_addedBianhao.Text = "已添加的点菜宝编号：";
            this.lb_addedBianhao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_bianhao
            // 
            this.lb_bianhao.AutoSize = true;
            this.lb_bianhao.Location = new System.Drawing.Point(41, 143);
            this.lb_bianhao.Margin = new System.Windows.Forms.Padding(0);
            this.lb_bianhao.Name = "lb_bianhao";
            this.lb_bianhao.Size = new System.Drawing.Size(149, 12);
            this.lb_bianhao.TabIndex = 0;
            this.lb_bianhao.Text = "3 请在此添加点菜宝编号：";
            this.lb_bianhao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(41, 112);
            this.myLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Size = new System.Drawing.Size(713, 12);
            this.myLabel3.TabIndex = 0;
            this.myLabel3.Text = "2 请拿出点菜宝，在“设置”页面-》“修改点菜宝编号”中分别进行设置，建议按001,002,003以此类推，并在下方添加同样的编号。";
            this.myLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_com
            // 
            this.lb_com.AutoSize = true;
            this.lb_com.Location = new System.Drawing.Point(41, 81);
            this.lb_com.Margin = new System.Windows.Forms.Padding(0);
            this.lb_com.Name = "lb_com";
            this.lb_com.Size = new System.Drawing.Size(245, 12);
            this.lb_com.TabIndex = 0;
            this.lb_com.Text = "1 请将基站连接到电脑COM1,并设置COM口编号";
            this.lb_com.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(41, 50);
            this.myLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(257, 12);
            this.myLabel2.TabIndex = 0;
            this.myLabel2.Text = "系统已经安装了博立4.2X版本版本的点菜宝软件";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(41, 19);
            this.myLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(269, 12);
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "本系统支持博立4.2X版本及其兼容的点菜宝与基站";
            this.myLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bianhao_pl
            // 
            this.bianhao_pl.Location = new System.Drawing.Point(202, 174);
            this.bianhao_pl.Name = "bianhao_pl";
            this.bianhao_pl.Size = new System.Drawing.Size(200, 12);
            this.bianhao_pl.TabIndex = 3;
            // 
            // sub_wuxiandiandan_diancaibao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bianhao_pl);
            this.Controls.Add(this.tb_bianhao);
            this.Controls.Add(this.cbb_com);
            this.Controls.Add(this.lb_zhongyaoshuoming);
            this.Controls.Add(this.myLabel5);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.btn_stop);
            this.Controls.Add(this.btn_restart);
            this.Controls.Add(this.btn_start);
            this.Controls.Add(this.btn_createdata);
            this.Controls.Add(this.btn_addBianhao);
            this.Controls.Add(this.lb_addedBianhao);
            this.Controls.Add(this.lb_bianhao);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.lb_com);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel1);
            this.Name = "sub_wuxiandiandan_diancaibao";
            this.Size = new System.Drawing.Size(863, 560);
            this.Load += new System.EventHandler(this.sub_wuxiandiandan_diancaibao_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonClass.myLabel myLabel1;
        private CommonClass.myLabel myLabel2;
        private CommonClass.myLabel lb_com;
        private CommonClass.myLabel myLabel3;
        private CommonClass.myLabel lb_bianhao;
        private CommonClass.myLabel lb_addedBianhao;
        private CommonClass.myLabel myLabel4;
        private CommonClass.myLabel myLabel5;
        private CommonClass.myLabel lb_zhongyaoshuoming;
        private System.Windows.Forms.ComboBox cbb_com;
        private System.Windows.Forms.TextBox tb_bianhao;
        private CommonClass.myLabel btn_addBianhao;
        private CommonClass.myLabel btn_createdata;
        private CommonClass.myLabel btn_start;
        private CommonClass.myLabel btn_stop;
        private CommonClass.myLabel btn_restart;
        private System.Windows.Forms.Panel bianhao_pl;
    }
}
