/*
 * Defines message 1299 carrying one optional nested SMDSevenStartLevelUpData at field 1.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1299)]
	[global::ProtoBuf.ProtoContract]
	public class GC_ActiveSevenStart_Ask
	{
		private bool NewLevelUpDataHasVal = false;

		public SMDSevenStartLevelUpData _NewLevelUpData;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public SMDSevenStartLevelUpData NewLevelUpData
		{
			get
			{
				return _NewLevelUpData;
			}
			set
			{
				_NewLevelUpData = value;
				NewLevelUpDataHasVal = true;
			}
		}

		public bool NewLevelUpDataSpecified
		{
			get
			{
				// Unlike the int members, this check also needs a non-null value: assigning null
				// sets the flag, yet Specified still returns false.
				if (NewLevelUpData != null)
				{
					return NewLevelUpDataHasVal;
				}
				return false;
			}
		}
	}
}
