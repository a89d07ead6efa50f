/*
 * Gathers small shared helpers: date format strings, a key/content message that myEventArgs
 * carries for events, a lock-guarded list of objects looked up by string key, a holder for IP
 * address, subnet and gateway that lists host addresses, and a plain record of file size, type and
 * name. objectList keeps entries in insertion order and finds keys by linear scan, so duplicate
 * keys are allowed and the earliest match wins.
 */
using System;
using System.Collections.Generic;

namespace CommonClass
{
    public class commonDefine
    {
        public commonDefine()
        {
        }
        public static string dateTime_formatString = @"yyyy-MM-dd HH:mm:ss";
        public static string dateTime_formatString_today = @"yyyy-MM-dd 00:00:00";
        public static string dateTime_formatString_today_end = @"yyyy-MM-dd 23:59:59";
        public static string dateTime_formatString_day = @"yyyy-MM-dd";
        public static string dateTime_formatString_month = @"yyyy-MM";
        /// <summary>
        /// The 00 here and the 32 below are copied literally by the formatter, so when compared as
        /// text the result sorts before or after every real day of that month.
        /// </summary>
        public static string dateTime_formatString_month_begin = @"yyyy-MM-00 00:00:00";
        public static string dateTime_formatString_month_end = @"yyyy-MM-32 00:00:00";
    }
    public class myMessage
    {
        public string key;
        public string content;

        public myMessage(string tmpKey, string tmpContent)
        {
            this.key = tmpKey;
            this.content = tmpContent;
        }
    }
    public class myEventArgs : EventArgs
    {
        private myMessage message;
        public myEventArgs(myMessage s)
        {
            message = s;
        }
        public myMessage Message
        {
            get { return message; }
            set { message = value; }
        }
    }
    public class objectList
    {
        /// <summary>
        /// Keeps entries in insertion order, and the list itself is the lock object for add, remove
        /// and get.
        /// </summary>
        List<keyObject> obList;
        public objectList()
        {
            obList = new List<keyObject>();
        }
        public void add(string key, object oneObject)
        {
            keyObject t = new keyObject(key, oneObject);
            //SocketServer 的各连接在各自线程里同时增删，List 不能并发改
            lock (obList)
            {
                obList.Add(t);
            }
        }
        public void add(string key, object oneObject, FlagEnum flag)
        {
            keyObject t = new keyObject(key, oneObject);
            // COVER drops only the first entry with that key and then appends the new one at the
            // end, so that key moves to the back.
            if (FlagEnum.COVER == flag)
            {
                foreach (keyObject tp in this.obList)
                {
                    if (tp.key == key)
                    {
                        this.obList.Remove(tp);
                        // Leaving the loop right after Remove is required, because going on to
                        // enumerate a list that has just changed would throw.
                        break;
                    }
                }
            }
            obList.Add(t);
        }
        public void remove(string key)
        {
            lock (obList)
            {
                foreach (keyObject tp in this.obList)
                {
                    if (tp.key == key)
                    {
                        this.obList.Remove(tp);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Scans linearly and returns the first match's object, or null when no key matches, which
        /// a caller cannot tell apart from a stored null.
        /// </summary>
        public object get(string key)
        {
            lock (obList)
            {
                foreach (keyObject tp in this.obList)
                {
                    if (tp.key == key)
                    {
                        return tp.ob;
                    }
                }
            }
            return null;
        }
        public int getCount()
        {
            return obList.Count;
        }
        class keyObject
        {
            public object ob;
            public string key=string.Empty;
            public keyObject(string tmpKey, object tmpOB)
            {
                this.key = tmpKey;
                this.ob = tmpOB;
            }
        }
    }
    public class myNet
    {
        public string ip = string.Empty;
        public string subnet = string.Empty;
        public string gateway = string.Empty;
        public List<string> getAllIpInSubnet()
        {
            List<string> allIpInSubnet = new List<string>();
            try
            {
                long lIp=commonFunction.IPStringToLong_math(this.ip);
                long lSubnet=commonFunction.IPStringToLong_math(this.subnet);
                long l255 = commonFunction.IPStringToLong_math("255.255.255.255");

                // This is the remainder of the all-ones value divided by the mask, and the loop
                // adds that many addresses after the prefix.
                long cIP=l255%lSubnet;//可用最大ip数

                long prefix = lIp&lSubnet;//前缀
                // Addresses run from prefix+1 through prefix+cIP. A zero mask makes % throw, and
                // the empty catch then returns the list as collected so far, which here is empty.
                for (int i = 1; i <= cIP; i++)
                {
                    allIpInSubnet.Add(commonFunction.IPLongToString_math(prefix + i));
                }
                
            }
            catch { }
            return allIpInSubnet;
        }

    }
    public class myFileInfo
    {
        public long size;
        public string type = string.Empty;
        public string name = string.Empty;
        public string other = string.Empty;
    }
    
}
