/*
 * Lays out and prints an order's dish list as a label: a title, the seat, a header row, one
 * numbered row per dish with its count, then a time line and a name line. pd_PrintPage picks one
 * of three layouts by the inherited pirnterType. Each layout builds positions only on the first
 * page event, while pageCount is 0 or less. It places text through the inherited drawstring and
 * queues separator lines into obj_ls. On every page event, queued objects are then drawn from
 * objindex up to the next type-1 object, and clear_printobj runs once no pages remain.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace CommonClass
{
    /// <summary>
    /// Plain record for one dish row. The layouts here read only foodname, note and count, and note
    /// must not be null because its Length is tested.
    /// </summary>
    class fooddetails
    {
        public string foodname = string.Empty;
        public string price = string.Empty;
        public string count = string.Empty;
        public string note = string.Empty;
        public string foodtype = string.Empty;
        public string printer = string.Empty;
        public string printer_area = string.Empty;
        public string printertype = string.Empty;
    }
    /// <summary>
    /// Holds the header values and the dish list for one label. The inherited pageCount,
    /// currentpage, objindex and obj_ls carry state from one pd_PrintPage call to the next.
    /// </summary>
    class printlabel_foods_by_type : printlabel
    {
        public string bm_data = "shop.example";

        public string title = "";
        private string nichen = "";
        private string orderid = "";
        private string sourcetype = "";
        private string seatname = "";
        private string checkdate = "";
        private string fuwuyuan = "";
        List<fooddetails> fooditems = new List<fooddetails>();
        /// <summary>
        /// Stores the caller's list reference itself, so rows the caller adds or changes before
        /// printing still appear on the label.
        /// </summary>
        public printlabel_foods_by_type(string _title, string _nichen, List<fooddetails> foods_lst,
            string _orderid, string _sourcetype, string _seatname, string _ordercheckdate, string _fuwuyuang)
        {
            title = _title;
            nichen = _nichen;
            orderid = _orderid;
            sourcetype = _sourcetype;
            seatname = _seatname;
            checkdate = _ordercheckdate;
            fuwuyuan = _fuwuyuang;
            fooditems = foods_lst;
        }
        /// <summary>
        /// Dispatches on pirnterType: 58 selects a layout 48*one_m wide, 80 selects one 72*one_m
        /// wide, and any other value selects the page-scaled layout. Each layout sets HasMorePages
        /// again itself.
        /// </summary>
        public override void pd_PrintPage(object sender, PrintPageEventArgs ev)
        {
            ev.HasMorePages = false;

            if (58 == pirnterType)
            {
                printTYPE_58(ev);
            }
            else if (80 == pirnterType)
            {
                printTYPE_80(ev);
            }
            else
            {
                printTYPE_NO(ev);
            }
        }

        //菜品打印机打印
        private void printTYPE_58(PrintPageEventArgs ev)
        {
            // Layout runs only while pageCount is 0 or less. The pageCount++ at the end of the try
            // block stops later page events from laying out again, so those events only draw what
            // is still queued.
            if (0 >= pageCount)
            {
                Graphics g = ev.Graphics;
                // Sizes are multiples of the inherited one_m: 48 units wide, with a 1-unit side
                // margin and a 5-unit top offset. Because f is 1, every gap below is unscaled.
                float width = 48 * one_m;
                PointF pf = new PointF(0 * one_m, 0 * one_m);
                float paper_margin_lr = 1 * one_m;
                float paper_margin_top = 5 * one_m;
                float f = 1.0f;

                Font ft_title = new Font("宋体", 14, FontStyle.Bold);
                Font ft_content = new Font("宋体", 10);
                Font ft_alll = new Font("宋体", 8.5f);

                try
                {
                    /////////////////餐厅名称/////////////////////
                    pf.Y = paper_margin_top;
                    pf.X = paper_margin_lr;
                    // Each drawstring call gets the width left between the current X and the right
                    // margin, and returns the position fed back into pf for the next item.
                    pf = drawstring(g, title, ft_title, width - pf.X - paper_margin_lr, pf, 2, 0 * f);

                    //////桌台名///////////
                    string strSeatname = "桌号：" + seatname;
                    pf.X = paper_margin_lr;
                    pf = drawstring(g, strSeatname, ft_content, width - pf.X - paper_margin_lr, pf, 1, 1 * f);
                    // A type-3 printobj with a pen and two points, running from X 0 to width at
                    // the current Y, is the rule under the seat line. It is only queued here and
                    // is drawn later by the paging loop.
                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0 * one_m, pf.Y), new PointF(width, pf.Y)));
                    //////菜名///////////
                    pf.Y += 1 * f / one_point;
                    pf.X = paper_margin_lr;
                    pf = drawstring(g, "序", ft_content, width - pf.X - paper_margin_lr, pf, 1, 1 * f);

                    // Moves the cursor back up by one content-font line plus the 1*f/one_point
                    // gap. This undoes drawstring's vertical advance, so "菜名" lands on the same
                    // row as "序", 10*f/one_point to the right.
                    pf.Y -= ft_content.GetHeight(g) + 1 * f / one_point;

                    pf.X = paper_margin_lr + 10 * f / one_point;
                    pf = drawstring(g, "菜名", ft_content, width - pf.X - paper_margin_lr, pf, 1, 1 * f);
                    string str1 = "数量";
                    pf.Y -= ft_content.GetHeight(g) + 1 * f / one_point;
                    // Right-aligns the header by starting it at the right edge minus its measured
                    // width, so the text ends at the right margin.
                    pf.X = width - paper_margin_lr - g.MeasureString(str1, ft_content).Width;
                    pf = drawstring(g, str1, ft_content, width - pf.X - paper_margin_lr, pf, 1, 1 * f);

                    ///////////分隔线/////////////

                    pf.Y -= 1 * f / one_point;
                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0 * one_m, pf.Y), new PointF(width, pf.Y)));

                    pf.Y += 1 * f / one_point;
                    // One row per dish, holding its number, name with note, and count. An empty
                    // list prints just the headers, the two rules and the footer lines.
                    for (int i = 0; i < fooditems.Count; i++)
                    {
                        //菜品情况
                        pf.X = paper_margin_lr;
                        // Row numbers start at 1, so the first dish shows "1.".
                        pf = drawstring(g, (i + 1).ToString() + ".", ft_content, width - pf.X - paper_margin_lr, pf, 1, 1 * f);

                        string food_note = fooditems[i].foodname;
                        // The note is appended in parentheses only when it is non-empty; for
                        // example, name A with note B prints as A(B).
                        if (0 < fooditems[i].note.Length)
                            food_note += "(" + fooditems[i].note + ")";

                        // Steps back up to the number's row so the name starts beside it,
                        // 6*f/one_point from the left margin.
                        pf.Y -= ft_content.GetHeight(g) + 1 * f / one_point;

                        pf.X = paper_margin_lr + 6 * f / one_point;
                        pf = drawstring(g, food_note, ft_content, width - pf.X - paper_margin_lr, pf, 1, 1 * f);
                        // rightmargin is where the name ended plus a small gap, and the count
                        // starts 5*f/one_point in from the right edge. If that start lies past the
                        // name's end, the cursor goes back up so the count shares the name's row.
                        // Otherwise, as with a long name, the count lands on the next line.
                        float rightmargin = pf.X + 1 * f / one_point;
                        pf.X = width - paper_margin_lr - 5 * f / one_point;
                        if ((pf.X) > (rightmargin))
                        {
                            pf.Y -= ft_content.GetHeight(g) + 1 * f / one_point;
                        }

                        // The count string is printed exactly as given, with no formatting.
                        food_note = fooditems[i].count;
                        pf = drawstring(g, food_note, ft_content, width - pf.X - paper_margin_lr, pf, 1, 1 * f);
                    }
                    ///////////分隔线/////////////
                    pf.Y -= 1 * f / one_point;
                    // Closing rule under the last dish row, across the full width.
                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0 * one_m, pf.Y), new PointF(width, pf.Y)));

                    string str_time = "打印时间：" + checkdate;
                    pf.Y += 1 * f / one_point;
                    pf.X = paper_margin_lr;
                    // Only this layout prints the time in the smaller 8.5-point font, with no
                    // extra gap.
                    pf = drawstring(g, str_time, ft_alll, width - pf.X - paper_margin_lr, pf, 1, 0 * f);

                    string fw_name = "服务员：" + fuwuyuan;
                    pf.X = paper_margin_lr;
                    pf = drawstring(g, fw_name, ft_content, width - pf.X - paper_margin_lr, pf, 1, 1 * f);

                    ////////////打印张数的增加//////////////
                    pageCount++;
                }
                catch
                {
                }
            }
            // If currentpage starts at 0 and pageCount is now 1, the first event sets HasMorePages
            // true. The second sets it false, because 1 < 1 fails; currentpage then counts the
            // events.
            if (currentpage < pageCount)
                ev.HasMorePages = true;
            else
                ev.HasMorePages = false;
            currentpage++;
            // Draws queued objects from objindex onward. A type-1 object is consumed without being
            // drawn and ends this page, so the next event resumes right after it.
            while (objindex < obj_ls.Count)
            {
                printobj obj = obj_ls[objindex];
                if (1 == obj.type)
                {
                    objindex++;
                    break;
                }
                // When drawobj returns false, printing stops. HasMorePages is forced false and the
                // rest of obj_ls is left undrawn.
                if (false == drawobj(obj, ev.Graphics))
                {
                    ev.HasMorePages = false;
                    break;
                }
                objindex++;
            }
            // On the last page, whether it was reached normally or by a forced stop,
            // clear_printobj is called after drawing.
            if (false == ev.HasMorePages)
                clear_printobj();
        }

        //厨 师 机 打印
        private void printTYPE_80(PrintPageEventArgs ev)
        {
            // Same steps as the 58 layout, but 72*one_m wide, and the time line uses the content
            // font instead of a smaller one.
            if (0 >= pageCount)
            {
                Graphics g = ev.Graphics;
                float width = 72 * one_m;
                PointF pf = new PointF(0 * one_m, 0 * one_m);
                float paper_margin_lr = 1 * one_m;
                float paper_margin_top = 5 * one_m;
                float f = 1.0f;

                Font ft_title = new Font("宋体", 14, FontStyle.Bold);
                Font ft_content = new Font("宋体", 10);

                try
                {
                    /////////////////餐厅名称/////////////////////
                    pf.Y = paper_margin_top;
                    pf.X = paper_margin_lr;
                    // The title is placed first at the top offset; every later item is positioned
                    // relative to the point returned here.
                    pf = drawstring(g, title, ft_title, width - pf.X - paper_margin_lr, pf, 2, 0 * f);
                    //////桌台名///////////
                    string seatNo = "桌号：" + seatname;
                    pf.X = paper_margin_lr;
                    pf = drawstring(g, seatNo, ft_content, width - pf.X - paper_margin_lr, pf, 1, 1 * f);

                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0 * one_m, pf.Y), new PointF(width, pf.Y)));
                    //////菜名///////////
                    pf.Y += 1 * f / one_point;
                    pf.X = paper_margin_lr;
                    pf = drawstring(g, "序", ft_content, width - pf.X - paper_margin_lr, pf, 1, 1 * f);

                    pf.Y -= ft_content.GetHeight(g) + 1 * f / one_point;

                    pf.X = paper_margin_lr + 10 * f / one_point;
                    pf = drawstring(g, "菜名", ft_content, width - pf.X - paper_margin_lr, pf, 1, 1 * f);
                    pf.Y -= ft_content.GetHeight(g) + 1 * f / one_point;

                    pf.X = width - paper_margin_lr - g.MeasureString("数量", ft_content).Width;
                    pf = drawstring(g, "数量", ft_content, width - pf.X - paper_margin_lr, pf, 1, 1 * f);

                    ///////////分隔线/////////////

                    pf.Y -= 1 * f / one_point;
                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0 * one_m, pf.Y), new PointF(width, pf.Y)));
                    pf.Y += 1 * f / one_point;
                    for (int i = 0; i < fooditems.Count; i++)
                    {
                        //菜品情况
                        pf.X = paper_margin_lr;
                        pf = drawstring(g, (i + 1).ToString() + ".", ft_content, width - pf.X - paper_margin_lr, pf, 1, 1 * f);

                        string food_note = fooditems[i].foodname;
                        if (0 < fooditems[i].note.Length)
                            food_note += "(" + fooditems[i].note + ")";

                        pf.Y -= ft_content.GetHeight(g) + 1 * f / one_point;

                        pf.X = paper_margin_lr + 6 * f / one_point;
                        pf = drawstring(g, food_note, ft_content, width - pf.X - paper_margin_lr, pf, 1, 1 * f);
                        float rightmargin = pf.X + 1 * f / one_point;
                        pf.X = width - paper_margin_lr - 5 * f / one_point;
                        // Same row test as the 58 layout. The wider page puts the count column
                        // further right, so longer names still share a row with their count.
                        if ( (pf.X)  >  (rightmargin))
                        {
                            
                            pf.Y -= ft_content.GetHeight(g) + 1 * f / one_point;
                        }

                        food_note = fooditems[i].count;

                        pf = drawstring(g, food_note, ft_content, width - pf.X - paper_margin_lr, pf, 1, 1 * f);
                    }
                    ///////////分隔线/////////////
                    pf.Y -= 1 * f / one_point;
                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0 * one_m, pf.Y), new PointF(width, pf.Y)));
                    //显示时间 

                    string str_time = "打印时间：" + checkdate;
                    pf.Y += 1 * f / one_point;
                    pf.X = paper_margin_lr;
                    // Gap 0 equals 0*f here, because f is 1.
                    pf = drawstring(g, str_time, ft_content, width - pf.X - paper_margin_lr, pf, 1, 0);

                    string fw_name = "服务员：" + fuwuyuan;
                    pf.X = paper_margin_lr;
                    pf = drawstring(g, fw_name, ft_content, width - pf.X - paper_margin_lr, pf, 1, 1 * f);

                    ////////////打印张数的增加//////////////
                    pageCount++;
                }
                catch
                {
                }
            }
            // Paging and object drawing below match printTYPE_58 step for step.
            if (currentpage < pageCount)
                ev.HasMorePages = true;
            else
                ev.HasMorePages = false;
            currentpage++;
            while (objindex < obj_ls.Count)
            {
                printobj obj = obj_ls[objindex];
                if (1 == obj.type)
                {
                    objindex++;
                    break;
                }
                if (false == drawobj(obj, ev.Graphics))
                {
                    ev.HasMorePages = false;
                    break;
                }
                objindex++;
            }
            if (false == ev.HasMorePages)
                clear_printobj();
        }
        //这个 普通打印机 打印
        private void printTYPE_NO(PrintPageEventArgs ev)
        {
            // This is the only layout that reads the page size. It scales the width, fonts and
            // every gap by one factor.
            if (0 >= pageCount)
            {
                Graphics g = ev.Graphics;
                float width = 72 * one_m;
                PointF pf = new PointF(0 * one_m, 0 * one_m);
                float paper_margin_lr =  1;
                // Factor = page width / (72*one_m), capped at 3, and it stays 1 when
                // pagesize.Width is 0 or less. For example, a page width of 144*one_m gives 2, so
                // width becomes 144*one_m and the fonts become 28 and 20 points. A page width of
                // 360*one_m would give 5, which is capped to 3.
                if (0 < pagesize.Width)
                {
                    //按纸张宽度缩放，比例最大为3
                    paper_margin_lr = (3 < pagesize.Width / width) ? (3) : (pagesize.Width / width);
                }

                width *= paper_margin_lr;

                // From here paper_margin_top holds the horizontal inset (factor / one_point) and
                // paper_margin_lr holds the top offset (factor times the inherited paper_margin).
                // The text calls below use them that way round.
                float paper_margin_top = paper_margin_lr / one_point;
                // f keeps the factor so that every gap written as n * f / one_point grows with the
                // page.
                float f = paper_margin_lr;
                paper_margin_lr = paper_margin_lr * paper_margin;

                // Font sizes scale by the factor too, so the line-height adjustments from
                // GetHeight below stay consistent with the text.
                Font ft_title = new Font("宋体", 14 * f, FontStyle.Bold);
                Font ft_content = new Font("宋体", 10 * f);

                try
                {
                    /////////////////餐厅名称/////////////////////
                    pf.Y = paper_margin_lr;
                    // Y already holds the scaled top offset; X starts at the scaled inset.
                    pf.X = paper_margin_top;
                    pf = drawstring(g, title, ft_title, width - pf.X - paper_margin_top, pf, 2, 0 * f);
                    //////桌台名///////////
                    string seatNo = "桌号：" + seatname;
                    pf.X = paper_margin_top;
                    pf = drawstring(g, seatNo, ft_content, width - pf.X - paper_margin_top, pf, 1, 1 * f);

                    // Rules still start at X 0 but end at the scaled width.
                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0 * one_m, pf.Y), new PointF(width, pf.Y)));
                    //////菜名///////////
                    pf.Y += 1 * f / one_point;
                    pf.X = paper_margin_top;
                    pf = drawstring(g, "序", ft_content, width - pf.X - paper_margin_top, pf, 1, 1 * f);

                    pf.Y -= ft_content.GetHeight(g) + 1 * f / one_point;

                    pf.X = paper_margin_top + 10 * f / one_point;
                    pf = drawstring(g, "菜名", ft_content, width - pf.X - paper_margin_top, pf, 1, 1 * f);
                    pf.Y -= ft_content.GetHeight(g) + 1 * f / one_point;

                    // The right-aligned header uses the scaled inset as its right margin, matching
                    // the count column below.
                    pf.X = width - paper_margin_top - g.MeasureString("数量", ft_content).Width;
                    pf = drawstring(g, "数量", ft_content, width - pf.X - paper_margin_top, pf, 1, 1 * f);

                    ///////////分隔线/////////////

                    pf.Y -= 1 * f / one_point;
                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0 * one_m, pf.Y), new PointF(width, pf.Y)));
                    pf.Y += 1 * f / one_point;
                    // Rows follow the same steps and row test as the fixed-width layouts, with all
                    // offsets multiplied by the factor.
                    for (int i = 0; i < fooditems.Count; i++)
                    {
                        //菜品情况
                        pf.X = paper_margin_top;
                        pf = drawstring(g, (i + 1).ToString() + ".", ft_content, width - pf.X - paper_margin_top, pf, 1, 1 * f);

                        string food_note = fooditems[i].foodname;
                        if (0 < fooditems[i].note.Length)
                            food_note += "(" + fooditems[i].note + ")";

                        pf.Y -= ft_content.GetHeight(g) + 1 * f / one_point;

                        pf.X = paper_margin_top + 6 * f / one_point;
                        pf = drawstring(g, food_note, ft_content, width - pf.X - paper_margin_top, pf, 1, 1 * f);
                        float rightmargin = pf.X + 1 * f / one_point;
                        // With a factor of 2, the count column starts 10/one_point in from the
                        // right edge instead of 5/one_point.
                        pf.X = width - paper_margin_top - 5 * f / one_point;
                        if ((pf.X) > (rightmargin))
                        {
                            pf.Y -= ft_content.GetHeight(g) + 1 * f / one_point;
                        }

                        food_note = fooditems[i].count;

                        pf = drawstring(g, food_note, ft_content, width - pf.X - paper_margin_top, pf, 1, 1 * f);
                    }
                    ///////////分隔线/////////////
                    pf.Y -= 1 * f / one_point;
                    obj_ls.Add(new printobj(3, new Pen(Color.Black), new PointF(0 * one_m, pf.Y), new PointF(width, pf.Y)));
                    //显示时间 

                    string str_time = "打印时间：" + checkdate;
                    pf.Y += 1 * f / one_point;
                    pf.X = paper_margin_top;
                    // The time line uses the scaled content font with no extra gap.
                    pf = drawstring(g, str_time, ft_content, width - pf.X - paper_margin_top, pf, 1, 0);

                    string fw_name = "服务员：" + fuwuyuan;
                    pf.X = paper_margin_top;
                    pf = drawstring(g, fw_name, ft_content, width - pf.X - paper_margin_top, pf, 1, 1 * f);

                    ////////////打印张数的增加//////////////
                    pageCount++;
                }
                catch
                {
                }
            }
            // Paging and drawing match the other two layouts.
            if (currentpage < pageCount)
                ev.HasMorePages = true;
            else
                ev.HasMorePages = false;
            currentpage++;
            while (objindex < obj_ls.Count)
            {
                printobj obj = obj_ls[objindex];
                if (1 == obj.type)
                {
                    objindex++;
                    break;
                }
                // A failed draw ends the job here too, forcing HasMorePages false.
                if (false == drawobj(obj, ev.Graphics))
                {
                    ev.HasMorePages = false;
                    break;
                }
                objindex++;
            }
            // The queue is handed to clear_printobj only when no further page follows.
            if (false == ev.HasMorePages)
                clear_printobj();
        }
    }
}
