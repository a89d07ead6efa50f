/*
 * Loads the stored ad settings when the control loads, lets the user edit them, and saves them
 * through processor. The settings are the picture, text and date-range flags, the text, the two
 * dates and the picture position. loadadv fills the controls from the first record
 * processor.getShouyingtiaoAdv returns, or from shouyingtiaoadv defaults when there is none. A
 * stored picture is downloaded on a worker thread and marshalled back with BeginInvoke.
 * pb_advbmp.Tag is shared state: btn_selectfile_Click sets it to the chosen file path, loadImage
 * keeps the downloaded picture out once it is set, and btn_save_Click takes the file extension
 * from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonClass;
using System.Drawing;
using LitJson;


namespace evdarix
{
    public partial class sub_SheZhi_shouyingtiaoshezhi : UserControl
    {
        public sub_SheZhi_shouyingtiaoshezhi()
        {
            InitializeComponent();
            lb_shopname.setText(shop.getShopName(currentInfo.current_shopinfo));
            lb_shopname.ForeColor = Color.Blue;
            // A null current_shopinfo is the only case that swaps in the resource hint text;
            // otherwise the designer text stays.
            if (null == currentInfo.current_shopinfo)
            {//如果没注册，提示注册以后才能修改
                lb_zhuchetishi.setText(Properties.Resources.sub_SheZhi_shouyingtiaoshezhi_qingzhuce, ContentAlignment.MiddleLeft);
            }
            pb_advbmp.SizeMode = PictureBoxSizeMode.Zoom;
            // Starting at index 0 means the position box holds a valid index even if the stored
            // flag_weizi later fails to parse.
            cbb_imge_weizi.SelectedIndex = 0;
        }
        /// <summary>
        /// Stays null until loadadv gets a record or btn_save_Click rebuilds it; loadadv uses null
        /// to choose the default values.
        /// </summary>
        private JsonData adv;
        private void sub_SheZhi_shouyingtiaoshezhi_Load(object sender, EventArgs e)
        {
            // Both steps run only on Load, after the constructor has built the controls.
            loadadv();
            loadControls();
        }

        private void loadControls() {

            btn_selectfile.setText(Properties.Resources.sub_SheZhi_shouyingtiaoshezhi_huantupian);
            btn_selectfile.Width = ctlLayout.getLength(150);
            btn_selectfile.Height = ctlLayout.getLength(30);
            // Aligns the button's right edge with the picture box and places it above the box,
            // separated by the ctlLayout.getLength(10) gap.
            btn_selectfile.Left = pb_advbmp.Right - btn_selectfile.Width;
            btn_selectfile.Top = pb_advbmp.Top - btn_selectfile.Height - ctlLayout.getLength(10);
            btn_selectfile.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            // Removing before adding keeps exactly one handler if loadControls runs more than
            // once.
            btn_selectfile.Click -= btn_selectfile_Click;
            btn_selectfile.Click += btn_selectfile_Click;

            btn_save.setText(Properties.Resources.sub_HuiYuan_SheBeiSheZhi_baocunshezhi);
            btn_save.Width = ctlLayout.getLength(150);
            btn_save.Height = ctlLayout.getLength(30);
            btn_save.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_save.Click -= btn_save_Click;
            btn_save.Click += btn_save_Click;
        }
        private void btn_zhuche_Click(object sender, EventArgs e)
        {
            //注册
        }

        private void btn_selectfile_Click(object sender, EventArgs e)
        {
            //选择图片
            OpenFileDialog ofd = new OpenFileDialog();
            // A cancelled dialog leaves both the image and Tag unchanged.
            if (DialogResult.OK != ofd.ShowDialog(this))
                return;
            try
            {
                pb_advbmp.Image = Image.FromFile(ofd.FileName);
            }
            catch
            {
                // An unreadable file returns before Tag is set, so Tag keeps any earlier path.
                return;
            }
            // A non-null Tag stops a later background download from replacing this picture.
            pb_advbmp.Tag = ofd.FileName;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            //保存修改
            adv = new JsonData();
            // bool.ToString gives "True" or "False"; upper-casing yields "TRUE" or "FALSE", the
            // exact strings loadadv compares against.
            adv["show_bmp"] = cb_bmp_show.Checked.ToString().ToUpper();
            adv["show_text"] = cb_text_show.Checked.ToString().ToUpper();
            adv["show_datetime"] = cb_datetime_show.Checked.ToString().ToUpper();
            adv["advtext"] = tb_advtext.Text;
            // The pickers use the "yyyy-MM-dd" custom format, so their text is stored in that
            // form.
            adv["begintime"] = dtp_startdate.Text;
            adv["endtime"] = dtp_enddate.Text;
            // Stored as the index string "0" to "3", which loadadv parses back.
            adv["flag_weizi"] = cbb_imge_weizi.SelectedIndex.ToString();
            // With no chosen file, the picture is the default or downloaded one, and ".png" is
            // used.
            string ext = ".png";
            string path = (string)pb_advbmp.Tag;
            if (path != null)
            {
                int lastindex = path.LastIndexOf(".");
                if (0 <= lastindex)
                {
                    // For example "D:\pics\promo.jpg" gives ".jpg".
                    ext = path.Substring(lastindex);
                }
            }

            // Only a result of 2 counts as success; every other value shows the failure message.
            int result = processor.saveShouyingtiaoAdv(ext, commonFunction.ImageToByte(pb_advbmp.Image, ext), adv);
            if (2 == result)
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_shouyingtiaoshezhi_btn_save_Click_shouyintiaochenggong);
                return;
            }
            MessageBox.Show(this, Properties.Resources.sub_SheZhi_shouyingtiaoshezhi_btn_save_Click_shouyintiaoshibai);
        }
        private void loadadv() {

            List<JsonData> list = new List<JsonData>();
            int result = processor.getShouyingtiaoAdv(ref list);
            // A negative result reports an error and then falls through to the defaults, provided
            // adv is still null.
            if (0 > result) {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_shouyingtiaoshezhi_loadadv_huoquguanggaoshibai);
            }
            if (0 < result) {
                // Only the first returned record is used.
                adv = list[0];
            }
            if (null != adv)
            {
                // Any value other than exactly "TRUE" leaves the box unchecked.
                if ("TRUE" == adv["show_bmp"].ToString())
                    cb_bmp_show.Checked = true;
                else
                    cb_bmp_show.Checked = false;
                // Set directly because CheckedChanged does not fire when Checked already has the
                // new value.
                pb_advbmp.Enabled = btn_selectfile.Enabled = cb_bmp_show.Checked;
                if (0 < adv["bmpfilepath"].ToString().Trim().Length)
                {
                    // The download runs off the UI thread so Load is not blocked; the picture box
                    // shows its current image until loadImage finishes.
                    Thread thread = new Thread(new ParameterizedThreadStart(loadImage));
                    Object[] _args = new object[1];
                    _args[0] = adv["bmpfilepath"].ToString().Trim();
                    thread.Start(_args);
                }
                else
                {
                    pb_advbmp.Image = shouyingtiaoadv.DEFAULT_BMP;
                }

                try
                { //图片位置
                    // A non-numeric or out-of-range value throws, and the exception is ignored, so
                    // the earlier index stays.
                    cbb_imge_weizi.SelectedIndex = Int32.Parse(adv["flag_weizi"].ToString());
                }
                catch
                { }

                if ("TRUE" == adv["show_text"].ToString())
                    cb_text_show.Checked = true;
                else
                    cb_text_show.Checked = false;
                tb_advtext.Enabled = cb_text_show.Checked;
                tb_advtext.Text = adv["advtext"].ToString();

                if ("TRUE" == adv["show_datetime"].ToString())
                    cb_datetime_show.Checked = true;
                else
                    cb_datetime_show.Checked = false;
                dtp_startdate.Enabled = dtp_enddate.Enabled = cb_datetime_show.Checked;
                if (0 < adv["begintime"].ToString().Trim().Length)
                {
                    try
                    {
                        // Text that the picker cannot parse is ignored, and the picker keeps its
                        // current date.
                        dtp_startdate.Text = adv["begintime"].ToString().Trim();
                    }
                    catch
                    { }
                }
                if (0 < adv["endtime"].ToString().Trim().Length)
                {
                    try
                    {
                        dtp_enddate.Text = adv["endtime"].ToString().Trim();
                    }
                    catch
                    { }
                }
                // Returning here skips the defaults below, which apply only when no record exists.
                return;
            }
            //数据库没广告时，初始化为默认值
            pb_advbmp.Enabled =
            btn_selectfile.Enabled = cb_bmp_show.Checked = true;
            pb_advbmp.Image = shouyingtiaoadv.DEFAULT_BMP;

            tb_advtext.Enabled = cb_text_show.Checked = true;
            tb_advtext.Text = shouyingtiaoadv.DEFAULT_TEXT;

            dtp_startdate.Enabled =
            dtp_enddate.Enabled = cb_datetime_show.Checked = false;
            cbb_imge_weizi.SelectedIndex = 0;
        }

        private void loadImage(object _param) {//从服务器下载图片并显示
            object[] param = (object[])_param;
            string serverpath = (string)param[0];
            // A null result leaves the picture box unchanged.
            List<byte> data = processor.downloadFromServer(serverpath, sysInfo.serverip, sysInfo.serverport_download);
            if (null != data) {
                Image img = commonFunction.ByteToImage(data.ToArray());
                try
                {
                    // BeginInvoke moves the assignment to the UI thread; it throws
                    // InvalidOperationException when the control has no window handle, for example
                    // after it is closed, and that exception is ignored.
                    BeginInvoke(new Action(() =>
                    {
                        // Checked on the UI thread so that a file the user picked during the
                        // download wins.
                        if (null == pb_advbmp.Tag)
                            pb_advbmp.Image = img;
                    }));
                }
                catch (InvalidOperationException)
                { }
            }
        }

        /// <summary>
        /// Keeps the picture box and the select button enabled only while the picture is shown.
        /// </summary>
        private void cb_bmp_show_CheckedChanged(object sender, EventArgs e)
        {
            pb_advbmp.Enabled = btn_selectfile.Enabled = cb_bmp_show.Checked;
        }

        private void cb_text_show_CheckedChanged(object sender, EventArgs e)
        {
            tb_advtext.Enabled = cb_text_show.Checked;
        }

        private void cb_datetime_show_CheckedChanged(object sender, EventArgs e)
        {
            dtp_startdate.Enabled = dtp_enddate.Enabled = cb_datetime_show.Checked;
        }

        private void lb_zhuchetishi_Click(object sender, EventArgs e)
        {
        }


    }
}
