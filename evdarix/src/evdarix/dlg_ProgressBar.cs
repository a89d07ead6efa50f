/*
 * Shows a borderless, screen-centered progress window whose Load handler starts a background loop.
 * Every half second, the loop changes the label's trailing dots and adds any pending step to the
 * bar. Callers raise the pending step with progress_incre and stop the loop with closedlg, after
 * which the loop thread disposes the window. The step and the close flag are plain fields shared
 * by the calling thread and the loop thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace evdarix
{	
	public class dlg_ProgressBar : Form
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

		private System.Windows.Forms.Label lb_note;
		private System.Windows.Forms.ProgressBar pb_Schedule;
		private System.Windows.Forms.Panel panel1;

		private void InitializeComponent()
		{
			this.lb_note = new System.Windows.Forms.Label();
			this.pb_Schedule = new System.Windows.Forms.ProgressBar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			//
			// lb_note
			//
			this.lb_note.AutoSize = true;
			this.lb_note.Location = new System.Drawing.Point(13, 13);
			this.lb_note.Name = "lb_note";
			this.lb_note.Size = new System.Drawing.Size(65, 12);
			this.lb_note.TabIndex = 0;
			this.lb_note.Text = "loading...";
			//
			// pb_Schedule
			//
			this.pb_Schedule.Location = new System.Drawing.Point(10, 39);
			this.pb_Schedule.Name = "pb_Schedule";
			this.pb_Schedule.Size = new System.Drawing.Size(301, 23);
			this.pb_Schedule.TabIndex = 1;
			//
			// panel1
			//
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.lb_note);
			this.panel1.Controls.Add(this.pb_Schedule);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(322, 80);
			this.panel1.TabIndex = 2;
			//
			// dlg_ProgressBar
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(322, 80);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "dlg_ProgressBar";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "dlg_ProgressBar";
			this.Load += new System.EventHandler(this.dlg_ProgressBar_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}

		public dlg_ProgressBar()
		{
			InitializeComponent();
            this.lb_note.Text = "loading...";
        }
        private void dlg_ProgressBar_Load(object sender, EventArgs e)
        {
			// The loop runs on its own thread so its sleeps never block the UI thread, and each
			// control update goes back through Invoke.
			Thread noteThread = new Thread(new ThreadStart(note));
			noteThread.Start();
		}
        /// <summary>
        /// 模拟读取进度
        /// </summary>
        private void note() 
        {
            // The flag is checked only once per 1.5-second cycle, so a window asked to close still
            // runs the remaining updates of that cycle first.
            while (!flag_isclosed)
            {
                Thread.Sleep(500);

                Myinvoke note0 = new Myinvoke(() => {
                    lb_note.Text = "loading.";
                });
                lb_note.Invoke(note0);
                Myinvoke note1 = new Myinvoke(() => {
                    // The bar takes the pending step and then clears it, so two progress_incre
                    // calls between ticks add 10 at the next tick.
                    pb_Schedule.Increment(currentIncret);
                    currentIncret = 0;
                });
                pb_Schedule.Invoke(note1);
                Thread.Sleep(500);

                Myinvoke note2 = new Myinvoke(() => {
                    lb_note.Text = "loading..";
                });
                lb_note.Invoke(note2);
                Myinvoke note3 = new Myinvoke(() => {
                    pb_Schedule.Increment(currentIncret);
                    currentIncret = 0;
                });
                pb_Schedule.Invoke(note3);
                Thread.Sleep(500);

                Myinvoke note4 = new Myinvoke(() => {
                    lb_note.Text = "loading...";
                });
                lb_note.Invoke(note4);
                Myinvoke note5 = new Myinvoke(() => {
                    pb_Schedule.Increment(currentIncret);
                    currentIncret = 0;
                });
                pb_Schedule.Invoke(note5);
            }

            // Dispose rather than Close: the export threads show their message box right after
            // closedlg, and under Mono a modal box on another thread makes Close a no-op, which
            // left this window on screen.
            Myinvoke note6 = new Myinvoke(() => {
                Dispose();
            });
            this.Invoke(note6);
        }
		
		private delegate void Myinvoke();
        private int currentIncret = 5;
		
		public void progress_incre()
		{
			// From 0, nineteen calls reach 95, and any further calls add nothing until a tick
			// clears it.
			if(95 > currentIncret)
			{
				currentIncret += 5;
			}
		}
		private bool flag_isclosed = false;
		public void closedlg()
		{
			// Only sets the flag, and the loop thread disposes the window when it next checks it.
			flag_isclosed = true;
		}
    }
}
