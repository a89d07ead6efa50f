/*
 * Edits the 微信 section printed at the foot of the receipt: a show/hide flag and image, and a
 * show/hide flag and text. On load, loadadv fetches the stored record, and loadControls fills the
 * controls from it, or from shouyingtiaoweixin defaults when there is none. A stored image path is
 * downloaded on a worker thread and applied through BeginInvoke. Saving builds a fresh JSON record
 * and sends it with the shown image's bytes to processor.saveShouyingtiaoWeixin.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonClass;
using System.Threading;
using LitJson;

namespace evdarix
{
    public partial class sub_SheZhi_weixinshezhi : UserControl
    {
        /// <summary>
        /// Stored record with keys show_bmp, show_text, bmpfilepath and weixin_text; it stays null
        /// when none exists or loading failed.
        /// </summary>
        private JsonData weixin_shouyingtiao;

        public sub_SheZhi_weixinshezhi()
        {
            InitializeComponent();
            // Zoom fits the image inside the box while keeping its aspect ratio.
            this.pb_advbmp.SizeMode = PictureBoxSizeMode.Zoom;
        }

        private void sub_SheZhi_weixinshezhi_Load(object sender, EventArgs e)
        {
           
            // loadadv must run first, because loadControls reads the record it sets.
            loadadv();
            loadControls();
        }
        /// <summary>
        /// 加载控件
        /// </summary>
        private void loadControls()
        {
           
            if (null == weixin_shouyingtiao)
            {
                // No stored record: both parts start checked and enabled, showing the default
                // image and text.
                pb_advbmp.Enabled = btn_selectfile.Enabled = cb_bmp_show.Checked = true;
                pb_advbmp.Image = shouyingtiaoweixin.DEFAULT_BMP;
                tb_advtext.Enabled = cb_text_show.Checked = true;
                tb_advtext.Text = shouyingtiaoweixin.DEFAULT_TEXT;
            }
            else
            {
                // Flags are stored as "TRUE"/"FALSE", matching what btn_save_Click writes; any
                // other value counts as unchecked.
                if ("TRUE" == weixin_shouyingtiao["show_bmp"].ToString())
                {
                    cb_bmp_show.Checked = true;
                }
                else
                {
                    cb_bmp_show.Checked = false;
                }
                pb_advbmp.Enabled = btn_selectfile.Enabled = cb_bmp_show.Checked;
                if (0 < weixin_shouyingtiao["bmpfilepath"].ToString().Trim().Length)
                {
                    // The download runs off the UI thread, so a slow server does not freeze the
                    // form.
                    Thread thrd = new Thread(loadImage);
                    object[] thrdparams = new object[] { weixin_shouyingtiao["bmpfilepath"].ToString().Trim() };
                    thrd.Start(thrdparams);
                }
                else
                {
                    pb_advbmp.Image = shouyingtiaoweixin.DEFAULT_BMP;
                }

                if ("TRUE" == weixin_shouyingtiao["show_text"].ToString())
                {
                    cb_text_show.Checked = true;
                }
                else
                {
                    cb_text_show.Checked = false;
                }
                tb_advtext.Enabled = cb_text_show.Checked;
                tb_advtext.Text = weixin_shouyingtiao["weixin_text"].ToString();
                  
            }

            btn_selectfile.setText(Properties.Resources.sub_SheZhi_weixinshezhi_huanerweima);
            btn_selectfile.Width = ctlLayout.getLength(150);
            btn_selectfile.Height = ctlLayout.getLength(30);
            btn_selectfile.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            // Removing before adding keeps exactly one handler if loadControls runs again.
            btn_selectfile.Click -= new EventHandler(btn_selectfile_Click);
            btn_selectfile.Click += new EventHandler(btn_selectfile_Click);
            
            btn_save.setText(Properties.Resources.sub_HuiYuan_SheBeiSheZhi_baocunshezhi);
            btn_save.Width = ctlLayout.getLength(150);
            btn_save.Height = ctlLayout.getLength(30);
            btn_save.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_save.Click -= new EventHandler(btn_save_Click);
            btn_save.Click += new EventHandler(btn_save_Click);
        }
        private void btn_selectfile_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            if (DialogResult.OK != fd.ShowDialog(this))
            {
                return;
            }
            try
            {
                // A file that cannot be read as an image is ignored, and the previous image and
                // Tag are kept.
                this.pb_advbmp.Image = Image.FromFile(fd.FileName);
            }
            catch
            {
                return;
            }
            // Tag marks an image chosen by the user. It supplies the extension on save and stops
            // loadImage from overwriting the choice.
            this.pb_advbmp.Tag = fd.FileName;
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_save_Click(object sender, EventArgs e)
        {
            weixin_shouyingtiao = new JsonData();
            weixin_shouyingtiao["show_bmp"] = cb_bmp_show.Checked.ToString().ToUpper();
            weixin_shouyingtiao["show_text"] = cb_text_show.Checked.ToString().ToUpper();
            weixin_shouyingtiao["weixin_text"] = tb_advtext.Text;
            // The extension includes the dot, e.g. "qr.jpg" gives ".jpg". It stays ".png" when no
            // file was chosen or the path has no dot.
            string filetype = ".png";
            string file = (string)this.pb_advbmp.Tag;
            if (null != file)
            {
                int lastdot = file.LastIndexOf(".");
                if (-1 < lastdot)
                {
                    filetype = file.Substring(lastdot);
                }
            }
            // Whatever image is shown, whether default, downloaded or chosen, is encoded and sent;
            // only a result of 2 shows the success message.
            int ret = processor.saveShouyingtiaoWeixin(filetype, commonFunction.ImageToByte(this.pb_advbmp.Image, filetype), weixin_shouyingtiao);
            if (2 == ret)
            {
                System.Windows.Forms.MessageBox.Show(this,Properties.Resources.sub_SheZhi_weixinshezhi_btn_save_Click_shezhichenggong);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this,Properties.Resources.sub_SheZhi_weixinshezhi_btn_save_Click_shezhishibai);
            }
        }
        private void loadadv()
        {
            List<JsonData> advs = new List<JsonData>();
            // A negative result reports failure and leaves the field as it was; zero leaves it
            // null, so defaults are shown; a positive result takes the first record.
            int ret = processor.getShouyingtiaoWeixin(ref advs);
            if (0 > ret)
            {
                System.Windows.Forms.MessageBox.Show(this,Properties.Resources.sub_SheZhi_weixinshezhi_loadadv_huoqushibai);
                return;
            }
            if (0 < ret)
            {
                weixin_shouyingtiao = advs[0];
            }
        }
        private void loadImage(object _param)
        {
            object[] param = (object[])_param;
            string path = (string)param[0];
            List<byte> img = processor.downloadFromServer(path, sysInfo.serverip, sysInfo.serverport_download);
            if (null != img)
            {
                Image bmp = commonFunction.ByteToImage(img.ToArray());
                try
                {
                    // The image is applied only while Tag is still null, so a file picked during
                    // the download wins. If the control's handle is gone, BeginInvoke throws
                    // InvalidOperationException, which is ignored.
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        if (null == this.pb_advbmp.Tag)
                            this.pb_advbmp.Image = bmp;
                    }));
                }
                catch (InvalidOperationException)
                { }
            }
        }
        /// <summary>
        /// Keeps the image box and file button enabled only while the image is to be shown.
        /// </summary>
        private void cb_bmp_show_CheckedChanged(object sender, EventArgs e)
        {
            pb_advbmp.Enabled = btn_selectfile.Enabled = cb_bmp_show.Checked;
        }
        private void cb_text_show_CheckedChanged(object sender, EventArgs e)
        {
            tb_advtext.Enabled = cb_text_show.Checked;
        }
    }
}
