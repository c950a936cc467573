/*
 * Protobuf-net message 88 pairing a required npcId and isMain flag with a repeated list of
 * Struct_ScriptEventItem messages under tag 2. The scalar properties mark private flags that their
 * Specified getters read. The list is created empty and carries no such flag.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)88)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_DispatchEventList
	{

		public GC_DispatchEventList() {}
	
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
	
	
		/// <summary>
		/// Each element is serialized as a nested Struct_ScriptEventItem, so that type's Specified
		/// rules apply to each item separately.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.Struct_ScriptEventItem")]
		public List<Struct_ScriptEventItem> itemList = new List<Struct_ScriptEventItem>();
	
		public bool _isMain = default(bool);
		private bool isMainHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool isMain
		{
			get {return _isMain;}
			set 
			{
				_isMain = value;
				isMainHasVal = true;
			}
		}
		public bool isMainSpecified
		{
			get { _ = isMain; return isMainHasVal;}
		} 
	
	}
}
