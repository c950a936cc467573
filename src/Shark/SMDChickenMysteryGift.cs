/*
 * Holds a required int MysteryGiftPoint at field 1 and an int list at field 2. The list is
 * declared first, but field numbers decide the wire order, not declaration order. The list starts
 * empty, and the point's Specified property reports whether its setter has run.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
  [global::MessageAttribute((ushort) 2077)]
  [ProtoContract]
  public class SMDChickenMysteryGift
  {
    public int _MysteryGiftPoint;

    [ProtoMember(2, TypeName = "Shark.int")]
    public List<int> MysteryGiftRewardStatus = new List<int>();

    [ProtoMember(1, IsRequired = true)]
    public int MysteryGiftPoint
    {
      get => this._MysteryGiftPoint;
      set
      {
        this._MysteryGiftPoint = value;
        this.MysteryGiftPointHasVal = true;
      }
    }

    public bool MysteryGiftPointSpecified
    {
      get
      {
        int mysteryGiftPoint = this.MysteryGiftPoint;
        return this.MysteryGiftPointHasVal;
      }
    }

    private bool MysteryGiftPointHasVal = false;
  }
}
