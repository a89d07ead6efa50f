/*
 * Lays out a business summary report from one JSON object: the title and time range, stats on
 * settled bills, tables, customers and averages, then a cashier section with totals, discount,
 * amounts due and received and payment methods, then the print time. Money fields are parsed as
 * decimals and printed with two places, or as 0.00 when they fail to parse; count fields print as
 * trimmed text, or 0 when empty. Several cashier lines appear only for values above zero. The
 * layout is queued into obj_ls once, while pageCount is zero, and each PrintPage call draws the
 * queue from objindex.
 */
using CommonClass;
using LitJson;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace evdarix
{
    class printlabel_zhonghe : CommonClass.printlabel
    {
        /// <summary>
        /// Holds the single summary row, which the layout reads by key: totalMoney, dancount,
        /// customerNum, the averages and the payment fields.
        /// </summary>
        public JsonData data_js;

        public string bm_data = "printhost.example";

        public string title = shop.getShopName(currentInfo.current_shopinfo);

        string starttime = "";

        string endtime = "";

        /// <summary>
        /// st and et are printed as given after the start and end time labels.
        /// </summary>
        public printlabel_zhonghe(JsonData tmp_js, string st, string et)
        {
            data_js = tmp_js;

            starttime = st;

            endtime = et;
        }

        public override void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            // Defaults to no further pages before printTYPE_NO decides.
            ev.HasMorePages = false;
            printTYPE_NO(ev);
        }

        private void printTYPE_NO(System.Drawing.Printing.PrintPageEventArgs ev)
        {
            // The layout runs only while pageCount is zero or below, so a job is laid out once and
            // later calls only draw.
            if (0 >= pageCount)
            {
                Graphics g = ev.Graphics;
                float pagewidth = 283.46457f;
                PointF startPos = new PointF(0, 0);
                float btoo = 1f;//缩放比例
                if (0 < pagesize.Width)
                    btoo = (3 < pagesize.Width / pagewidth) ? 3 : (pagesize.Width / pagewidth);
                pagewidth *= btoo;//宽度缩放调整
                // charw is the inset on both sides, and 1 * btoo / one_point is also the gap unit
                // added between rows.
                float charw = 1 * btoo / one_point;
                float toplinew = paper_margin * btoo;
                
                Font largeFont = new Font("宋体", 14 * btoo, System.Drawing.FontStyle.Bold);
                // The fonts scale with btoo: 14 point bold for the title and 10 point for
                // everything else.
                Font smallFont = new Font("宋体", 10 * btoo);

                try
                {
                    #region 标题信息
                    string str;
                    str = "营业综合统计报表";
                    startPos.Y = toplinew;
                    startPos.X = charw;
                    // The title is drawn with the large bold font and 2 as the fifth argument,
                    // unlike the 1 used for every other line.
                    startPos = drawstring(g, str, largeFont, pagewidth - startPos.X - charw, startPos, 2, 0 * btoo);
                    str = "开始时间：" + starttime;
                    startPos.X = charw;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    str = "结束时间：" + endtime;
                    startPos.X = charw;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    #endregion

                    #region
                    // Queues a rule across the full scaled width under the time lines.
                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0, startPos.Y), new PointF(pagewidth, startPos.Y)));
                    #endregion


                    #region
                    str = "已结账单合计：";
                    // Adds one gap below the rule before the first stats row.
                    startPos.Y += 1 * btoo / one_point;
                    startPos.X = charw;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    // A totalMoney that fails to parse, or any error while reading it, prints
                    // ￥0.00 instead of stopping the report.
                    try
                    {
                        str = decimal.Parse(data_js["totalMoney"].ToString().Trim()).ToString("0.00");
                    }
                    catch { str = "0.00"; }
                    str = "￥" + str;
                    // Pulls Y back up one small-font line plus the gap, so the amount is
                    // right-aligned on the label's row: X is the page width minus the inset, five
                    // gap units and the measured text width.
                    startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                    startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                    // The value is drawn with 0 as the last argument, and the next label follows
                    // without its own gap added to Y.
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 0);
                    str = "消费桌数：";
                    startPos.X = charw;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    // Counts are printed as trimmed text and are not parsed, so an empty value
                    // prints 0. Unlike the money fields, this read sits outside a local try, so an
                    // error here falls to the outer catch.
                    str = data_js["dancount"].ToString().Trim();
                    if (0 >= str.Length) str = "0";
                    startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                    startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 0);
                    str = "进店人数：";
                    startPos.X = charw;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    str = data_js["customerNum"].ToString().Trim();
                    // The customer count follows the same text rule as the table count.
                    if (0 >= str.Length) str = "0";
                    startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                    startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 0);
                    str = "平均消费（桌）：";
                    startPos.X = charw;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    try
                    {
                        // The averages arrive already computed in pingjun_dan and pingjun_ren;
                        // nothing is divided here, and a value of 88.456 prints as ￥88.46.
                        str = decimal.Parse(data_js["pingjun_dan"].ToString().Trim()).ToString("0.00");
                    }
                    catch { str = "0.00"; }
                    str = "￥" + str;
                    startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                    startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 0);
                    str = "平均消费（人）：";
                    startPos.X = charw;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    try
                    {
                        str = decimal.Parse(data_js["pingjun_ren"].ToString().Trim()).ToString("0.00");
                    }
                    catch { str = "0.00"; }
                    str = "￥" + str;
                    startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                    startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 0);
                    #endregion
                    

                    #region
                    // This rule closes the stats block before the 营业收银汇总 heading.
                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0, startPos.Y), new PointF(pagewidth, startPos.Y)));
                    #endregion

                    str = "营业收银汇总";
                    // The section heading gets a gap above it and a rule directly below.
                    startPos.Y += 1 * btoo / one_point;
                    startPos.X = charw;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    #region
                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0, startPos.Y), new PointF(pagewidth, startPos.Y)));
                    #endregion

                    // totalpay re-parses totalMoney, so the settled total here matches the one in
                    // the stats block; a parse failure makes it 0.
                    decimal totalpay = 0;
                    try
                    {
                        totalpay = decimal.Parse(data_js["totalMoney"].ToString().Trim());
                    }
                    catch { totalpay = 0; }

                    decimal totalPay_pay = 0;
                    try
                    {
                        totalPay_pay = decimal.Parse(data_js["totalMoney_weijiezhang"].ToString().Trim());
                    }
                    catch { totalPay_pay = 0; }

                    // The expected-total and unsettled lines appear only when
                    // totalMoney_weijiezhang is above zero. The expected total is settled plus
                    // unsettled, so 1200.50 and 300 give ￥1500.50.
                    if (0 < totalPay_pay)
                    {
                        str = "预计总消费合计：";
                        // Each cashier line first moves Y down one gap, then draws the label, then
                        // pulls back to right-align its value on that row.
                        startPos.Y += 1 * btoo / one_point;
                        startPos.X = charw;
                        startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                        // The two decimals are summed before formatting, so rounding happens once.
                        str = "￥" + (totalpay + totalPay_pay).ToString("0.00");
                        startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                        startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                        startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 0);

                        str = "未结账合计：";
                        startPos.Y += 1 * btoo / one_point;
                        startPos.X = charw;
                        startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                        str = "￥" + totalPay_pay.ToString("0.00");
                        startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                        startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                        startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 0);
                    }

                    // The settled total is printed again in this section from totalpay, after the
                    // unsettled lines when those appear.
                    str = "已结账单合计：";
                    startPos.Y += 1 * btoo / one_point;
                    startPos.X = charw;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    str = "￥" + totalpay.ToString("0.00");
                    startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                    startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 0);

                    // Discount and rounding, the amount due and the amount received are read from
                    // their own fields and always printed, as ￥0.00 when they fail to parse; no
                    // check here relates them to each other.
                    str = "折扣与尾数：";
                    startPos.Y += 1 * btoo / one_point;
                    startPos.X = charw;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    try
                    {
                        str = decimal.Parse(data_js["zhekou_weishuchuli"].ToString().Trim()).ToString("0.00");
                    }
                    catch { str = "0.00"; }
                    str = "￥" + str;
                    startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                    startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 0);

                    str = "应收金额：";
                    startPos.Y += 1 * btoo / one_point;
                    startPos.X = charw;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    try
                    {
                        str = decimal.Parse(data_js["totalMoney_needpay"].ToString().Trim()).ToString("0.00");
                    }
                    catch { str = "0.00"; }
                    str = "￥" + str;
                    startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                    startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 0);

                    str = "实收金额：";
                    startPos.Y += 1 * btoo / one_point;
                    startPos.X = charw;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    try
                    {
                        str = decimal.Parse(data_js["shishou"].ToString().Trim()).ToString("0.00");
                    }
                    catch { str = "0.00"; }
                    str = "￥" + str;
                    startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                    startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 0);

                    // Each of the five amounts below (rmb, bankCard, huiyuanka, youhui and
                    // totalMoney_shitui) gets a line only when it is positive, so a zero, negative
                    // or unparsable value leaves no line.
                    decimal cash = 0;
                    try
                    {
                        cash = decimal.Parse(data_js["rmb"].ToString().Trim());
                    }
                    catch { cash = 0; }

                    if (0 < cash)
                    {
                        str = "现金支付：";
                        startPos.Y += 1 * btoo / one_point;
                        startPos.X = charw;
                        startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                        str = "￥" + cash.ToString("0.00");
                        startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                        startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                        startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 0);
                    }

                    decimal bankcard = 0;
                    try
                    {
                        bankcard = decimal.Parse(data_js["bankCard"].ToString().Trim());
                    }
                    catch { bankcard = 0; }

                    if (0 < bankcard)
                    {
                        str = "银行卡支付：";
                        startPos.Y += 1 * btoo / one_point;
                        startPos.X = charw;
                        startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                        str = "￥" + bankcard.ToString("0.00");
                        startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                        startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                        startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 0);
                    }

                    decimal member = 0;
                    try
                    {
                        member = decimal.Parse(data_js["huiyuanka"].ToString().Trim());
                    }
                    catch { member = 0; }

                    if (0 < member)
                    {
                        str = "会员卡支付：";
                        startPos.Y += 1 * btoo / one_point;
                        startPos.X = charw;
                        startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                        str = "￥" + member.ToString("0.00");
                        startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                        startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                        startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 0);
                    }

                    decimal otherway = 0;
                    try
                    {
                        // The 其它方式支付 line reads the youhui field.
                        otherway = decimal.Parse(data_js["youhui"].ToString().Trim());
                    }
                    catch { otherway = 0; }

                    if (0 < otherway)
                    {
                        str = "其它方式支付：";
                        startPos.Y += 1 * btoo / one_point;
                        startPos.X = charw;
                        startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                        str = "￥" + otherway.ToString("0.00");
                        startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                        startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                        startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 0);
                    }

                    decimal trans = 0;
                    try
                    {
                        trans = decimal.Parse(data_js["totalMoney_shitui"].ToString().Trim());
                    }
                    catch { trans = 0; }

                    // The refund line comes last and follows the same positive-only rule.
                    if (0 < trans)
                    {
                        str = "实退金额：";
                        startPos.Y += 1 * btoo / one_point;
                        startPos.X = charw;
                        startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                        str = "￥" + trans.ToString("0.00");
                        startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                        startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                        startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 0);
                    }

                    #region
                    // Rule above the print time.
                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0, startPos.Y), new PointF(pagewidth, startPos.Y)));
                    #endregion

                    #region
                    // The timestamp is taken at layout time with
                    // commonDefine.dateTime_formatString, so later pages of the same job keep it.
                    str = "打印时间[" + DateTime.Now.ToString(commonDefine.dateTime_formatString) + "]";
                    startPos.Y += 1 * btoo / one_point;
                    startPos.X = charw;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    #endregion
                  
                    // Counts the built layout; if anything above throws, this line is skipped and
                    // the catch reports the Y and X reached.
                    pageCount++;
                }
                catch (Exception e)
                {
                    // Objects queued before the failure remain in obj_ls and are still drawn by
                    // the loop below.
                    MessageBox.Show(" 打印失败！error  y x:" + startPos.Y.ToString() + "," + startPos.X.ToString() + " [E:]" + e.Message);
                }
            }
            // After one layout pageCount is 1, so HasMorePages starts true only while currentpage
            // is still below 1; currentpage then moves on by one.
            if (currentpage < pageCount)
                ev.HasMorePages = true;
            else
                ev.HasMorePages = false;
            currentpage++;
            // Draws queued objects in order from objindex; a type 1 object is consumed and ends
            // this page, leaving the rest for the next call.
            while (objindex < obj_ls.Count)
            {
                printobj obj = obj_ls[objindex];
                if (1 == obj.type)//分页
                {
                    objindex++;
                    break;
                }
                else if (!drawobj(obj, ev.Graphics))
                {
                    // A failed drawobj ends printing at once and leaves later objects undrawn.
                    ev.HasMorePages = false;
                    break;
                }
                objindex++;
            }
            // clear_printobj runs only when no further page is requested.
            if (!ev.HasMorePages)
                clear_printobj();
        }

    }
}
