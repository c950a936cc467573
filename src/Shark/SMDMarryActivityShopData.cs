/*
 * Wraps a list of marry shop entries (field 1) with an optional long ShopEndTime (field 2),
 * mirroring the ancient seal shop wrapper. The list starts empty. ShopEndTimeSpecified is true
 * only after the setter runs.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
  [global::MessageAttribute((ushort) 2064)]
  [ProtoContract]
  public class SMDMarryActivityShopData
  {
    public long _ShopEndTime;

    [ProtoMember(1, TypeName = "Shark.MarryShopData")]
    public List<MarryShopData> MarryShopData = new List<MarryShopData>();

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
