/*
 * Protobuf-net message 86 carrying three required ints, npcId, scriptId and exIndex, under tags 1
 * to 3. Each property setter stores into a public backing field and raises its own private flag,
 * which the matching Specified getter returns.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)86)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_ScriptEventRequest
	{

		public CG_ScriptEventRequest() {}
	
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
			// The discard read of npcId has no effect on the result; the getter returns the flag
			// alone, so a property deliberately set to 0 still reports true.
			get { _ = npcId; return npcIdHasVal;}
		} 
	
	
		public int _scriptId = default(int);
		private bool scriptIdHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int scriptId
		{
			get {return _scriptId;}
			set 
			{
				_scriptId = value;
				scriptIdHasVal = true;
			}
		}
		public bool scriptIdSpecified
		{
			get { _ = scriptId; return scriptIdHasVal;}
		} 
	
	
		public int _exIndex = default(int);
		private bool exIndexHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int exIndex
		{
			get {return _exIndex;}
			set 
			{
				_exIndex = value;
				exIndexHasVal = true;
			}
		}
		public bool exIndexSpecified
		{
			get { _ = exIndex; return exIndexHasVal;}
		} 
	
	}
}
