/*
 * Reply message at tags 1 to 3 with a required result code, a required formation index and an
 * optional money type, each with a flag its setter raises.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute((ushort)304)]
	[global::ProtoBuf.ProtoContract]
	public  class GC_UpgradePlayerFormation_Ret 
	{

		/// <summary>
		/// Writing any public backing field here directly skips its flag.
		/// </summary>
		public int _Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get { return _Result; }
			set 
			{
				this._Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified{
			get { var t =Result; return ResultHasVal; }
		}

		private bool ResultHasVal = false;
		public int _FormationIndex;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int FormationIndex
		{
			get { return _FormationIndex; }
			set 
			{
				this._FormationIndex = value;
				FormationIndexHasVal = true;
			}
		}
		public bool FormationIndexSpecified{
			get { var t =FormationIndex; return FormationIndexHasVal; }
		}

		private bool FormationIndexHasVal = false;
		public int _MoneyType;
		/// <summary>
		/// Optional, unlike the other two fields; MoneyTypeSpecified still depends only on the
		/// flag, so zero set through the property reports true.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int MoneyType
		{
			get { return _MoneyType; }
			set 
			{
				this._MoneyType = value;
				MoneyTypeHasVal = true;
			}
		}
		public bool MoneyTypeSpecified{
			get { var t =MoneyType; return MoneyTypeHasVal; }
		}

		private bool MoneyTypeHasVal = false;
	}
}
