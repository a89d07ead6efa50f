namespace evdarix
{
    partial class fr_Loading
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
            this.lb_title = new System.Windows.Forms.Label();
            this.lb_note = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_title
            // 
            this.lb_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_title.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.lb_title.ForeColor = System.Drawing.Color.White;
            this.lb_title.Name = "lb_title";
            this.lb_title.TabIndex = 0;
            this.lb_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_note
            // 
            this.lb_note.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lb_note.ForeColor = System.Drawing.Color.White;
            this.lb_note.Name = "lb_note";
            this.lb_note.Size = new System.Drawing.Size(400, 30);
            this.lb_note.TabIndex = 1;
            this.lb_note.Text = "loading...";
            this.lb_note.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fr_Loading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(51, 102, 153);
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.lb_title);
            this.Controls.Add(this.lb_note);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fr_Loading";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.fr_Loading_Shown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.Label lb_note;
    }
}
