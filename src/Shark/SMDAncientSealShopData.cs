/*
 * Wraps a list of ancient shop entries (field 1) with an optional long ShopEndTime (field 2). The
 * entry list starts empty. ShopEndTimeSpecified becomes true only after the setter runs, including
 * when 0 is stored.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
  [global::MessageAttribute((ushort) 2073)]
  [ProtoContract]
  public class SMDAncientSealShopData
  {
    public long _ShopEndTime;

    [ProtoMember(1, TypeName = "Shark.AncientShopData")]
    public List<AncientShopData> AncientShopData = new List<AncientShopData>();

    [ProtoMember(2, IsRequired = false)]
    public long ShopEndTime
    {
      get => this._ShopEndTime;
      set
      {
        this._ShopEndTime = value;
        this.ShopEndTimeHasVal = true;
      }
    }

    public bool ShopEndTimeSpecified
    {
      get
      {
        long shopEndTime = this.ShopEndTime;
        return this.ShopEndTimeHasVal;
      }
    }

    private bool ShopEndTimeHasVal = false;
  }
}
