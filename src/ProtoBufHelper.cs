/*
 * Frames protobuf messages for a socket stream as a 2-byte big-endian message id followed by the
 * serialized body. ProtoNetSerializeHelper keeps a two-way map between ids and types, filled by
 * RegisterIDName. Encode and Decode look up that map and stage bytes in a per-thread MemoryStream.
 * A separate list of disabled ids lets callers ask whether a registered message should be blocked.
 * ProtobufHelper does plain serialize and deserialize with no id header.
 */
using System;
using Common;
using System.IO;
using ProtoBuf;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Diagnostics;

public class ResponseMessage : IResponse
{
	public int RpcId { get; set; }
}

public class MessageAttribute:Attribute
{
	public MessageAttribute(ushort _opcode)
	{
		opcode = _opcode;
	}
	private ushort opcode;
	public ushort Opcode
	{
		get { return opcode; }
		set { opcode = value; }
	}
}
/// <summary>
/// Thin wrappers over protobuf-net with no framing, so the caller must already know the target
/// type.
/// </summary>
public static class ProtobufHelper
{
	public static byte[] ToBytes(object message)
	{
		using(MemoryStream stream=new MemoryStream())
		{
			Serializer.Serialize(stream, message);
			return stream.ToArray();
		}
	}
	public static T FromBytes<T>(byte[] bytes)
	{
		T t;
		using (MemoryStream stream = new MemoryStream(bytes,0,bytes.Length))
		{
			t = Serializer.Deserialize<T>(stream);
		}
		return t;
	}
	/// <summary>
	/// Deserializes only the slice of length bytes starting at index, for example a body that
	/// follows a header in a larger receive buffer.
	/// </summary>
	public static T FromBytes<T>(byte[] bytes,int index,int length)
	{
		T t;
		using (MemoryStream stream = new MemoryStream(bytes,index,length))
		{
			t = Serializer.Deserialize<T>(stream);
		}
		return t;
	}
	public static object FromBytes(Type type,byte[] bytes)
	{
		object emmm;
		using (MemoryStream stream = new MemoryStream(bytes,0,bytes.Length))
		{
			emmm = Serializer.NonGeneric.Deserialize(type,stream);
		}
		return emmm;
	}
	public static object FromBytes(Type type, byte[] bytes,int index,int length)
	{
		object emmm;
		using (MemoryStream stream = new MemoryStream(bytes, index, length))
		{
			emmm = Serializer.NonGeneric.Deserialize(type, stream);
		}
		return emmm;
	}
}
public class ProtoNetSerializeHelper
{
	public delegate void MyLogger(string msg);
	public static ProtoNetSerializeHelper.MyLogger myLog = new MyLogger(Console.WriteLine);

	/// <summary>
	/// Each thread gets its own staging stream, created lazily with 4096 bytes of capacity. Encode
	/// and Decode on one thread share it and reset its length to 0 before each use.
	/// </summary>
	[ThreadStatic]
	private static MemoryStream s_Stream = null; 
	
	private static MemoryStream DataStream { get { if (s_Stream == null) s_Stream = new MemoryStream(4096); return s_Stream; } }
	/// <summary>
	/// These two maps are kept in step only through RegisterIDName. Encode needs the type-to-id
	/// entry, and Decode needs the id-to-type entry.
	/// </summary>
	static Dictionary<int, Type> s_DicIDMsg = new Dictionary<int, Type>();
	static public Dictionary<Type, int> s_DicIDName= new Dictionary<Type, int>();
	/// <summary>
	/// Replaced as a whole rather than changed in place, so a reference taken by CheckMsg keeps
	/// seeing one consistent list.
	/// </summary>
	static List<int> s_LstMsgDisabled = new List<int>();

	/// <summary>
	/// 注册消息类型ID和名称
	/// </summary>
	/// <param name="id">消息ID</param>
	/// <param name="msgtype">消息类型</param>
	public bool RegisterIDName(int id, Type msgtype)
	{
		// Registering again overwrites entries. If a type is given a new id, the old id still maps
		// to that type in s_DicIDMsg.
		s_DicIDMsg[id] = msgtype;
		s_DicIDName[msgtype] = id;
		return true;
	}

	public static byte[] Encode(object msg)
	{
		byte[] msgbuf4Sock = null;
		Type type = msg.GetType();

		if (s_DicIDName.ContainsKey(type)) {
			DataStream.SetLength(0);
			// 将消息序列化为二进制的方法
			try
			{
				Serializer.Serialize(DataStream, msg);
			}
			catch (Exception e)
			{
				return null;
			}
			// Writes only the low 16 bits of the id, high byte first. For example, id 0x0102 gives
			// bytes 0x01 and 0x02, then the body.
			msgbuf4Sock = new byte[2 + DataStream.Length];

			int nid = s_DicIDName[type];
			msgbuf4Sock[0] = (byte)(nid >> 8);
			msgbuf4Sock[1] = (byte)(nid & (0xff));

			DataStream.Position = 0;

			// The stream's position is rewound first so Read copies the body from its start into
			// the slot after the header.
			DataStream.Read(msgbuf4Sock, 2, msgbuf4Sock.Length-2);
			return msgbuf4Sock;
		}
		myLog($"Unregistered Message {msg.GetType()}");
		return null;
	}
    /// <summary>
    /// Returns vecBuff itself when the frame fits, otherwise a new array. nLen gives the valid
    /// frame length, because a reused buffer may be longer than the frame.
    /// </summary>
    public byte[] Encode(object msg, byte[] vecBuff, out int nLen)
    {
        nLen = 0;
		Type type = msg.GetType();

		if (s_DicIDName.ContainsKey(type)) {
            DataStream.SetLength(0);
            // 将消息序列化为二进制的方法
            try {
				Serializer.Serialize(DataStream, msg);
			} catch (Exception e) {
				return null;
			}

            nLen = (int)(2 + DataStream.Length);

            byte[] msgbuf;
            if (nLen > vecBuff.Length) {
                msgbuf = new byte[2 + DataStream.Length];
            }
            else {
                msgbuf = vecBuff;
            }
            // 通过系统给每一种消息分配的编码写入到二进制数组的前两位.
            int nid = s_DicIDName[type];
            msgbuf[0] = (byte)(nid >> 8);
            msgbuf[1] = (byte)(nid & (0xff));

            DataStream.Position = 0L;

            // 从第2位开始, 将 消息 写入到二进制数组.
            DataStream.Read(msgbuf, 2, nLen - 2);
            return msgbuf;
		}
		myLog($"Unregistered Message {msg.GetType()}");
		return null;
	}
	public static object Decode(byte[] msgbuf,int nLen)
	{          
		// Rebuilds the id from the two header bytes. An id with no registered type makes the
		// method return null.
		int nid = (msgbuf[0] << 8) + msgbuf[1];
		if (nid < 0)
			return null;

		if (s_DicIDMsg.ContainsKey(nid))
		{
			Type msgtype = s_DicIDMsg[nid];

			DataStream.SetLength(0);
			// Copies nLen minus 2 body bytes into the staging stream so protobuf-net reads exactly
			// that body.
			DataStream.Write(msgbuf, 2, nLen - 2);
			DataStream.Position = 0;
            try
            {
                object msg = Serializer.NonGeneric.Deserialize(msgtype, DataStream);
                if (msg == null) return null;
                return msg;
            }
            catch
            {
                // Logs the id, type and length to help trace bad frames, then rethrows the
                // original exception.
                UnityEngine.Debug.LogError($"### ProtoNetSerializeHelper.Decode Exception: Id:{nid} type:{msgtype} nLen: {nLen}");
                throw;
            }
        }
		return null;
	}
    /// <summary>
    /// Returns true only when the message's type is registered and its id is in the disabled list.
    /// Unregistered types give false.
    /// </summary>
    public static bool CheckMsg(object msg)
    {
        bool bRet = false;
        int nMsgId = -1;
        if (!s_DicIDName.TryGetValue(msg.GetType(), out nMsgId))
            nMsgId = -1;
        if (nMsgId != -1)
        {
            List<int> tmpList = s_LstMsgDisabled;
            for (int i = 0; i < tmpList.Count; ++i)
            {
                if (nMsgId == tmpList[i])
                {
                    bRet = true;
                    break;
                }
            }
        }
        return bRet;
    }
    public static void ClearDisableMsg()
    {
        List<int> tmpDisableList = new List<int>();
        s_LstMsgDisabled = tmpDisableList;
    }
    /// <summary>
    /// Copies the current list, appends the id and swaps in the new list. Adding the same id twice
    /// stores it twice.
    /// </summary>
    public static void AddDisableMsg(int nIdMsg)
    {
        List<int> tmpList = new List<int>();
        tmpList.AddRange(s_LstMsgDisabled);
        tmpList.Add(nIdMsg);
        s_LstMsgDisabled = tmpList;
    }
}
