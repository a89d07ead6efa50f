namespace evdarix
{
    partial class zhidingyizhekou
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cbb_zhekou = new System.Windows.Forms.ComboBox();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.btn_cancel = new CommonClass.myLabel();
            this.btn_ok = new CommonClass.myLabel();
            this.btn_set = new CommonClass.myLabel();
            this.ccb_quanxuan = new System.Windows.Forms.CheckBox();
            this.btn_quanbuxuan = new CommonClass.myLabel();
            this.btn_fanxuan = new CommonClass.myLabel();
            this.btn_quanxuan = new CommonClass.myLabel();
            this.mlb_baifenhao = new CommonClass.myLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // cbb_zhekou
            // 
            this.cbb_zhekou.FormattingEnabled = true;
            this.cbb_zhekou.Items.AddRange(new object[] {
            "100",
            "95",
            "90",
            "88",
            "85",
            "80",
            "75",
            "70",
            "65",
            "60",
            "55",
            "50",
            "45",
            "40",
            "35",
            "30",
            "25",
            "20",
            "15",
            "10",
            "5",
            "0"});
            this.cbb_zhekou.Location = new System.Drawing.Point(332, 279);
            this.cbb_zhekou.Name = "cbb_zhekou";
            this.cbb_zhekou.Size = new System.Drawing.Size(62, 20);
            this.cbb_zhekou.TabIndex = 2;
            this.cbb_zhekou.Text = "100";
            // 
            // dgv
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.Location = new System.Drawing.Point(52, 82);
            this.dgv.Name = "dgv";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(418, 180);
            this.dgv.TabIndex = 0;
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSize = true;
            this.btn_cancel.Location = new System.Drawing.Point(59, 312);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(53, 12);
            this.btn_cancel.TabIndex = 3;
            this.btn_cancel.Text = "myLabel1";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(393, 312);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(53, 12);
            this.btn_ok.TabIndex = 3;
            this.btn_ok.Text = "myLabel1";
            this.btn_ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_set
            // 
            this.btn_set.AutoSize = true;
            this.btn_set.Location = new System.Drawing.Point(415, 282);
            this.btn_set.Margin = new System.Windows.Forms.Padding(0);
            this.btn_set.Name = "btn_set";
            this.btn_set.Size = new System.Drawing.Size(53, 12);
            this.btn_set.TabIndex = 3;
            this.btn_set.Text = "设置折扣";
            this.btn_set.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ccb_quanxuan
            // 
            this.ccb_quanxuan.AutoSize = true;
            this.ccb_quanxuan.Location = new System.Drawing.Point(25, 20);
            this.ccb_quanxuan.Name = "ccb_quanxuan";
            this.ccb_quanxuan.Size = new System.Drawing.Size(48, 16);
            this.ccb_quanxuan.TabIndex = 4;
            this.ccb_quanxuan.Text = "全选";
            this.ccb_quanxuan.UseVisualStyleBackColor = true;
            // 
            // btn_quanbuxuan
            // 
            this.btn_quanbuxuan.AutoSize = true;
            this.btn_quanbuxuan.Location = new System.Drawing.Point(447, 20);
            this.btn_quanbuxuan.Margin = new System.Windows.Forms.Padding(0);
            this.btn_quanbuxuan.Name = "btn_quanbuxuan";
            this.btn_quanbuxuan.Size = new System.Drawing.Size(89, 12);
            this.btn_quanbuxuan.TabIndex = 3;
            this.btn_quanbuxuan.Text = "btn_quanbuxuan";
            this.btn_quanbuxuan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_quanbuxuan.Visible = false;
            // 
            // btn_fanxuan
            // 
            this.btn_fanxuan.AutoSize = true;
            this.btn_fanxuan.Location = new System.Drawing.Point(367, 20);
            this.btn_fanxuan.Margin = new System.Windows.Forms.Padding(0);
            this.btn_fanxuan.Name = "btn_fanxuan";
            this.btn_fanxuan.Size = new System.Drawing.Size(71, 12);
            this.btn_fanxuan.TabIndex = 3;
            this.btn_fanxuan.Text = "btn_fanxuan";
            this.btn_fanxuan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_fanxuan.Visible = false;
            // 
            // btn_quanxuan
            // 
            this.btn_quanxuan.AutoSize = true;
            this.btn_quanxuan.Location = new System.Drawing.Point(281, 20);
            this.btn_quanxuan.Margin = new System.Windows.Forms.Padding(0);
            this.btn_quanxuan.Name = "btn_quanxuan";
            this.btn_quanxuan.Size = new System.Drawing.Size(77, 12);
            this.btn_quanxuan.TabIndex = 3;
            this.btn_quanxuan.Text = "btn_quanxuan";
            this.btn_quanxuan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_quanxuan.Visible = false;
            // 
            // mlb_baifenhao
            // 
            this.mlb_baifenhao.AutoSize = true;
            this.mlb_baifenhao.Location = new System.Drawing.Point(397, 282);
            this.mlb_baifenhao.Margin = new System.Windows.Forms.Padding(0);
            this.mlb_baifenhao.Name = "mlb_baifenhao";
            this.mlb_baifenhao.Size = new System.Drawing.Size(11, 12);
            this.mlb_baifenhao.TabIndex = 3;
            this.mlb_baifenhao.Text = "%";
            this.mlb_baifenhao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // zhidingyizhekou
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ccb_quanxuan);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_quanbuxuan);
            this.Controls.Add(this.btn_fanxuan);
            this.Controls.Add(this.btn_quanxuan);
            this.Controls.Add(this.mlb_baifenhao);
            this.Controls.Add(this.btn_set);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.cbb_zhekou);
            this.Name = "zhidingyizhekou";
            this.Size = new System.Drawing.Size(547, 364);
            this.Load += new System.EventHandler(this.zhidingyizhekou_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbb_zhekou;
        private System.Windows.Forms.DataGridView dgv;
        private CommonClass.myLabel btn_cancel;
        private CommonClass.myLabel btn_ok;
        private CommonClass.myLabel btn_set;
        private System.Windows.Forms.CheckBox ccb_quanxuan;
        private CommonClass.myLabel btn_quanbuxuan;
        private CommonClass.myLabel btn_fanxuan;
        private CommonClass.myLabel btn_quanxuan;
        private CommonClass.myLabel mlb_baifenhao;
    }
}
