/*
 * Lays out and prints a checkout receipt for one order through the printlabel base class.
 * pd_PrintPage picks a narrow or a wide layout from pirnterType. On the first call of a print job,
 * the chosen layout measures and places every line of text: shop title, order number, table,
 * customer, times, the numbered food rows, totals, a footer, an optional advert block and an
 * optional follow-account block with a points code. Drawing objects are queued in the shared
 * obj_ls list. The same call then replays the queue from objindex onto the page graphics and
 * clears it when no more pages follow.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;
using LitJson;

namespace evdarix
{
    /// <summary>
    /// 打印类（账单打印）
    /// </summary>
    class printlabel_checks : printlabel
    {
        /// <summary>
        /// Order whose number, table, customer, times, food items and totals are printed. The
        /// constructor never leaves it null.
        /// </summary>
        public order order;                         //订单对象实例

        /// <summary>
        /// Set by the caller before printing; when true, the follow-account block is forced to
        /// appear and prints the order's points code from createJifenma.
        /// </summary>
        public bool isJiezhang;                     //是否结账
        /// <summary>
        /// Set by the caller before printing; when true, the refund marker is printed, the table
        /// line is omitted, and the time and paid-amount labels switch to their refund wording.
        /// </summary>
        public bool isTuidan;                       //是否退单

        public string bm_data = "shop-site.example";          //条码数值
        /// <summary>
        /// Read from the current shop info once, when the instance is constructed, so later changes
        /// to the shop name are not seen by an existing instance. A placeholder value makes both
        /// layouts add a hint line telling the user where to set the name.
        /// </summary>
        public string title = shop.getShopName(currentInfo.current_shopinfo);           //抬头名称
        #region "①.构造函数和析构函数"
        /// <summary>
        /// 构造函数
        /// </summary>
        public printlabel_checks(order _order)
        {
            // A blank order is assigned first, so a null argument still leaves a usable, empty
            // order instead of a null field.
            order = new order();

            if (_order == null)
                return;

            order = _order;

        }
        #endregion "①.构造函数和析构函数"

        #region "②.打印引擎"
        /// <summary>
        /// Print-page handler for the print job. It resets HasMorePages, then hands the event to
        /// exactly one of the two layouts, and that layout decides the final HasMorePages value.
        /// </summary>
        public override void pd_PrintPage(object sender, PrintPageEventArgs ev)
        {
            // Default to a single page; the layout methods overwrite this after their paging
            // check.
            ev.HasMorePages = false;

            // Printer type 58 gets the narrow layout with smaller fonts; every other value falls
            // through to printTYPE_NO.
            if (58== pirnterType)
            {
                printTYPE_58(ev);
                return;
            }

            printTYPE_NO(ev);
        }

        /// <summary>
        /// Narrow receipt layout. Positions are tracked in p1. Each drawstring call takes the
        /// position and an available width and returns the point the next element continues from.
        /// Separator lines and images are queued directly as printobj entries: type 3 with a pen
        /// and two end points, and type 4 with a bitmap and a point. The second half of the method
        /// replays the queued entries onto ev.Graphics.
        /// </summary>
        private void printTYPE_58(PrintPageEventArgs ev)
        {
            // The layout runs only while pageCount is zero or less. After a successful layout
            // pageCount is incremented, so later calls in the same job skip straight to the paging
            // and replay code below.
            if (0 >= pageCount)
            {

                Graphics g = ev.Graphics;
                // Base page width for this layout at scale 1. It is multiplied by ExAble below to
                // get the working width.
                float pageWidth = (float)188.97637795275591;
                PointF p1 = new PointF(0, 0);

                // ExAble scales widths, gaps and font sizes to the real paper. It is the ratio of
                // pagesize.Width to the base width, capped at 3, and stays 1 when pagesize.Width
                // is zero or negative. Example: a width of 378 gives a ratio of about 2.0, so
                // ExAble is 2. A width of 1000 gives about 5.3, which is capped to 3.
                float ExAble = 1;
                if (0 < pagesize.Width)
                {
                    ExAble = (3 < (pagesize.Width / pageWidth)) ? 3 : (pagesize.Width / pageWidth);
                }

                // From here on, pageWidth is the scaled width used for every right edge, centre
                // and separator line.
                pageWidth *= ExAble;

                // One horizontal unit, ExAble / one_point. It serves as the left margin and is the
                // base step for all the small gaps and offsets below, for example 10 units to the
                // food-name column.
                float pftpp = (1 * ExAble) / one_point;//point for x
                // Top margin scaled the same way as the other sizes.
                float paper_marginV = paper_margin * ExAble;


                // All font sizes are multiplied by ExAble. At ExAble 1.5, for example, the bold
                // title is 19.5 and the small fonts are 12, 15 and so on.
                Font drawlabelfont = new Font("宋体", 13 * ExAble, FontStyle.Bold);
                Font drawlabelfont_s = new Font("宋体", 10 * ExAble);
                Font drawlabelfont_ss = new Font("宋体", 8 * ExAble);
                Font droidSanFallbackFont_weixin = new Font("宋体", 8.5f * ExAble);
                Font droidSanFallbackFont_check_jifen = new Font("宋体", 9 * ExAble);
                Font droidSanFallbackFont_bm = new Font("宋体", 8f * ExAble);
                // Any exception during layout is caught below and shown in a message box.
                // pageCount then stays unchanged, but the paging and replay code still runs for
                // whatever was queued before the failure.
                try
                {
                    //高度设置
                    {
                        // Start at the top margin and the one-unit left margin; every later row
                        // resets X to pftpp before drawing.
                        p1.Y = paper_marginV;
                        p1.X = pftpp;
                        String str = string.Empty;

                        //描画字符串
                        //小票抬头
                        p1 = drawstring(g, title, drawlabelfont, pageWidth - p1.X, p1, 2, 0 * ExAble);
                        // When the shop name is still the unset placeholder, a small-font hint
                        // line is added under it, pointing to the receipt settings.
                        if ("未设置店家名" == title)
                        {
                            str = "请在【设置】->【收银条信息设置】中修改";
                            p1.X = pftpp;
                            p1 = drawstring(g, str, drawlabelfont_ss, pageWidth - p1.X, p1, 2, 1 * ExAble);
                        }
                        // Refund receipts get a marker line right under the title.
                        if (isTuidan)
                        {
                            str = "退单";
                            p1.X = pftpp;
                            p1 = drawstring(g, str, drawlabelfont_ss, pageWidth - p1.X, p1, 2, 1 * ExAble);
                        }

                        // Order number line; its text is also tested below for a "K" to choose the
                        // table-name format.
                        str = "编号：" + order._danhao;
                        p1.X = pftpp;
                        p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);

                        // Table line only for normal orders. It reads desktops[0] and so needs the
                        // order to have at least one table entry.
                        if (!isTuidan)
                        {
                            // Order numbers containing "K" use getSeatnameAndID_kc; all others use
                            // getSeatnameAndEx.
                            if (0 <= order._danhao.IndexOf("K"))
                            {
                                str = "桌号：" + desktop.getSeatnameAndID_kc(order.desktops[0]);
                            }
                            else
                            {
                                str = "桌号：" + desktop.getSeatnameAndEx(order.desktops[0]);
                            }
                            
                            p1.X = pftpp;
                            p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);
                        }

                        // The customer line is shown only when the nickname is not blank after
                        // trimming.
                        if (0 < order._custom_nichen.Trim().Length)
                        {
                            str = "顾客：" + order._custom_nichen;
                            // Move back up one line height plus the one-unit gap and two units
                            // right of where the previous text ended, so the customer name shares
                            // the row with the order number or table.
                            p1.Y -= drawlabelfont_s.GetHeight(g) + (1 * ExAble) / one_point;
                            p1.X += (2 * ExAble) / one_point;
                            // If that start point is already past the middle of the page, the
                            // shared row would be too cramped. The move-up is undone and the name
                            // starts on its own row at the left margin.
                            if ((pageWidth / 2) < p1.X)
                            {
                                p1.Y += drawlabelfont_s.GetHeight(g) + (1 * ExAble) / one_point;
                                p1.X = pftpp;
                            }
                            p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);
                        }


                        // The start time is labelled as the refund time for refunds and as the
                        // order time otherwise.
                        if (isTuidan)
                        {
                            str = "退单时间：" + order._startTime;
                        }
                        else
                        {
                            str = "点单时间：" + order._startTime;
                        }
                            
                        p1.X = pftpp;
                        p1 = drawstring(g, str, droidSanFallbackFont_weixin, pageWidth - p1.X, p1, 1, 1 * ExAble);
                        // The print time uses the current clock, formatted with the application's
                        // shared date-time format string.
                        str = "打印时间：" + DateTime.Now.ToString(commonDefine.dateTime_formatString);
                        p1.X = pftpp;
                        p1 = drawstring(g, str, droidSanFallbackFont_weixin, pageWidth - p1.X, p1, 1, 0 * ExAble);

                        // Full-width rule under the header block, queued as a type-3 line at the
                        // current Y and drawn later in the replay loop.
                        obj_ls.Add(new printlabel.printobj(3, new Pen(Color.Black), new PointF(0, p1.Y), new PointF(pageWidth, p1.Y)));

                        // Small gap below the rule before the column headings.
                        p1.Y += (1 * ExAble) / one_point;
                        p1.X = pftpp;

                        // The three column headings share one row: after each drawstring, Y is
                        // stepped back by one line height plus the gap before the next heading is
                        // placed.
                        p1 = drawstring(g, "序", droidSanFallbackFont_bm, pageWidth - p1.X, p1, 1, 1 * ExAble);
                        p1.Y -= droidSanFallbackFont_bm.GetHeight(g) + (1 * ExAble) / one_point;
                        p1.X = pftpp + (10 * ExAble) / one_point;
                        p1 = drawstring(g, "菜名", droidSanFallbackFont_bm, pageWidth - p1.X, p1, 1, 1 * ExAble);


                        str = "金额/数量";
                        p1.Y -= droidSanFallbackFont_bm.GetHeight(g) + (1 * ExAble) / one_point;
                        // The amount/quantity heading is right-aligned: its X is the page width
                        // minus the margin, a two-unit inset and the measured width of the heading
                        // text.
                        p1.X = pageWidth - pftpp - (2 * ExAble) / one_point - g.MeasureString(str, droidSanFallbackFont_bm).Width; ;
                        p1 = drawstring(g, str, droidSanFallbackFont_bm, pageWidth - p1.X, p1, 1, 1 * ExAble);


                        // Pull up by one unit so the rule sits close under the headings, then step
                        // back down after queuing it.
                        p1.Y -= (1 * ExAble) / one_point;
                        obj_ls.Add(new printlabel.printobj(3, new Pen(Color.Black), new PointF(0, p1.Y), new PointF(pageWidth, p1.Y)));

                        p1.Y += (1 * ExAble) / one_point;

                    }

                    {
                        
                        // One row per food item, numbered from 1. An empty list prints no rows,
                        // and the rule and totals follow directly.
                        for (int i = 0; i < order.fooditems.Count; i++)
                        {
                            String str = String.Empty;
                            p1.X = pftpp;

                            // The row number in the first column; the name is then drawn on the
                            // same row, six units from the margin.
                            p1 = drawstring(g, (i + 1).ToString() + ".", drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);

                            str = order.fooditems[i]._foodname;
                            // Step back up so the food name shares the row with its number.
                            p1.Y -= drawlabelfont_s.GetHeight(g) + (1 * ExAble) / one_point;
                            p1.X = pftpp + (6 * ExAble) / one_point;
                            p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);

                            // The price part is measured on its own to compute a right-aligned
                            // start X. oldp1_x is where the name ended plus one unit.
                            str = order.fooditems[i]._price + "元 x";
                            float oldp1_x = p1.X + (1 * ExAble) / one_point;
                            p1.X = pageWidth - pftpp - (2 * ExAble) / one_point - g.MeasureString(str, drawlabelfont_s).Width;

                            // If the right-aligned price starts after the name's end, it fits on
                            // the name's row, so Y is moved back up. Otherwise the price stays on
                            // the next row at the same right-aligned X.
                            if (p1.X > oldp1_x)
                            {
                                p1.Y -= drawlabelfont_s.GetHeight(g) + (1 * ExAble) / one_point;
                            }

                            // The quantity is appended only after the width was measured, and the
                            // combined text is drawn at the computed X.
                            str = str + order.fooditems[i]._count;
                            p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);
                        }
                        // Rule under the last food row, pulled up by one unit like the other
                        // rules.
                        p1.Y -= (1 * ExAble) / one_point;
                        obj_ls.Add(new printlabel.printobj(3, new Pen(Color.Black), new PointF(0, p1.Y), new PointF(pageWidth, p1.Y)));

                        // The total amount line is followed by the amount actually paid, from
                        // _totalMoney_needpay.
                        String str1 = "总金额：" + order._totalMoney + "元";
                        p1.Y += (1 * ExAble) / one_point;
                        p1.X = pftpp;
                        p1 = drawstring(g, str1, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);

                        // Only the label differs between a refund and a normal order; both print
                        // the same field.
                        if (isTuidan)
                            str1 = "实付金额：" + order._totalMoney_needpay + "元";
                        else
                            str1 = "实收金额：" + order._totalMoney_needpay + "元";

                        p1.Y += (1 * ExAble) / one_point;
                        p1.X = pftpp;
                        p1 = drawstring(g, str1, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);

                        p1.Y -= (1 * ExAble) / one_point;
                        obj_ls.Add(new printlabel.printobj(3, new Pen(Color.Black), new PointF(0, p1.Y), new PointF(pageWidth, p1.Y)));

                        // Footer with the application name, drawn with mode 2 as for the title,
                        // one extra small-font line below the rule.
                        String str4 = sysInfo.APPNAME_NOV + "[vendor-site.example]";
                        p1.Y += drawlabelfont_ss.GetHeight(g) + (1 * ExAble) / one_point;
                        p1.X = pftpp;
                        p1 = drawstring(g, str4, drawlabelfont_ss, pageWidth - p1.X, p1, 2, 1 * ExAble);
                        //发言条广告部分
                        {

                            // Advert block. It starts with layout "0" and no content; each field
                            // is filled from the server record or from the defaults.
                            String show_flag_weizi = "0";//页面显示效果
                            Bitmap show_bmp = null;
                            String show_text = String.Empty;
                            String show_datetime = String.Empty;

                            JsonData _json = null;
                            List<JsonData> json_ls = new List<JsonData>();
                            // Only the first record returned is used; a count of zero leaves _json
                            // null.
                            int json_count = processor.getShouyingtiaoAdv(ref json_ls);
                            if (0 < json_count)
                            {
                                _json = json_ls[0];
                            }

                            // With no record at all, the default bitmap and text are used with the
                            // default layout. In that case the date-range line is never shown.
                            if (null == _json)
                            {
                                show_bmp = shouyingtiaoadv.DEFAULT_BMP;
                                show_text = shouyingtiaoadv.DEFAULT_TEXT;
                                show_flag_weizi = "0";
                            }
                            else if ("TRUE" == _json["show_bmp"].ToString() || "TRUE" == _json["show_text"].ToString())//如果需要打印图片或文字
                            {

                                // The bitmap is downloaded from the server only when the record
                                // asks for it; a null download leaves show_bmp null and the rest
                                // still prints.
                                if ("TRUE" == _json["show_bmp"].ToString())
                                {
                                    List<byte> bmpdata = processor.downloadFromServer(_json["bmpfilepath"].ToString().Trim(), sysInfo.serverip, sysInfo.serverport_download);
                                    if (bmpdata != null)
                                    {
                                        show_bmp = (Bitmap)commonFunction.ByteToImage(bmpdata.ToArray());
                                    }
                                }
                                // Flags are compared as the exact string "TRUE"; any other value,
                                // including other casing, counts as off.
                                if ("TRUE" == _json["show_text"].ToString())
                                {
                                    show_text = _json["advtext"].ToString();
                                }
                                // The date range is only read when the record enabled the bitmap
                                // or the text, since this whole branch requires one of them.
                                if ("TRUE" == _json["show_datetime"].ToString())
                                {
                                    show_datetime = "活动起止时间：" + _json["begintime"].ToString() + " ～ " + _json["endtime"].ToString();
                                }
                                // The layout code comes from the record. Values other than "1",
                                // "2" and "3" use the centred-image layout in the final else.
                                show_flag_weizi = _json["flag_weizi"].ToString();


                            }

                            // The block, including its dashed separator, is skipped entirely when
                            // there is no image, no text and no date range.
                            if (null != show_bmp || String.Empty != show_text || String.Empty != show_datetime)
                            {
                                // Dashed separator drawn with mode 2 as for the title; the wide
                                // layout uses a longer dash string.
                                String str = "-----------------------";
                                p1.X = pftpp;
                                p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 2, 1 * ExAble);

                                // Layout "1": text on the left with the bitmap to its right, both
                                // starting at the same top Y.
                                if ("1" == show_flag_weizi)
                                {
                                    // Remember the top of the text so the bitmap can be placed
                                    // level with it after the text has advanced Y.
                                    float show_temp_y_0 = p1.Y;
                                    if (String.Empty != show_text)
                                    {
                                        str = show_text;
                                        p1.X = pftpp;

                                        // When there is a bitmap, the text width is reduced by the
                                        // bitmap's pixel width plus one unit so that the text
                                        // wraps before reaching it.
                                        float show_w = pageWidth - p1.X;
                                        if (null != show_bmp)
                                        {
                                            show_w -= show_bmp.Width + pftpp;
                                        }

                                        p1 = drawstring(g, str, drawlabelfont_ss, show_w, p1, 1, 1 * ExAble);


                                    }
                                    if (String.Empty != show_datetime)
                                    {
                                        str = show_datetime;
                                        p1.X = pftpp;

                                        float show_w = pageWidth - p1.X;
                                        if (null != show_bmp)
                                        {
                                            show_w -= show_bmp.Width + pftpp;
                                        }

                                        p1 = drawstring(g, str, drawlabelfont_ss, show_w, p1, 1, 1 * ExAble);


                                    }
                                    // The bitmap is put at the remembered top Y and pushed against
                                    // the right edge, using its raw pixel width. Y is not advanced
                                    // past the image afterwards.
                                    if (null != show_bmp)
                                    {
                                        p1.Y = show_temp_y_0;
                                        p1.X = pageWidth - (int)(show_bmp.Width);
                                        obj_ls.Add(new printlabel.printobj(4, show_bmp, p1));
                                    }
                                }
                                else if ("2" == show_flag_weizi)
                                {
                                    // Layout "2": text and date first, then the bitmap centred
                                    // below them at the current Y.
                                    if (String.Empty != show_text)
                                    {
                                        str = show_text;
                                        p1.X = pftpp;
                                        p1 = drawstring(g, str, drawlabelfont_ss, pageWidth - p1.X, p1, 1, 1 * ExAble);
                                    }
                                    if (String.Empty != show_datetime)
                                    {
                                        str = show_datetime;
                                        p1.X = pftpp;
                                        p1 = drawstring(g, str, drawlabelfont_ss, pageWidth - p1.X, p1, 1, 1 * ExAble);
                                    }
                                    if (null != show_bmp)
                                    {
                                        // Centring converts the bitmap's pixel width to hundredths
                                        // of an inch via its horizontal resolution, for example
                                        // 200 px at 200 dpi gives 100. Half of the leftover page
                                        // width becomes the left X.
                                        p1.X = (pageWidth - show_bmp.Width / show_bmp.HorizontalResolution * 100) / 2;
                                        obj_ls.Add(new printlabel.printobj(4, show_bmp, p1));
                                    }
                                }
                                else if ("3" == show_flag_weizi)
                                {
                                    // Layout "3": bitmap at the left edge with text beside it, so
                                    // the text X is two margins plus the raw bitmap width, or just
                                    // two margins without a bitmap.
                                    float show_bmp_w = (null != show_bmp) ? show_bmp.Width : 0;
                                    if (null != show_bmp)
                                    {
                                        // Move up one small-font line so the bitmap starts on the
                                        // row of the separator's gap rather than below it.
                                        p1.Y -= drawlabelfont_ss.GetHeight(g) + (1 * ExAble) / one_point;
                                        p1.X = pftpp;
                                        obj_ls.Add(new printlabel.printobj(4, show_bmp, p1));
                                    }
                                    if (String.Empty != show_text)
                                    {
                                        str = show_text;
                                        p1.X = pftpp * 2 + show_bmp_w;
                                        p1 = drawstring(g, str, drawlabelfont_ss, pageWidth - p1.X, p1, 1, 1 * ExAble);
                                    }
                                    if (String.Empty != show_datetime)
                                    {
                                        str = show_datetime;
                                        p1.X = pftpp * 2 + show_bmp_w;
                                        p1 = drawstring(g, str, drawlabelfont_ss, pageWidth - p1.X, p1, 1, 1 * ExAble);
                                    }
                                }
                                else
                                {
                                    // Default layout: centred bitmap first, then text and date
                                    // below it at the left margin.
                                    if (null != show_bmp)
                                    {
                                        p1.Y -= drawlabelfont_ss.GetHeight(g) + (1 * ExAble) / one_point;
                                        // Same centring as layout "2": pixel width divided by the
                                        // horizontal resolution, times 100, and the remaining
                                        // width split evenly on both sides.
                                        p1.X = (pageWidth - show_bmp.Width / show_bmp.HorizontalResolution * 100) / 2;
                                        obj_ls.Add(new printlabel.printobj(4, show_bmp, p1));
                                        // Advance Y by the bitmap height converted the same way,
                                        // plus one line, so the text starts below the image.
                                        p1.Y += show_bmp.Height / show_bmp.VerticalResolution * 100 + drawlabelfont_ss.GetHeight(g);
                                    }

                                    if (String.Empty != show_text)
                                    {
                                        str = show_text;
                                        p1.X = pftpp;
                                        p1 = drawstring(g, str, drawlabelfont_ss, pageWidth - p1.X, p1, 1, 1 * ExAble);
                                    }

                                    if (String.Empty != show_datetime)
                                    {
                                        str = show_datetime;
                                        p1.X = pftpp;
                                        p1 = drawstring(g, str, drawlabelfont_ss, pageWidth - p1.X, p1, 1, 1 * ExAble);
                                    }
                                }
                            }


                        }
                        //收银条微信公众号部分
                        {
                            // Follow-account block, built like the advert block: first server
                            // record or defaults, then an optional separator, image, points code
                            // and text.
                            Bitmap show_bmp = null;
                            String show_text = String.Empty;

                            JsonData _json = null;
                            List<JsonData> json_ls = new List<JsonData>();
                            // Only the first record is used, and a count of zero falls back to the
                            // defaults.
                            int json_count = processor.getShouyingtiaoWeixin(ref json_ls);
                            if (0 < json_count)
                            {
                                _json = json_ls[0];
                            }

                            // The defaults are used when no record exists. A record with both
                            // flags off leaves the bitmap and text empty.
                            if (null == _json)
                            {
                                show_bmp = shouyingtiaoweixin.DEFAULT_BMP;
                                show_text = shouyingtiaoweixin.DEFAULT_TEXT;

                            }
                            else if ("TRUE" == _json["show_bmp"].ToString() || "TRUE" == _json["show_text"].ToString())//如果需要打印图片或文字
                            {

                                // Download failures leave show_bmp null, so only the text and
                                // points code can print.
                                if ("TRUE" == _json["show_bmp"].ToString())
                                {
                                    List<byte> bmpdata = processor.downloadFromServer(_json["bmpfilepath"].ToString().Trim(), sysInfo.serverip, sysInfo.serverport_download);
                                    if (bmpdata != null)
                                    {
                                        show_bmp = (Bitmap)commonFunction.ByteToImage(bmpdata.ToArray());
                                    }
                                }
                                if ("TRUE" == _json["show_text"].ToString())
                                {
                                    show_text = _json["weixin_text"].ToString();
                                }


                            }

                            // The block is shown when there is a bitmap or text, and always for a
                            // settled order, so that the points code gets printed even without any
                            // other content.
                            if (null != show_bmp || this.isJiezhang || String.Empty != show_text)
                            {

                                String str = "-----------------------";
                                p1.X = pftpp;
                                p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 2, 1 * ExAble);

                                if (null != show_bmp)
                                {

                                    // The bitmap is centred like the advert images, with Y moved
                                    // up one line first and advanced past the image height plus
                                    // one line afterwards.
                                    p1.Y -= drawlabelfont_ss.GetHeight(g) + (1 * ExAble) / one_point;
                                    p1.X = (pageWidth - show_bmp.Width / show_bmp.HorizontalResolution * 100) / 2;
                                    obj_ls.Add(new printlabel.printobj(4, show_bmp, p1));
                                    p1.Y += show_bmp.Height / show_bmp.VerticalResolution * 100 + drawlabelfont_ss.GetHeight(g);
                                }

                                if (this.isJiezhang)
                                {
                                    // The points code comes from createJifenma on the current
                                    // order and is only printed when isJiezhang is set.
                                    str = "本单积分码：" + this.order.createJifenma();
                                    p1.X = pftpp;
                                    p1 = drawstring(g, str, droidSanFallbackFont_check_jifen, pageWidth - p1.X, p1, 1, 1 * ExAble);
                                }

                                if (String.Empty != show_text)
                                {
                                    str = show_text;
                                    p1.X = pftpp;
                                    p1 = drawstring(g, str, drawlabelfont_ss, pageWidth - p1.X, p1, 1, 1 * ExAble);
                                }
                            }

                        }

                    }
                   
                    // Reached only if the whole layout finished without an exception; this marks
                    // the layout as done and lets the paging check below report a page.
                    pageCount++;
                }
                catch (Exception ex)
                {
                    // The message shows the last reached position and the exception message; no
                    // exception leaves this handler.
                    MessageBox.Show(" 打印失败！error  y x:" + p1.Y.ToString() + "," + p1.X.ToString() + " [E:]" + ex.Message);
                }
            }

            // Paging check. If currentpage starts at 0, the first call sets HasMorePages to true
            // after a successful layout. The second call sees currentpage equal to pageCount and
            // ends the job.
            if (currentpage < pageCount)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
            }

            // Counted on every call, whether or not a layout ran.
            currentpage++;
            {
                // Replays queued objects from objindex. A type-1 entry is consumed and ends this
                // page's replay; the following entries are left for the next call.
                for (; objindex < obj_ls.Count; )
                {
                    printobj t_obj = (printobj)obj_ls[objindex];
                    // Type 1 is treated only as a page break marker and is never drawn.
                    if (1 == t_obj.type)
                    {
                        objindex++;
                        break;
                    }
                    else if (false == drawobj(t_obj, ev.Graphics))
                    {
                        // If drawobj reports failure, replay stops and the job is ended.
                        ev.HasMorePages = false;
                        break;
                    }
                    else
                    {
                        objindex++;
                    }
                }

                // Once no more pages follow, the queue is cleared through the base class so the
                // next job starts with nothing left over.
                if (!ev.HasMorePages)
                    clear_printobj();


            }
        }


        /// <summary>
        /// Wide receipt layout. It follows the same steps, paging and replay as printTYPE_58, with
        /// a larger base width and larger fonts. Its small-font variable _ss is 12, larger than _s.
        /// The amount heading sits at a fixed offset, food names come from getFoodName_Bxx_Te, and
        /// prices use a nine-unit right inset.
        /// </summary>
        private void printTYPE_NO(PrintPageEventArgs ev)
        {
            // As in the narrow layout, the receipt is laid out only while pageCount is zero or
            // less.
            if (0 >= pageCount)
            {

                Graphics g = ev.Graphics;
                // Larger base width at scale 1. The ExAble ratio below is computed against it, so
                // the same paper width yields a smaller scale here than in the narrow layout.
                float pageWidth = (float)283.46456692913387;
                PointF p1 = new PointF(0, 0);

                // ExAble is pagesize.Width divided by the base width, capped at 3, and 1 when the
                // width is not positive. Example: a width of 567 gives about 2.0, while 1200 gives
                // about 4.2, capped to 3.
                float ExAble = 1;
                if (0 < pagesize.Width)
                {
                    ExAble = (3 < (pagesize.Width / pageWidth)) ? 3 : (pagesize.Width / pageWidth);
                }

                pageWidth *= ExAble;

                // One horizontal unit, used as the margin and as the base for every offset in this
                // layout.
                float pftpp = (1 * ExAble) / one_point;//point for x
                float paper_marginV = paper_margin * ExAble;


                // Font sizes scaled by ExAble. Unlike the narrow layout, _ss is the larger font
                // here and is used only for the points code.
                Font drawlabelfont = new Font("宋体", 14 * ExAble, FontStyle.Bold);
                Font drawlabelfont_s = new Font("宋体", 10 * ExAble);
                Font drawlabelfont_ss = new Font("宋体", 12 * ExAble);
                Font droidSanFallbackFont_weixin = new Font("宋体", 10f * ExAble);
                // Exceptions are reported in a message box as in the narrow layout. pageCount is
                // then not incremented, but whatever was queued is still replayed.
                try
                {
                    //高度设置
                    {
                        // Start at the scaled top margin and the one-unit left margin.
                        p1.Y = paper_marginV;
                        p1.X = pftpp;
                        String str = string.Empty;

                        //描画字符串
                        //小票抬头
                        p1 = drawstring(g, title, drawlabelfont, pageWidth - p1.X, p1, 2, 0 * ExAble);
                        // Same placeholder-name hint as the narrow layout, drawn here in the
                        // regular small font.
                        if ("未设置店家名" == title)
                        {
                            str = "请在【设置】->【收银条信息设置】中修改";
                            p1.X = pftpp;
                            p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 2, 1 * ExAble);
                        }
                        // Refund marker under the title.
                        if (isTuidan)
                        {
                            str = "退单";
                            p1.X = pftpp;
                            p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 2, 1 * ExAble);
                        }

                        // The order number; its text decides the table-name format below.
                        str = "编号：" + order._danhao;
                        p1.X = pftpp;
                        p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);

                        // Table line for normal orders only; it reads desktops[0].
                        if (!isTuidan)
                        {
                            // A "K" anywhere in the order number selects getSeatnameAndID_kc;
                            // otherwise getSeatnameAndEx is used.
                            if (0 <= order._danhao.IndexOf("K"))
                            {
                                str = "桌号：" + desktop.getSeatnameAndID_kc(order.desktops[0]);
                            }
                            else
                            {
                                str = "桌号：" + desktop.getSeatnameAndEx(order.desktops[0]);
                            }
                            p1.X = pftpp;
                            p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);
                        }

                        // Customer name, shown only when not blank after trimming.
                        if (0 < order._custom_nichen.Trim().Length)
                        {
                            str = "顾客：" + order._custom_nichen;
                            // Try to share the previous row by moving up one line and two units
                            // right of where that text ended.
                            p1.Y -= drawlabelfont_s.GetHeight(g) + (1 * ExAble) / one_point;
                            p1.X += (2 * ExAble) / one_point;
                            // Past the middle of the page, the move-up is undone and the name gets
                            // its own row at the left margin.
                            if ((pageWidth / 2) < p1.X)
                            {
                                p1.Y += drawlabelfont_s.GetHeight(g) + (1 * ExAble) / one_point;
                                p1.X = pftpp;
                            }
                            p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);
                        }

                        // Refund time or order time label, both showing _startTime.
                        if (isTuidan)
                        {
                            str = "退单时间：" + order._startTime;
                        }
                        else
                        {
                            str = "点单时间：" + order._startTime;
                        }
                            
                        p1.X = pftpp;
                        p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);
                        // The current time in the shared format.
                        str = "打印时间：" + DateTime.Now.ToString(commonDefine.dateTime_formatString);
                        p1.X = pftpp;
                        p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 0 * ExAble);

                        // Rule under the header, queued as a type-3 line for the replay loop.
                        obj_ls.Add(new printlabel.printobj(3, new Pen(Color.Black), new PointF(0, p1.Y), new PointF(pageWidth, p1.Y)));

                        // Small gap before the column headings.
                        p1.Y += (1 * ExAble) / one_point;
                        p1.X = pftpp;

                        // Headings share a row by stepping Y back one line height and gap after
                        // each drawstring.
                        p1 = drawstring(g, "序", drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);
                        p1.Y -= drawlabelfont_s.GetHeight(g) + (1 * ExAble) / one_point;
                        p1.X = pftpp + (10 * ExAble) / one_point;
                        p1 = drawstring(g, "菜名", drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);


                        p1.Y -= drawlabelfont_s.GetHeight(g) + (1 * ExAble) / one_point;
                        // Unlike the narrow layout, the amount heading starts at a fixed 47-unit
                        // offset instead of being right-aligned by measurement.
                        p1.X = pftpp + (47 * ExAble) / one_point;
                        p1 = drawstring(g, "金额/数量", drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble); 
                        // The rule sits one unit higher, and Y steps back down after it.
                        p1.Y -= (1 * ExAble) / one_point;
                        obj_ls.Add(new printlabel.printobj(3, new Pen(Color.Black), new PointF(0, p1.Y), new PointF(pageWidth, p1.Y)));

                        p1.Y += (1 * ExAble) / one_point;

                    }

                    {
                        
                        // Numbered food rows; an empty list goes straight to the rule and totals.
                        for (int i = 0; i < order.fooditems.Count; i++)
                        {
                            String str = String.Empty;
                            p1.X = pftpp;

                            // Row number first; the name is then placed six units from the margin
                            // on the same row.
                            p1 = drawstring(g, (i + 1).ToString() + ".", drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);

                            // The name comes from getFoodName_Bxx_Te rather than the raw _foodname
                            // used in the narrow layout.
                            str = order.fooditems[i].getFoodName_Bxx_Te();
                            // Step up so the name shares the row with its number.
                            p1.Y -= drawlabelfont_s.GetHeight(g) + (1 * ExAble) / one_point;
                            p1.X = pftpp + (6 * ExAble) / one_point;
                            p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);

                            str = order.fooditems[i]._price + "元 x";
                            // The price is right-aligned with a nine-unit inset, measured without
                            // the quantity. oldp1_x is the end of the name plus one unit.
                            float oldp1_x = p1.X + (1 * ExAble) / one_point;
                            p1.X = pageWidth - pftpp - (9 * ExAble) / one_point - g.MeasureString(str, drawlabelfont_s).Width;

                            // When the price start lies beyond the name's end, the price is moved
                            // up onto the name's row; otherwise it goes on the next row.
                            if (p1.X > oldp1_x)
                            {
                                p1.Y -= drawlabelfont_s.GetHeight(g) + (1 * ExAble) / one_point;
                            }

                            // The quantity is appended after measuring, and the combined text is
                            // drawn.
                            str = str + order.fooditems[i]._count;
                            p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);
                        }
                        // Rule under the food rows.
                        p1.Y -= (1 * ExAble) / one_point;
                        obj_ls.Add(new printlabel.printobj(3, new Pen(Color.Black), new PointF(0, p1.Y), new PointF(pageWidth, p1.Y)));

                        // Total amount, then the paid amount from _totalMoney_needpay.
                        String str1 = "总金额：" + order._totalMoney + "元";
                        p1.Y += (1 * ExAble) / one_point;
                        p1.X = pftpp;
                        p1 = drawstring(g, str1, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);

                        // The refund and normal labels differ, but the value is the same.
                        if (isTuidan)
                            str1 = "实付金额：" + order._totalMoney_needpay + "元";
                        else
                            str1 = "实收金额：" + order._totalMoney_needpay + "元";

                        p1.Y += (1 * ExAble) / one_point;
                        p1.X = pftpp;
                        p1 = drawstring(g, str1, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);

                        // Rule under the totals.
                        p1.Y -= (1 * ExAble) / one_point;
                        obj_ls.Add(new printlabel.printobj(3, new Pen(Color.Black), new PointF(0, p1.Y), new PointF(pageWidth, p1.Y)));

                        // Footer with the application name, one line below the rule, drawn with
                        // mode 2.
                        String str4 = sysInfo.APPNAME_NOV + "[vendor-site.example]";
                        p1.Y += drawlabelfont_s.GetHeight(g) + (1 * ExAble) / one_point;
                        p1.X = pftpp;
                        p1 = drawstring(g, str4, drawlabelfont_s, pageWidth - p1.X, p1, 2, 1 * ExAble);
                        //发言条广告部分
                        {

                            // Advert block, handled exactly as in the narrow layout but with the
                            // regular small font throughout.
                            String show_flag_weizi = "0";//页面显示效果
                            Bitmap show_bmp = null;
                            String show_text = String.Empty;
                            String show_datetime = String.Empty;

                            JsonData _json = null;
                            List<JsonData> json_ls = new List<JsonData>();
                            // First record only; none means defaults.
                            int json_count = processor.getShouyingtiaoAdv(ref json_ls);
                            if (0 < json_count)
                            {
                                _json = json_ls[0];
                            }

                            // Defaults give the default bitmap and text with layout "0" and no
                            // date range.
                            if (null == _json)
                            {
                                show_bmp = shouyingtiaoadv.DEFAULT_BMP;
                                show_text = shouyingtiaoadv.DEFAULT_TEXT;
                                show_flag_weizi = "0";
                            }
                            else if ("TRUE" == _json["show_bmp"].ToString() || "TRUE" == _json["show_text"].ToString())//如果需要打印图片或文字
                            {

                                // A download that returns null simply leaves out the image.
                                if ("TRUE" == _json["show_bmp"].ToString())
                                {
                                    List<byte> bmpdata = processor.downloadFromServer(_json["bmpfilepath"].ToString().Trim(), sysInfo.serverip, sysInfo.serverport_download);
                                    if (bmpdata != null)
                                    {
                                        show_bmp = (Bitmap)commonFunction.ByteToImage(bmpdata.ToArray());
                                    }
                                }
                                // Flags count as on only for the exact string "TRUE".
                                if ("TRUE" == _json["show_text"].ToString())
                                {
                                    show_text = _json["advtext"].ToString();
                                }
                                // The date range is only considered when the image or text flag is
                                // on.
                                if ("TRUE" == _json["show_datetime"].ToString())
                                {
                                    show_datetime = "活动起止时间：" + _json["begintime"].ToString() + " ～ " + _json["endtime"].ToString();
                                }
                                // The layout code from the record; unknown values use the centred
                                // default layout.
                                show_flag_weizi = _json["flag_weizi"].ToString();


                            }

                            // Nothing is printed, not even the separator, when image, text and
                            // date range are all absent.
                            if (null != show_bmp || String.Empty != show_text || String.Empty != show_datetime)
                            {
                                // A longer dash string than in the narrow layout, drawn with mode
                                // 2.
                                String str = "----------------------------";
                                p1.X = pftpp;
                                p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 2, 1 * ExAble);

                                // Layout "1": text on the left, narrowed by the bitmap's pixel
                                // width plus one unit, with the bitmap top-aligned on the right.
                                if ("1" == show_flag_weizi)
                                {
                                    // Remember the text block's top so the bitmap can be placed
                                    // level with it afterwards.
                                    float show_temp_y_0 = p1.Y;
                                    if (String.Empty != show_text)
                                    {
                                        str = show_text;
                                        p1.X = pftpp;

                                        float show_w = pageWidth - p1.X;
                                        if (null != show_bmp)
                                        {
                                            show_w -= show_bmp.Width + pftpp;
                                        }

                                        p1 = drawstring(g, str, drawlabelfont_s, show_w, p1, 1, 1 * ExAble);


                                    }
                                    if (String.Empty != show_datetime)
                                    {
                                        str = show_datetime;
                                        p1.X = pftpp;

                                        float show_w = pageWidth - p1.X;
                                        if (null != show_bmp)
                                        {
                                            show_w -= show_bmp.Width + pftpp;
                                        }

                                        p1 = drawstring(g, str, drawlabelfont_s, show_w, p1, 1, 1 * ExAble);


                                    }
                                    // The bitmap goes flush right at the remembered top, using its
                                    // raw pixel width, and Y is left where the text ended.
                                    if (null != show_bmp)
                                    {
                                        p1.Y = show_temp_y_0;
                                        p1.X = pageWidth - (int)(show_bmp.Width);
                                        obj_ls.Add(new printlabel.printobj(4, show_bmp, p1));
                                    }
                                }
                                else if ("2" == show_flag_weizi)
                                {
                                    // Layout "2": text and date, then the bitmap centred below.
                                    if (String.Empty != show_text)
                                    {
                                        str = show_text;
                                        p1.X = pftpp;
                                        p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);
                                    }
                                    if (String.Empty != show_datetime)
                                    {
                                        str = show_datetime;
                                        p1.X = pftpp;
                                        p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);
                                    }
                                    if (null != show_bmp)
                                    {
                                        // Pixel width over horizontal resolution times 100 gives
                                        // the width in hundredths of an inch; half the remainder
                                        // is the left X.
                                        p1.X = (pageWidth - show_bmp.Width / show_bmp.HorizontalResolution * 100) / 2;
                                        obj_ls.Add(new printlabel.printobj(4, show_bmp, p1));
                                    }
                                }
                                else if ("3" == show_flag_weizi)
                                {
                                    // Layout "3": bitmap at the left, text indented by two margins
                                    // plus the raw bitmap width.
                                    float show_bmp_w = (null != show_bmp) ? show_bmp.Width : 0;
                                    if (null != show_bmp)
                                    {
                                        // Move up one line so the bitmap and the text that follows
                                        // share the same starting row.
                                        p1.Y -= drawlabelfont_s.GetHeight(g) + (1 * ExAble) / one_point;
                                        p1.X = pftpp;
                                        obj_ls.Add(new printlabel.printobj(4, show_bmp, p1));
                                    }
                                    if (String.Empty != show_text)
                                    {
                                        str = show_text;
                                        p1.X = pftpp * 2 + show_bmp_w;
                                        p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);
                                    }
                                    if (String.Empty != show_datetime)
                                    {
                                        str = show_datetime;
                                        p1.X = pftpp * 2 + show_bmp_w;
                                        p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);
                                    }
                                }
                                else
                                {
                                    // Default layout: centred bitmap, then text and date below it.
                                    if (null != show_bmp)
                                    {
                                        p1.Y -= drawlabelfont_s.GetHeight(g) + (1 * ExAble) / one_point;
                                        p1.X = (pageWidth - show_bmp.Width / show_bmp.HorizontalResolution * 100) / 2;
                                        obj_ls.Add(new printlabel.printobj(4, show_bmp, p1));
                                        // Advance past the bitmap's height converted via its
                                        // vertical resolution, plus one line.
                                        p1.Y += show_bmp.Height / show_bmp.VerticalResolution * 100 + drawlabelfont_s.GetHeight(g);
                                    }

                                    if (String.Empty != show_text)
                                    {
                                        str = show_text;
                                        p1.X = pftpp;
                                        p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);
                                    }

                                    if (String.Empty != show_datetime)
                                    {
                                        str = show_datetime;
                                        p1.X = pftpp;
                                        p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);
                                    }
                                }
                            }


                        }
                        //收银条微信公众号部分
                        {
                            // Follow-account block, built the same way as in the narrow layout.
                            Bitmap show_bmp = null;
                            String show_text = String.Empty;

                            JsonData _json = null;
                            List<JsonData> json_ls = new List<JsonData>();
                            // First record only; none means defaults.
                            int json_count = processor.getShouyingtiaoWeixin(ref json_ls);
                            if (0 < json_count)
                            {
                                _json = json_ls[0];
                            }

                            // The defaults supply the bitmap and text; a record with both flags
                            // off leaves them empty.
                            if (null == _json)
                            {
                                show_bmp = shouyingtiaoweixin.DEFAULT_BMP;
                                show_text = shouyingtiaoweixin.DEFAULT_TEXT;

                            }
                            else if ("TRUE" == _json["show_bmp"].ToString() || "TRUE" == _json["show_text"].ToString())//如果需要打印图片或文字
                            {

                                // A failed download leaves show_bmp null.
                                if ("TRUE" == _json["show_bmp"].ToString())
                                {
                                    List<byte> bmpdata = processor.downloadFromServer(_json["bmpfilepath"].ToString().Trim(), sysInfo.serverip, sysInfo.serverport_download);
                                    if (bmpdata != null)
                                    {
                                        show_bmp = (Bitmap)commonFunction.ByteToImage(bmpdata.ToArray());
                                    }
                                }
                                if ("TRUE" == _json["show_text"].ToString())
                                {
                                    show_text = _json["weixin_text"].ToString();
                                }


                            }

                            // Shown when there is an image or text, and always for a settled
                            // order, which needs its points code printed.
                            if (null != show_bmp || String.Empty != show_text || this.isJiezhang)
                            {

                                String str = "----------------------------";
                                p1.X = pftpp;
                                p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 2, 1 * ExAble);

                                if (null != show_bmp)
                                {

                                    // Centred image, with Y moved up one line first and past the
                                    // image height plus one line afterwards.
                                    p1.Y -= drawlabelfont_s.GetHeight(g) + (1 * ExAble) / one_point;
                                    p1.X = (pageWidth - show_bmp.Width / show_bmp.HorizontalResolution * 100) / 2;
                                    obj_ls.Add(new printlabel.printobj(4, show_bmp, p1));
                                    p1.Y += show_bmp.Height / show_bmp.VerticalResolution * 100 + drawlabelfont_s.GetHeight(g);
                                }

                                if (this.isJiezhang)
                                {
                                    // Points code for settled orders, printed in the larger _ss
                                    // font of this layout.
                                    str = "本单积分码：" + this.order.createJifenma();
                                    p1.X = pftpp;
                                    p1 = drawstring(g, str, drawlabelfont_ss, pageWidth - p1.X, p1, 1, 1 * ExAble);
                                }

                                if (String.Empty != show_text)
                                {
                                    str = show_text;
                                    p1.X = pftpp;
                                    p1 = drawstring(g, str, drawlabelfont_s, pageWidth - p1.X, p1, 1, 1 * ExAble);
                                }
                            }

                        }

                    }
                   
                    // Marks the layout as done only after everything was queued without an
                    // exception.
                    pageCount++;
                }
                catch (Exception ex)
                {
                    // Reports the failing position and message; printing then continues with the
                    // paging check.
                    MessageBox.Show(" 打印失败！error  y x:" + p1.Y.ToString() + "," + p1.X.ToString() + " [E:]" + ex.Message);
                }
            }

            // As in the narrow layout, page reporting compares currentpage with pageCount. If
            // currentpage starts at 0, the first call asks for one more page and the second ends
            // the job.
            if (currentpage < pageCount)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
            }

            // Incremented on every call.
            currentpage++;
            {
                // Replay queued objects from objindex until a type-1 break entry, which is
                // consumed, or until a failed draw.
                for (; objindex < obj_ls.Count; )
                {
                    printobj t_obj = (printobj)obj_ls[objindex];
                    // Type-1 entries only mark page ends.
                    if (1 == t_obj.type)
                    {
                        objindex++;
                        break;
                    }
                    else if (false == drawobj(t_obj, ev.Graphics))
                    {
                        // A failed draw ends both the replay and the print job.
                        ev.HasMorePages = false;
                        break;
                    }
                    else
                    {
                        objindex++;
                    }
                }

                // When no page follows, the base class queue is cleared so the next job starts
                // empty.
                if (!ev.HasMorePages)
                    clear_printobj();


            }
        }
        #endregion "②.打印引擎"


    }
}
