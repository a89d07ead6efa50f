using System;
using System.Text;
using System.IO;
using System.Net;

namespace CommonClass
{
    public class HttpClient
    {
        /// <summary>
        /// Returns the response body decoded with encoding, or an empty string on any failure, so
        /// an empty body and an error cannot be told apart.
        /// </summary>
        public static string sendRequestAndGetResponse(string url,Encoding encoding)
        {
            string resp = string.Empty;
            HttpWebRequest req = null;
            HttpWebResponse rsp = null;
            try
            {
                req = (HttpWebRequest)HttpWebRequest.Create(url);
                // GetResponse throws WebException for error status codes, so those also end in an
                // empty result.
                rsp = (HttpWebResponse)req.GetResponse();
            }
            catch (Exception eee)
            {
                commonFunction.runLog("send msg error:" + eee.Message);
                return string.Empty;
            }
            Stream stream = null;
            try
            {
                stream = rsp.GetResponseStream();
            }
            catch (Exception eee)
            {
                commonFunction.runLog("send msg get resp error:" + eee.Message);
                rsp.Close();
                return string.Empty;
            }
            
            StreamReader reader = null;
            try
            {
                reader = new StreamReader(stream, encoding);
                int intBuffLen = 10;
                char[] cbuffer = new char[intBuffLen];
                int i = reader.Read(cbuffer, 0, intBuffLen);
                while (i > 0)
                {
                    resp += new string(cbuffer, 0, i);
                    i = reader.Read(cbuffer, 0, intBuffLen);
                }
            }
            catch (Exception eee)
            {
                commonFunction.runLog("send msg get result error:" + eee.Message);
                // Text read before the failure is discarded rather than returned partially.
                resp = string.Empty;
            }
            rsp.Close();
            reader.Close();

            return resp;
        }
    }


}
