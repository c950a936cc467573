using System;
using UnityEngine;

namespace Shark
{
    /// <summary>
    /// The connection's shared state and callbacks. NettyWorkHelper moves the bytes and calls back
    /// through the actions here; NetworkSystem.Init sets the actions.
    /// </summary>
    public class NetWorkHelper
    {
        private static NetWorkHelper m_instance = new NetWorkHelper();

        public static NetWorkHelper Instance
        {
            get { return m_instance; }
        }

        /// <summary>
        /// The serializer NettyWorkHelper encodes and decodes with; ProtoNetSerialize.Init registers
        /// the opcode table into it.
        /// </summary>
        public ProtoNetSerializeHelper ProtoNetSerializeHelper = new ProtoNetSerializeHelper();

        public bool IsConnected = false;

        /// <summary>
        /// True while the client itself is closing the connection, so a close is not taken for a
        /// lost connection. A successful connect clears it.
        /// </summary>
        public bool IsCloseManual = false;

        public Action m_ActOnConnect = null;
        public Action<object> m_ActProcessData = null;
        public Action<string> m_ActOnDisConnect = null;

        /// <summary>
        /// Sends when connected and the type has an opcode; otherwise the message is logged and
        /// dropped.
        /// </summary>
        public void SendMessage(object msg)
        {
            if (msg == null)
                return;
            if (!IsConnected || NettyWorkHelper.Instance.tcpClient == null)
            {
                Debug.LogWarning("SendMessage while not connected, dropped: " + msg.GetType().Name);
                return;
            }
            if (!ProtoNetSerializeHelper.s_DicIDName.ContainsKey(msg.GetType()))
            {
                Debug.LogError("SendMessage of a type with no opcode, dropped: " + msg.GetType().Name);
                return;
            }
            try
            {
                NettyWorkHelper.Instance.SendMessage(msg);
            }
            catch (Exception ex)
            {
                if (m_ActOnDisConnect != null)
                    m_ActOnDisConnect(ex.Message);
            }
        }

        /// <summary>
        /// A connect or a connection that failed: the text goes to NetworkSystem.errorMsg, which the
        /// offline dialog shows, and the dialog opens.
        /// </summary>
        public void ShowConnectFail(string msg)
        {
            NetworkSystem.Instance.errorMsg = msg;
            UIManager.ShowUI(UIInfo.ConnectOffLink);
        }

        /// <summary>
        /// Drops the connection quietly (no dialog).
        /// </summary>
        public void ResetConnect()
        {
            IsCloseManual = true;
            NettyWorkHelper.Instance.CloseConnect();
        }
    }
}
