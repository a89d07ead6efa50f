/*
 * Shows a dialog body, sized to three quarters of the layout show area, that hosts a
 * sub_HuiYuan_HuiYuanKa control above a cancel button on the left and an OK button on the right.
 * Layout runs on Load, and the hosted control is built last. Both buttons close the dlg_TMPL2 held
 * in Tag, but only OK sets its result first, so the host must put that dialog in Tag before any
 * click.
 */
using System;
using System.Windows.Forms;
using LitJson;

using CommonClass;

namespace evdarix
{
    public partial class sub_Select_HuiYuanKa : UserControl
    {
        public const int RESULT_OK = 1;

        public sub_Select_HuiYuanKa()
        {
            InitializeComponent();
            this.Width = ctlLayout.SHOWAREA_W * 3 / 4;
            this.Height = ctlLayout.SHOWAREA_H * 3 / 4;
        }


        private void sub_Select_HuiYuanKa_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        /// <summary>
        /// Each button's Top is the parent height minus its height minus the margin. Each call
        /// subscribes the Click handlers again, so a second call makes one click run a handler
        /// twice.
        /// </summary>
        public void loadControls()
        {
            int margin = ctlLayout.getLength(15);
            int btnW = ctlLayout.getLength(150);
            int btnH = ctlLayout.getLength(30);

            btn_cancel.setText(evdarix.Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = btnW;
            btn_cancel.Height = btnH;
            btn_cancel.Top = btn_cancel.Parent.Height - btn_cancel.Height - margin;
            btn_cancel.Left = margin;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_cancel.Click += new EventHandler(btn_cancel_Click);

            btn_ok.setText(evdarix.Properties.Resources.sub_inuptText_queding);
            btn_ok.Width = btnW;
            btn_ok.Height = btnH;
            btn_ok.Top = btn_ok.Parent.Height - btn_ok.Height - margin;
            btn_ok.Left = btn_ok.Parent.Width - btn_ok.Width - margin;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_ok.Click += new EventHandler(btn_ok_Click);

            content_pl.Width = content_pl.Parent.Width;
            // The panel ends one margin above OK, so OK must be placed first. For example, with a
            // 472-high parent, 30-high buttons and a 15 margin, OK sits at 427 and the panel is
            // 412 high.
            content_pl.Height = btn_ok.Top - margin;
            content_pl.Top = 0;
            content_pl.Left = 0;


            loadContent();
        }

        private void loadContent()
        {
            content_pl.Controls.Clear();
            sub_HuiYuan_HuiYuanKa ctl = new sub_HuiYuan_HuiYuanKa();
            ctl.Dock = DockStyle.Fill;
            content_pl.Controls.Add(ctl);
            ctl.loadControls();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).result = sub_Select_HuiYuanKa.RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();
        }
    }
}
