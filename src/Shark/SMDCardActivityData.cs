/*
 * Collects card activity state as six int lists and one required int, at protobuf fields 1 to 7.
 * Field numbers, not declaration order, fix the wire layout, so CardRankStatu sits at field 5
 * between list fields 4 and 6.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
  [global::MessageAttribute((ushort) 2063)]
  [ProtoContract]
  public class SMDCardActivityData
  {
    public int _CardRankStatu;

    [ProtoMember(1, TypeName = "Shark.int")]
    public List<int> CardXunBaoCountList = new List<int>();

    [ProtoMember(2, TypeName = "Shark.int")]
    public List<int> CardFlopRewardList = new List<int>();

    [ProtoMember(3, TypeName = "Shark.int")]
    public List<int> CardJiBanRewardList = new List<int>();

    [ProtoMember(4, TypeName = "Shark.int")]
    public List<int> CardActTabId = new List<int>();

    [ProtoMember(5, IsRequired = true)]
    public int CardRankStatu
    {
      get => this._CardRankStatu;
      set
      {
        this._CardRankStatu = value;
        this.CardRankStatuHasVal = true;
      }
    }

    public bool CardRankStatuSpecified
    {
      get
      {
        int cardRankStatu = this.CardRankStatu;
        return this.CardRankStatuHasVal;
      }
    }

    private bool CardRankStatuHasVal = false;

    /// <summary>
    /// GetItemCardIdList and GetItemCardNumList are independent fields, and nothing here keeps
    /// their lengths equal.
    /// </summary>
    [ProtoMember(6, TypeName = "Shark.int")]
    public List<int> GetItemCardIdList = new List<int>();

    [ProtoMember(7, TypeName = "Shark.int")]
    public List<int> GetItemCardNumList = new List<int>();
  }
}
