/*
 * Pairs a long Charguid (field 1) with an int BanType (field 2), both marked required. Each setter
 * marks its own value as given. CharguidSpecified and BanTypeSpecified therefore stay false on a
 * new instance until each is assigned.
 */
using ProtoBuf;

namespace Shark
{
  [global::MessageAttribute((ushort) 2083)]
  [ProtoContract]
  public class SMDBossBanUser
  {
    public long _Charguid;
    public int _BanType;

    [ProtoMember(1, IsRequired = true)]
    public long Charguid
    {
      get => this._Charguid;
      set
      {
        this._Charguid = value;
        this.CharguidHasVal = true;
      }
    }

    public bool CharguidSpecified
    {
      get
      {
        long charguid = this.Charguid;
        return this.CharguidHasVal;
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public int BanType
    {
      get => this._BanType;
      set
      {
        this._BanType = value;
        this.BanTypeHasVal = true;
      }
    }

    public bool BanTypeSpecified
    {
      get
      {
        int banType = this.BanType;
        return this.BanTypeHasVal;
      }
    }

    private bool CharguidHasVal = false;
    private bool BanTypeHasVal = false;
  }
}
