/*
 * Shows a single picture panel inside this control and switches between two views on click: fitted
 * to the control with no scrolling, or at double size with scrolling turned on. The control takes
 * its parent's size at Load, so it must already be placed in a parent by then. Every switch
 * replaces the panel with a new one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace evdarix
{
    public class sub_lianxiwomen : System.Windows.Forms.UserControl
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // sub_lianxiwomen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "sub_lianxiwomen";
            this.Size = new System.Drawing.Size(621, 508);
            this.Load += new System.EventHandler(this.sub_lianxiwomen_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public sub_lianxiwomen()
        {
            InitializeComponent();
        }

        private void sub_lianxiwomen_Load(object sender, EventArgs e)
        {
            this.Width = this.Parent.Width;
            this.Height = this.Parent.Height;
            loadBg_pl(false);
        }

        /// <summary>
        /// Builds a new picture panel for the requested view and puts it in place of whatever the
        /// control held; the view flag rides in the panel's Tag for the click handler.
        /// </summary>
        private void loadBg_pl(bool isBig)
        {
            CommonClass.myMutilPanel bg_pl = new CommonClass.myMutilPanel();
           
            bg_pl.Tag = isBig;
            bg_pl.setBg(evdarix.Properties.Resources.lianxiwomen_bg);

            bg_pl.Click += new EventHandler(bg_pl_Click);
            int _w = CommonClass.ctlLayout.getLength(811);
            int _h = CommonClass.ctlLayout.getLength(820);
            if (isBig)
            {
                this.AutoScroll = true;

                bg_pl.Width = _w * 2;
                bg_pl.Height = _h * 2;
                bg_pl.Top = 0;
                bg_pl.Left = 0;
            }
            else
            {
                this.AutoScroll = false;
                float _bi = 1;

                // Fitted view: when the control's height-to-width ratio is below _h/_w, the
                // picture is scaled to the full height and centered across. For example, a 1000 by
                // 600 control with _w 811 and _h 820 gives 600/820 ≈ 0.732, width 593 and left
                // 203. Otherwise the picture is scaled to the full width.
                if (this.Height*1f / (this.Width*1f) < _h/_w)
                {
                    
                    _bi = (this.Height * 1f) / (float)_h;
                    bg_pl.Width = (int)(_w * _bi);
                    bg_pl.Height = this.Height;
                    bg_pl.Top = 0;
                    bg_pl.Left = (this.Width - bg_pl.Width) / 2;
                }
                else
                {
                    _bi = (this.Width * 1f) / (float)_w;
                    bg_pl.Height = (int)(_h * _bi);
                    bg_pl.Width = this.Width;
                    bg_pl.Top = (this.Width - bg_pl.Width) / 2;
                    bg_pl.Left = 0;
                }
            }
            this.Controls.Clear();
            this.Controls.Add(bg_pl);
        }

        /// <summary>
        /// Flips the flag stored on the clicked panel and rebuilds with it, so each click
        /// alternates between the fitted and double-size views.
        /// </summary>
        void bg_pl_Click(object sender, EventArgs e)
        {
            ((Control)sender).Tag = !(bool)((Control)sender).Tag;
            loadBg_pl((bool)((Control)sender).Tag);
        }
    }
}
