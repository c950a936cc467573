/*
 * Pairs a list of reward states at field 1 with a required int MarryLovePoints at field 2. The
 * list starts empty. MarryLovePointsSpecified becomes true on the first assignment, even an
 * assignment of 0.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
  [global::MessageAttribute((ushort) 2069)]
  [ProtoContract]
  public class SMDMarryRewardData
  {
    public int _MarryLovePoints;

    [ProtoMember(1, TypeName = "Shark.int")]
    public List<int> MarryRewardState = new List<int>();

    [ProtoMember(2, IsRequired = true)]
    public int MarryLovePoints
    {
      get => this._MarryLovePoints;
      set
      {
        this._MarryLovePoints = value;
        this.MarryLovePointsHasVal = true;
      }
    }

    public bool MarryLovePointsSpecified
    {
      get
      {
        int marryLovePoints = this.MarryLovePoints;
        return this.MarryLovePointsHasVal;
      }
    }

    private bool MarryLovePointsHasVal = false;
  }
}
