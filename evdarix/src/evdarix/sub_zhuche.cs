using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LitJson;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// Registration page, shown in fr_TEMPLE_SheZhi: whether the shop is registered, the shop
    /// details in currentInfo.current_shopinfo, and the two dialogs that register or change them
    /// (zhuche_shopinfo_modify for the shop details, zhuche_modifymobile for phone activation).
    /// </summary>
    public partial class sub_zhuche : UserControl
    {
        /// <summary>
        /// Shop types offered by zhuche_shopinfo_modify. The first entry is the "please choose"
        /// prompt, which that dialog refuses as a type.
        /// </summary>
        public static string[] shoptypes = new string[] { "请选择", "中餐", "西餐", "快餐", "火锅", "咖啡茶饮", "其他" };

        /// <summary>
        /// Raised when a dialog turned an unregistered shop into a registered one, so the success
        /// notice is shown instead of the plain "registered" one.
        /// </summary>
        private bool flag_regsuccess = false;

        public sub_zhuche()
        {
            InitializeComponent();
            // fr_TEMPLE_SheZhi centres the page with its own size, so the size is set here.
            this.Width = ctlLayout.getLength(700);
            this.Height = ctlLayout.getLength(560);
        }

        private void sub_zhuche_Load(object sender, EventArgs e)
        {
            // The shop record is read once here when nothing has loaded it yet.
            if (null == currentInfo.current_shopinfo)
            {
                currentInfo.current_shopinfo = loadShopInfo();
            }
            loadControls();
            refreshShopInfo();
        }

        private void loadControls()
        {
            int margin = ctlLayout.getLength(20);
            int btnW = ctlLayout.getLength(150);
            int btnH = ctlLayout.getLength(40);

            lb_tishi.setText("");
            lb_tishi.Width = this.Width - margin * 2;
            lb_tishi.Height = ctlLayout.getLength(100);
            lb_tishi.Top = margin;
            lb_tishi.Left = margin;

            btn_shopinfo.setText(Properties.Resources.zhuche_shopinfo_modify_xiugaidianxinxi);
            btn_shopinfo.Width = btnW;
            btn_shopinfo.Height = btnH;
            btn_shopinfo.Top = this.Height - btn_shopinfo.Height - margin;
            btn_shopinfo.Left = this.Width - btn_shopinfo.Width - margin;
            btn_shopinfo.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_shopinfo.Click -= btn_shopinfo_Click;
            btn_shopinfo.Click += btn_shopinfo_Click;

            btn_mobile.setText(Properties.Resources.zhuche_modifymobile_checkActCode_shuyouxiaoshoujihao_duanxinjihuo);
            btn_mobile.Width = btnW;
            btn_mobile.Height = btnH;
            btn_mobile.Top = btn_shopinfo.Top;
            btn_mobile.Left = btn_shopinfo.Left - btn_mobile.Width - margin;
            btn_mobile.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_mobile.Click -= btn_mobile_Click;
            btn_mobile.Click += btn_mobile_Click;

            // The shop details fill the space between the notice and the buttons.
            info_pl.Width = lb_tishi.Width;
            info_pl.Height = btn_shopinfo.Top - lb_tishi.Bottom - margin * 2;
            info_pl.Top = lb_tishi.Bottom + margin;
            info_pl.Left = margin;
        }

        /// <summary>
        /// Shows the registration notice for the current shop record and one line per shop field.
        /// </summary>
        private void refreshShopInfo()
        {
            JsonData shopinfo = currentInfo.current_shopinfo;
            if (!isRegistered(shopinfo))
            {
                lb_tishi.setBg(Properties.Resources.zhuche_tishi_noreg);
            }
            else if (flag_regsuccess)
            {
                lb_tishi.setBg(Properties.Resources.zhuche_tishi_regsuccess);
            }
            else
            {
                lb_tishi.setBg(Properties.Resources.zhuche_tishi_reged);
            }

            info_pl.Controls.Clear();
            int margin = ctlLayout.getLength(15);
            Font font = new Font("宋体", ctlLayout.getLength(16));
            string[] titles = new string[] {
                Properties.Resources.zhuche_shopinfo_modify_dianpumingcheng,
                Properties.Resources.zhuche_shopinfo_modify_dianpudizhi,
                Properties.Resources.zhuche_shopinfo_modify_dianpuleixing,
                Properties.Resources.zhuche_shopinfo_modify_dianpudianhua,
                Properties.Resources.zhuche_shopinfo_modify_lianxiren + "：",
                Properties.Resources.zhuche_shopinfo_modify_lianxiren + "QQ：",
                Properties.Resources.sub_HuiYuan_huiyuan_getorders_shoujihao + "：" };
            string[] keys = new string[] { shop.shopname, shop.shopaddr, shop.shoptype, shop.lianxidanhua, shop.lianxiren, shop.lianxiren_qq, shop.lianxiren_dianhua };

            List<Control> ctls = new List<Control>();
            for (int i = 0; i < titles.Length; i++)
            {
                myLabel lb = new myLabel();
                lb.Font = font;
                lb.setText(titles[i] + getValue(shopinfo, keys[i]), ContentAlignment.MiddleLeft);
                lb.Width = info_pl.Width - margin * 2;
                lb.Height = font.Height + ctlLayout.getLength(10);
                lb.Top = (0 == i) ? margin : ctls[i - 1].Bottom + ctlLayout.getLength(6);
                lb.Left = margin;
                ctls.Add(lb);
            }
            info_pl.Controls.AddRange(ctls.ToArray());
        }

        /// <summary>
        /// Opens zhuche_shopinfo_modify on a copy of the shop record, so a cancelled or failed
        /// save leaves currentInfo.current_shopinfo untouched. After a save the record is read back
        /// from the server. With no record yet, an empty unregistered one is edited.
        /// </summary>
        private void btn_shopinfo_Click(object sender, EventArgs e)
        {
            bool wasRegistered = isRegistered(currentInfo.current_shopinfo);
            JsonData shopinfo = (null == currentInfo.current_shopinfo) ? createShopInfo() : JsonMapper.ToObject(currentInfo.current_shopinfo.ToJson());

            zhuche_shopinfo_modify sub = new zhuche_shopinfo_modify(shopinfo);
            if (zhuche_shopinfo_modify.RESULT_OK != dlg_TMPL2.load_dlg(this, sub, Properties.Resources.zhuche_shopinfo_modify_xiugaidianxinxi))
            {
                return;
            }
            // The saved copy stands in if the record cannot be read back.
            JsonData saved = loadShopInfo();
            currentInfo.current_shopinfo = (null == saved) ? shopinfo : saved;
            flag_regsuccess = flag_regsuccess || (!wasRegistered && isRegistered(currentInfo.current_shopinfo));
            refreshShopInfo();
        }

        /// <summary>
        /// zhuche_modifymobile writes the activated number into currentInfo.current_shopinfo,
        /// saves it and reads it back itself. It saves nothing when there is no shop record, so the
        /// shop details have to be registered first.
        /// </summary>
        private void btn_mobile_Click(object sender, EventArgs e)
        {
            if (null == currentInfo.current_shopinfo)
            {
                MessageBox.Show(this, Properties.Resources.fr_Main_menuBtnclick_qingzhuce, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            bool wasRegistered = isRegistered(currentInfo.current_shopinfo);
            zhuche_modifymobile sub = new zhuche_modifymobile();
            if (zhuche_modifymobile.RESULT_OK != dlg_TMPL2.load_dlg(this, sub, Properties.Resources.zhuche_modifymobile_checkActCode_shuyouxiaoshoujihao_duanxinjihuo))
            {
                return;
            }
            flag_regsuccess = flag_regsuccess || (!wasRegistered && isRegistered(currentInfo.current_shopinfo));
            refreshShopInfo();
        }

        /// <summary>
        /// appFunction.loadShopInfo returns null when the request fails or the shop has no name
        /// yet; processor.getShopInfo throws when the shop table is still empty, which counts as
        /// no record as well.
        /// </summary>
        private static JsonData loadShopInfo()
        {
            try
            {
                return appFunction.loadShopInfo();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// An empty, unregistered shop record with every field shop.getValues writes.
        /// </summary>
        private static JsonData createShopInfo()
        {
            JsonData shopinfo = new JsonData();
            shopinfo[shop.shopname] = "";
            shopinfo[shop.shopaddr] = "";
            shopinfo[shop.shoptype] = "";
            shopinfo[shop.lianxidanhua] = "";
            shopinfo[shop.lianxiren] = "";
            shopinfo[shop.lianxiren_dianhua] = "";
            shopinfo[shop.lianxiren_qq] = "";
            shopinfo[shop.flag_zhuche] = shop.FLAG_ZHUCHE_NO_REG;
            shopinfo[shop.zhuchema] = "";
            return shopinfo;
        }

        /// <summary>
        /// Registered means flag_zhuche is "1" (registered here) or "2" (registered and saved to
        /// the cloud platform).
        /// </summary>
        private static bool isRegistered(JsonData shopinfo)
        {
            string flag = getValue(shopinfo, shop.flag_zhuche);
            return shop.FLAG_ZHUCHE_REGED == flag || shop.FLAG_ZHUCHE_REGED_SAVED_TO_OBROTIX == flag;
        }

        /// <summary>
        /// A missing record or field reads as empty.
        /// </summary>
        private static string getValue(JsonData js, string key)
        {
            if (null == js || !js.IsObject)
            {
                return string.Empty;
            }
            if (!js.ContainsKey(key) || null == js[key])
            {
                return string.Empty;
            }
            return js[key].ToString();
        }
    }
}
