/*
 * Lays out an item summary report for a print job: the title, the start and end times, a header
 * row, one row per JSON item with its amount and price, a subtotal and the print time. The layout
 * runs once, while pageCount is zero, and queues text and line objects into the inherited obj_ls.
 * Each PrintPage call then draws the queued objects from objindex until it reaches a page-break
 * object or a draw fails. The constructor stores the rows and the two time strings, which are
 * printed as given.
 */
using CommonClass;
using LitJson;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace evdarix
{
    class printlabel_caipingmingxi : CommonClass.printlabel
    {
        public List<JsonData> data_js_lst;

        public string bm_data = "printhost.example";

        public string title = "菜品汇总表";

        string starttime = "";

        string endtime = "";

        public printlabel_caipingmingxi(List<JsonData> tmp_js, string st, string et)
        {
            data_js_lst = tmp_js;

            starttime = st;

            endtime = et;
        }

        public override void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            // Defaults to no further pages; printTYPE_NO sets the real value.
            ev.HasMorePages = false;
            printTYPE_NO(ev);
        }

        private void printTYPE_NO(System.Drawing.Printing.PrintPageEventArgs ev)
        {
            if (0 >= pageCount)
            {
                Graphics g = ev.Graphics;
                float pagewidth = 283.46457f;
                PointF startPos = new PointF(0, 0);
                float btoo = 1f;//缩放比例
                // The scale is the paper width over the base width, capped at 3, and it stays 1
                // when pagesize.Width is not positive: a width of 566.93 gives 2, and a width of
                // 1000 gives 3.
                if (0 < pagesize.Width)
                    btoo = (3 < pagesize.Width / pagewidth) ? 3 : (pagesize.Width / pagewidth);
                pagewidth *= btoo;//宽度缩放调整
                // charw is the left and right inset used on every row; fonts, widths and gaps all
                // scale by btoo.
                float charw = 1 * btoo / one_point;
                float toplinew = paper_margin * btoo;
                
                Font largeFont = new Font("宋体", 14 * btoo, System.Drawing.FontStyle.Bold);
                Font smallFont = new Font("宋体", 10 * btoo);
                
                try
                {
                    #region 标题信息
                    string str;
                    str = title;
                    startPos.Y = toplinew;
                    startPos.X = charw;
                    startPos = drawstring(g, str, largeFont, pagewidth - startPos.X - charw, startPos, 2, 0 * btoo);
                    str = "开始时间：" + starttime;
                    startPos.X = charw;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    str = "结束时间：" + endtime;
                    startPos.X = charw;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    #endregion
                    

                    #region
                    // Queues a full-width rule at the current Y below the header block; the rule
                    // is drawn later in the object loop, not here.
                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0, startPos.Y), new PointF(pagewidth, startPos.Y)));
                    #endregion


                    #region
                    startPos.Y += 1 * btoo / one_point;
                    startPos.X = charw;
                    startPos = drawstring(g, "名称", smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    str = "数量与金额";
                    // Right-aligns the second heading: the page width minus the inset, five gap
                    // units and the measured text width.
                    startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                    // Moves Y back up one small-font line plus the gap, so this heading shares the
                    // row of 名称.
                    startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                    startPos = drawstring(g, "数量与金额", smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    // Lifts Y by one gap so the next rule sits closer to the heading.
                    startPos.Y -= 1 * btoo / one_point;
                    #endregion

                    #region
                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0, startPos.Y), new PointF(pagewidth, startPos.Y)));
                    #endregion

                    #region 打印表的内容
                    int totalamount = 0;
                    decimal totalprice = 0;
                    startPos.Y += 1 * btoo / one_point;
                    for (int i = 0; i < data_js_lst.Count; i++)
                    {
                        int amount = 0;
                        decimal price = 0;
                        // A value that fails to parse zeroes both amount and price for that row,
                        // even if the amount parsed, so the row adds nothing to the totals.
                        try
                        {
                            amount = int.Parse(data_js_lst[i]["amount"].ToString());
                            price = decimal.Parse(data_js_lst[i]["price"].ToString());
                        }
                        catch
                        {
                            amount = 0;
                            price = 0;
                        }
                        totalamount += amount;
                        totalprice += price;

                        #region 名称
                        str = data_js_lst[i]["name"].ToString();
                        startPos.X = charw;
                        startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                        #endregion

                        #region 数量与金额
                        // Formats as (amount) ￥price with two decimals; for example, amount 3 and
                        // price 45.5 give (3) ￥45.50.
                        str = "(" + amount.ToString() + ") ￥" + price.ToString("0.00");
                        // r lies just past the X that drawstring returned for the name. When the
                        // right-aligned text starts beyond r, it fits beside the name and Y is
                        // pulled back to share that row; otherwise it goes on the next line.
                        float r = startPos.X + 1 * btoo / one_point;
                        startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                        if (startPos.X > r)
                        {
                            startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                        }
                        startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                        #endregion
                    }
                    #endregion

                    #region
                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0, startPos.Y), new PointF(pagewidth, startPos.Y)));
                    #endregion

                    #region 小计
                    str = "小计";
                    startPos.Y += 1 * btoo / one_point;
                    startPos.X = charw;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    // The totals are sums of the parsed row values, and the subtotal is
                    // right-aligned on the 小计 row.
                    str = "(" + totalamount.ToString() + ") ￥" + totalprice.ToString("0.00");
                    startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                    startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 0);
                    #endregion

                    #region
                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0, startPos.Y), new PointF(pagewidth, startPos.Y)));
                    #endregion

                    #region 打印时间
                    str = "打印时间[" + DateTime.Now.ToString(commonDefine.dateTime_formatString) + "]";
                    startPos.Y += 1 * btoo / one_point;
                    startPos.X = charw;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    #endregion

                    // Marks the layout as built, so later PrintPage calls skip straight to
                    // drawing; on an exception this line is not reached and the message shows the
                    // position reached.
                    pageCount++;
                }
                catch (Exception e)
                {
                    MessageBox.Show(" 打印失败！error  y x:" + startPos.Y.ToString() + "," + startPos.X.ToString() + " [E:]" + e.Message);
                }
            }
            // Another page is requested only while currentpage is below pageCount, which is 1
            // after one layout.
            if (currentpage < pageCount)
                ev.HasMorePages = true;
            else
                ev.HasMorePages = false;
            currentpage++;
            // Draws queued objects in order, resuming at objindex; a type 1 object ends the
            // current page, and a failed drawobj stops printing.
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
                    ev.HasMorePages = false;
                    break;
                }
                objindex++;
            }
            // When no page follows, the queue is cleared through clear_printobj.
            if (!ev.HasMorePages)
                clear_printobj();
        }
    }
}
