namespace evdarix
{
    partial class sub_ShuJuWeiHu_DingDanXiuGai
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
            this.workbtns_pl = new System.Windows.Forms.Panel();
            this.page_pl = new System.Windows.Forms.Panel();
            this.order_new_lb_totalorders = new System.Windows.Forms.Label();
            this.order_new_cbb_currentpage = new System.Windows.Forms.ComboBox();
            this.order_new_llb_endpage = new System.Windows.Forms.LinkLabel();
            this.order_new_llb_nextpage = new System.Windows.Forms.LinkLabel();
            this.order_new_llb_prepage = new System.Windows.Forms.LinkLabel();
            this.order_new_llb_firstpage = new System.Windows.Forms.LinkLabel();
            this.btn_query = new CommonClass.myLabel();
            this.btn_jiezhang = new CommonClass.myLabel();
            this.btn_del = new CommonClass.myLabel();
            this.requestparam_pl = new System.Windows.Forms.Panel();
            this.dtp_starttime = new System.Windows.Forms.DateTimePicker();
            this.dtp_endtime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.detail_pl = new System.Windows.Forms.Panel();
            this.workbtns_pl.SuspendLayout();
            this.page_pl.SuspendLayout();
            this.requestparam_pl.SuspendLayout();
            this.SuspendLayout();
            // 
            // workbtns_pl
            // 
            this.workbtns_pl.Controls.Add(this.requestparam_pl);
            this.workbtns_pl.Controls.Add(this.page_pl);
            this.workbtns_pl.Controls.Add(this.btn_query);
            this.workbtns_pl.Controls.Add(this.btn_jiezhang);
            this.workbtns_pl.Controls.Add(this.btn_del);
            this.workbtns_pl.Dock = System.Windows.Forms.DockStyle.Top;
            this.workbtns_pl.Location = new System.Drawing.Point(0, 0);
            this.workbtns_pl.Name = "workbtns_pl";
            this.workbtns_pl.Size = new System.Drawing.Size(910, 70);
            this.workbtns_pl.TabIndex = 0;
            // 
            // page_pl
            // 
            this.page_pl.Controls.Add(this.order_new_lb_totalorders);
            this.page_pl.Controls.Add(this.order_new_cbb_currentpage);
            this.page_pl.Controls.Add(this.order_new_llb_endpage);
            this.page_pl.Controls.Add(this.order_new_llb_nextpage);
            this.page_pl.Controls.Add(this.order_new_llb_prepage);
            this.page_pl.Controls.Add(this.order_new_llb_firstpage);
            this.page_pl.Location = new System.Drawing.Point(290, 11);
            this.page_pl.Name = "page_pl";
            this.page_pl.Size = new System.Drawing.Size(360, 48);
            this.page_pl.TabIndex = 0;
            // 
            // order_new_lb_totalorders
            // 
            this.order_new_lb_totalorders.AutoSize = true;
            this.order_new_lb_totalorders.Location = new System.Drawing.Point(243, 18);
            this.order_new_lb_totalorders.Name = "order_new_lb_totalorders";
            this.order_new_lb_totalorders.Size = new System.Drawing.Size(0, 12);
            this.order_new_lb_totalorders.TabIndex = 8;
            // 
            // order_new_cbb_currentpage
            // 
            this.order_new_cbb_currentpage.FormattingEnabled = true;
            this.order_new_cbb_currentpage.Location = new System.Drawing.Point(175, 14);
            this.order_new_cbb_currentpage.Name = "order_new_cbb_currentpage";
            this.order_new_cbb_currentpage.Size = new System.Drawing.Size(62, 20);
            this.order_new_cbb_currentpage.TabIndex = 7;
            this.order_new_cbb_currentpage.SelectedIndexChanged += new System.EventHandler(this.order_new_cbb_currentpage_SelectedIndexChanged);
            // 
            // order_new_llb_endpage
            // 
            this.order_new_llb_endpage.AutoSize = true;
            this.order_new_llb_endpage.LinkVisited = true;
            this.order_new_llb_endpage.Location = new System.Drawing.Point(140, 18);
            this.order_new_llb_endpage.Name = "order_new_llb_endpage";
            this.order_new_llb_endpage.Size = new System.Drawing.Size(29, 12);
            this.order_new_llb_endpage.TabIndex = 6;
            this.order_new_llb_endpage.TabStop = true;
            this.order_new_llb_endpage.Text = "末页";
            this.order_new_llb_endpage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_new_llb_endpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_new_llb_endpage_LinkClicked);
            // 
            // order_new_llb_nextpage
            // 
            this.order_new_llb_nextpage.AutoSize = true;
            this.order_new_llb_nextpage.LinkVisited = true;
            this.order_new_llb_nextpage.Location = new System.Drawing.Point(93, 18);
            this.order_new_llb_nextpage.Name = "order_new_llb_nextpage";
            this.order_new_llb_nextpage.Size = new System.Drawing.Size(41, 12);
            this.order_new_llb_nextpage.TabIndex = 3;
            this.order_new_llb_nextpage.TabStop = true;
            this.order_new_llb_nextpage.Text = "下一页";
            this.order_new_llb_nextpage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_new_llb_nextpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_new_llb_nextpage_LinkClicked);
            // 
            // order_new_llb_prepage
            // 
            this.order_new_llb_prepage.AutoSize = true;
            this.order_new_llb_prepage.LinkVisited = true;
            this.order_new_llb_prepage.Location = new System.Drawing.Point(47, 18);
            this.order_new_llb_prepage.Name = "order_new_llb_prepage";
            this.order_new_llb_prepage.Size = new System.Drawing.Size(41, 12);
            this.order_new_llb_prepage.TabIndex = 4;
            this.order_new_llb_prepage.TabStop = true;
            this.order_new_llb_prepage.Text = "上一页";
            this.order_new_llb_prepage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_new_llb_prepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_new_llb_prepage_LinkClicked);
            // 
            // order_new_llb_firstpage
            // 
            this.order_new_llb_firstpage.AutoSize = true;
            this.order_new_llb_firstpage.LinkVisited = true;
            this.order_new_llb_firstpage.Location = new System.Drawing.Point(12, 18);
            this.order_new_llb_firstpage.Name = "order_new_llb_firstpage";
            this.order_new_llb_firstpage.Size = new System.Drawing.Size(29, 12);
            this.order_new_llb_firstpage.TabIndex = 5;
            this.order_new_llb_firstpage.TabStop = true;
            this.order_new_llb_firstpage.Text = "首页";
            this.order_new_llb_firstpage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_new_llb_firstpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_new_llb_firstpage_LinkClicked);
            // 
            // btn_query
            // 
            this.btn_query.Location = new System.Drawing.Point(222, 5);
            this.btn_query.Margin = new System.Windows.Forms.Padding(0);
            this.btn_query.Name = "btn_query";
            this.btn_query.Size = new System.Drawing.Size(60, 60);
            this.btn_query.TabIndex = 1;
            this.btn_query.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_jiezhang
            // 
            this.btn_jiezhang.Location = new System.Drawing.Point(795, 15);
            this.btn_jiezhang.Margin = new System.Windows.Forms.Padding(0);
            this.btn_jiezhang.Name = "btn_jiezhang";
            this.btn_jiezhang.Size = new System.Drawing.Size(95, 40);
            this.btn_jiezhang.TabIndex = 2;
            this.btn_jiezhang.Text = "结账";
            this.btn_jiezhang.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_del
            // 
            this.btn_del.Location = new System.Drawing.Point(680, 15);
            this.btn_del.Margin = new System.Windows.Forms.Padding(0);
            this.btn_del.Name = "btn_del";
            this.btn_del.Size = new System.Drawing.Size(100, 40);
            this.btn_del.TabIndex = 3;
            this.btn_del.Text = "删除订单";
            this.btn_del.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // requestparam_pl
            // 
            this.requestparam_pl.Controls.Add(this.dtp_starttime);
            this.requestparam_pl.Controls.Add(this.dtp_endtime);
            this.requestparam_pl.Controls.Add(this.label2);
            this.requestparam_pl.Controls.Add(this.label1);
            this.requestparam_pl.Location = new System.Drawing.Point(0, 5);
            this.requestparam_pl.Name = "requestparam_pl";
            this.requestparam_pl.Size = new System.Drawing.Size(217, 60);
            this.requestparam_pl.TabIndex = 4;
            // 
            // dtp_starttime
            // 
            this.dtp_starttime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtp_starttime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_starttime.Location = new System.Drawing.Point(70, 9);
            this.dtp_starttime.Name = "dtp_starttime";
            this.dtp_starttime.Size = new System.Drawing.Size(144, 21);
            this.dtp_starttime.TabIndex = 1;
            // 
            // dtp_endtime
            // 
            this.dtp_endtime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtp_endtime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_endtime.Location = new System.Drawing.Point(70, 36);
            this.dtp_endtime.Name = "dtp_endtime";
            this.dtp_endtime.Size = new System.Drawing.Size(144, 21);
            this.dtp_endtime.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "开始时间：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "结束时间：";
            // 
            // detail_pl
            // 
            this.detail_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detail_pl.Location = new System.Drawing.Point(0, 70);
            this.detail_pl.Name = "detail_pl";
            this.detail_pl.Size = new System.Drawing.Size(910, 238);
            this.detail_pl.TabIndex = 1;
            // 
            // sub_ShuJuWeiHu_DingDanXiuGai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.detail_pl);
            this.Controls.Add(this.workbtns_pl);
            this.Name = "sub_ShuJuWeiHu_DingDanXiuGai";
            this.Size = new System.Drawing.Size(910, 308);
            this.Load += new System.EventHandler(this.sub_ShuJuWeiHu_DingDanXiuGai_Load);
            this.requestparam_pl.ResumeLayout(false);
            this.requestparam_pl.PerformLayout();
            this.page_pl.ResumeLayout(false);
            this.page_pl.PerformLayout();
            this.workbtns_pl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel workbtns_pl;
        private System.Windows.Forms.Panel page_pl;
        private System.Windows.Forms.Label order_new_lb_totalorders;
        private System.Windows.Forms.ComboBox order_new_cbb_currentpage;
        private System.Windows.Forms.LinkLabel order_new_llb_endpage;
        private System.Windows.Forms.LinkLabel order_new_llb_nextpage;
        private System.Windows.Forms.LinkLabel order_new_llb_prepage;
        private System.Windows.Forms.LinkLabel order_new_llb_firstpage;
        private CommonClass.myLabel btn_query;
        private CommonClass.myLabel btn_jiezhang;
        private CommonClass.myLabel btn_del;
        private System.Windows.Forms.Panel requestparam_pl;
        private System.Windows.Forms.DateTimePicker dtp_starttime;
        private System.Windows.Forms.DateTimePicker dtp_endtime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel detail_pl;
    }
}
