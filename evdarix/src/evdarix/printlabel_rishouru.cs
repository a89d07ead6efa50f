/*
 * Lays out a daily revenue report: the 营业收入日汇总表 heading, a date and income header row, one
 * numbered row per JSON entry with its checkdate and totalMoney, a subtotal and the print time.
 * The layout is built once, while pageCount is zero, by queueing text and rules into obj_ls. Each
 * PrintPage call then draws the queue from objindex onward, stopping at a page-break object or a
 * failed draw.
 */
using CommonClass;
using LitJson;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace evdarix
{
    class printlabel_rishouru : CommonClass.printlabel
    {
        public List<JsonData> data_js_lst;

        public string bm_data = "printhost.example";

        public string title = shop.getShopName(currentInfo.current_shopinfo);

        public printlabel_rishouru(List<JsonData> tmp_js)
        {
            data_js_lst = tmp_js;
        }

        public override void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            ev.HasMorePages = false;
            printTYPE_NO(ev);
        }

        private void printTYPE_NO(System.Drawing.Printing.PrintPageEventArgs ev)
        {
            // The layout is built on the first call only; a pageCount above zero means obj_ls
            // already holds this report.
            if (0 >= pageCount)
            {
                Graphics g = ev.Graphics;
                float pagewidth = 283.46457f;
                PointF startPos = new PointF(0, 0);
                float btoo = 1f;//缩放比例
                if (0 < pagesize.Width)
                    btoo = (3 < pagesize.Width / pagewidth) ? 3 : (pagesize.Width / pagewidth);
                pagewidth *= btoo;//宽度缩放调整
                float charw = 1 * btoo / one_point;
                float toplinew = paper_margin * btoo;
                
                Font largeFont = new Font("宋体", 14 * btoo, System.Drawing.FontStyle.Bold);
                Font smallFont = new Font("宋体", 10 * btoo);

                try
                {
                    #region 标题信息
                    string str;
                    str = "营业收入日汇总表";
                    startPos.Y = toplinew;
                    startPos.X = charw;
                    startPos = drawstring(g, str, largeFont, pagewidth - startPos.X - charw, startPos, 2, 0 * btoo);
                    #endregion


                    #region
                    // Queues a full-width rule under the title at the current Y.
                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0, startPos.Y), new PointF(pagewidth, startPos.Y)));
                    #endregion


                    #region
                    str = "年/月/日";
                    startPos.Y += 1 * btoo / one_point;
                    startPos.X = charw;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    str = "每日收入";
                    // Pulls Y back one small-font line plus the gap, so 每日收入 is right-aligned on
                    // the row of 年/月/日.
                    startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                    startPos.X = pagewidth - charw - 5 * btoo / one_point - g.MeasureString(str, smallFont).Width;
                    startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                    #endregion

                    #region
                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0, startPos.Y), new PointF(pagewidth, startPos.Y)));
                    #endregion

                    #region 打印表的内容
                    decimal total = 0;
                    startPos.Y += 1 * btoo / one_point;
                    for (int i = 0; i < data_js_lst.Count; i++)
                    {
                        decimal totalProfit = 0;
                        // Only a parsed totalMoney adds to total; one that fails to parse shows as
                        // ￥0.00 and adds nothing. For example, entries of 120.5 and 80 total
                        // 200.50.
                        try
                        {
                            totalProfit = decimal.Parse(data_js_lst[i]["totalMoney"].ToString().Trim());
                            total += totalProfit;
                        }
                        catch
                        {
                            totalProfit = 0;
                        }

                        startPos.X = charw;
                        // Draws the row number, such as 1., at the left inset.
                        startPos = drawstring(g, (i + 1).ToString() +".", smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);

                        #region 日期
                        str = data_js_lst[i]["checkdate"].ToString();
                        // Returns to the number's row and indents the date by six gap units, so it
                        // follows the number on the same line.
                        startPos.Y -= smallFont.GetHeight(g) + 1 * btoo / one_point;
                        startPos.X = charw + 6 * btoo / one_point;
                        startPos = drawstring(g, str, smallFont, pagewidth - startPos.X - charw, startPos, 1, 1 * btoo);
                        #endregion

                        #region 每日收入
                        str = "￥" + totalProfit.ToString("0.00");
                        // When the right-aligned income starts beyond the end of the date, it
                        // shares the date's row; otherwise it drops to the next line.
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
                    // The subtotal uses the same right alignment and is drawn with 0 as the last
                    // drawstring argument.
                    str = "￥" + total.ToString("0.00");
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

                    // Set only after a full layout; later calls for this job skip the layout and
                    // only draw.
                    pageCount++;
                }
                catch (Exception e)
                {
                    // Shows the position reached and the error text; pageCount stays unchanged,
                    // and any objects queued before the failure are still drawn below.
                    MessageBox.Show(" 打印失败！error  y x:" + startPos.Y.ToString() + "," + startPos.X.ToString() + " [E:]" + e.Message);
                }
            }
            // HasMorePages follows currentpage against pageCount, and the draw loop below may
            // still clear it.
            if (currentpage < pageCount)
                ev.HasMorePages = true;
            else
                ev.HasMorePages = false;
            currentpage++;
            // Draws queued objects from objindex; a type 1 page-break object ends this page and
            // keeps the rest for the next call, while a failed drawobj ends printing.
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
            // The queue is cleared once no page follows.
            if (!ev.HasMorePages)
                clear_printobj();
            
        }

    }
}
