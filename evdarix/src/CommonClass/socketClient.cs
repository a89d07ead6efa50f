using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace CommonClass
{
    public class SocketClient
    {
        private string serverIP = string.Empty;
        private int serverPort = 11000;
        private Socket client = null;
        public event EventHandler<myEventArgs> eventRecieveDataFromClient;

        public SocketClient() { }

        public SocketClient(string serverIPAndPort)
        {
            string ip = string.Empty, port = string.Empty;
            commonFunction.getServerIPAndPort(serverIPAndPort, ref ip, ref port);
            serverIP = ip;
            serverPort = Convert.ToInt32(port);
        }

        /// <summary>
        /// 停止客户端
        /// </summary>
        public void stopClient()
        {

        }

        public bool connectServer()
        {
            commonFunction.runLog("start to connect <" + serverIP + ":" + serverPort + ">");
            try
            {
                // The address is built from IPStringToLong, so only IPv4 text works here; the
                // socket below is IPv4 TCP to match.
                IPAddress ip = new IPAddress(commonFunction.IPStringToLong(serverIP));
                IPEndPoint endp = new IPEndPoint(ip, serverPort);
                client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                client.Connect(endp);
                commonFunction.runLog("connect to " + serverIP + ":" + serverPort + " successful!");

                // Receiving runs on its own thread so connectServer returns right after the
                // connect; events are raised on that thread, not the UI thread.
                Thread t4 = new Thread(Receive);
                t4.Start();
            }
            catch(Exception ex)
            {
                commonFunction.runLog("connect server false! ERR:"+ex.Message);
                return false;
            }
            return true;
        }

        private void Receive()
        {
            try
            {
                string resvData = string.Empty;
                bool u = false;
                bool d = false;
                byte[] buf = new byte[2];
                //接收数据并当作字符串输出
                while (true)
                {
                    byte[] result = new byte[1024];
                    int receive = client.Receive(result);
                    if (receive <= 0)
                    {
                        break;
                    }
                    // The stream is UTF-16LE, two bytes per char, but a read can end mid-char. An
                    // odd byte count means one byte is left over; it is held in buf[0] and u marks
                    // that a half char is pending. Example: reads of 5 then 3 bytes decode as 2
                    // chars, then buf plus the first byte of the second read, then 1 more char.
                    if (receive % 2 == 0)
                        d = false;
                    else
                        d = true;
                    // A pending half char is completed with the first byte of this read; the
                    // remaining receive-1 bytes then start at offset 1, so an even count leaves
                    // one byte over and an odd count leaves none.
                    if (u)
                    {
                        buf[1] = result[0];
                        resvData += Encoding.Unicode.GetString(buf, 0, 2);
                        if (d)
                        {
                            resvData += Encoding.Unicode.GetString(result, 1, receive - 1);
                            u = false;
                        }
                        else
                        {
                            resvData += Encoding.Unicode.GetString(result, 1, receive - 2);
                            buf[0] = result[receive - 1];
                            u = true;
                        }
                    }
                    else
                    {
                        if (d)
                        {
                            resvData += Encoding.Unicode.GetString(result, 0, receive - 1);
                            buf[0] = result[receive - 1];
                            u = true;
                        }
                        else
                        {
                            resvData += Encoding.Unicode.GetString(result, 0, receive);
                            u = false;
                        }
                    }

                    // The marker is searched in the whole accumulated text, so it is found even
                    // when it spans two reads. Any text already received after the marker stays in
                    // resvData and is cleared with it.
                    if (resvData.IndexOf("<EOF>") > -1)
                    {
                        resvData = resvData.Replace("<EOF>", "");
                        // The sender string is the serialized remote endpoint's ToString, not a
                        // readable address.
                        myMessage msg = new myMessage(client.RemoteEndPoint.Serialize().ToString(), resvData);
                        // Invoke throws if no handler is attached; the catch below then ends the
                        // receive loop and the socket is closed.
                        eventRecieveDataFromClient.Invoke(null, new myEventArgs(msg));
                        commonFunction.runLog("receive data:" + resvData);
                        resvData = string.Empty;
                    }
                }
            }
            catch(Exception ex)
            {
                commonFunction.runLog("receive data false! ERR:" + ex.Message);
            }
            // Reached on a clean close (zero bytes), on any receive error, and after a handler
            // exception; the socket is closed in every case, so Send fails afterwards until
            // connectServer is called again.
            client.Shutdown(SocketShutdown.Receive);
            client.Close();
        }

        public bool Send(string data)
        {

            // Messages are framed by appending the end marker before UTF-16 encoding; a message
            // whose text contains the marker would be split early by the receiver.
            byte[] sendData = Encoding.Unicode.GetBytes(data + "<EOF>");
            //发送信息
            try
            {
                // Throws into the catch if connectServer was never called or failed, since client
                // is then null.
                client.Send(sendData);
                commonFunction.runLog("socket send data:" + data);
            }
            catch(Exception ex)
            {
                commonFunction.runLog("socket send data false! ERR:" + ex.Message);
                return false;
            }
            return true;
        }

        private Socket connectSocket = null;
        /// <summary>
        /// 用于服务端，连接
        /// </summary>
        /// <param name="serverip"></param>
        /// <param name="serverport"></param>
        /// <returns></returns>
        private bool connectToServer(string serverip, int serverport)
        {
            // The connect waits at most about one second: ten polls of 100 ms for the callback to
            // set connectSocket. A slower connect returns false though it may still complete
            // later.
            IPEndPoint ipPort = new IPEndPoint(commonFunction.IPStringToLong(serverip), serverport);
            Socket cconnectSocket = new Socket(ipPort.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                // Cleared first so a socket left from an earlier call is not taken as this
                // connect's result.
                connectSocket = null;
                cconnectSocket.BeginConnect(ipPort, new AsyncCallback(connectCallBack), cconnectSocket);
                for (int i = 0; i < 10; i++)
                {
                    if (connectSocket != null)
                    {
                        break;
                    }
                    Thread.Sleep(100);
                }
                if (connectSocket == null)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            // The callback stores the socket before EndConnect, so a failed connect still sets
            // connectSocket; Connected is what tells success from failure.
            if(connectSocket.Connected)
            {
                // Five second timeouts make a stalled Send or Receive throw into the caller's
                // catch instead of blocking forever.
                connectSocket.SendTimeout = 5000;
                connectSocket.ReceiveTimeout = 5000;
                return true;
            }
            return false;

        }
        public void connectCallBack(IAsyncResult ar)
        {
            try
            {
                // AsyncState carries the socket passed to BeginConnect; any EndConnect error is
                // swallowed and left to the Connected check.
                connectSocket = (Socket)ar.AsyncState;
                connectSocket.EndConnect(ar);
            }
            catch
            {

            }
        }


        /// <summary>
        /// One request per connection: connect, send one framed message, read until the end marker,
        /// then close. Returns an empty string on any failure, the same as an empty reply.
        /// </summary>
        public string sendRequestAndGetResponse(string sendData, string serverip, int serverport)
        {
            commonFunction.runLog("start to connect <" + serverip + ":" + serverport + ">");
            if (!connectToServer(serverip,serverport))
            {
                commonFunction.runLog("connect <" + serverip + ":" + serverport + "> false!");
                return string.Empty;
            }
            try
            {
                byte[] sendDatas = Encoding.Unicode.GetBytes(sendData+"<EOF>");
                try
                {
                    connectSocket.Send(sendDatas);  //socket发送数据
                    commonFunction.runLog("socket send data:" + sendData);
                }
                catch(Exception ex)
                {
                    connectSocket.Shutdown(SocketShutdown.Both);
                    connectSocket.Close();
                    commonFunction.runLog("socket send data false! ERR:" + ex.Message);
                    return string.Empty;
                }
                string resvData = string.Empty;
                bool u = false;
                bool d = false;
                byte[] buf = new byte[2];
                while (true)
                {
                    byte[] recv = new byte[1024];
                    int bytes  = connectSocket.Receive(recv);
                    // Unlike Receive, the server closing before the marker arrives is a failure
                    // and returns empty.
                    if (bytes <= 0)
                    {
                        connectSocket.Shutdown(SocketShutdown.Both);   // 禁止发送和接收数据
                        connectSocket.Close();
                        commonFunction.runLog("socket send data false! server is closed!");
                        return string.Empty;
                    }

                    // Same odd-byte carry as in Receive, so a char split across two reads is
                    // rebuilt from buf.
                    if (bytes % 2 == 0)
                        d = false;
                    else
                        d = true;
                    if (u)
                    {
                        buf[1] = recv[0];
                        resvData += Encoding.Unicode.GetString(buf, 0, 2);
                        if (d)
                        {
                            resvData += Encoding.Unicode.GetString(recv, 1, bytes - 1);
                            u = false;
                        }
                        else
                        {
                            resvData += Encoding.Unicode.GetString(recv, 1, bytes - 2);
                            buf[0] = recv[bytes - 1];
                            u = true;
                        }

                    }
                    else
                    {
                        if (d)
                        {
                            resvData += Encoding.Unicode.GetString(recv, 0, bytes - 1);
                            buf[0] = recv[bytes - 1];
                            u = true;
                        }
                        else
                        {
                            resvData += Encoding.Unicode.GetString(recv, 0, bytes );
                            u = false;
                        }
                    }
                    if (resvData.IndexOf("<EOF>") > -1)
                    {
                        resvData = resvData.Replace("<EOF>", "");
                        connectSocket.Shutdown(SocketShutdown.Both);   // 禁止发送和接收数据
                        connectSocket.Close();
                        commonFunction.runLog("socket receive data:" + resvData);
                        return resvData;
                    }
                }
            }
            catch (Exception e)
            {
                connectSocket.Shutdown(SocketShutdown.Both);
                connectSocket.Close();
                commonFunction.runLog("sendRequestAndGetResponse false! ERR:" + e.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Sends the file path framed like a message, then gathers raw bytes until the server
        /// closes; the close is the only end signal, so success returns the list and null means
        /// failure. With the five second receive timeout, a server pause that long aborts the
        /// download and returns null.
        /// </summary>
        public List<byte> download(string filepath, string serverip, int serverport)
        {
            commonFunction.runLog("start to connect <" + serverip + ":" + serverport + ">");
            if (!connectToServer(serverip, serverport))
            {
                commonFunction.runLog("connect <" + serverip + ":" + serverport + "> false!");
                return null;
            }
            try
            {
                byte[] sendDatas = Encoding.Unicode.GetBytes(filepath + "<EOF>");
                try
                {
                    connectSocket.Send(sendDatas);  //socket发送数据
                }
                catch (Exception ex)
                {
                    connectSocket.Shutdown(SocketShutdown.Both);
                    connectSocket.Close();
                    commonFunction.runLog("socket send data false! ERR:" + ex.Message);
                    return null;
                }

                List<byte> retB = new List<byte>();
                while (true)
                {
                    byte[] recv = new byte[1024 * 1024];//一次读1M
                    int bytes = connectSocket.Receive(recv, recv.Length,SocketFlags.None);
                    if (bytes <= 0)
                    {
                        connectSocket.Shutdown(SocketShutdown.Both);   // 禁止发送和接收数据
                        connectSocket.Close();
                        commonFunction.runLog("socket send data over! server is closed!");
                        return retB;
                    }

                    // Only the bytes actually read are copied, so the 1 MB buffer's unused tail
                    // never reaches the result.
                    byte[] buf = new byte[bytes];
                    Array.Copy(recv, buf, bytes);
                    retB.AddRange(buf);
                }
            }
            catch (Exception e)
            {
                connectSocket.Shutdown(SocketShutdown.Both);
                connectSocket.Close();
                commonFunction.runLog("sendRequestAndGetResponse false! ERR:" + e.Message);
                return null;
            }
        }
    }

    public class HttpClient
    {
        /// <summary>
        /// Returns the body decoded with the given encoding, or an empty string on any error,
        /// including non-success HTTP statuses that GetResponse raises as WebException.
        /// </summary>
        public static string sendRequestAndGetResponse(string url, Encoding encoding)
        {
            string str = string.Empty;

            HttpWebRequest req = null;
            HttpWebResponse res = null;
            try
            {
                WebRequest wReq = System.Net.WebRequest.Create(url);
                commonFunction.runLog("http send data:" + url);
                req = (HttpWebRequest)wReq;
                res = (HttpWebResponse)req.GetResponse();
            }
            catch (Exception ex)
            {
                commonFunction.runLog("http send msg error:" + ex.Message);
                return string.Empty;
            }
            Stream resStream = null;
            try
            {
                resStream = res.GetResponseStream();
            }
            catch (Exception ex)
            {
                commonFunction.runLog("http send msg get resp error:" + ex.Message);
                res.Close();
                return string.Empty;
            }

            StreamReader resReader = null;
            try
            {
                resReader = new StreamReader(resStream, encoding);
                // The body is read ten chars at a time and joined by string concatenation, so long
                // bodies cost many copies.
                int bufferLen = 10;
                char[] buffer = new char[bufferLen];

                int cnt = resReader.Read(buffer, 0, bufferLen);

                while (cnt > 0)
                {
                    str += new string(buffer, 0, cnt);

                    cnt = resReader.Read(buffer, 0, bufferLen);
                }
            }
            catch (Exception ex)
            {
                commonFunction.runLog("http send msg get result error:" + ex.Message);
                str = string.Empty;
            }

            // res and resReader are closed only on this path; if the StreamReader constructor
            // threw, resReader is null and Close throws.
            res.Close();
            resReader.Close();
            commonFunction.runLog("http get data:" + str);
            return str;
        }

        /// <summary>
        /// 发送网页请求并返回结果
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string sendRequestAndGetResponse_POST(string url,string data,Encoding encoding)
        {
            string str = string.Empty;
            
            HttpWebRequest req = null;
            HttpWebResponse res = null;

            byte[] b;
            try
            {
                WebRequest wReq = System.Net.WebRequest.Create(url);
                req = (HttpWebRequest)wReq;
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                b = encoding.GetBytes(data);
                // ContentLength must equal the bytes written, so it is set from the encoded array,
                // not the string length.
                req.ContentLength = b.Length;
                // The request stream is not closed here; the body is complete because exactly
                // ContentLength bytes are written before GetResponse.
                req.GetRequestStream().Write(b, 0, b.Length);
                res = (HttpWebResponse)req.GetResponse();
            }
            catch (IndexOutOfRangeException ex)
            {
                commonFunction.runLog("http send msg error:" + ex.Message);
                return string.Empty;
            }
            catch (System.Net.ProtocolViolationException ex)
            {
                commonFunction.runLog("http send msg error:" + ex.Message);
                return string.Empty;
            }
            catch (System.NotSupportedException ex)
            {
                commonFunction.runLog("http send msg error:" + ex.Message);
                return string.Empty;
            }
            catch (System.Net.WebException ex)
            {
                commonFunction.runLog("http send msg error:" + ex.Message);
                return string.Empty;
            }
            catch (Exception ex)
            {
                commonFunction.runLog("http send msg error:" + ex.Message);
                return string.Empty;
            }
            Stream resStream = null;
            try
            {
                resStream = res.GetResponseStream();
            }
            catch (Exception ex)
            {                
                commonFunction.runLog("http send msg get resp error:" + ex.Message);
                res.Close();
                return string.Empty;
            }

            StreamReader resReader = null;
            try
            {
                resReader = new StreamReader(resStream, encoding);
                int bufferLen = 10;
                char[] buffer = new char[bufferLen];

                int cnt = resReader.Read(buffer, 0, bufferLen);

                while (cnt > 0)
                {
                    str += new string(buffer, 0, cnt);

                    cnt = resReader.Read(buffer, 0, bufferLen);
                }
            }
            catch (Exception ex)
            {
                commonFunction.runLog("http send msg get result error:" + ex.Message);
                str = string.Empty;
            }

            res.Close();
            resReader.Close();
            commonFunction.runLog("http get data:" + str);
            return str;
            
        }
    }

}
