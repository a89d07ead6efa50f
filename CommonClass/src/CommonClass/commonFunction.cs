using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using LitJson;
using NPOI.HSSF.UserModel;

namespace CommonClass
{
    /// <summary>
    /// 显示模式（user32 DEVMODE 的显示部分）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct DEVMODE
    {
        /// <summary>
        /// These fixed 32-character ANSI fields cut off longer names.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string dmDeviceName;
        public short dmSpecVersion;
        public short dmDriverVersion;
        public short dmSize;
        public short dmDriverExtra;
        public int dmFields;
        public int dmPositionX;
        public int dmPositionY;
        public int dmDisplayOrientation;
        public int dmDisplayFixedOutput;
        public short dmColor;
        public short dmDuplex;
        public short dmYResolution;
        public short dmTTOption;
        public short dmCollate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string dmFormName;
        public short dmLogPixels;
        public int dmBitsPerPel;
        public int dmPelsWidth;
        public int dmPelsHeight;
        public int dmDisplayFlags;
        public int dmDisplayFrequency;
        public int dmICMMethod;
        public int dmICMIntent;
        public int dmMediaType;
        public int dmDitherType;
        public int dmReserved1;
        public int dmReserved2;
        public int dmPanningWidth;
        public int dmPanningHeight;

        public override string ToString()
        {
            // With only getCurrentDisplay filling a new struct this reads like "1024x768 32bit
            // 0Hz".
            return dmPelsWidth + "x" + dmPelsHeight + " " + dmBitsPerPel + "bit " + dmDisplayFrequency + "Hz";
        }
    }

    /// <summary>
    /// 服务端与终端共用的函数：协议分隔符、配置文件、日志、JSON、打印、图片、进程、显示
    /// </summary>
    public static class commonFunction
    {
        //协议分隔符：请求与应答的字段之间、字段内的行之间
        public const string SOCKET_SEPARATOR = "<|>";
        /// <summary>
        /// Field text must not contain either separator, or splitting the message would cut it
        /// apart.
        /// </summary>
        public const string CELL_SEPARATOR = "<#>";

        //界面设计的屏幕大小
        public const int SCREEN_W = 1024;
        public const int SCREEN_H = 768;

        public static string LOG_DIR_Name = "\\config\\RensanexLog";
        private static readonly object logLock = new object();

        private static string localPath(string path)
        {
            // On Windows this changes nothing; elsewhere it turns the backslash paths used in this
            // file into native ones.
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        #region 日志
        public static void runLog(string msg)
        {
            try
            {
                // BaseDirectory ends with a separator and LOG_DIR_Name starts with one; trimming
                // avoids a doubled separator. A new file is used each day, named yyyyMMdd.log.
                string dir = localPath(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + LOG_DIR_Name);
                // The lock keeps appends from threads in this process from interleaving. Any
                // failure is swallowed, so logging never throws into the caller.
                lock (logLock)
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                        DateTime.Now.ToString("HH:mm:ss.fff") + " " + msg + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 配置文件（每行 key=value）
        public static string getFromConfigFile(string file, string key)
        {
            string data = string.Empty;
            if (!getDataFromFile(file, ref data))
            {
                return string.Empty;
            }
            foreach (string line in data.Split('\n'))
            {
                int p = line.IndexOf('=');
                // 0 < p skips lines that begin with '=' or hold none. The key matches after
                // trimming, but the value is returned as is, apart from the \r of CRLF files. The
                // first matching line wins. A missing file and a missing key both give an empty
                // string.
                if (0 < p && line.Substring(0, p).Trim() == key)
                {
                    return line.Substring(p + 1).TrimEnd('\r');
                }
            }
            return string.Empty;
        }

        public static bool setToConfigFile(string file, string key, string value)
        {
            string data = string.Empty;
            getDataFromFile(file, ref data);
            List<string> lines = new List<string>();
            bool found = false;
            // \r is dropped, so the file is written back with LF line ends. Blank lines are
            // dropped, and every line with this key is replaced, not just the first. An unreadable
            // file counts as empty, so the result holds only this key.
            foreach (string line in data.Replace("\r", "").Split('\n'))
            {
                int p = line.IndexOf('=');
                if (0 < p && line.Substring(0, p).Trim() == key)
                {
                    lines.Add(key + "=" + value);
                    found = true;
                }
                else if (0 < line.Length)
                {
                    lines.Add(line);
                }
            }
            if (!found)
            {
                lines.Add(key + "=" + value);
            }
            // Keeps a newline after the last line.
            return saveDataToFile(file, string.Join("\n", lines.ToArray()) + "\n");
        }

        public static bool getDataFromFile(string file, ref string data)
        {
            try
            {
                data = File.ReadAllText(localPath(file), Encoding.UTF8);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool saveDataToFile(string file, string data)
        {
            return saveBytesToFile(file, Encoding.UTF8.GetBytes(data));
        }

        public static bool saveBytesToFile(string file, byte[] data)
        {
            try
            {
                file = localPath(file);
                // GetFullPath first, because GetDirectoryName of a bare file name is empty and
                // CreateDirectory would throw on it.
                string dir = Path.GetDirectoryName(Path.GetFullPath(file));
                Directory.CreateDirectory(dir);
                File.WriteAllBytes(file, data);
                return true;
            }
            catch (Exception e)
            {
                runLog("saveBytesToFile " + file + " false! ERR:" + e.Message);
                return false;
            }
        }
        #endregion

        #region 网络
        /// <summary>
        /// IPv4 点分串转为 IPAddress 所用的数值（低字节在前）；不是 IPv4 时抛出异常
        /// </summary>
        public static long IPStringToLong(string ip)
        {
            string[] parts = ip.Trim().Split('.');
            if (4 != parts.Length)
            {
                throw new FormatException("not an IPv4 address: " + ip);
            }
            long ret = 0;
            for (int i = 3; i >= 0; i--)
            {
                ret = (ret << 8) | byte.Parse(parts[i]);
            }
            return ret;
        }

        /// <summary>
        /// IPv4 点分串转为按数值大小排列的整数（高字节在前），用于网段计算
        /// </summary>
        public static long IPStringToLong_math(string ip)
        {
            string[] parts = ip.Trim().Split('.');
            long ret = 0;
            for (int i = 0; i < 4; i++)
            {
                ret = (ret << 8) | byte.Parse(parts[i]);
            }
            return ret;
        }

        public static string IPLongToString_math(long ip)
        {
            // This is the inverse of IPStringToLong_math. Only the low 32 bits are read.
            return ((ip >> 24) & 0xFF) + "." + ((ip >> 16) & 0xFF) + "." + ((ip >> 8) & 0xFF) + "." + (ip & 0xFF);
        }

        public static void getServerIPAndPort(string ipAndPort, ref string ip, ref string port)
        {
            int p = ipAndPort.LastIndexOf(':');
            ip = 0 > p ? ipAndPort : ipAndPort.Substring(0, p);
            port = 0 > p ? string.Empty : ipAndPort.Substring(p + 1);
        }

        public static bool pingIP(string host, ref string validIP)
        {
            try
            {
                foreach (IPAddress addr in Dns.GetHostAddresses(host))
                {
                    // Each address gets 1000 ms. The first that answers is returned. On a DNS or
                    // ping error the result is false and validIP is left unchanged.
                    if (IPStatus.Success == new Ping().Send(addr, 1000).Status)
                    {
                        validIP = addr.ToString();
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        public static bool isNetConnected()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        public static string UrlEncodeUnicode(string s)
        {
            return HttpUtility.UrlEncodeUnicode(s);
        }

        public static string UrlDecodeUnicode(string s)
        {
            return HttpUtility.UrlDecode(s, Encoding.UTF8);
        }

        /// <summary>
        /// 平台请求参数的加密：AES（密钥取 key 的 MD5），结果为 p=URL 编码的 Base64
        /// </summary>
        public static string encrypt(string plain, string key)
        {
            using (Aes aes = Aes.Create())
            using (MD5 md5 = MD5.Create())
            {
                // MD5 gives 16 bytes, so this is AES-128, with the Aes default mode and padding.
                aes.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
                aes.IV = new byte[16];
                byte[] data = Encoding.UTF8.GetBytes(plain);
                byte[] enc = aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
                // Base64 output can hold '+', '/' and '=', which would change meaning in a query
                // string unless escaped.
                return "p=" + Uri.EscapeDataString(Convert.ToBase64String(enc));
            }
        }

        public static bool sendEmail(string displayName, string from, string user, string smtpHost, string to, string htmlBody, string subject)
        {
            try
            {
                MailMessage mail = new MailMessage(new MailAddress(from, displayName), new MailAddress(to));
                mail.Subject = subject;
                mail.Body = htmlBody;
                mail.IsBodyHtml = true;
                SmtpClient smtp = new SmtpClient(smtpHost);
                smtp.Credentials = new NetworkCredential(user, string.Empty);
                smtp.Send(mail);
                return true;
            }
            catch (Exception e)
            {
                runLog("sendEmail false! ERR:" + e.Message);
                return false;
            }
        }

        public static string convertStrTo16(string s, Encoding enc)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in enc.GetBytes(s))
            {
                // Two upper-case hex digits per byte: "A" in UTF-8 gives "41".
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        public static bool ValidateMobile(string mobile)
        {
            // 11 digits: a 1, then 3–9, then nine more digits.
            return Regex.IsMatch(mobile, @"^1[3-9]\d{9}$");
        }
        #endregion

        #region JSON
        public static string makeJson(string msg)
        {
            JsonData jd = new JsonData();
            jd["message"] = msg;
            return jd.ToJson();
        }

        public static void makeJson(string key, string value, ref string json)
        {
            // An empty json starts a new object; otherwise the key is added to, or overwrites a
            // key in, the object parsed from json.
            JsonData jd = 0 < json.Length ? JsonMapper.ToObject(json) : new JsonData();
            jd[key] = value;
            json = jd.ToJson();
        }

        public static void makeJson(string key, List<string> values, ref string json)
        {
            // Whatever json held is replaced. ["a","b"] with key "id" gives
            // [{"id":"a"},{"id":"b"}].
            JsonData jd = new JsonData();
            jd.SetJsonType(JsonType.Array);
            foreach (string v in values)
            {
                JsonData item = new JsonData();
                item[key] = v;
                jd.Add(item);
            }
            json = jd.ToJson();
        }

        /// <summary>
        /// 数据集第一张表：每行一个对象，列值都是字符串
        /// </summary>
        public static void makeJson(DataSet ds, ref string json)
        {
            JsonData jd = new JsonData();
            // Set as an array so a null or table-less set still serialises as an empty array.
            jd.SetJsonType(JsonType.Array);
            if (null != ds && 0 < ds.Tables.Count)
            {
                DataTable dt = ds.Tables[0];
                foreach (DataRow row in dt.Rows)
                {
                    JsonData item = new JsonData();
                    // Set as an object so a table without columns still gives {} per row.
                    item.SetJsonType(JsonType.Object);
                    foreach (DataColumn col in dt.Columns)
                    {
                        item[col.ColumnName] = row[col] == DBNull.Value ? string.Empty : row[col].ToString();
                    }
                    jd.Add(item);
                }
            }
            json = jd.ToJson();
        }

        /// <summary>
        /// 应答里的 JSON：套接字应答（编号 分隔符 状态 分隔符 JSON 分隔符）取第三段；
        /// 平台应答是整段 JSON，数据在 data 下
        /// </summary>
        private static JsonData findJson(string text)
        {
            string json = text;
            // Text without the separator is parsed whole. "7<|>1<|>[{...}]<|>" yields the third
            // field, [{...}].
            int p = text.IndexOf(SOCKET_SEPARATOR);
            if (0 <= p)
            {
                string[] fields = text.Split(new string[] { SOCKET_SEPARATOR }, StringSplitOptions.None);
                json = 2 < fields.Length ? fields[2] : string.Empty;
            }
            JsonData jd = JsonMapper.ToObject(json.Trim());
            // "data" is unwrapped only when it is present and not null; otherwise the whole value
            // is returned.
            if (jd.IsObject && jd.ContainsKey("data") && null != jd["data"])
            {
                return jd["data"];
            }
            return jd;
        }

        public static bool parseJson(ref JsonData obj, string text)
        {
            try
            {
                //一行的数组取其行；空数组里没有对象
                JsonData jd = findJson(text);
                if (jd.IsArray && 0 == jd.Count)
                {
                    return false;
                }
                // Only the first element of an array is returned. On false, obj is left as it was.
                obj = jd.IsArray ? jd[0] : jd;
                return true;
            }
            catch (Exception e)
            {
                runLog("parseJson false! ERR:" + e.Message);
                return false;
            }
        }

        public static int parseJson(ref List<JsonData> list, string text)
        {
            try
            {
                JsonData jd = findJson(text);
                if (!jd.IsArray)
                {
                    // -1 means not an array or unparsable, so that 0 can mean a valid empty
                    // answer.
                    return -1;
                }
                int n = 0;
                for (int i = 0; i < jd.Count; i++)
                {
                    // The "[[{..}],[{..}]]" form (dish options, the empty answer "[[{}]]"): the rows
                    // sit in inner arrays, and an empty row is no row.
                    for (int j = 0; jd[i].IsArray && j < jd[i].Count; j++)
                    {
                        if (0 < jd[i][j].Count)
                        {
                            list.Add(jd[i][j]);
                            n++;
                        }
                    }
                    // Items not wrapped in an inner array are added even when they are empty
                    // objects.
                    if (!jd[i].IsArray)
                    {
                        list.Add(jd[i]);
                        n++;
                    }
                }
                return n;
            }
            catch (Exception e)
            {
                runLog("parseJson false! ERR:" + e.Message);
                return -1;
            }
        }

        public static int parseJson(ref DataTable table, string text)
        {
            List<JsonData> rows = new List<JsonData>();
            int n = parseJson(ref rows, text);
            // A negative result is passed on, with the table untouched.
            if (0 > n)
            {
                return n;
            }
            if (null == table)
            {
                table = new DataTable();
            }
            foreach (JsonData row in rows)
            {
                DataRow dr = table.NewRow();
                // Rows are appended to any table passed in. New keys add string columns as they
                // appear, so a row lacking a key leaves DBNull in that column.
                foreach (string key in row.Keys)
                {
                    if (!table.Columns.Contains(key))
                    {
                        table.Columns.Add(key);
                    }
                    dr[key] = null == row[key] ? string.Empty : row[key].ToString();
                }
                table.Rows.Add(dr);
            }
            return n;
        }
        #endregion

        #region 打印
        public static bool load_printers(ref List<string> printers)
        {
            try
            {
                foreach (string p in PrinterSettings.InstalledPrinters)
                {
                    printers.Add(p);
                }
                return true;
            }
            catch (Exception e)
            {
                runLog("load_printers false! ERR:" + e.Message);
                return false;
            }
        }

        public static PaperSize getPrinterPageSize(string printer)
        {
            try
            {
                PrinterSettings ps = new PrinterSettings();
                if (!string.IsNullOrEmpty(printer))
                {
                    ps.PrinterName = printer;
                }
                // An empty name uses the default printer.
                return ps.DefaultPageSettings.PaperSize;
            }
            catch (Exception e)
            {
                // 打印机不存在时不抛出，交给 print 报告打印失败
                runLog("getPrinterPageSize " + printer + " false! ERR:" + e.Message);
                return new PaperSize();
            }
        }

        public static int print(printlabel label, bool preview)
        {
            return print(label, preview, 1);
        }

        /// <summary>
        /// 在标签的打印机上打印；preview 时先预览。成功返回 1
        /// </summary>
        public static int print(printlabel label, bool preview, int copies)
        {
            try
            {
                PrintDocument pd = new PrintDocument();
                pd.PrinterSettings.PrinterName = label.getPrinter();
                // A copies value of zero or less still prints once. The cast to short suits the
                // type of the Copies property.
                pd.PrinterSettings.Copies = (short)Math.Max(1, copies);
                //Mono 的打印机画布把文字的 1/100 英寸坐标和字号当作点（1/72 英寸）画，真打印时（预览不用）先缩到点；每页同一画布，故先复位。
                //线和图 Mono 自己已按 1/100 英寸换算，printlabel.drawobj 画它们时不用此缩放
                if (null != Type.GetType("Mono.Runtime"))
                {
                    // This handler is added before label.pd_PrintPage so that, with handlers run
                    // in the order added, the scale is already set when the label draws. The
                    // factor is 72/100: a text position of 100 (one inch in 1/100 inch) lands at
                    // 72 points, which is again one inch.
                    pd.PrintPage += (s, e) =>
                    {
                        if (!pd.PrintController.IsPreview)
                        {
                            e.Graphics.ResetTransform();
                            e.Graphics.ScaleTransform(0.72f, 0.72f);
                        }
                    };
                }
                // Must stay after the Mono handler above, or the first page would be drawn before
                // the scale is set.
                pd.PrintPage += label.pd_PrintPage;
                if (preview)
                {
                    PrintPreviewDialog dlg = new PrintPreviewDialog();
                    dlg.Document = pd;
                    //Mono 的预览窗口工具栏是 ToolBar，其“打印”按钮（第一个）不打印，由此打印（预览换掉了文档的打印控制器，先换回）；
                    //.NET 的是 ToolStrip，按钮自己打印
                    foreach (Control c in dlg.Controls)
                    {
                        if (c is ToolBar)
                        {
                            ((ToolBar)c).ButtonClick += (s, e) =>
                            {
                                // Only the first button prints here; the other toolbar buttons
                                // keep their own behaviour.
                                if (0 == ((ToolBar)s).Buttons.IndexOf(e.Button))
                                {
                                    pd.PrintController = new StandardPrintController();
                                    pd.Print();
                                }
                            };
                        }
                    }
                    dlg.ShowDialog();
                }
                else
                {
                    pd.Print();
                }
                // 1 is returned once the dialog closes, whether or not anything was printed from
                // the preview. Any exception gives -1.
                return 1;
            }
            catch (Exception e)
            {
                runLog("print false! ERR:" + e.Message);
                return -1;
            }
        }

        /// <summary>
        /// 开钱箱：钱箱接在小票打印机上，打印机收到 ESC p 脉冲指令时弹开
        /// </summary>
        public static void openQianxiang(string printer)
        {
            try
            {
                Process p = new Process();
                // The raw option makes lp pass the bytes through unfiltered. The name is quoted so
                // printer names with spaces stay one argument.
                p.StartInfo = new ProcessStartInfo("lp", "-d \"" + printer + "\" -o raw");
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.Start();
                p.StandardInput.BaseStream.Write(new byte[] { 27, 112, 0, 25, 250 }, 0, 5);
                // Closing stdin ends lp's input. Without it lp keeps waiting and WaitForExit runs
                // out its 5 s.
                p.StandardInput.Close();
                p.WaitForExit(5000);
            }
            catch (Exception e)
            {
                runLog("openQianxiang " + printer + " false! ERR:" + e.Message);
            }
        }

        /// <summary>
        /// 从 start 起，宽度不超过 width 的最长子串；至少一个字
        /// </summary>
        public static string subStringByWidth(string s, int start, float width, Font font, Graphics g)
        {
            // len starts at 1, so one character is returned even when it is wider than width. Each
            // pass measures one more character.
            int len = 1;
            while (start + len < s.Length && g.MeasureString(s.Substring(start, len + 1), font).Width <= width)
            {
                len++;
            }
            // Min keeps the length inside the string when start is its last character.
            return s.Substring(start, Math.Min(len, s.Length - start));
        }
        #endregion

        #region 界面
        public static int widthForString(string s, Font font, Graphics g)
        {
            // Trailing spaces count too: formatString pads with them until the width is reached.
            using (StringFormat sf = new StringFormat(StringFormat.GenericDefault))
            {
                sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                // MeasureString leaves out trailing spaces by default. Without this flag, padding
                // with spaces would never widen the measured string, and the loop in formatString
                // would not end.
                return (int)Math.Ceiling(g.MeasureString(s, font, int.MaxValue, sf).Width);
            }
        }

        /// <summary>
        /// 用 fill 把 s 填到 width 宽：align -1 靠左，0 居中，1 靠右；cut 时过长的部分截去
        /// </summary>
        public static string formatString(string s, int width, string fill, int align, bool cut, Font font, Graphics g)
        {
            if (cut)
            {
                // At least one character is kept, even if it alone is wider than width.
                while (1 < s.Length && widthForString(s, font, g) > width)
                {
                    s = s.Substring(0, s.Length - 1);
                }
            }
            string left = string.Empty, right = string.Empty;
            // An empty fill would add nothing on each pass, so it ends the loop at once. Padding
            // grows by whole copies of fill, so the result can fall short of width by less than
            // one fill.
            while (0 < fill.Length && widthForString(left + s + right + fill, font, g) <= width)
            {
                // When centring, the first fill goes on the left (both sides empty), the next on
                // the right, and so on. For example, three fills give two on the left and one on
                // the right.
                if (0 > align || (0 == align && left.Length > right.Length))
                {
                    right += fill;
                }
                else
                {
                    left += fill;
                }
            }
            return left + s + right;
        }

        public static Image getImage(Image img, RotateFlipType type)
        {
            if (null == img)
            {
                return null;
            }
            // The clone is rotated, so the caller's image is left unchanged.
            Image ret = (Image)img.Clone();
            ret.RotateFlip(type);
            return ret;
        }

        public static Image ByteToImage(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                // The copy into a new Bitmap lets the result outlive the stream; an Image made by
                // FromStream needs its stream left open.
                return new Bitmap(Image.FromStream(ms));
            }
        }

        public static byte[] ImageToByte(Image img, string filetype)
        {
            System.Drawing.Imaging.ImageFormat format = System.Drawing.Imaging.ImageFormat.Png;
            // Any unlisted type, and an empty one, saves as PNG. A leading dot and upper case are
            // accepted (".JPG").
            switch (filetype.Trim('.').ToLower())
            {
                case "jpg":
                case "jpeg":
                    format = System.Drawing.Imaging.ImageFormat.Jpeg;
                    break;
                case "bmp":
                    format = System.Drawing.Imaging.ImageFormat.Bmp;
                    break;
                case "gif":
                    format = System.Drawing.Imaging.ImageFormat.Gif;
                    break;
            }
            using (MemoryStream ms = new MemoryStream())
            {
                new Bitmap(img).Save(ms, format);
                return ms.ToArray();
            }
        }

        public static Point getMousePositionForControl(Control ctl)
        {
            return ctl.PointToClient(Control.MousePosition);
        }

        public static bool isMouseInControl(Control ctl)
        {
            return ctl.ClientRectangle.Contains(getMousePositionForControl(ctl));
        }

        /// <summary>
        /// 汉字取拼音首字母（按 GB2312 一级汉字的分区），其他字符原样
        /// </summary>
        public static string GetSpellCode(string s)
        {
            int[] areas = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
            string letters = "ABCDEFGHJKLMNOPQRSTWXYZ";
            Encoding gb = Encoding.GetEncoding("GB2312");
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                byte[] b = gb.GetBytes(c.ToString());
                // Characters that do not encode to two GB2312 bytes get code 0, match no range,
                // and are kept as they are.
                int code = 2 == b.Length ? b[0] * 256 + b[1] : 0;
                char letter = c;
                // The loop runs over the 23 letters, one fewer than the bounds, so areas[i + 1]
                // stays in range. Codes at or above the last bound are kept unchanged. The letters
                // skip I, U and V, since no pinyin syllable starts with them.
                for (int i = 0; i < letters.Length; i++)
                {
                    if (code >= areas[i] && code < areas[i + 1])
                    {
                        letter = letters[i];
                        break;
                    }
                }
                sb.Append(letter);
            }
            return sb.ToString();
        }
        #endregion

        #region 进程
        public static bool isAppRuning(string name)
        {
            bool created;
            // "Global\\" makes the name shared across sessions on Windows. created is false when
            // another process already has the name.
            Mutex m = new Mutex(true, "Global\\" + name, out created);
            GC.KeepAlive(m);
            // Kept in a static field so the mutex lives as long as the process; GC.KeepAlive only
            // protects it until this method returns.
            appMutex = m;
            return !created;
        }
        private static Mutex appMutex;

        public static void startProc(string file)
        {
            try
            {
                Process.Start(file);
            }
            catch (Exception e)
            {
                runLog("startProc " + file + " false! ERR:" + e.Message);
            }
        }

        public static void killProc(string name)
        {
            // Each process is killed on its own, so one failure does not stop the rest. The name
            // has no ".exe".
            foreach (Process p in Process.GetProcessesByName(name))
            {
                try
                {
                    p.Kill();
                }
                catch (Exception e)
                {
                    runLog("killProc " + name + " false! ERR:" + e.Message);
                }
            }
        }
        #endregion

        #region 显示模式
        public static bool getCurrentDisplay(ref DEVMODE dm)
        {
            // Only the primary screen is read. Fields not set here keep the caller's values, so
            // dmDisplayFrequency stays as passed in.
            Rectangle r = Screen.PrimaryScreen.Bounds;
            dm.dmPelsWidth = r.Width;
            dm.dmPelsHeight = r.Height;
            dm.dmBitsPerPel = Screen.PrimaryScreen.BitsPerPixel;
            dm.dmDeviceName = Screen.PrimaryScreen.DeviceName ?? string.Empty;
            dm.dmFormName = string.Empty;
            return true;
        }

        /// <summary>
        /// On success the list always gains exactly one entry.
        /// </summary>
        public static bool getDisplaySettings(ref List<DEVMODE> list)
        {
            DEVMODE dm = new DEVMODE();
            if (!getCurrentDisplay(ref dm))
            {
                return false;
            }
            list.Add(dm);
            return true;
        }

        /// <summary>
        /// 显示器是设备：这里不改分辨率，只记日志
        /// </summary>
        public static void setDisplay(DEVMODE dm)
        {
            runLog("setDisplay " + dm.ToString());
        }
        #endregion

        #region Excel
        /// <summary>
        /// 导出 Excel（.xls）：columns 为 列名 -> 表头，按其顺序输出
        /// </summary>
        public static void exportExcel(string path, DataTable dt, Dictionary<string, string> columns)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            // A table without a name goes on "Sheet1".
            NPOI.SS.UserModel.ISheet sheet = book.CreateSheet(string.IsNullOrEmpty(dt.TableName) ? "Sheet1" : dt.TableName);
            NPOI.SS.UserModel.IRow header = sheet.CreateRow(0);
            List<string> names = new List<string>();
            foreach (KeyValuePair<string, string> kv in columns)
            {
                // Keys that are not columns of the table are skipped. Header cells are packed with
                // no gaps, so the cell index is names.Count.
                if (dt.Columns.Contains(kv.Key))
                {
                    header.CreateCell(names.Count).SetCellValue(kv.Value);
                    names.Add(kv.Key);
                }
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                NPOI.SS.UserModel.IRow row = sheet.CreateRow(i + 1);
                for (int j = 0; j < names.Count; j++)
                {
                    // Every value is written as text; DBNull becomes an empty cell.
                    row.CreateCell(j).SetCellValue(dt.Rows[i][names[j]].ToString());
                }
            }
            // FileMode.Create replaces an existing file.
            using (FileStream fs = new FileStream(localPath(path), FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }
        #endregion
    }
}
