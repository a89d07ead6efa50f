namespace evdarix
{
    partial class sub_jiezhang_obrotix_youhuiquan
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
            this.dgv = new System.Windows.Forms.DataGridView();
            this.mlb_total = new CommonClass.myLabel();
            this.btn_ok = new CommonClass.myLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.Name = "dgv";
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(560, 330);
            this.dgv.TabIndex = 0;
            // 
            // mlb_total
            // 
            this.mlb_total.AutoSize = true;
            this.mlb_total.Location = new System.Drawing.Point(15, 360);
            this.mlb_total.Margin = new System.Windows.Forms.Padding(0);
            this.mlb_total.Name = "mlb_total";
            this.mlb_total.Size = new System.Drawing.Size(53, 12);
            this.mlb_total.TabIndex = 1;
            this.mlb_total.Text = "myLabel1";
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(395, 345);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(53, 12);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Text = "myLabel1";
            this.btn_ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sub_jiezhang_obrotix_youhuiquan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.mlb_total);
            this.Controls.Add(this.dgv);
            this.Name = "sub_jiezhang_obrotix_youhuiquan";
            this.Size = new System.Drawing.Size(560, 400);
            this.Load += new System.EventHandler(this.sub_jiezhang_obrotix_youhuiquan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgv;
        private CommonClass.myLabel mlb_total;
        private CommonClass.myLabel btn_ok;
    }
}
