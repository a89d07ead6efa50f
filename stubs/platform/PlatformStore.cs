// Stand-in for the online platform that the server obtezo and the
// terminal evdarix call over HTTP. Not the real platform: it keeps only what the two programs send and read.
// This file: the kept data (in memory and in a JSON file), the decryption of "p" and the parsing of the
// plain parameter text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using LitJson;

namespace platform
{
    /// <summary>
    /// All data of the stand-in as one JSON object. Every value is a string, as the callers read them
    /// with ToString().
    /// </summary>
    class PlatformStore
    {
        public const string TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        // the lists kept in the file
        public const string USERS = "users";            // user_ID, nichen, name, password
        public const string SHOPS = "shops";            // shopid, name, addr, tel, user_ID, createTime
        public const string REGS = "shopregs";          // telnum, values, updateTime
        public const string SERVICES = "services";      // shopid, serviceId, service, serviceName, versionId, versionName, expiryTime, createTime, updateTime
        public const string SEATS = "seats";            // seatid, shopid, name, shuoming, checkdate
        public const string FOODTYPES = "foodtypes";    // sjcl_id, shopid, name, checkdate
        public const string FOODS = "foods";            // sjcp_id, shopid, sjcp_name, sjcl_name, price_obrotix, photo, tastes, volumes, beizhu, checkdate
        public const string TAKINGS = "takings";        // shopid, day, values, shopname, totalmoney, ..., updateTime
        public const string SHOPORDERS = "shoporders";  // shopid, danhao, seatlst, jifenma, totalmoney, danstate, state, userid, zhekou, updateTime
        public const string ORDERS = "orders";          // id, shopid, danhao, ..., items[]
        public const string COUPONS = "coupons";        // id, shopid, user_id, promotion_name, discount, state, danhao
        public const string VERSIONS = "versions";      // version_type, version_name, url, checkdate

        static readonly string[] LISTS = { USERS, SHOPS, REGS, SERVICES, SEATS, FOODTYPES, FOODS, TAKINGS, SHOPORDERS, ORDERS, COUPONS, VERSIONS };

        private readonly string file;
        public JsonData data;

        public PlatformStore(string _file)
        {
            file = _file;
            if (File.Exists(file))
            {
                data = JsonMapper.ToObject(File.ReadAllText(file, Encoding.UTF8));
            }
            else
            {
                data = new JsonData();
                data.SetJsonType(JsonType.Object);
            }
            foreach (string name in LISTS)
            {
                if (!has(data, name) || !data[name].IsArray)
                {
                    data[name] = newArray();
                }
            }
            if (!has(data, "nextId"))
            {
                data["nextId"] = "1";
            }
            // seconds between two order polls, answered by systemInfo
            if (!has(data, "interval"))
            {
                data["interval"] = "300";
            }
        }

        public JsonData list(string name)
        {
            return data[name];
        }

        /// <summary>Replaces a whole list (used to drop rows).</summary>
        public void setList(string name, JsonData array)
        {
            data[name] = array;
        }

        public string newId()
        {
            int n = int.Parse(data["nextId"].ToString());
            data["nextId"] = (n + 1).ToString();
            return n.ToString();
        }

        public JsonData find(string name, Func<JsonData, bool> pred)
        {
            JsonData l = data[name];
            for (int i = 0; i < l.Count; i++)
            {
                if (pred(l[i]))
                {
                    return l[i];
                }
            }
            return null;
        }

        public List<JsonData> findAll(string name, Func<JsonData, bool> pred)
        {
            List<JsonData> r = new List<JsonData>();
            JsonData l = data[name];
            for (int i = 0; i < l.Count; i++)
            {
                if (pred(l[i]))
                {
                    r.Add(l[i]);
                }
            }
            return r;
        }

        public void save()
        {
            StringBuilder sb = new StringBuilder();
            JsonWriter w = new JsonWriter(sb);
            w.PrettyPrint = true;
            data.ToJson(w);
            string tmp = file + ".tmp";
            File.WriteAllText(tmp, sb.ToString(), new UTF8Encoding(false));
            if (File.Exists(file))
            {
                File.Delete(file);
            }
            File.Move(tmp, file);
        }

        public static string now()
        {
            return DateTime.Now.ToString(TIME_FORMAT);
        }

        #region JSON helpers
        public static bool has(JsonData o, string key)
        {
            return null != o && o.IsObject && o.ContainsKey(key);
        }

        /// <summary>The value as text, empty when missing.</summary>
        public static string s(JsonData o, string key)
        {
            return has(o, key) && null != o[key] ? o[key].ToString() : string.Empty;
        }

        public static JsonData newArray()
        {
            JsonData a = new JsonData();
            a.SetJsonType(JsonType.Array);
            return a;
        }

        public static JsonData newObject()
        {
            JsonData o = new JsonData();
            o.SetJsonType(JsonType.Object);
            return o;
        }

        /// <summary>A new object holding only the given keys of src (missing ones as "").</summary>
        public static JsonData copy(JsonData src, params string[] keys)
        {
            JsonData o = newObject();
            foreach (string k in keys)
            {
                o[k] = s(src, k);
            }
            return o;
        }
        #endregion

        #region request decoding
        /// <summary>
        /// The reverse of commonFunction.encrypt: Base64 text of AES-128-CBC, key = MD5 of the UTF-8 key,
        /// IV = 16 zero bytes, PKCS7 padding.
        /// </summary>
        public static string decrypt(string base64, string key)
        {
            byte[] enc = Convert.FromBase64String(base64);
            using (Aes aes = Aes.Create())
            using (MD5 md5 = MD5.Create())
            {
                aes.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
                aes.IV = new byte[16];
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                byte[] plain = aes.CreateDecryptor().TransformFinalBlock(enc, 0, enc.Length);
                return Encoding.UTF8.GetString(plain);
            }
        }

        /// <summary>The value of "p" in a raw query or form body ("p=" + Uri.EscapeDataString(Base64)).</summary>
        public static string getP(string raw)
        {
            foreach (string part in raw.Split('&'))
            {
                if (part.StartsWith("p="))
                {
                    return Uri.UnescapeDataString(part.Substring(2));
                }
            }
            return null;
        }

        /// <summary>
        /// The callers join "name=value" with "&amp;" without escaping the values, so a piece that does not
        /// start with a parameter name belongs to the value before it.
        /// </summary>
        public static Dictionary<string, string> parseParams(string plain)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            string last = null;
            foreach (string seg in plain.Split('&'))
            {
                int eq = seg.IndexOf('=');
                if (0 < eq && isName(seg.Substring(0, eq)))
                {
                    last = seg.Substring(0, eq);
                    d[last] = seg.Substring(eq + 1);
                }
                else if (null != last)
                {
                    d[last] += "&" + seg;
                }
            }
            return d;
        }

        static bool isName(string n)
        {
            foreach (char c in n)
            {
                if (!(char.IsLetterOrDigit(c) || '_' == c) || c > 127)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Splits a SQL-like value list: 'a','b''c',3 gives a / b'c / 3.
        /// </summary>
        public static List<string> tokens(string s)
        {
            List<string> r = new List<string>();
            int i = 0;
            while (i < s.Length)
            {
                while (i < s.Length && ' ' == s[i]) i++;
                if (i >= s.Length) break;
                if ('\'' == s[i])
                {
                    StringBuilder sb = new StringBuilder();
                    i++;
                    while (i < s.Length)
                    {
                        if ('\'' == s[i])
                        {
                            if (i + 1 < s.Length && '\'' == s[i + 1])
                            {
                                sb.Append('\'');
                                i += 2;
                                continue;
                            }
                            i++;
                            break;
                        }
                        sb.Append(s[i]);
                        i++;
                    }
                    r.Add(sb.ToString());
                    while (i < s.Length && ',' != s[i]) i++;
                    i++;
                }
                else
                {
                    int j = s.IndexOf(',', i);
                    if (0 > j) j = s.Length;
                    r.Add(s.Substring(i, j - i).Trim());
                    i = j + 1;
                }
            }
            return r;
        }
        #endregion
    }
}
