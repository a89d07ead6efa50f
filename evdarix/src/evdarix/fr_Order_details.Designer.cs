namespace evdarix
{
    partial class fr_Order_details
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gb_btns = new System.Windows.Forms.GroupBox();
            this.btn_error = new System.Windows.Forms.Button();
            this.btn_printchecks = new System.Windows.Forms.Button();
            this.lb_order_checkdate = new System.Windows.Forms.Label();
            this.lb_totalmoney = new System.Windows.Forms.Label();
            this.lb_nichen = new System.Windows.Forms.Label();
            this.lb_seatname = new System.Windows.Forms.Label();
            this.lb_orderid = new System.Windows.Forms.Label();
            this.flp_content = new System.Windows.Forms.FlowLayoutPanel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lb_order_checkdate_new = new System.Windows.Forms.Label();
            this.lb_totalmoney_new = new System.Windows.Forms.Label();
            this.lb_nichen_new = new System.Windows.Forms.Label();
            this.lb_seatname_new = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.flp_content_new = new System.Windows.Forms.FlowLayoutPanel();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_printchecks_new = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gb_btns.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.gb_btns);
            this.splitContainer1.Panel1.Controls.Add(this.lb_order_checkdate);
            this.splitContainer1.Panel1.Controls.Add(this.lb_totalmoney);
            this.splitContainer1.Panel1.Controls.Add(this.lb_nichen);
            this.splitContainer1.Panel1.Controls.Add(this.lb_seatname);
            this.splitContainer1.Panel1.Controls.Add(this.lb_orderid);
            this.splitContainer1.Panel2.Controls.Add(this.flp_content);
            this.splitContainer1.Size = new System.Drawing.Size(397, 504);
            this.splitContainer1.SplitterDistance = 167;
            this.splitContainer1.TabIndex = 0;
            // 
            // gb_btns
            // 
            this.gb_btns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_btns.Controls.Add(this.btn_error);
            this.gb_btns.Controls.Add(this.btn_printchecks);
            this.gb_btns.Location = new System.Drawing.Point(265, 1);
            this.gb_btns.Name = "gb_btns";
            this.gb_btns.Size = new System.Drawing.Size(128, 160);
            this.gb_btns.TabIndex = 1;
            this.gb_btns.TabStop = false;
            this.gb_btns.Text = "处理订单";
            // 
            // btn_error
            // 
            this.btn_error.Location = new System.Drawing.Point(6, 63);
            this.btn_error.Name = "btn_error";
            this.btn_error.Size = new System.Drawing.Size(115, 41);
            this.btn_error.TabIndex = 2;
            this.btn_error.Text = "标记成问题单";
            this.btn_error.UseVisualStyleBackColor = true;
            this.btn_error.Click += new System.EventHandler(this.btn_error_Click);
            // 
            // btn_printchecks
            // 
            this.btn_printchecks.Location = new System.Drawing.Point(6, 16);
            this.btn_printchecks.Name = "btn_printchecks";
            this.btn_printchecks.Size = new System.Drawing.Size(115, 41);
            this.btn_printchecks.TabIndex = 1;
            this.btn_printchecks.Text = "打印客户确认单";
            this.btn_printchecks.UseVisualStyleBackColor = true;
            this.btn_printchecks.Click += new System.EventHandler(this.btn_printchecks_Click);
            // 
            // lb_order_checkdate
            // 
            this.lb_order_checkdate.AutoSize = true;
            this.lb_order_checkdate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_order_checkdate.Location = new System.Drawing.Point(10, 119);
            this.lb_order_checkdate.Name = "lb_order_checkdate";
            this.lb_order_checkdate.Size = new System.Drawing.Size(77, 14);
            this.lb_order_checkdate.TabIndex = 0;
            this.lb_order_checkdate.Text = "点单时间：";
            // 
            // lb_totalmoney
            // 
            this.lb_totalmoney.AutoSize = true;
            this.lb_totalmoney.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_totalmoney.Location = new System.Drawing.Point(10, 91);
            this.lb_totalmoney.Name = "lb_totalmoney";
            this.lb_totalmoney.Size = new System.Drawing.Size(63, 14);
            this.lb_totalmoney.TabIndex = 0;
            this.lb_totalmoney.Text = "总金额：";
            // 
            // lb_nichen
            // 
            this.lb_nichen.AutoSize = true;
            this.lb_nichen.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_nichen.Location = new System.Drawing.Point(10, 63);
            this.lb_nichen.Name = "lb_nichen";
            this.lb_nichen.Size = new System.Drawing.Size(49, 14);
            this.lb_nichen.TabIndex = 0;
            this.lb_nichen.Text = "顾客：";
            // 
            // lb_seatname
            // 
            this.lb_seatname.AutoSize = true;
            this.lb_seatname.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_seatname.Location = new System.Drawing.Point(10, 35);
            this.lb_seatname.Name = "lb_seatname";
            this.lb_seatname.Size = new System.Drawing.Size(49, 14);
            this.lb_seatname.TabIndex = 0;
            this.lb_seatname.Text = "桌号：";
            // 
            // lb_orderid
            // 
            this.lb_orderid.AutoSize = true;
            this.lb_orderid.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_orderid.Location = new System.Drawing.Point(10, 7);
            this.lb_orderid.Name = "lb_orderid";
            this.lb_orderid.Size = new System.Drawing.Size(49, 14);
            this.lb_orderid.TabIndex = 0;
            this.lb_orderid.Text = "订单：";
            // 
            // flp_content
            // 
            this.flp_content.AutoScroll = true;
            this.flp_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_content.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_content.Location = new System.Drawing.Point(0, 0);
            this.flp_content.Margin = new System.Windows.Forms.Padding(0);
            this.flp_content.Name = "flp_content";
            this.flp_content.Size = new System.Drawing.Size(393, 329);
            this.flp_content.TabIndex = 0;
            this.flp_content.WrapContents = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer2.Panel1.Controls.Add(this.lb_order_checkdate_new);
            this.splitContainer2.Panel1.Controls.Add(this.lb_totalmoney_new);
            this.splitContainer2.Panel1.Controls.Add(this.lb_nichen_new);
            this.splitContainer2.Panel1.Controls.Add(this.lb_seatname_new);
            this.splitContainer2.Panel1.Controls.Add(this.label5);
            this.splitContainer2.Panel2.Controls.Add(this.flp_content_new);
            this.splitContainer2.Size = new System.Drawing.Size(392, 504);
            this.splitContainer2.SplitterDistance = 167;
            this.splitContainer2.TabIndex = 0;
            // 
            // lb_order_checkdate_new
            // 
            this.lb_order_checkdate_new.AutoSize = true;
            this.lb_order_checkdate_new.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_order_checkdate_new.Location = new System.Drawing.Point(10, 119);
            this.lb_order_checkdate_new.Name = "lb_order_checkdate_new";
            this.lb_order_checkdate_new.Size = new System.Drawing.Size(77, 14);
            this.lb_order_checkdate_new.TabIndex = 0;
            this.lb_order_checkdate_new.Text = "点单时间：";
            // 
            // lb_totalmoney_new
            // 
            this.lb_totalmoney_new.AutoSize = true;
            this.lb_totalmoney_new.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_totalmoney_new.Location = new System.Drawing.Point(10, 91);
            this.lb_totalmoney_new.Name = "lb_totalmoney_new";
            this.lb_totalmoney_new.Size = new System.Drawing.Size(63, 14);
            this.lb_totalmoney_new.TabIndex = 0;
            this.lb_totalmoney_new.Text = "总金额：";
            // 
            // lb_nichen_new
            // 
            this.lb_nichen_new.AutoSize = true;
            this.lb_nichen_new.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_nichen_new.Location = new System.Drawing.Point(10, 63);
            this.lb_nichen_new.Name = "lb_nichen_new";
            this.lb_nichen_new.Size = new System.Drawing.Size(49, 14);
            this.lb_nichen_new.TabIndex = 0;
            this.lb_nichen_new.Text = "顾客：";
            // 
            // lb_seatname_new
            // 
            this.lb_seatname_new.AutoSize = true;
            this.lb_seatname_new.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_seatname_new.Location = new System.Drawing.Point(10, 35);
            this.lb_seatname_new.Name = "lb_seatname_new";
            this.lb_seatname_new.Size = new System.Drawing.Size(49, 14);
            this.lb_seatname_new.TabIndex = 0;
            this.lb_seatname_new.Text = "桌号：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(10, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(217, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "转换成桌面系统中的订单后的详情";
            // 
            // flp_content_new
            // 
            this.flp_content_new.AutoScroll = true;
            this.flp_content_new.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_content_new.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_content_new.Location = new System.Drawing.Point(0, 0);
            this.flp_content_new.Margin = new System.Windows.Forms.Padding(0);
            this.flp_content_new.Name = "flp_content_new";
            this.flp_content_new.Size = new System.Drawing.Size(388, 329);
            this.flp_content_new.TabIndex = 0;
            this.flp_content_new.WrapContents = false;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer3.Size = new System.Drawing.Size(793, 504);
            this.splitContainer3.SplitterDistance = 392;
            this.splitContainer3.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btn_printchecks_new);
            this.groupBox1.Controls.Add(this.btn_ok);
            this.groupBox1.Location = new System.Drawing.Point(259, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(128, 160);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "处理订单";
            // 
            // btn_printchecks_new
            // 
            this.btn_printchecks_new.Location = new System.Drawing.Point(6, 16);
            this.btn_printchecks_new.Name = "btn_printchecks_new";
            this.btn_printchecks_new.Size = new System.Drawing.Size(115, 41);
            this.btn_printchecks_new.TabIndex = 1;
            this.btn_printchecks_new.Text = "打印客户确认单";
            this.btn_printchecks_new.UseVisualStyleBackColor = true;
            this.btn_printchecks_new.Click += new System.EventHandler(this.btn_printchecks_new_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(6, 62);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(115, 41);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "没问题\r\n导入到桌面系统";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // fr_Order_details
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(793, 504);
            this.Controls.Add(this.splitContainer3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fr_Order_details";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.fr_Order_details_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.gb_btns.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lb_orderid;
        private System.Windows.Forms.Label lb_nichen;
        private System.Windows.Forms.Label lb_seatname;
        private System.Windows.Forms.Label lb_totalmoney;
        private System.Windows.Forms.FlowLayoutPanel flp_content;
        private System.Windows.Forms.Label lb_order_checkdate;
        private System.Windows.Forms.GroupBox gb_btns;
        private System.Windows.Forms.Button btn_error;
        private System.Windows.Forms.Button btn_printchecks;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label lb_order_checkdate_new;
        private System.Windows.Forms.Label lb_totalmoney_new;
        private System.Windows.Forms.Label lb_nichen_new;
        private System.Windows.Forms.Label lb_seatname_new;
        private System.Windows.Forms.FlowLayoutPanel flp_content_new;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_printchecks_new;
        private System.Windows.Forms.Button btn_ok;
    }
}
