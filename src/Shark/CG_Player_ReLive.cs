/*
 * Protobuf-net contract for message 82, with a required int Type and an optional bool Auto. Each
 * setter records that its field was assigned, and the matching Specified property returns that
 * flag, so an unassigned field can be told apart from one set to its default value.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)82)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_Player_ReLive
	{

		public CG_Player_ReLive() {}
	
		public int _Type = default(int);
		private bool TypeHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get {return _Type;}
			set 
			{
				_Type = value;
				TypeHasVal = true;
			}
		}
		public bool TypeSpecified
		{
			get { _ = Type; return TypeHasVal;}
		} 
	
	
		public bool _Auto = default(bool);
		private bool AutoHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public bool Auto
		{
			get {return _Auto;}
			set 
			{
				_Auto = value;
				AutoHasVal = true;
			}
		}
		public bool AutoSpecified
		{
			get { _ = Auto; return AutoHasVal;}
		} 
	
	}
}
