/*
 * Shows one order taken from the outside ordering service in two panels. The right panel holds the
 * raw detail rows fetched from the server, and the left panel holds the desktop-system order
 * converted from them. Load fetches orderdetails and builds changedOrder once, and every button
 * handler reads those two fields, so the handlers depend on Load having succeeded. From here the
 * user can print a confirmation for either version, mark the order as a problem order, or import
 * it. Importing chooses a free table, saves the order, marks the source order as processed, and
 * then places the order or opens the ordering form. result tells the caller what happened after
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;
using LitJson;

namespace evdarix
{
    public partial class fr_Order_details : Form
    {
        /// <summary>
        /// Default value of result; a caller that sees it knows nothing was changed.
        /// </summary>
        public const int RESULT_NO = 0;  // 结果 关闭
        /// <summary>
        /// Set after a problem mark succeeds or after an import gets past modifyOrder.
        /// </summary>
        public const int RESULT_PRINT = 1;  // 结果 打印客户确认单

        /// <summary>
        /// Taken from the first detail row in Load and used on both panels and in changedOrder.
        /// </summary>
        string nichen = string.Empty;  // 顾客昵称
        JsonData obrotix_od = new JsonData();  // 订单对象
        /// <summary>
        /// Filled through ref by the server call in Load and left empty if that call fails;
        /// btn_printchecks_Click checks this.
        /// </summary>
        List<JsonData> orderdetails = new List<JsonData>();  // 收藏的订单详情列表
        /// <summary>
        /// Shared by every label built in Load; its Height also sets the height of each item row.
        /// </summary>
        readonly Font ft = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

        // 解析订单
        order changedOrder = new order();

        /// <summary>
        /// The constructor overwrites this. 0 leaves all buttons visible, 1 hides only btn_error,
        /// and 2 hides the whole right group box, including the raw print button.
        /// </summary>
        private int order_type = RESULT_NO;  // 订单类型; 1 正常;2 已处理,只看不操作
        /// <summary>
        /// Stays 0 unless btn_error_Click succeeds or changeObrotixOrderOpState runs.
        /// </summary>
        public int result; // 操作结果 0 关闭 1 打印客户确认单

        /// <summary>
        /// _obrotix_od must carry danhao, danState, seatname, sourcetype, checkdate and
        /// totalMoney_obrotix, because Load and the buttons index it without checks.
        /// </summary>
        public fr_Order_details(int _order_type, JsonData _obrotix_od)
        {
            InitializeComponent();
            order_type = _order_type;
            obrotix_od = _obrotix_od;

            // The title shows the current shop name for every order type.
            this.Text = shop.getShopName(currentInfo.current_shopinfo);
            // Type 0 keeps the designer layout unchanged, as does any value other than 1 or 2.
            if (order_type == 0)
                return;

            if (1 == order_type){
                btn_error.Visible = false;
            }
            else if (2 == order_type)
            {
                gb_btns.Visible = false;
            }
        }

        /// <summary>
        /// Fills both panels from one server query, and builds changedOrder for the import and
        /// print buttons.
        /// </summary>
        private void fr_Order_details_Load(object sender, EventArgs e)
        {
            // 查数据库获取订单详情
            string goodsState = "1";  // 商品状态  0不可用  1可用
            string display_goodstate = "1,2,3";  // 显示的订单【0在制作 1已制作 2处理】
            // This is a substring test against "1,2,3", not a list lookup. For example, danState
            // "2" is found and gives goodsState "1", while "5" is not found and gives "2".
            if (0 <= display_goodstate.IndexOf(obrotix_od["danState"].ToString().Trim()))
            {
                goodsState = "1";
            }
            else
            {
                goodsState = "2"; // 营销撤单数据
            }
            // The server call fills orderdetails and returns a count-like code; zero or less
            // counts as failure.
            int res =  processor.obrotix_getOrderdetailsByOrderid( obrotix_od["danhao"].ToString(), goodsState,  ref orderdetails);
            if( 0 >= res)
            {
                // On failure the labels keep their captions and changedOrder stays a blank order,
                // yet the buttons remain enabled.
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai);  // "与服务器交换数据失败，可能网络不通。"
                return;
            }

            // 获取顾客呢称
            nichen = orderdetails[0]["nichen"].ToString();

            lb_orderid.Text += obrotix_od["danhao"].ToString();
            lb_seatname.Text += obrotix_od["seatname"].ToString();
            lb_nichen.Text += nichen;  // 顾客昵称
            // The raw panel shows the server's own total, unlike the left panel below.
            lb_totalmoney.Text += obrotix_od["totalMoney_obrotix"].ToString() + Properties.Resources.fr_Order_details_fr_Order_details_Load_rmbyuan;
            lb_order_checkdate.Text += obrotix_od["checkdate"].ToString();  // 时间

            // This state is only passed into creatFromObrotixOrder. The next line replaces
            // changedOrder with a new object, so any field set before it is dropped. The fields
            // below must be set after that line.
            changedOrder._danState = ("5" == obrotix_od["danState"].ToString()) ? "已结账" : "新订单";
            changedOrder = order.creatFromObrotixOrder(orderdetails, obrotix_od["sourcetype"].ToString(), changedOrder._danState);
            // The nickname and table are set after the replacement on the previous line, so they
            // survive.
            changedOrder._custom_nichen = nichen;
            // This is a placeholder table built from the seat name only; btn_ok_Click clears it
            // and puts the resolved table in its place.
            changedOrder.desktops.Add(desktop.create(obrotix_od["seatname"].ToString(), ""));
            // Both totals get the sum recomputed from the converted items. It can differ from
            // totalMoney_obrotix, which is shown on the other side.
            changedOrder._totalMoney = changedOrder._totalMoney_needpay = changedOrder.refreshTotalMoney();
            // The start time is the order's check date, copied as text.
            changedOrder._startTime = obrotix_od["checkdate"].ToString();

            // 来源
            string source = Properties.Resources.fr_Order_details_OBROTIX + "APP";
            // Maps sourcetype to a display name: "4", "3" and "2" have their own resource strings,
            // and any other value falls back to the service's app name.
            if ("4" == obrotix_od["sourcetype"].ToString())
            {
                source = Properties.Resources.fr_Order_details_erweidiandan;
            }
            else if ("3" == obrotix_od["sourcetype"].ToString())
            {
                source = Properties.Resources.fr_Order_details_wangyediandan;
            }
            else if ("2" == obrotix_od["sourcetype"].ToString())
            {
                source = Properties.Resources.fr_Order_details_MHTshouji + "APP";
            }
            // Appends the source to the end note so the imported order records where it came from.
            changedOrder._endNote += "[" + Properties.Resources.fr_Order_details_laiyuan + "：" + source + "]";
            // The logged-in user is recorded as the creator of the converted order.
            changedOrder._createUserId = currentInfo.current_user_id;
            changedOrder._createUserName = currentInfo.current_user_loginname;

            lb_seatname_new.Text += obrotix_od["seatname"].ToString();
            lb_nichen_new.Text += nichen;  // 顾客昵称
            // Shows the recomputed total, which is why the two panels can show different amounts.
            lb_totalmoney_new.Text += changedOrder._totalMoney.ToString() + Properties.Resources.fr_Order_details_fr_Order_details_Load_rmbyuan;
            lb_order_checkdate_new.Text += obrotix_od["checkdate"].ToString();  // 时间

            // Builds one gray row per raw detail, holding a name-and-count label, an optional
            // taste or flag label, and a price label.
            foreach (JsonData _jd in orderdetails)
            {
                FlowLayoutPanel flp_content_od = new FlowLayoutPanel();
                flp_content_od.Padding = new System.Windows.Forms.Padding(3);
                flp_content_od.Margin = new System.Windows.Forms.Padding(0);
                flp_content_od.BackColor = Color.Gray;
                // Each row is as wide as the screen; because the outer panel neither wraps nor
                // clips, wide rows get a horizontal scrollbar.
                flp_content_od.Width = sysInfo.ScreenArea.Width;
                // Three font lines plus top and bottom padding. If ft.Height is 14, the row is
                // 14*3 + 3*2 = 48 pixels.
                flp_content_od.Height = ft.Height * 3 + flp_content_od.Padding.All * 2;
                flp_content_od.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                flp_content_od.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
                flp_content.Controls.Add(flp_content_od);

                Label lb = new Label();
                lb.AutoSize = true;
                lb.Font = ft;
                flp_content_od.Controls.Add(lb);
                lb.Text = _jd["name"].ToString();
                lb.Text += " x" + _jd["count"].ToString();


                // For every source except "2", the free-text note is shown.
                if (obrotix_od["sourcetype"].ToString().CompareTo("2") != 0)
                {
                    // 显示口味
                    string des = _jd["foodNote"].ToString().Trim();
                    // Notes of zero or one character are skipped.
                    if (1 < des.Length)
                    {
                        // Commas become slashes, so "a,b" is shown as "a/b".
                        des = des.Replace(",", "/");
                        lb = new Label();
                        lb.AutoSize = true;
                        lb.Font = ft;
                        flp_content_od.Controls.Add(lb);
                        lb.Text = des;
                        // The suffix is written back into orderdetails after changedOrder was
                        // built. The converted order lacks it, but btn_printchecks_Click rebuilds
                        // from this list and so prints the suffixed name.
                        _jd["name"] = new LitJson.JsonData(_jd["name"].ToString() + "(" + lb.Text + ")");
                    }
                }
                else
                {
                    // Source "2" encodes options as digits: the last digit is a 1-based index into
                    // food_flag_t, and the digit before it is a 1-based index into food_flag_v.
                    // For flag "21", food_flag_t[0] is shown and food_flag_v[1] is added to it.
                    string feedflag = _jd["flag"].ToString();
                    if (0 < feedflag.Length)
                    {
                        // Remembers the name label so the code later knows whether a temperature
                        // label was added.
                        Label lb_name = lb;
                        int index = 0;
                        try
                        {
                            // A non-digit last character throws and falls back to 0, meaning no
                            // temperature.
                            index = Convert.ToInt32(feedflag.Substring(feedflag.Length - 1));
                        }
                        catch
                        {
                            index = 0;
                        }
                        if (0 < index)
                        {
                                lb = new Label();
                                lb.AutoSize = true;
                                lb.Font = ft;
                                flp_content_od.Controls.Add(lb);
                                lb.Text = obrotix_orderdetails.food_flag_t[index-1];  // 温度
                        }

                        try
                        {
                            // A one-character flag makes this Substring throw, which is caught and
                            // treated as 0.
                            index = Convert.ToInt32(feedflag.Substring(feedflag.Length - 2, 1));
                        }
                        catch
                        {
                            index = 0;
                        }
                        if (0 < index)
                        {
                            // If a temperature label exists, the second option is appended to it
                            // with a slash; otherwise a new label is made.
                            if (lb != lb_name)
                            {
                                lb.Text = lb.Text + "/" + obrotix_orderdetails.food_flag_v[index - 1];
                            }
                            else
                            {
                                lb = new Label();
                                lb.AutoSize = true;
                                lb.Font = ft;
                                flp_content_od.Controls.Add(lb);
                                lb.Text = obrotix_orderdetails.food_flag_v[index - 1];
                            }
                            // The name gets its suffix only in this branch, so a flag with only
                            // the last digit set leaves the name unchanged.
                            _jd["name"] = new LitJson.JsonData(_jd["name"].ToString() + "(" + lb.Text + ")");
                        }
                    }
                }

                lb = new Label();
                lb.AutoSize = true;
                lb.Font = ft;
                flp_content_od.Controls.Add(lb);
                // The price is the per-row server price, shown as text with the currency suffix.
                lb.Text = _jd["price_obrotix"].ToString() + Properties.Resources.fr_Order_details_fr_Order_details_Load_rmbyuan;
            }

            // The left panel uses the same row layout but reads the converted fooditems; the
            // requirement label is always added, even when empty.
            foreach (order_fooditem od_fooditem in changedOrder.fooditems)
            {
                FlowLayoutPanel flp_content_od = new FlowLayoutPanel();
                flp_content_od.Padding = new System.Windows.Forms.Padding(3);
                flp_content_od.Margin = new System.Windows.Forms.Padding(0);
                flp_content_od.BackColor = Color.Gray;
                flp_content_od.Width = sysInfo.ScreenArea.Width;
                flp_content_od.Height = ft.Height * 3 + flp_content_od.Padding.All * 2;
                flp_content_od.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                flp_content_od.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
                flp_content_new.Controls.Add(flp_content_od);

                Label lb = new Label();
                lb.AutoSize = true;
                lb.Font = ft;
                flp_content_od.Controls.Add(lb);
                lb.Text = od_fooditem._foodname;
                lb.Text += " x" + od_fooditem._count.ToString();

                lb = new Label();
                lb.AutoSize = true;
                lb.Font = ft;
                flp_content_od.Controls.Add(lb);
                lb.Text = od_fooditem._sjcpRequire;

                lb = new Label();
                lb.AutoSize = true;
                lb.Font = ft;
                flp_content_od.Controls.Add(lb);
                lb.Text = od_fooditem._price.ToString() + Properties.Resources.fr_Order_details_fr_Order_details_Load_rmbyuan;
            }
        }

        /// <summary>
        /// Prints the raw version by rebuilding an order from orderdetails instead of reusing
        /// changedOrder.
        /// </summary>
        private void btn_printchecks_Click(object sender, EventArgs e)
        {

            // An empty list means Load failed, so there is nothing to print.
            if (0 >= orderdetails.Count)
                return;
            // The extra false argument builds the order without the restaurant's payment methods.
            order _changedOrder = order.creatFromObrotixOrder(orderdetails, obrotix_od["sourcetype"].ToString(), "新订单", false);  // 生成 order 对象。 不包括饭店付款方式
            _changedOrder._custom_nichen =  orderdetails[0]["nichen"].ToString();
            _changedOrder._danhao = obrotix_od["danhao"].ToString();  // 订单号完全顾客端的订单号保持一致
            // Unlike Load, this note holds the raw sourcetype code, not the mapped name.
            _changedOrder._endNote += "[" + Properties.Resources.fr_Order_details_laiyuan + obrotix_od["sourcetype"].ToString() + "]";
            _changedOrder.desktops.Add(desktop.create(obrotix_od["seatname"].ToString(), ""));
            // If the server total fails to parse, the total computed by creatFromObrotixOrder is kept.
            try { _changedOrder._totalMoney = decimal.Parse( obrotix_od["totalMoney_obrotix"].ToString()); } catch { }  // 订单金额 始终按照 营销端的点餐计算结果为准 饭店不再计算
            // The start time is taken from the server order's check date.
            _changedOrder._startTime = obrotix_od["checkdate"].ToString();

            printCheckLabel(_changedOrder);
        }

        /// <summary>
        /// Prints the converted order exactly as Load built it, including the placeholder table.
        /// </summary>
        private void btn_printchecks_new_Click(object sender, EventArgs e)
        {
            printCheckLabel(changedOrder);
        }

        /// <summary>
        /// First resolves a free table, then saves the order, then either places it or opens it for
        /// editing.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // 桌面订单是否存在 检查桌面是否出来 如果出现对话框 请求 空台 
            // 0.检查没有 清台，有返回1.没有不清台 2.清台 查询桌台是否存在(选空台)
            // 1.检查 改单
            // 2.检查 下单 

            List<JsonData> desktops =  new List<JsonData>();
            // No matching normal table: the user may pick a free one instead.
            if (0 >= processor.getDesktops("", obrotix_od["seatname"].ToString(), "", "'正常'", ref desktops))  // 搜寻相应台位
            {
                if (DialogResult.Yes!= MessageBox.Show(this, Properties.Resources.fr_Order_details_btn_ok_Click_meiyouzhuoshifouxuanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi, MessageBoxButtons.YesNo))
                    return;
                // 如果用户点击的是是；则继续流程

                sub_SelectDestop subdial_selectdestop;
                subdial_selectdestop = new sub_SelectDestop("空闲", null);// value = 成功房间 1 大厅订单
                // Only a dialog result of 1 continues; anything else aborts with changedOrder
                // untouched.
                if ( 1!= dlg_TMPL2.load_dlg(this, subdial_selectdestop,Properties.Resources.fr_Order_details_xuanzhuo))
                    return;

                changedOrder.desktops.Clear();
                changedOrder.desktops.Add(subdial_selectdestop.dt);
            }
            else if ("空闲" != desktops[0]["workState"].ToString())
            {
                // The table exists but its workState is not free, so the user must pick another
                // table.
                if (DialogResult.Yes != MessageBox.Show(this, Properties.Resources.fr_Order_details_btn_ok_Click_xuankongzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi, MessageBoxButtons.YesNo))
                    return;
                // 如果用户点击的是是；则继续流程

                sub_SelectDestop subdial = new sub_SelectDestop("空闲", null);// value = 成功房间 1 大厅订单
                if (1 != dlg_TMPL2.load_dlg(this, subdial, Properties.Resources.fr_Order_details_xuanzhuo))
                    return;

                changedOrder.desktops.Clear();
                changedOrder.desktops.Add(subdial.dt);
            }
            else
            {
                // The found table is free and is used directly.
                changedOrder.desktops.Clear();
                changedOrder.desktops.Add(desktops[0]);
            }


            int res_mod;
            // Only a return of 2 counts as success; any other value aborts before the source order
            // is marked.
            res_mod = processor.modifyOrder(changedOrder, "", "", changedOrder.getValuesDesktopIdList(), "营业");
            if (2 != res_mod)
            {
                MessageBox.Show(this, Properties.Resources.fr_Order_details_btn_ok_Click_zhuanhuanshibai);  // "订单转换失败， 请确定是否处于联网环境中。"
                return;
            }


            // The source order is marked processed, and result is set, before the saved order is
            // read back. A later null still leaves it marked.
            changeObrotixOrderOpState();  // 订单状态 *已处理*
            // Reloads the saved order from its table so that placing it or editing it uses
            // server-side data.
            order _order = order.getOrderByDesktop(changedOrder.desktops[0]);

            if (null == _order)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);  // "订单变更失败， 请确定是否处于联网环境中。"
                return;
            }

            // With no items, or if the user declines, the order opens in the ordering form instead
            // of being placed.
            if (0 < changedOrder.fooditems.Count && DialogResult.Yes == MessageBox.Show(this, Properties.Resources.fr_Order_details_btn_ok_Click_dingdanchenggongshifouxiadan, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi, MessageBoxButtons.YesNo))
            {
                int res = _order.xiadan();
                // Only -2 is reported as failure; every other code is reported as success. The
                // form closes in both cases.
                if (-2 == res)
                {
                    MessageBox.Show(this, Properties.Resources.fr_DianCai_order_xiadan_xiadanshibai);
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.fr_DianCai_order_xiadan_xiadanchenggong);
                }

                this.Close();
            }
            else
            {
                fr_DianCai f = new fr_DianCai(_order);
                // Modal, so this form closes only after the ordering form does.
                f.ShowDialog();
                this.Close();
            }
        }

        // 标记 撤单
        private void btn_error_Click(object sender, EventArgs e)
        {
            // 更新操作状态
            if (processor.obrotix_setOpstateByOrderid(obrotix_od["danhao"].ToString(), "4"))// 问题单
            {
                // Reached only when the server accepts op state "4"; the form then closes with
                // result 1.
                MessageBox.Show(Properties.Resources.fr_Order_details_btn_error_Click_wentidan);
                result = 1;
                this.Close();
            }
            else
            {
                // On failure the form stays open and result is unchanged.
                MessageBox.Show(Properties.Resources.fr_Order_details_btn_error_Click_biaojishibai);
            }
        }

        // 变更订单处理状态
        private void changeObrotixOrderOpState()
        {
            // 更新操作状态
            if (!processor.obrotix_setOpstateByOrderid(obrotix_od["danhao"].ToString(), "2"))
            {
                // A failed update is only reported; the caller still receives RESULT_PRINT.
                MessageBox.Show(Properties.Resources.fr_Order_details_changeObrotixOrderOpState_dingdanchulishibai);
            }
            // Set even when the server update above fails.
            result = RESULT_PRINT;  // 已处理订单 
        }


        private void printCheckLabel(order od)
        {
            // "--" marks a missing checkout printer, and any exception while reading the setting
            // also yields it.
            string printer_name = "--";
            try
            {
                printer_name = currentInfo.current_printersettings.printer_jiezhang;
            }
            catch
            {
                printer_name = "--";
            }
            // Stops before building the label when no checkout printer is set.
            if (printer_name.CompareTo("--") == 0)//0 表示出错
            {
                MessageBox.Show(Properties.Resources.sub_Diandan_printchecks_meiyoudayingji, "", MessageBoxButtons.OK);
                return;
            }

            printlabel_checks label = new printlabel_checks(od);
            // Reads the printer setting again rather than using printer_name.
            label.setPrinter(currentInfo.current_printersettings.printer_jiezhang);

            // 调用打印
            int prflag = commonFunction.print(label, currentInfo.current_printersettings.flag_previewprint);  // 是否预览

            // 返回结果
            if (1 == prflag)//1 表示打印成功
            {
                // Only 1 and -1 produce a message; any other return value is silent.
                MessageBox.Show(Properties.Resources.sub_Diandan_printchecks_dayingchenggong, "", MessageBoxButtons.OK);
            }
            else if (-1 == prflag)//-1 表示打印失败
            {
                MessageBox.Show(Properties.Resources.sub_Diandan_printchecks_dayingshibai, "", MessageBoxButtons.OK);
            }
        }


    }
}
