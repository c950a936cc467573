/*
 * Describes one shop entry as a protobuf-net contract with two optional ints, TabId at field 1 and
 * BuyCount at field 2. Each setter stores its value and raises a private flag that the matching
 * Specified property returns. A TabId set to 0 therefore reads as specified, while a new instance
 * reports neither field.
 */
using ProtoBuf;
namespace Shark
{
  [global::MessageAttribute((ushort) 2074)]
  [ProtoContract]
  public class AncientShopData
  {
    public int _TabId;
    public int _BuyCount;

    [ProtoMember(1, IsRequired = false)]
    public int TabId
    {
      get => this._TabId;
      set
      {
        this._TabId = value;
        this.TabIdHasVal = true;
      }
    }

    public bool TabIdSpecified
    {
      get
      {
        int tabId = this.TabId;
        return this.TabIdHasVal;
      }
    }

    [ProtoMember(2, IsRequired = false)]
    public int BuyCount
    {
      get => this._BuyCount;
      set
      {
        this._BuyCount = value;
        this.BuyCountHasVal = true;
      }
    }

    public bool BuyCountSpecified
    {
      get
      {
        int buyCount = this.BuyCount;
        return this.BuyCountHasVal;
      }
    }

    private bool TabIdHasVal = false;
    private bool BuyCountHasVal = false;
  }
}
