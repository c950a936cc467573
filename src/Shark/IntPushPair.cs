/*
 * Pairs a long MyGuid with an int Index as a protobuf-net contract under tags 1 and 2. Each setter
 * marks its member as assigned so that the Specified properties can report it.
 */
using System;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1925)]
	[global::ProtoBuf.ProtoContract()]
	public class IntPushPair
	{
		public long _MyGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long MyGuid
		{
			get { return _MyGuid; }
			set 
			{ 
				 _MyGuid = value;
				 MyGuidHasVal = true;
			}
		}
		public bool MyGuidSpecified
		 {
			 get { var tmp = MyGuid; return MyGuidHasVal; }
		 }

		public int _Index;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Index
		{
			get { return _Index; }
			set 
			{ 
				 _Index = value;
				 IndexHasVal = true;
			}
		}
		/// <summary>
		/// Reports assignment, not value: an Index left at its default 0 reads false, while setting
		/// Index = 0 reads true.
		/// </summary>
		public bool IndexSpecified
		 {
			 get { var tmp = Index; return IndexHasVal; }
		 }

		private bool MyGuidHasVal = false;
		private bool IndexHasVal = false;
	}
}
