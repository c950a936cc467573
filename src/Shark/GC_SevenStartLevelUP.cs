/*
 * Defines message 1301 with one optional nested SMDSevenStartLevelUpData at field 1, the same type
 * message 1299 carries; LevelUpDataSpecified needs both an assignment and a non-null value.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1301)]
	[global::ProtoBuf.ProtoContract]
	public class GC_SevenStartLevelUP
	{
		private bool LevelUpDataHasVal = false;

		public SMDSevenStartLevelUpData _LevelUpData;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public SMDSevenStartLevelUpData LevelUpData
		{
			get
			{
				return _LevelUpData;
			}
			set
			{
				_LevelUpData = value;
				LevelUpDataHasVal = true;
			}
		}

		public bool LevelUpDataSpecified
		{
			get
			{
				if (LevelUpData != null)
				{
					return LevelUpDataHasVal;
				}
				return false;
			}
		}
	}
}
