/*
 * Serves text-file requests relayed by an external helper process and exports lookup data for it
 * as fixed-width text files. The helper and this program talk through window messages. The first
 * message after a start carries the helper's window handle. Later messages carry a number n,
 * naming request file T{n}.TXT in the TXT folder under the startup path. processMessage parses the
 * fixed-column request and runs it through processor and order. It writes the reply to R{n}.TXT
 * and posts n back. The create_* methods write the table, category, dish, special-request and
 * return-reason lists, and getstringleng sizes their fields in Encoding.Default bytes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using LitJson;

namespace evdarix
{
    /// <summary>
    /// Every member is static, so the helper's window handle in hwnd_wxexe is shared by the message
    /// handler and the thread that restarts the helper.
    /// </summary>
    public class diancaibao_bl42x
    {
        /// <summary>
        /// Zero means the helper's window is not yet known. processMessage then treats the next
        /// message as the handshake and stores its LParam here. startWXEXE_Thread resets it to zero
        /// before launching a new helper.
        /// </summary>
        private static IntPtr hwnd_wxexe = IntPtr.Zero;
        [DllImport("user32.dll")]
        private static extern int PostMessage(int hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Message id posted to the helper window to tell it that a reply, or a response code, is
        /// ready.
        /// </summary>
        public const int WM_WX = 1280;


        /// <summary>
        /// WXEXE is the file launched from the startup folder. PROCNAME is the process name passed
        /// to killProc, so both must refer to the same program.
        /// </summary>
        private const string WXEXE = "WX.exe";
        private const string PROCNAME = "WX";

        public const int SW_SHOWNORMAL = 1;
        /// <summary>
        /// Handles one message from the helper. A zero handle means this is the handshake. LParam
        /// 10 or 11 gets a fixed acknowledgement. Any other value n is a request: T{n}.TXT is read
        /// and dispatched on its first four characters, the reply goes to R{n}.TXT, and n is posted
        /// back. Any exception escaping the inner handler, such as a missing request file, is
        /// swallowed by the outer catch, so no message is posted for that request.
        /// </summary>
        public static void processMessage(ref Message m)
        {
            try
            {
                System.IntPtr pp = System.IntPtr.Zero;
                // pp is still zero here, so this test only asks whether hwnd_wxexe has been set
                // yet. Until it is, every message is taken as the helper announcing its window
                // handle, and nothing else is processed.
                if (pp == hwnd_wxexe)
                {
                    hwnd_wxexe = m.LParam;
                    return;
                }

                // These two codes are not request numbers. The handler writes "1" into DL.TXT and
                // echoes the same code back, without reading any T file.
                if (10 == (int)m.LParam || 11 == (int)m.LParam)
                {
                    string waterstr = "1";
                    string filename = System.Windows.Forms.Application.StartupPath + @"\TXT\DL.TXT";
                    SaveData(waterstr, filename, 0);


                    PostMessage((int)hwnd_wxexe, WM_WX, 0, (int)m.LParam);

                    return;
                }

                // From here LParam is a request number. For example, LParam 7 reads TXT\T7.TXT,
                // and the reply is written to TXT\R7.TXT.
                pp = m.LParam;
                int nn = pp.ToInt32();
                string file = System.Windows.Forms.Application.StartupPath + @"\TXT\T" + nn.ToString() + ".TXT";
                string filestr = ReadData(file);
                // ReadData ends every line with CRLF, so the split always yields a trailing empty
                // element. A header plus one data line gives three elements, and only an empty
                // file gives fewer than two.
                string[] sss = Regex.Split(filestr, "\r\n");
                // An empty request gets no reply file and no posted message.
                if (sss.Length < 2)
                {
                    return;
                }

                string _result = "";

                #region 把点菜宝的数据处理成格式化对象

                try
                {
         
                    // The header line holds the command in columns 0 to 3, padded with spaces, and
                    // an id from column 5 on. A header shorter than four characters throws here
                    // and lands in the catch below.
                    switch (sss[0].Substring(0, 4).ToUpper().Trim())
                    {
                        case "DL":
                            #region 
                            // Every reply starts with the command padded to four characters, a
                            // space, the header id and CRLF, so "DL" becomes "DL   " followed by
                            // the id.
                            _result = "DL   " + sss[0].Substring(5) + "\r\n";
                            // The login line is fixed-column: the user name is the four characters
                            // at columns 11 to 14 and the password is everything from column 16.
                            string userName = sss[1].Substring(11, 4).Trim();
                            string passWord = sss[1].Substring(16).Trim();

                            List<JsonData> loginUsers = new List<JsonData>();
                            int ret = processor.login_user_pswd(userName, passWord, ref loginUsers);
                            // A negative result is reported as a communication failure, and 3 as a
                            // wrong user name or password. Any other value falls through to the
                            // user-list check.
                            if (0 > ret)
                            {
                                _result += "0 通讯失败!";
                                break;
                            }
                            else if (3 == ret)
                            {
                                _result += "0 用户名密码错误!";
                                break;
                            }

                            JsonData loginUser = null;
                            // A single returned record is accepted as is. With several records,
                            // the first whose loginName and password both match exactly (ordinal
                            // CompareTo) is used, and if none match the reply is "0" with an
                            // input-error text.
                            if (1 == loginUsers.Count)
                            {
                                loginUser = loginUsers[0];
                            }
                            else
                            {
                                foreach (JsonData user in loginUsers)
                                {
                                    if (0 == user["loginName"].ToString().CompareTo(userName) && 0 == user["password"].ToString().CompareTo(passWord))
                                    {
                                        loginUser = user;
                                        break;
                                    }
                                }
                            }

                            if (null != loginUser)
                            {
                                // Records the header id against the user's id and login name. KT,
                                // DC and TC later look the user up by the header id through find.
                                diancaibao_bl42x_diancaibao.add(sss[0].Substring(5).Trim(), loginUser["userId"].ToString(), loginUser["loginName"].ToString());

                                // The reply shows at most 8 characters of the trimmed login name.
                                // For example, "waiter0123" comes back as "1 waiter01".
                                _result += "1 " + (loginUser["loginName"].ToString().Trim().Length > 8 ? loginUser["loginName"].ToString().Trim().Substring(0, 8) : loginUser["loginName"].ToString().Trim());
                                break;
                            }
                            _result += "0 输入错误!";
                            #endregion
                            break;
                        case "XGMM":
                            #region -- 
                            _result = "XGMM " + sss[0].Substring(5) + "\r\n";

                            // XGMM makes no processor call. The line is split into an 8-character
                            // first field and everything from column 9, and the pair is compared
                            // case-sensitively.
                            string userName1 = sss[1].Substring(0,8);
                            string passWord1 = sss[1].Substring(9);

                            // Only identical fields succeed, echoing the first field left-padded
                            // to 8. Otherwise the reply is "0" followed by nine spaces.
                            if (0 == string.Compare(userName1, passWord1,false))
                            {
                                _result += "1 " + userName1.PadLeft(8, ' ');
                            }
                            else
                            {
                                _result += "0         ";
                            }


                            #endregion
                            break;
                        case "KT":
                            #region
                            _result = "KT".PadRight(4, ' ') + " " + sss[0].Substring(5) + "\r\n";
                            // KT line layout: table code in columns 0 to 3, guest count in columns
                            // 5 and 6, and the waiter's user name from column 7 to the end.
                            string desktopname = sss[1].Substring(0, 4).Trim();
                            string number = sss[1].Substring(5, 2);
                            string cydusername = sss[1].Substring(7);

                            JsonData cydUser = diancaibao_bl42x_diancaibao.find(sss[0].Substring(5));
                            if (null == cydUser)
                            {
                                _result += "点菜宝未登录！";
                                break;
                            }
                            // Opening a table is refused unless the user name on the line equals
                            // the one registered for this header id at login.
                            if (cydUser["username"].ToString() != cydusername)
                            {
                                _result += "不是当前登录的服务员，请重新登录！";
                                break;
                            }

                            List<JsonData> desktops = new List<JsonData>();
                            // getDesktops returns the number of matching tables; zero or less is
                            // treated as not found. Only the first match, desktops[0], is used
                            // afterwards.
                            if (0 >= processor.getDesktops("", desktopname, "", "", "'正常'", ref desktops))
                            {
                                _result += "桌号未找到!";
                                break;
                            }


                            List<JsonData> openorders = new List<JsonData>();
                            // Any existing order on the seat blocks the open. The reply asks the
                            // user to open the table at the front desk instead.
                            if (0 < processor.getOrdersBySeatId(desktops[0]["seatId"].ToString(), ref openorders))
                            {
                                _result += "该桌号已经被预订,由于点菜宝没有问答功能,请到前台进行开台!给您带来的不便请谅解!";
                                break;
                            }

                            order c_y = new order();
                            c_y.desktops.Add(desktops[0]);
                            try
                            {
                                // A guest count that does not parse, such as two blanks, falls
                                // back to 2 guests.
                                c_y._customerNum = System.Convert.ToInt32(number.Trim());
                            }
                            catch
                            {
                                c_y._customerNum = 2;
                            }

                            c_y._startNote = cydUser["username"].ToString() + " " + "使用点菜宝开台。";
                            c_y._createUserId = cydUser["userid"].ToString();
                            c_y._createUserName = cydUser["username"].ToString();
                            // openDesktop reports success only as 2. Every other value is answered
                            // with an error text, and no order is considered open.
                            if (2 != processor.openDesktop(c_y, "营业"))
                            {
                                _result += "开台时发生异常!";
                                break;
                            }

                            _result += "开台成功!";

                            #endregion
                            break;
                        case "HT":
                            #region 换台
                            _result = "HT".PadRight(4, ' ') + " " + sss[0].Substring(5) + "\r\n";
                            // HT line: the old table in the first 7 columns, the new table from
                            // column 8, both trimmed.
                            string odt = sss[1].Substring(0, 7).Trim();
                            string ndt = sss[1].Substring(8).Trim();

                            List<JsonData> odts = new List<JsonData>();
                            if (0 >= processor.getDesktops("", odt, "", "", "'正常'", ref odts))
                            {
                                _result += "旧桌号未找到!";
                                break;
                            }

                            // getOrderByDesktop returns null for a table with no open order. The
                            // old table must have one, and the new table below must not.
                            order ht_order = order.getOrderByDesktop(odts[0]);
                            if (null == ht_order)
                            {
                                _result += "请选择正在营业的桌子进行换台!";
                                break;
                            }

                            List<JsonData> ndts = new List<JsonData>();
                            if (0 >= processor.getDesktops("", ndt, "", "", "'正常'", ref ndts))
                            {
                                _result += "新桌号未找到!";
                                break;
                            }

                            order ht_order2 = order.getOrderByDesktop(ndts[0]);
                            if (null != ht_order2)
                            {
                                _result += "请选择空桌子进行换台!";
                                break;
                            }


                            // huantai moves the open order onto the new table. As elsewhere, only
                            // 2 counts as success.
                            int ret3 = ht_order.huantai(ndts[0]);
                            if (2 != ret3)
                            {
                                _result += "换台失败!";
                                break;
                            }

   

                            _result += "换台已成功！";
                            #endregion
                            break;
                        case "BT":
                            #region 并台
                            _result = "BT".PadRight(4, ' ') + " " + sss[0].Substring(5) + "\r\n";
                            // BT uses the same column layout as HT, but both tables must already
                            // have open orders.
                            string ody = sss[1].Substring(0, 7).Trim();
                            string ndy = sss[1].Substring(8).Trim();

                            List<JsonData> odys = new List<JsonData>();
                            if (0 >= processor.getDesktops("", ody, "", "", "'正常'", ref odys))
                            {
                                _result += "旧桌号未找到!";
                                break;
                            }

                            order bt_order = order.getOrderByDesktop(odys[0]);
                            if (null == bt_order)
                            {
                                _result += "请选择正在营业的桌子进行并台!";
                                break;
                            }

                            List<JsonData> ndys = new List<JsonData>();
                            if (0 >= processor.getDesktops("", ndy, "", "", "'正常'", ref ndys))
                            {
                                _result += "新桌号未找到!";
                                break;
                            }

                            order bt_order2 = order.getOrderByDesktop(ndys[0]);
                            if (null == bt_order2)
                            {
                                _result += "请选择正在营业的桌子进行并台!";
                                break;
                            }


                            // bt_order takes in bt_order2 through bingdan. Only after that
                            // succeeds is bingdan_clear called on the second order; its result is
                            // stored in ret2 but not checked, and success is reported either way.
                            int ret2 = bt_order.bingdan(bt_order2);
                            if (2 != ret2)
                            {
                                _result += "并台失败!";
                                break;
                            }
                            ret2 = bt_order2.bingdan_clear();
                            _result += "并台已成功！";
                            #endregion
                            break;
                        case "DC":
                            #region
                            _result = "DC".PadRight(4, ' ') + " " + sss[0].Substring(5) + "\r\n";

                            // DC line: the table in the first 7 columns, and the client's order
                            // number in columns 17 to 28. Each following line until the trailing
                            // empty one is one dish.
                            string desktopname3 = sss[1].Substring(0, 7).Trim();

                            JsonData dcUser = diancaibao_bl42x_diancaibao.find(sss[0].Substring(5));
                            if (null == dcUser)
                            {
                                _result += "点菜宝未登录！";
                                break;
                            }
                            List<JsonData> desktops3 = new List<JsonData>();
                            if (0 >= processor.getDesktops("", desktopname3, "", "", "'正常'", ref desktops3))
                            {
                                _result += "桌号未找到!";
                                break;
                            }
                            order c_o = order.getOrderByDesktop(desktops3[0]);
                            if (null == c_o)
                            {
                                _result += "请选择正在营业的桌子进行点菜!";
                                break;
                            }
                            if ("已结账" == c_o._danState)
                            {
                                _result += "此订单已结账，不能再点菜!";
                                break;
                            }

                            // The client's order number is appended to _endNote with a comma only
                            // when it is not already contained there, so resending the same
                            // request does not repeat it.
                            string tempDanhao = sss[1].Substring(17, 12).Trim();
                            if (0 > c_o._endNote.IndexOf(tempDanhao))
                            {
                                c_o._endNote = c_o._endNote + "," + tempDanhao;
                            }

                            List<order_fooditem> cai = new List<order_fooditem>();
                            // Starting at 2 skips the header and table lines, and stopping before
                            // Length - 1 skips the empty element left by the final CRLF.
                            for (int i = 2; i < sss.Length - 1; i++)
                            {
                                bool exsitDJ = false;
                                // The dish code is columns 8 to 12, trimmed, with leading zeros
                                // removed, so "00042" looks up code "42".
                                string c_nm = sss[i].Substring(8, 5).Trim().TrimStart("0".ToCharArray());

                                // The 8 characters at column 37 act as a per-line marker. They are
                                // stored in _sjcpRequire so that a later resend of the same line
                                // can be recognised.
                                string djsj = sss[i].Substring(37, 8);
                                List<JsonData> lst1 = new List<JsonData>();
                                if (0 < processor.getFood("", "", "", c_nm, "正常", ref lst1))
                                {
                                    foreach (order_fooditem cc in c_o.fooditems)
                                    {
                                        // A dish is skipped when the order already has an item of
                                        // the same dish whose requirement text contains this
                                        // marker. This keeps a repeated DC request from adding the
                                        // dish twice.
                                        if (-1 != cc._sjcpRequire.IndexOf(djsj) && cc._sjcpId == new food(lst1[0])._sjcpId)
                                        {
                                            exsitDJ = true;
                                            break;
                                        }
                                    }
                                    if (false == exsitDJ)
                                    {
                                        string c_xq = sss[i].Substring(19, 12).Trim();
                                        int c_sl = 1;
                                        try
                                        {
                                            // The quantity is columns 14 to 17. If it does not
                                            // parse, one portion is ordered.
                                            c_sl = System.Convert.ToInt32(sss[i].Substring(14, 4));
                                        }
                                        catch
                                        {
                                            c_sl = 1;
                                        }

                                        long thisteshu = 0;
                                        try
                                        {
                                            // A numeric requirement field is treated as an id and
                                            // replaced by its name from the special-request table.
                                            // A non-numeric field throws in ToInt64 and is kept as
                                            // typed, because the empty catch ignores the error.
                                            thisteshu = System.Convert.ToInt64(c_xq);
                                            DataTable teshu = new DataTable();
                                            if (0 < processor.getTeshuyaoqiu(ref teshu))
                                            {
                                                DataTableReader thisdtr = teshu.CreateDataReader();
                                                while (thisdtr.Read())
                                                {
                                                    if (thisteshu == System.Convert.ToInt64(thisdtr["teshuyaoqiu_id"].ToString()))
                                                    {
                                                        c_xq = thisdtr["teshuyaoqiu_name"].ToString();
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        catch
                                        {

                                        }

                                        // The new item is bound to the order's number and to the
                                        // seat of its first table.
                                        order_fooditem newCai = new order_fooditem(c_o._danhao, c_o.desktops[0]["seatId"].ToString(), new order_fooditem(new food(lst1[0])), c_sl);

                                        // The requirement text and the marker are stored together;
                                        // the marker at the end is what the duplicate check above
                                        // searches for.
                                        newCai._sjcpRequire = c_xq + djsj;


                                        // A "0" in column 35 flags the dish for immediate placing.
                                        // The flag matters only if the item is later added
                                        // successfully.
                                        if("0"==sss[i].Substring(35,1))
                                        {
                                            newCai._diancaibao_isXiadan = true;
                                        }


                                        cai.Add(newCai);                                    
                                    }
                                }
                            }

                            // sum1 counts every portion sent to addFood, and sum2 only those that
                            // addFood accepted with 2. The difference shows up in the reply as
                            // requested versus successful portions.
                            decimal sum1 = 0;
                            decimal sum2 = 0; 
                            bool istoxiadan = false;
                            foreach (order_fooditem fi in cai)
                            {
                                sum1 += fi._count;
                                int ret_add = c_o.addFood(fi, dcUser["username"].ToString());
                                // The order is reloaded after each add so that later adds and the
                                // totals below see the stored state. If a reload fails, the loop
                                // stops, and the reply still goes on to the summary.
                                if (!c_o.reloadOrder())
                                {
                                    _result += "订单获取失败!";
                                    break;
                                }

                                if (2 == ret_add)
                                {
                                    sum2 += fi._count;
                                    if (fi._diancaibao_isXiadan)
                                    {
                                        istoxiadan = true;
                                    }
                                }

                            }

                            // xiadan runs once for the whole batch, and only if at least one
                            // flagged dish was added. A failure is added to the reply, but the
                            // summary still follows.
                            if (istoxiadan)
                            {
                                if (2 != c_o.xiadan())
                                {
                                    _result += "下单失败!";
                                }
                            }

                            int sum3 = 0;
                            foreach (order_fooditem fi in c_o.fooditems)
                            {
                                sum3 += System.Convert.ToInt32(fi._count);
                            }
                            // The "DC:" count is lines minus header, table line and trailing empty
                            // element. For example, three dish lines with quantities 2, 1 and 1,
                            // all accepted, give "DC:3类:4份,成功:4". Dishes whose code was not found
                            // still count as lines but not as portions.
                            _result = _result + "点菜成功 " + desktopname3 + "\r\nDC:" + System.Convert.ToString(sss.Length - 3) + "类:" + sum1.ToString() + "份,成功:" + sum2.ToString().Trim() + "\r\n累计:\r\n"
                                + c_o._totalFoods.ToString() + "类:" + sum3 + "份\r\n====================";

                            #endregion
                            break;
                        case "KHYQ":
                            #region 
                            _result = "KHYQ".PadRight(4, ' ') + " " + sss[0].Substring(5) + "\r\n";
                            // KHYQ records nothing. It only echoes the untrimmed 7-column table
                            // field with a fixed text.
                            string desktopname5 = sss[1].Substring(0, 7);
                            _result += desktopname5 + " 客户要求未登记！";
                            #endregion
                            break;
                        case "DYDC":
                            #region 点菜单打印
                            _result = "DYDC".PadRight(4, ' ') + " " + sss[0].Substring(5) + "\r\n";

                            string desktopname4 = sss[1].Substring(0, 7).Trim();

                      
                            List<JsonData> desktops4 = new List<JsonData>();
                            if (0 >= processor.getDesktops("", desktopname4, "", "", "'正常'", ref desktops4))
                            {
                                _result += "桌号未找到!";
                                break;
                            }
                            order c_o2 = order.getOrderByDesktop(desktops4[0]);
                            if (null == c_o2)
                            {
                                _result += "请选择正在营业的桌子进行下单打印!";
                                break;
                            }
                            if ("已结账" == c_o2._danState)
                            {
                                _result += "此订单已结账，不能再下单!";
                                break;
                            }

                            // Unlike DC, only -2 from xiadan is reported as a failure here; any
                            // other result gives the success text.
                            if (-2 == c_o2.xiadan())
                            {
                                _result += "下单打印失败!";
                                break;
                            }
                            _result += desktopname4 + " 帐单已下单打印！";

                            #endregion
                            break;
                        case "TC":
                            #region 退菜
                            _result = "TC".PadRight(4, ' ') + " " + sss[0].Substring(5) + "\r\n";
                            string desktopname11 = sss[1].Substring(0, 7).Trim();

                            // TC line: table in the first 7 columns, dish code in columns 8 to 12
                            // (leading zeros removed), quantity in columns 18 to 21, and a
                            // return-reason field from column 33.
                            string c_nm1 = sss[1].Substring(8, 5).Trim().TrimStart("0".ToCharArray());
                            string c_sl1 = sss[1].Substring(18, 4).Trim();
                            string c_xq1 = sss[1].Substring(33);

                            JsonData tcUser = diancaibao_bl42x_diancaibao.find(sss[0].Substring(5));
                            if (null == tcUser)
                            {
                                _result += "点菜宝未登录！";
                                break;
                            }


                            List<JsonData> destops11 = new List<JsonData>();
                            if (0 >= processor.getDesktops("", desktopname11, "", "", "'正常'", ref destops11))
                            {
                                _result += "桌号未找到!";
                                break;
                            }
                            order t_order = order.getOrderByDesktop(destops11[0]);
                            if (null == t_order)
                            {
                                _result += "请选择正在营业的桌子进行退菜!";
                                break;
                            }
                            if ("已结账" == t_order._danState)
                            {
                                _result += "此订单已结账，不能再退菜!";
                                break;
                            }

                            List<JsonData> fooditems11 = new List<JsonData>();
                            if (0 >= processor.getFood("", "", "", c_nm1, "正常", ref fooditems11))
                            {
                                _result += "没有找到这个菜品!";
                                break;
                            }

                            int c_sl2 = 1;
                            try
                            {
                                c_sl2 = System.Convert.ToInt32(c_sl1);
                            }
                            catch
                            {
                                c_sl2 = 1;
                            }

                            int c_sl3 = c_sl2;
                            string returnmsg = string.Empty;
                            // c_sl3 is the quantity still to return. Each pass takes at most the
                            // count of the first order item holding this dish and returns it. The
                            // loop stops when nothing remains, no item is found, an operation
                            // returns -2, or a reload fails.
                            while (0 < c_sl3)
                            {
                                order_fooditem dtfi = null;
                                int position = order_fooditem.indexofbyfoodid(t_order.fooditems, fooditems11[0]["sjcpId"].ToString());
                                if (0 > position)
                                {
                                    break;
                                }
                                int nm1 = c_sl3;
                                // The portion per pass is capped at the item's count. For example,
                                // returning 5 against an item of 2 takes 2 now and leaves 3 for
                                // the next pass.
                                if (nm1 > System.Convert.ToInt32(t_order.fooditems[position]._count))
                                {
                                    nm1 = System.Convert.ToInt32(t_order.fooditems[position]._count);
                                }
                                // An item still in the state "新订单" is removed with delFood. Any
                                // other item goes through tuiFood with a reason, and only that
                                // path sets dtfi, so only those appear in the reply's list.
                                if ("新订单" == t_order.fooditems[position]._state)
                                {
                                    if (-2 == t_order.delFood(new order_fooditem(t_order._danhao, t_order.desktops[0]["seatId"].ToString(), t_order.fooditems[position], nm1), tcUser["username"].ToString()))
                                    {
                                        break;
                                    }

                                }
                                else
                                {
                                    long thistuicai = 0;
                                    try
                                    {
                                        // As with special requests, a numeric reason is replaced
                                        // by its name from the return-reason table. Non-numeric
                                        // text is kept, and a lookup miss leaves the id text
                                        // unchanged.
                                        thistuicai = System.Convert.ToInt64(c_xq1);
                                        DataTable tuicai = new DataTable();
                                        if (0 < processor.getTuicailiyou(ref tuicai))
                                        {
                                            DataTableReader thisdtr = tuicai.CreateDataReader();
                                            while (thisdtr.Read())
                                            {
                                                if (thistuicai == System.Convert.ToInt64(thisdtr["tuicailiyou_id"].ToString()))
                                                {
                                                    c_xq1 = thisdtr["tuicailiyou_name"].ToString();
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }

                                    // A copy of the order item carries the current user, the
                                    // reason and the portion count for this pass, leaving the
                                    // loaded item unchanged.
                                    dtfi = new order_fooditem(t_order.fooditems[position]);
                                    dtfi._diandanuserid = tcUser["userid"].ToString();
                                    dtfi._diandanusername = tcUser["username"].ToString();

                                    dtfi._tuicailiyou_name = c_xq1;
                                    dtfi._count = nm1;
                                    if (-2 == t_order.tuiFood(dtfi))
                                    {
                                        break;
                                    }
                                }
                                if (null != dtfi)
                                {
                                    returnmsg = returnmsg + dtfi._foodname + " " + nm1 + dtfi._danwei + "已退;";
                                }

                                // The remaining count drops even on the delFood path, which adds
                                // nothing to returnmsg.
                                c_sl3 -= nm1;


                                if (!t_order.reloadOrder())
                                {
                                    break;
                                }
                            }

                            // If nothing was subtracted, the whole return failed. If everything
                            // was subtracted, the reply reports full success; anything in between
                            // is reported as partial.
                            if (c_sl2 <= c_sl3)
                            {
                                _result += "退菜失败!";
                                break;
                            }

                            if (0 >= c_sl3)
                            {
                                _result += "退菜成功!\r\n" + returnmsg;
                                break;
                            }
                            _result += "部份退菜成功!\r\n" + returnmsg;
                            #endregion
                            break;
                        case "ZDCX":
                            #region 帐单查询
                            _result = "ZDCX".PadRight(4, ' ') + " " + sss[0].Substring(5) + "\r\n";

                            // The whole second line, trimmed, is the table name.
                            string desktopname6 = sss[1].Trim();
                   

                            List<JsonData> desktops6 = new List<JsonData>();
                            if (0 >= processor.getDesktops("", desktopname6, "", "", "'正常'", ref desktops6))
                            {
                                _result += "桌号未找到!";
                                break;
                            }
                            order c_o1 = order.getOrderByDesktop(desktops6[0]);
                            if (null == c_o1)
                            {
                                _result += "请选择正在营业的桌子进行查询!";
                                break;
                            }
                            _result = _result + desktopname6 + " 帐单如下:\r\n";

                            foreach (order_fooditem fi in c_o1.fooditems)
                            {
                                // Each item line is the dish name in 14 bytes, left-aligned, a
                                // space, the count right-aligned in 3 bytes, then the unit.
                                string tempstr = getstringleng(fi._foodname, 14, " ", false) + " " + getstringleng(fi._count.ToString(), 3, " ", true) + fi._danwei + "\r\n";
                                _result += tempstr;
                            }
                            // The total label is padded to 8 bytes and the money is shown with two
                            // decimals, for example "合计     128.50".
                            _result = _result + getstringleng("合计", 8, " ", false) + " " + c_o1._totalMoney.ToString((string)"0.00");
                            #endregion
                            break;
                        case "KXHZ":
                            #region 空闲餐台汇总
                            _result = "KXHZ".PadRight(4, ' ') + " " + sss[0].Substring(5) + "\r\n";

                            List<JsonData> desktops10 = new List<JsonData>();
                            // Unlike the lookups by table code, this call passes four strings and
                            // asks for tables in the idle state.
                            if (0 >= processor.getDesktops("", "", "'空闲'", "'正常'", ref desktops10))
                            {
                                _result += "桌台查询失败!";
                                break;
                            }

                            string areaKXZT = "\r\n空闲桌台：";
                            List<JsonData> kxhz = new List<JsonData>();

                            foreach (JsonData dj in desktops10)
                            {
                                areaKXZT = areaKXZT + dj["seatCode"].ToString() + ",";
                                bool bcz = true;
                                // Idle tables are grouped by area id and seat count, each group
                                // holding a string counter. For example, three idle 4-seat tables
                                // in one area give one line ending "4人台 空闲3".
                                foreach (JsonData djm in kxhz)
                                {
                                    if (dj["areaId"].ToString() == djm["areaId"].ToString() && dj["seatPeopleNum"].ToString() == djm["seatPeopleNum"].ToString())
                                    {
                                        djm["count"] = (System.Convert.ToInt32(djm["count"].ToString()) + 1).ToString();
                                        bcz = false;
                                        break;
                                    }
                                }
                                if (bcz)
                                {
                                    JsonData newjm = new JsonData();
                                    newjm["areaId"] = dj["areaId"].ToString();
                                    newjm["areaName"] = dj["areaName"].ToString();
                                    newjm["seatPeopleNum"] = dj["seatPeopleNum"].ToString();
                                    newjm["count"] = "1";
                                    kxhz.Add(newjm);
                                }
                            }

                            foreach (JsonData dj in kxhz)
                            {
                                _result += dj["areaName"].ToString() + " " + dj["seatPeopleNum"].ToString().Trim() + "人台 空闲" + dj["count"].ToString() + "\r\n";
                            }


                            // The per-group lines are followed by every idle table's code, each
                            // followed by a comma.
                            _result += areaKXZT;

                            #endregion
                            break;
                        case "LBKX":
                            #region 列表空闲
                            _result = "LBKX".PadRight(4, ' ') + " " + sss[0].Substring(5) + "\r\n";

                            List<JsonData> desktops11 = new List<JsonData>();
                            if (0 >= processor.getDesktops("", "", "'空闲'", "'正常'", ref desktops11))
                            {
                                _result += "桌台查询失败!";
                                break;
                            }

                            string areaname = "";
                            foreach (JsonData dj in desktops11)
                            {
                                // The second line is taken as an area id, and the names of the
                                // idle tables in that area are joined with two spaces.
                                if (dj["areaId"].ToString() == sss[1].Trim())
                                {
                                    areaname = dj["areaName"].ToString().Trim();
                                    _result = _result + dj["seatName"].ToString().Trim() + "  ";
                                }
                            }
                            // The area heading is inserted right after the header's CRLF. If no
                            // table matched, areaname stays empty and the heading is only the
                            // fixed text.
                            _result = _result.Insert(_result.IndexOf("\r\n") + 2, areaname + "空闲餐台：\r\n");



                            #endregion
                            break;
                        case "THKX":
                            #region 探换空闲
                            _result = "THKX".PadRight(4, ' ') + " " + sss[0].Substring(5) + "\r\n";

                            string kx2 = sss[1].Trim();

                            List<JsonData> desktops12 = new List<JsonData>();
                            if (0 >= processor.getDesktops("", kx2, "", "", "'正常'", ref desktops12))
                            {
                                _result += "桌台查询失败!";
                                break;
                            }
                            // Only the first table found is checked; its workState is compared
                            // with the idle-state text.
                            if ("空闲" == desktops12[0]["workState"].ToString())
                            {
                                _result += "该桌为空闲状态！";
                                break;
                            }
                            else
                            {
                                _result += "该桌不是空闲状态！";
                                break;
                            }

                            #endregion
                        case "DX":
                            #region DX
                            // DX joins the header id, the first four characters of the second
                            // line, the rest of that line, and all later lines trimmed and
                            // concatenated. The result is written to DX.TXT.
                            string msgdata = sss[0].Substring(5).Trim() + " " + sss[1].Substring(0, 4).Trim() + " " + sss[1].Substring(5).Trim();
                            for (int i = 2; i < sss.Length; i++)
                            {
                                msgdata = msgdata + sss[i].Trim();
                            }
                            SaveData(msgdata, System.Windows.Forms.Application.StartupPath + @"\TXT\DX.TXT", 1);
                            // _result stays empty for DX, so no R file is written. The message
                            // posted afterwards carries 0 instead of the request number.
                            m.LParam = (System.IntPtr)0;
                            #endregion
                            break;
                        default:
                            break;

                    }

                }
                catch (Exception ex)
                {
                    // Any exception in a command, such as a line shorter than its expected
                    // columns, is answered with a "DL" header and "0" plus the exception message,
                    // whatever the command was.
                    _result = "DL   " + sss[0].Substring(5) + "\r\n";
                    _result = _result + "0 " + ex.Message;;
                }
                #endregion

                string rfile = System.Windows.Forms.Application.StartupPath + @"\TXT\R" + nn.ToString() + ".TXT";


                // A command that produced no text, such as DX or an unknown command, leaves any
                // earlier R file untouched.
                if (_result.Trim().Length > 0)   //写数据到文件
                {
                    SaveData(_result, rfile, 0);
                }

                // The posted LParam tells the helper which reply file to read.
                PostMessage((int)hwnd_wxexe, WM_WX, 0, (int)m.LParam);






            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns at once; the kill-and-launch work runs on a new thread, with the handle passed
        /// inside an object array.
        /// </summary>
        public static void startWXEXE(IntPtr handle)
        {
            System.Threading.Thread stt = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(startWXEXE_Thread));
            object[] parameters = new object[]{(IntPtr)handle};
            stt.Start(parameters);
        }
        private static void startWXEXE_Thread(object _param)
        {            
            Array _array = _param as Array;
            IntPtr handle = (IntPtr)(_array.GetValue(0));

            // Any running helper is killed first, and the handle is cleared. The new helper's
            // first message is then taken as its handshake, not as a request.
            CommonClass.commonFunction.killProc(PROCNAME);
            hwnd_wxexe = System.IntPtr.Zero;
            try
            {
                //ShellExecute 的替代（shell32 只在 Windows 上有）；和它一样，启动失败不抛出
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Path.Combine(Application.StartupPath, WXEXE), handle.ToString()) { WorkingDirectory = Application.StartupPath });
            }
            catch (Exception e)
            {
                // A failed launch is only written to the run log; the caller is not told.
                CommonClass.commonFunction.runLog("startWXEXE " + WXEXE + " false! ERR:" + e.Message);
            }
        }

        public static void stopWXEXE()
        {
            // Stops the helper by process name. hwnd_wxexe keeps its old value until the next
            // start.
            CommonClass.commonFunction.killProc(PROCNAME);
        }

        /// <summary>
        /// Overwrites 酒店名称.txt with the given name in Encoding.Default, with no line ending.
        /// </summary>
        public static void create_shopname(string shopname)
        {
            string filename = Application.StartupPath + @"\TXT\酒店名称.txt";
            // The file is emptied through saveDataToFile before being opened again with
            // FileMode.Create for the real write.
            CommonClass.commonFunction.saveDataToFile(filename, "");


            FileStream FsWrite = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None, 8);
            FsWrite.Position = 0;

            byte[] data = System.Text.Encoding.Default.GetBytes(shopname);
            FsWrite.Write(data, 0, data.Length);
            FsWrite.Close();
        }

        /// <summary>
        /// Writes each entry of com_lst as one CRLF-terminated line of 基站.txt. An empty list leaves
        /// the file empty.
        /// </summary>
        public static void create_jizhan(List<string> com_lst)
        {
            string filename = Application.StartupPath + @"\TXT\基站.txt";
            CommonClass.commonFunction.saveDataToFile(filename, "");

            FileStream FsWrite = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None, 8);
            FsWrite.Position = 0;

            foreach (string com in com_lst)
            {
                string thiscom = com + "\r\n";
                byte[] data = System.Text.Encoding.Default.GetBytes(thiscom);
                FsWrite.Write(data, 0, data.Length);
            }
            FsWrite.Close();
        }

        /// <summary>
        /// Reads 基站.txt back one entry per line. A missing file gives an empty list rather than an
        /// error.
        /// </summary>
        public static List<string> get_jizhan()
        {
            string filename = Application.StartupPath + @"\TXT\基站.txt";
            List<string> com = new List<string>();

            if (!File.Exists(filename))
            {
                return com;
            }


            FileStream aFile = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader sr = new StreamReader(aFile, System.Text.Encoding.Default);
            string str1 = "";
            while ((str1 = sr.ReadLine()) != null)
            {
                com.Add(str1);
            }
            sr.Close();
            aFile.Close();

            return com;
        }

        /// <summary>
        /// Same line-per-entry format as create_jizhan, written to 点菜机.txt.
        /// </summary>
        public static void create_diancaibao(List<string> com_lst)
        {
            string filename = Application.StartupPath + @"\TXT\点菜机.txt";
            CommonClass.commonFunction.saveDataToFile(filename, "");

            FileStream FsWrite = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None, 8);
            FsWrite.Position = 0;

            foreach (string com in com_lst)
            {
                string thiscom = com + "\r\n";
                byte[] data = System.Text.Encoding.Default.GetBytes(thiscom);
                FsWrite.Write(data, 0, data.Length);
            }
            FsWrite.Close();
        }

        /// <summary>
        /// Mirror of get_jizhan for 点菜机.txt. A missing file gives an empty list.
        /// </summary>
        public static List<string> get_diancaibao()
        {
            string filename = Application.StartupPath + @"\TXT\点菜机.txt";
            List<string> com = new List<string>();

            if (!File.Exists(filename))
            {
                return com;
            }


            FileStream aFile = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader sr = new StreamReader(aFile, System.Text.Encoding.Default);
            string str1 = "";
            while ((str1 = sr.ReadLine()) != null)
            {
                com.Add(str1);
            }
            sr.Close();
            aFile.Close();

            return com;
        }

        /// <summary>
        /// Writes one line per table with normal status: the code, then a space and the table name.
        /// </summary>
        public static void create_desktops()
        {
            List<JsonData> desktops = new List<JsonData>();
            int rt = processor.getDesktops("", "", "", "'正常'", ref desktops);
            // When the query finds nothing, the method returns before touching the file, so any
            // earlier export is kept.
            if (0 >= rt)
            {
                return;
            }
            string filename = Application.StartupPath + @"\TXT\包房名称表.txt";
            CommonClass.commonFunction.saveDataToFile(filename, "");

            FileStream FsWrite = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None, 8);
            FsWrite.Position = 0;


            foreach (JsonData dk in desktops)
            {
                string name1 = dk["seatCode"].ToString().Trim();
                // Codes are cut or zero-padded to 4 characters, so "7" becomes "0007" and "12345"
                // becomes "1234".
                if (4 < name1.Trim().Length)
                {
                    name1 = name1.Substring(0, 4);
                }
                else
                {
                    for (int i = name1.Trim().Length; i < 4; i++)
                    {
                        name1 = "0" + name1;
                    }
                }

                string name2 = dk["seatName"].ToString().Trim();

                string dinwgname = name1 + " " + name2 + "\r\n";



                byte[] data = System.Text.Encoding.Default.GetBytes(dinwgname);
                FsWrite.Write(data, 0, data.Length);
            }
            FsWrite.Close();
        }

        /// <summary>
        /// Writes one line per food category: its id cut or zero-padded to 2 characters, then a
        /// space and the category name. For example, id "3" becomes "03".
        /// </summary>
        public static void create_foodtypes()
        {
            List<JsonData> foodtypes = new List<JsonData>();
            int rt = processor.getFoodType("", "", "", ref foodtypes);

            if (0 >= rt)
            {
                return;
            }

            string filename = Application.StartupPath + @"\TXT\菜品类别表.txt";
            CommonClass.commonFunction.saveDataToFile(filename, "");

            FileStream FsWrite = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None, 8);
            FsWrite.Position = 0;

            foreach (JsonData dk in foodtypes)
            {
                string name1 = dk["sjclId"].ToString().Trim();
                if (2 < name1.Trim().Length)
                {
                    name1 = name1.Substring(0, 2);
                }
                else
                {
                    for (int i = name1.Trim().Length; i < 2; i++)
                    {
                        name1 = "0" + name1;
                    }
                }

                string name2 = dk["sjclName"].ToString().Trim();

                string dinwgname = name1 + " " + name2 + "\r\n";



                byte[] data = System.Text.Encoding.Default.GetBytes(dinwgname);
                FsWrite.Write(data, 0, data.Length);
            }
            FsWrite.Close();
        }

        /// <summary>
        /// Writes one fixed-width record per dish with normal status, with every field sized in
        /// Encoding.Default bytes by getstringleng.
        /// </summary>
        public static void create_foods()
        {
            List<JsonData> foods = new List<JsonData>();
            int rt = processor.getFood("", "", "", "", "正常", ref foods);
            if (0 >= rt)
            {
                return;
            }

            string filename = Application.StartupPath + @"\TXT\菜品表.TXT";
            CommonClass.commonFunction.saveDataToFile(filename, "");


            FileStream FsWrite = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None, 8);
            FsWrite.Position = 0;


            foreach (JsonData dk in foods)
            {
                string name1 = dk["sjcpCode"].ToString().Trim();
                // The dish code is right-aligned and zero-padded to 5 bytes, for example "42"
                // becomes "00042". This matches DC and TC, which strip leading zeros when they
                // read codes back.
                name1 = getstringleng(name1, 5, "0", true);


                string name2 = dk["sjclId"].ToString().Trim();
                name2 = getstringleng(name2, 2, "0", true);


                string name3 = dk["sjcpName"].ToString().Trim();
                name3 = getstringleng(name3, 20, " ", false);

                // The price is formatted with two decimals and right-aligned in 6 bytes, so 12.5
                // becomes " 12.50".
                float ss = System.Convert.ToSingle(dk["price"].ToString());
                string name4 = ss.ToString("0.00");
                name4 = getstringleng(name4, 6, " ", true);

                string name5 = dk["unit"].ToString().Trim();
                name5 = getstringleng(name5, 4, " ", false);

                string name6 = "";
                name6 = getstringleng(name6, 4, " ", false);


                string name7 = dk["Note"].ToString().Trim();
                name7 = getstringleng(name7, 45, " ", false);

                string name8 = "";
                name8 = getstringleng(name8, 30, " ", false);

                string name9 = dk["brevityCode"].ToString().ToUpper();
                name9 = getstringleng(name9, 4, " ", false);

                // Record order: code 5, category 2, name 20, price 6, 24 spaces, unit 4, 12
                // spaces, a 30-space block and the shorthand code 4, then CRLF.
                string dinwgname = name1 + name2 + name3 + name4 + "                        " + name5 + "            " + name8 + name9 + "\r\n";



                byte[] data = System.Text.Encoding.Default.GetBytes(dinwgname);
                FsWrite.Write(data, 0, data.Length);
            }
            FsWrite.Close();
        }

        /// <summary>
        /// Writes the special-request list as an id zero-padded or cut to 3 characters, a space and
        /// the name. DC maps numeric requirement fields back to names using the same ids.
        /// </summary>
        public static void create_teshuyaoqiu()
        {
            DataTable tesyaoqiu = new DataTable();
            int rt = processor.getTeshuyaoqiu(ref tesyaoqiu);
            if (0 >= rt)
            {
                return;
            }

            string filename = Application.StartupPath + @"\TXT\客户要求表.txt";
            CommonClass.commonFunction.saveDataToFile(filename, "");

            FileStream FsWrite = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None, 8);
            FsWrite.Position = 0;

            foreach (DataRow dk in tesyaoqiu.Rows)
            {
                string name1 = dk["teshuyaoqiu_id"].ToString().Trim();
                if (3 < name1.Trim().Length)
                {
                    name1 = name1.Substring(0, 3);
                }
                else
                {
                    for (int i = name1.Trim().Length; i < 3; i++)
                    {
                        name1 = "0" + name1;
                    }
                }

                string name2 = dk["teshuyaoqiu_name"].ToString().Trim();

                string dinwgname = name1 + " " + name2 + "\r\n";
                byte[] data = System.Text.Encoding.Default.GetBytes(dinwgname);
                FsWrite.Write(data, 0, data.Length);
            }
            FsWrite.Close();
        }

        /// <summary>
        /// Writes the return-reason list as an id zero-padded or cut to 2 characters, a space and
        /// the name. TC maps numeric reason fields back to names using the same ids.
        /// </summary>
        public static void create_tuicailiyou()
        {
            DataTable tesyaoqiu = new DataTable();
            int rt = processor.getTuicailiyou(ref tesyaoqiu);
            if (0 >= rt)
            {
                return;
            }

            string filename = Application.StartupPath + @"\TXT\退菜理由表.txt";
            CommonClass.commonFunction.saveDataToFile(filename, "");



            FileStream FsWrite = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None, 8);
            FsWrite.Position = 0;

            foreach (DataRow dk in tesyaoqiu.Rows)
            {
                string name1 = dk["tuicailiyou_id"].ToString().Trim();
                if (2 < name1.Trim().Length)
                {
                    name1 = name1.Substring(0, 2);
                }
                else
                {
                    for (int i = name1.Trim().Length; i < 2; i++)
                    {
                        name1 = "0" + name1;
                    }
                }

                string name2 = dk["tuicailiyou_name"].ToString().Trim();

                string dinwgname = name1 + " " + name2 + "\r\n";



                byte[] data = System.Text.Encoding.Default.GetBytes(dinwgname);
                FsWrite.Write(data, 0, data.Length);
            }
            FsWrite.Close();
        }

        /// <summary>
        /// Fits a trimmed string to exactly len bytes in Encoding.Default. Shorter text is padded
        /// with the first character of adds, on the left when isfont is true and on the right
        /// otherwise. Longer text is cut on a character boundary.
        /// </summary>
        private static string getstringleng(string s, int len, string adds, bool isfont)
        {
            s = s.Trim();
            byte[] newbyts = System.Text.Encoding.Default.GetBytes(s);
            if (newbyts.Length < len)
            {
                byte[] newbyt = new byte[len];


                // Left padding example: "42", len 5, adds "0" gives "00042". Right padding: "kg",
                // len 4, adds " " gives "kg  ". The pad character is cast straight to one byte.
                if (isfont)
                {
                    for (int i = 0; i < (len - newbyts.Length); i++)
                    {
                        newbyt[i] = (byte)adds[0];
                    }
                    for (int i = (len - newbyts.Length); i < len; i++)
                    {
                        newbyt[i] = newbyts[i - (len - newbyts.Length)];
                    }
                }
                else
                {
                    for (int i = 0; i < newbyts.Length; i++)
                    {
                        newbyt[i] = newbyts[i];
                    }
                    for (int i = newbyts.Length; i < len; i++)
                    {
                        newbyt[i] = (byte)adds[0];
                    }
                }
                // Any NUL bytes left in the buffer are turned into spaces after decoding.
                s = System.Text.Encoding.Default.GetString(newbyt).Replace('\0'.ToString(), " ");
            }
            else
            {
                // Characters are copied one at a time while their bytes still fit. A character of
                // several bytes that would cross len is left out whole, and its unused bytes
                // become spaces. For example, with len 4, "A" and two 2-byte characters keep "A"
                // and the first of them, then one space.
                byte[] newbyt = new byte[len];
                int j = 0;
                int n = 0;
                while (true)
                {
                    string c = " ";
                    // Past the end of the string a space is used, which fills any bytes left over.
                    if (j < s.Length)
                    {
                        c = s.Substring(j, 1);
                    }
                    byte[] cbyt = System.Text.Encoding.Default.GetBytes(c);
                    if (1 == cbyt.Length)
                    {
                        if (!(n + cbyt.Length <= len))
                        {
                            break;
                        }
                    }
                    else if (n + cbyt.Length > len)
                    {
                        break;
                    }

                    for (int x = 0; x < cbyt.Length; x++)
                    {
                        newbyt[n] = cbyt[x];
                        n++;
                    }
                    j++;
                }
                s = System.Text.Encoding.Default.GetString(newbyt).Replace('\0'.ToString(), " ");
            }
            return s;
        }
        /// <summary>
        /// Encodes the string in Encoding.Default and replaces the file's whole content. The file
        /// is opened with FileShare.None, so the helper cannot open it during the write.
        /// </summary>
        private static void SaveData(string data, string filename, int type)
        {
            FileStream FsWrite = new FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
            if (type == 0)
            {
                byte[] databyte = System.Text.Encoding.Default.GetBytes(data);
                FsWrite.Write(databyte, 0, databyte.Length);
            }
            else
            {
                byte[] databyte = System.Text.Encoding.Default.GetBytes(data);
                FsWrite.Write(databyte, 0, databyte.Length);
            }
            FsWrite.Close();
        }
        /// <summary>
        /// Reads the file line by line and joins the lines again with CRLF after each, so the
        /// result always ends with CRLF unless the file is empty. A missing file throws
        /// FileNotFoundException to the caller.
        /// </summary>
        private static string ReadData(string filename)
        {
            string _return_data = "";
            FileStream aFile = new FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite);
            StreamReader sr = new StreamReader(aFile, System.Text.Encoding.Default);
            string str1 = "";
            while ((str1 = sr.ReadLine()) != null)
            {
                _return_data += str1 + "\r\n";
            }
            sr.Close();
            aFile.Close();
            // NUL characters are removed so that null-padded request files still split and parse
            // as text.
            return _return_data.Replace('\0'.ToString(), "");

        }
    }
}
