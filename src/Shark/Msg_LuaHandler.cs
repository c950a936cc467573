/*
 * Casts the incoming message to Msg_Lua, returning early otherwise.
 */
namespace Shark
{
	/// <summary>
	/// lua消息处理类
	/// </summary>
	public class Msg_LuaHandler
	{
		public static void Execute( object msg )
		{
			Msg_Lua rsp = msg as Msg_Lua;
			if (rsp == null)
				return;
		}

	}
}
