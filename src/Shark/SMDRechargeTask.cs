/*
 * Protobuf message describing one recharge task. It has a required Charguid and Price, then nine
 * optional fields: four strings, the bool IsYuanBao, nCoin, nExtraCoin, RmbId and VouchNum. Each
 * property setter stores into its public underscore field and raises a private flag. The matching
 * Specified property returns that flag, and for the four strings it also requires a non-null
 * value.
 */
namespace Shark
{
	[global::MessageAttribute((ushort)1982)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDRechargeTask
	{
		#region Val
		/// <summary>
		/// Charguid is 64-bit while Price is a 32-bit int; writing either backing field directly
		/// leaves its Specified flag false.
		/// </summary>
		public long _Charguid;
		public int _Price;
		public System.String _Account;
		public System.String _ChannelId;
		public System.String _BingoOrderId;
		public System.String _ChannelOrderId;
		public bool _IsYuanBao;
		/// <summary>
		/// nCoin and nExtraCoin are separate ints; nothing here sums them or checks either one
		/// against Price.
		/// </summary>
		public int _nCoin;
		public int _nExtraCoin;
		public int _RmbId;
		public int _VouchNum;
		#endregion
		

		#region Get/Set
		[global::ProtoBuf.ProtoMember((int)1, IsRequired = true)]
		public long Charguid { get { return this._Charguid; } set { this._Charguid = value;CharguidHasVal = true; } }
		bool CharguidHasVal=false;
		public bool CharguidSpecified { get { var t = this.Charguid; return CharguidHasVal; } }
		[global::ProtoBuf.ProtoMember((int)2, IsRequired = true)]
		public int Price { get { return this._Price; } set { this._Price = value;PriceHasVal = true; } }
		bool PriceHasVal=false;
		public bool PriceSpecified { get { var t = this.Price; return PriceHasVal; } }
		/// <summary>
		/// Account through VouchNum are optional (IsRequired = false). Their Specified properties
		/// follow the XxxSpecified naming that protobuf-net checks when deciding whether to write
		/// an optional member.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)3, IsRequired = false)]
		public System.String Account { get { return this._Account; } set { this._Account = value;AccountHasVal = true; } }
		bool AccountHasVal=false;
		public bool AccountSpecified { get { var t = this.Account; return t != null && AccountHasVal; } }
		[global::ProtoBuf.ProtoMember((int)4, IsRequired = false)]
		public System.String ChannelId { get { return this._ChannelId; } set { this._ChannelId = value;ChannelIdHasVal = true; } }
		bool ChannelIdHasVal=false;
		public bool ChannelIdSpecified { get { var t = this.ChannelId; return t != null && ChannelIdHasVal; } }
		[global::ProtoBuf.ProtoMember((int)5, IsRequired = false)]
		public System.String BingoOrderId { get { return this._BingoOrderId; } set { this._BingoOrderId = value;BingoOrderIdHasVal = true; } }
		bool BingoOrderIdHasVal=false;
		/// <summary>
		/// BingoOrderId and ChannelOrderId are distinct strings under tags 5 and 6, and either may
		/// be set without the other.
		/// </summary>
		public bool BingoOrderIdSpecified { get { var t = this.BingoOrderId; return t != null && BingoOrderIdHasVal; } }
		[global::ProtoBuf.ProtoMember((int)6, IsRequired = false)]
		public System.String ChannelOrderId { get { return this._ChannelOrderId; } set { this._ChannelOrderId = value;ChannelOrderIdHasVal = true; } }
		bool ChannelOrderIdHasVal=false;
		public bool ChannelOrderIdSpecified { get { var t = this.ChannelOrderId; return t != null && ChannelOrderIdHasVal; } }
		/// <summary>
		/// Example: IsYuanBao = false makes IsYuanBaoSpecified true, while a fresh instance returns
		/// false even though the value reads the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)7, IsRequired = false)]
		public bool IsYuanBao { get { return this._IsYuanBao; } set { this._IsYuanBao = value;IsYuanBaoHasVal = true; } }
		bool IsYuanBaoHasVal=false;
		public bool IsYuanBaoSpecified { get { var t = this.IsYuanBao; return IsYuanBaoHasVal; } }
		[global::ProtoBuf.ProtoMember((int)8, IsRequired = false)]
		public int nCoin { get { return this._nCoin; } set { this._nCoin = value;nCoinHasVal = true; } }
		bool nCoinHasVal=false;
		public bool nCoinSpecified { get { var t = this.nCoin; return nCoinHasVal; } }
		[global::ProtoBuf.ProtoMember((int)9, IsRequired = false)]
		public int nExtraCoin { get { return this._nExtraCoin; } set { this._nExtraCoin = value;nExtraCoinHasVal = true; } }
		bool nExtraCoinHasVal=false;
		public bool nExtraCoinSpecified { get { var t = this.nExtraCoin; return nExtraCoinHasVal; } }
		[global::ProtoBuf.ProtoMember((int)10, IsRequired = false)]
		public int RmbId { get { return this._RmbId; } set { this._RmbId = value;RmbIdHasVal = true; } }
		bool RmbIdHasVal=false;
		public bool RmbIdSpecified { get { var t = this.RmbId; return RmbIdHasVal; } }
		/// <summary>
		/// VouchNum, at tag 11, is the last member, so a new field needs an unused tag number.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)11, IsRequired = false)]
		public int VouchNum { get { return this._VouchNum; } set { this._VouchNum = value;VouchNumHasVal = true; } }
		bool VouchNumHasVal=false;
		public bool VouchNumSpecified { get { var t = this.VouchNum; return VouchNumHasVal; } }
		#endregion

	}
}
