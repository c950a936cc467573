/*
 * TCP client that frames each message as a base-128 varint length followed by the payload.
 * StartNetClient connects synchronously and allocates the buffers. TickRecv, polled repeatedly,
 * appends the bytes already available to _readBuf without blocking. SplitMsg then cuts complete
 * frames out, copies each payload into m_bufData and passes it to ProcessMsg to decode and
 * dispatch to NetWorkHelper.Instance.m_ActProcessData. SendMessage encodes, prepends the length
 * and writes the frame. Connection flags live on NetWorkHelper.Instance, and this class updates
 * them on connect, failure and close.
 */
using System;
using System.IO;
using System.Net.Sockets;
using UnityEngine;

namespace Shark
{
    public struct MessageInfo
    {
        public MessageInfo(ushort _opcode, object _message)
        {
            opcode = _opcode;
            message = _message;
        }

        private ushort opcode;

        public ushort Opcode
        {
            get { return opcode; }
            set { opcode = value; }
        }

        private object message;

        public object Message
        {
            get { return message; }
            set { message = value; }
        }
    }

    public class NettyWorkHelper
    {
        private static NettyWorkHelper m_instance = new NettyWorkHelper();

        public static NettyWorkHelper Instance
        {
            get { return m_instance; }
        }

        public System.Action<object> m_ActProcessData = null;
        byte[] m_bufData;

        /// <summary>
        /// Number of valid bytes in _readBuf, which is also the offset where the next read appends.
        /// </summary>
        int _readBufIdx = 0;

        byte[] _readBuf;

        public System.Net.Sockets.TcpClient tcpClient = null;

        #region Public Method

        public void StartNetClient(string ip, int port)
        {
            if (tcpClient != null)
            {
                tcpClient.Close();
                tcpClient = null;
            }

            try
            {
                // Both buffers are 1 MiB. SplitMsg rejects any frame whose payload could not fit
                // m_bufData.
                m_bufData = new byte[1048576];
                _readBuf = new byte[1048576];
                GameStatics.BingoReportLog(string.Format("tcp begin connect to host:{0}", ip));
                // This constructor connects synchronously, so the calling thread waits until it
                // succeeds or throws.
                tcpClient = new System.Net.Sockets.TcpClient(ip, port);
                GameStatics.BingoReportLog(string.Format("tcp success connect to host:{0}", ip));
                NetWorkHelper.Instance.IsCloseManual = false;
                NetWorkHelper.Instance.m_ActOnConnect();
                UnityEngine.Debug.Log("OnConnected tcp.....");
            }
            catch (System.Exception ex)
            {
                // Failures from connecting and from the m_ActOnConnect callback both end up here.
                // Depending on IsTiShen, a failure message is shown or the connection is reset.
                NetWorkHelper.Instance.IsConnected = false;
                GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_SocketConnectException);
                UnityEngine.Debug.LogError("OnConnected tcp.....:" + ex.Message);
                if (!GfxLogicBrige.Instance.IsTiShen)
                {
                    NetWorkHelper.Instance.ShowConnectFail(NetWorkHelper.Instance.IsCloseManual + ":" + ex.Message);
                }
                else
                {
                    NetWorkHelper.Instance.ResetConnect();
                }
            }
        }

        /// <summary>  
        /// Receive the message from server  
        /// </summary>  
        public void ReceiveMessage()
        {
            var stream = tcpClient.GetStream();
            var data = new byte[1024000];
            int len = 0;
            int n;
            // Read blocks until data arrives. The loop therefore ends only when Read returns 0
            // because the peer closed the stream, when the buffer fills, or when Read throws.
            // Everything read is then decoded as one message.
            while (len < data.Length && (n = stream.Read(data, len, data.Length - len)) > 0)
            {
                len += n;
            }

            object obj = ProtoNetSerializeHelper.Decode(data, len);
            NetWorkHelper.Instance.m_ActProcessData(obj);
        }


        public void ProcessMsg(byte[] buf, int len, Action<object> act)
        {
            object obj = ProtoNetSerializeHelper.Decode(buf, len);
            
            // A null decode result or a missing callback drops the message without notice.
            if (obj != null && act != null)
            {
                act(obj);
            }
            else
            {
            
            }
        }

        public void TickRecv()
        {
            if (!NetWorkHelper.Instance.IsConnected || tcpClient == null)
            {
                return;
            }

            var stream = tcpClient.GetStream();
            int space = _readBuf.Length - _readBufIdx;
            // Requesting at most Available bytes keeps Read from blocking. While _readBuf is full,
            // nothing is read until SplitMsg frees space.
            if (tcpClient.Available > 0 && space > 0)
            {
                var readNum = stream.Read(_readBuf, _readBufIdx, Math.Min(tcpClient.Available, space));

                _readBufIdx += readNum;
                SplitMsg();
            }
        }

        private void SplitMsg()
        {
            var opCnt = 10000;
            int r = 0;
            int count;
            while (opCnt-- > 0)
            {
                var st = r;
                count = ReadRawVarint32(ref r);
                // No progress means the length prefix is missing or cut off. The unconsumed tail
                // from st moves to the start of _readBuf, so the next TickRecv appends after it.
                if (st == r)
                {
                    Array.Copy(_readBuf, st, _readBuf, 0, _readBufIdx - st);
                    _readBufIdx -= st;
                    return;
                }

                if (count < 0)
                {
                    throw new Exception(string.Format("Negative length: {0}", count));
                }

                // Rejects a frame whose payload could not fit m_bufData, or whose prefix and
                // payload together could not fit _readBuf even after compaction.
                if (count > m_bufData.Length || count > _readBuf.Length - (r - st))
                {
                    throw new Exception(string.Format("Message too large: {0}", count));
                }

                // The payload has not fully arrived, so the frame, prefix included, is kept at the
                // front and reparsed next time. Example: bytes 05, five payload bytes, 03 and one
                // byte dispatch the first frame, then move the last two bytes to index 0 and set
                // _readBufIdx to 2.
                if (_readBufIdx - r < count)
                {
                    Array.Copy(_readBuf, st, _readBuf, 0, _readBufIdx - st);
                    _readBufIdx -= st;
                    return;
                }

                Array.Copy(_readBuf, r, m_bufData, 0, count);
                r += count;
                ProcessMsg(m_bufData, count, NetWorkHelper.Instance.m_ActProcessData);
            }
        }

        /// <summary>
        /// Decodes a little-endian base-128 varint of up to five bytes. Each byte adds 7 bits, and
        /// a set high bit means another byte follows. Example: AC 02 gives 0x2C | (2 &lt;&lt; 7) =
        /// 300. If bytes run out mid-value, curIdx is restored and 0 is returned, which SplitMsg
        /// treats as no progress.
        /// </summary>
        private int ReadRawVarint32(ref int curIdx)
        {
            int oldIdx = curIdx;
            if (curIdx >= _readBufIdx) return 0;

            byte b = _readBuf[curIdx++];
            if (b < 0x80)
            {
                return b;
            }

            int result = b & 0x7f;
            if (curIdx >= _readBufIdx)
            {
                curIdx = oldIdx;
                return 0;
            }

            b = _readBuf[curIdx++];
            if (b < 0x80)
            {
                result |= b << 7;
            }
            else
            {
                result |= (b & 0x7f) << 7;
                if (curIdx >= _readBufIdx)
                {
                    curIdx = oldIdx;
                    return 0;
                }

                b = _readBuf[curIdx++];
                if (b < 0x80)
                {
                    result |= b << 14;
                }
                else
                {
                    result |= (b & 0x7f) << 14;
                    if (curIdx >= _readBufIdx)
                    {
                        curIdx = oldIdx;
                        return 0;
                    }

                    b = _readBuf[curIdx++];
                    if (b < 0x80)
                    {
                        result |= b << 21;
                    }
                    else
                    {
                        result |= (b & 0x7f) << 21;
                        if (curIdx >= _readBufIdx)
                        {
                            curIdx = oldIdx;
                            return 0;
                        }

                        b = _readBuf[curIdx++];
                        // Fifth-byte bits above the low four land on or beyond the sign bit,
                        // giving a negative or truncated value. SplitMsg rejects negatives.
                        result |= b << 28;
                        if (b >= 0x80)
                        {
                            throw new Exception("Malformed varint.");
                        }
                    }
                }
            }

            return result;
        }

        public int ComputeRawVarint32Size(int value)
        {
            // 0xffffffff is a uint, so each mask test runs in long arithmetic. A negative value
            // keeps its high bits there and sizes as 5. Example: 300 fails the 7-bit test and
            // passes the 14-bit one, giving 2.
            if ((value & (0xffffffff << 7)) == 0) return 1;
            if ((value & (0xffffffff << 14)) == 0) return 2;
            if ((value & (0xffffffff << 21)) == 0) return 3;
            if ((value & (0xffffffff << 28)) == 0) return 4;
            return 5;
        }

        public void SendMessage(object msg)
        {
            if (!tcpClient.Connected)
            {
                Debug.LogError("### SendMessage tcpClient Is not Connected");
            }

            var stream = tcpClient.GetStream();

            int byteLen = 0;
            // Encode is handed m_bufData, the same array SplitMsg fills with incoming payloads.
            // The buffer it returns must hold byteLen + sizeLen bytes for the shift below.
            byte[] buf = NetWorkHelper.Instance.ProtoNetSerializeHelper.Encode(msg, m_bufData, out byteLen);
            int sizeLen = ComputeRawVarint32Size(byteLen);

            // Moves the payload right by sizeLen bytes so the length prefix fits in front of it.
            Buffer.BlockCopy(buf, 0, buf, sizeLen, byteLen);

            int writePos = 0;
            int val = byteLen;
            while (true)
            {
                // Writes byteLen as a varint, low 7 bits first, with the high bit marking
                // continuation. Example: 300 becomes 0xAC then 0x02, which ReadRawVarint32 decodes
                // back to 300.
                if ((val & ~0x7F) == 0)
                {
                    buf[writePos++] = (byte) val;
                    break;
                }

                buf[writePos++] = (byte) ((val & 0x7F) | 0x80);
                val >>= 7;
            }

            stream.Write(buf, 0, byteLen + sizeLen);
            stream.Flush();
        }

        public void CloseConnect()
        {
            // Afterwards TickRecv returns early until StartNetClient creates a new client.
            if (tcpClient != null) tcpClient.Close();
            tcpClient = null;
            NetWorkHelper.Instance.IsConnected = false;
        }

        #endregion
    }
}
