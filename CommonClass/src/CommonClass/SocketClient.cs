using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace CommonClass
{    
    /// <summary>
    /// Messages in both directions are UTF-16 little-endian text (Encoding.Unicode) ended by the
    /// literal "&lt;EOF&gt;". A payload that itself contains "&lt;EOF&gt;" is cut or stripped at
    /// the receiver.
    /// </summary>
    public class SocketClient
    {
        string serverIP = string.Empty;
        int serverPort = 11000;
        /// <summary>
        /// Receive tests this only between reads. stopClient also closes the socket, so a read
        /// blocked in Receive returns or throws.
        /// </summary>
        bool FlagSocketAlive = true;
        Socket client;

        public event EventHandler<myEventArgs> eventRecieveDataFromClient;

        public SocketClient()
        {
        }

        public SocketClient(string serverIPAndPort)
        {
            // These locals hide the fields of the same names. The fields change only in the two
            // assignments below.
            string serverIP = string.Empty;
            string serverPort = string.Empty;
            commonFunction.getServerIPAndPort(serverIPAndPort, ref serverIP, ref serverPort);

            this.serverIP = serverIP;
            // Convert.ToInt32 throws if the port text is not a number, so a bad address string
            // fails construction.
            this.serverPort = Convert.ToInt32(serverPort);
        }
        public void stopClient()
        {
            FlagSocketAlive = false;
            if (client != null)
            {
                // Shutdown throws on a socket that never connected or is already closed. It is
                // swallowed so Close still runs.
                try { client.Shutdown(SocketShutdown.Both); } catch { }
                client.Close();
            }
        }
        public bool connectServer()
        {
            commonFunction.runLog("start to connect <" + serverIP + ":" + serverPort + ">");
            try
            {
                // The long form of IPAddress is IPv4 only, which matches the InterNetwork socket
                // below.
                IPAddress ipAddress = new IPAddress(commonFunction.IPStringToLong(serverIP));
                IPEndPoint remoteEP = new IPEndPoint(ipAddress, serverPort);

                client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                client.Connect(remoteEP);



                commonFunction.runLog("connect to " + serverIP + ":" + serverPort + " successful!");

                // A new Thread is a foreground thread by default, so the process stays alive until
                // Receive returns.
                Thread receiveThread = new Thread(new ThreadStart(Receive));
                receiveThread.Start();
            }
            catch (Exception ee)
            {
                commonFunction.runLog("connect server false! ERR:" + ee.Message);
                return false;
            }
            return true;
        }

        private void Receive()
        {
            try
            {
                string recvAllData = string.Empty;
                // One decoder lives for the whole connection, so a UTF-16 character split across
                // reads is carried over. Example: a 1023-byte read yields 511 characters and keeps
                // one byte for the next read.
                Decoder decoder = System.Text.Encoding.Unicode.GetDecoder();
                while (FlagSocketAlive)
                {
                    byte[] bReceive = new byte[1024];
                    int bytesRead = client.Receive(bReceive);
                    // Zero bytes means the server closed its side.
                    if (bytesRead == 0)
                    {
                        break;
                    }
                    string recvData = decodeChunk(decoder, bReceive, bytesRead);
                    if (recvData.IndexOf("<EOF>") > -1)
                    {
                        recvAllData += recvData;
                        // Every marker in the gathered text is removed. Any text after the marker
                        // in the same read goes out with this message.
                        recvAllData = recvAllData.Replace("<EOF>", "");

                        myMessage recv_mymessage = new myMessage(client.RemoteEndPoint.Serialize().ToString(), recvAllData);
                        // A handler must be attached before connectServer. Raising a null event
                        // throws, which ends the receive loop.
                        eventRecieveDataFromClient(null, new myEventArgs(recv_mymessage));
                        commonFunction.runLog("receive data:" + recvAllData);
                        recvAllData = string.Empty;
                    }
                    else
                    {
                        recvAllData += recvData;
                    }
                }
            }
            catch (Exception ee)
            {
                commonFunction.runLog("receive data false! ERR:" + ee.Message);
            }

            // stopClient may already have closed the socket, so failures here are ignored.
            try
            {
                client.Shutdown(SocketShutdown.Receive);
                client.Close();
            }
            catch { }
        }

        /// <summary>
        /// GetCharCount includes the byte held from the previous call, so the array fits exactly.
        /// Example: one held byte plus 3 new bytes gives 4 bytes, which is 2 characters.
        /// </summary>
        private static string decodeChunk(Decoder decoder, byte[] bytes, int count)
        {
            char[] chars = new char[decoder.GetCharCount(bytes, 0, count)];
            int charCount = decoder.GetChars(bytes, 0, count, chars, 0);
            return new string(chars, 0, charCount);
        }

        /// <summary>
        /// Returns false instead of throwing when the send fails, including when connectServer
        /// never succeeded and client is null.
        /// </summary>
        public bool Send(string data)
        {
            // Convert the string data to byte data using Unicode encoding.
            byte[] byteData = Encoding.Unicode.GetBytes(data + "<EOF>");

            // Send the data to the remote device.
            try
            {
                client.Send(byteData);
                commonFunction.runLog("socket send data:" + data);
            }
            catch (Exception eee)
            {
                commonFunction.runLog("socket send data false! ERR:" + eee.Message);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Waits at most about one second (10 × 100 ms) for connectCallBack. IPStringToLong runs
        /// outside the try, so its failure reaches the caller.
        /// </summary>
        private bool connectToServer(string serverip,int serverport)
        {
            IPEndPoint serverIp = new IPEndPoint(commonFunction.IPStringToLong(serverip), serverport);
            Socket clientSocket = new Socket(serverIp.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            
            try
            {
                // Cleared so that a socket left from an earlier call is not taken as this call's
                // result.
                connectSocket = null;
                clientSocket.BeginConnect(serverIp, new AsyncCallback(connectCallBack), clientSocket);                
                for (int i = 0; i < 10;i++ )
                {
                    if (connectSocket != null)
                    {
                        break;
                    }
                    Thread.Sleep(100);
                }

                if (null == connectSocket)
                {
                    return false;
                }                
            }
            catch
            {
                return false;
            }

            // The callback stores the socket before EndConnect, so a non-null socket only means
            // the attempt finished. Connected tells success from failure.
            if (connectSocket.Connected)
            {
                // After 5 s without progress, Send or Receive throws, and the callers turn that
                // into their failure result.
                connectSocket.SendTimeout = 5000;
                connectSocket.ReceiveTimeout = 5000;
                return true;
            }
            else
            {
                return false;
            }
        }

        private Socket connectSocket = null;
        /// <summary>
        /// Runs on a pool thread. EndConnect errors are swallowed and show up only as Connected
        /// being false.
        /// </summary>
        public void connectCallBack(IAsyncResult ar)
        {
            try
            {
                connectSocket = (Socket)ar.AsyncState;
                connectSocket.EndConnect(ar);
            }
            catch {}
        }


        /// <summary>
        /// Opens one connection per request and closes it afterwards. Returns an empty string on
        /// any failure, so an empty reply cannot be told apart from a failure. Calls on one
        /// instance must not overlap, since they share connectSocket.
        /// </summary>
        public string sendRequestAndGetResponse(string sendData,string serverip,int serverport)
        {
            commonFunction.runLog("start to connect <" + serverip + ":" + serverport + ">");

            if (false == connectToServer(serverip, serverport) )
            {
                commonFunction.runLog("connect <" + serverip + ":" + serverport + "> false!");
                return string.Empty;
            }

            try
            {
                // Encode the data string into a byte array.
                byte[] msg = System.Text.Encoding.Unicode.GetBytes(sendData + "<EOF>");
                // Send the data through the socket.
                try
                {
                    connectSocket.Send(msg);
                    commonFunction.runLog("socket send data:" + sendData);
                }
                catch (Exception eee)
                {
                    connectSocket.Shutdown(SocketShutdown.Both);
                    connectSocket.Close();
                    commonFunction.runLog("socket send data false! ERR:" + eee.Message);
                    return string.Empty;
                }

                // Receive the response from the remote device.
                byte[] recvBuffer = new Byte[1024 * 1024];

                string strAllRecv = string.Empty;
                Decoder decoder = System.Text.Encoding.Unicode.GetDecoder();

                int bytesRec;
                do
                {
                    bytesRec = connectSocket.Receive(recvBuffer, recvBuffer.Length, SocketFlags.None);
                    // A close before the marker arrives drops the partial reply.
                    if (0 >= bytesRec)
                    {
                        connectSocket.Shutdown(SocketShutdown.Both);
                        connectSocket.Close();
                        commonFunction.runLog("socket send data false! server is closed!");
                        return string.Empty;
                    }
                    strAllRecv += decodeChunk(decoder, recvBuffer, bytesRec);
                }
                while (strAllRecv.IndexOf("<EOF>") <= -1);

                // Release the socket.
                connectSocket.Shutdown(SocketShutdown.Both);
                connectSocket.Close();

                strAllRecv = strAllRecv.Replace("<EOF>", "");
                commonFunction.runLog("socket receive data:" + strAllRecv);
                return strAllRecv;
            }
            catch (Exception eee)
            {
                connectSocket.Shutdown(SocketShutdown.Both);
                connectSocket.Close();
                commonFunction.runLog("sendRequestAndGetResponse false! ERR:" + eee.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Sends the path and returns every byte received until the server closes. Returns null if
        /// the connection or send fails, or if a read errors midway, even when bytes were already
        /// received. An orderly close returns the bytes so far, possibly none.
        /// </summary>
        public List<byte> download(string filepath, string serverip, int serverport)
        {
            commonFunction.runLog("start to connect <" + serverip + ":" + serverport + ">");

            if (false == connectToServer(serverip, serverport))
            {
                commonFunction.runLog("connect <" + serverip + ":" + serverport + "> false!");
                return null;
            }

            try
            {
                // Encode the data string into a byte array.
                byte[] msg = System.Text.Encoding.Unicode.GetBytes(filepath + "<EOF>");
                // Send the data through the socket.
                try
                {
                    connectSocket.Send(msg);
                }
                catch (Exception eee)
                {
                    connectSocket.Shutdown(SocketShutdown.Both);
                    connectSocket.Close();
                    commonFunction.runLog("socket send data false! ERR:" + eee.Message);
                    return null;
                }

                // Receive the response from the remote device.
                List<byte> allrecv = new List<byte>();         

                int bytesRec;
                do
                {
                    byte[] recvBuffer = new Byte[1024 * 1024];
                    // Because of the 5 s receive timeout, a pause longer than that ends the
                    // transfer through the catch below.
                    bytesRec = connectSocket.Receive(recvBuffer, recvBuffer.Length, SocketFlags.None);

                    if (0 >= bytesRec)
                    {
                        connectSocket.Shutdown(SocketShutdown.Both);
                        connectSocket.Close();
                        commonFunction.runLog("socket send data over! server is closed!");
                        return allrecv;
                    }

                    byte[] temp = new byte[bytesRec];
                    Array.Copy(recvBuffer, temp, bytesRec);
                    allrecv.AddRange(temp);
                }
                while (true);
            }
            catch (Exception eee)
            {
                connectSocket.Shutdown(SocketShutdown.Both);
                connectSocket.Close();
                commonFunction.runLog("sendRequestAndGetResponse false! ERR:" + eee.Message);
                return null;
            }
        }
    }
}
