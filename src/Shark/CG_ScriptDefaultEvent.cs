/*
 * Protobuf-net message 85 with one required npcId. Assigning npcId through the property sets a
 * private flag that npcIdSpecified returns, while writing _npcId directly leaves that flag false.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)85)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_ScriptDefaultEvent
	{

		public CG_ScriptDefaultEvent() {}
	
		public int _npcId = default(int);
		private bool npcIdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int npcId
		{
			get {return _npcId;}
			set 
			{
				_npcId = value;
				npcIdHasVal = true;
			}
		}
		public bool npcIdSpecified
		{
			get { _ = npcId; return npcIdHasVal;}
		} 
	
	}
}
