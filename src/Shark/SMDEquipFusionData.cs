/*
 * Holds an optional int FustionBaseId at field 1 and a list of ids at field 2, which starts empty.
 * FustionBaseIdSpecified reports whether the setter has run, not whether the id is nonzero.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
  [global::MessageAttribute((ushort) 2075)]
  [ProtoContract]
  public class SMDEquipFusionData
  {
    public int _FustionBaseId;

    [ProtoMember(2, TypeName = "Shark.int")]
    public List<int> EquipFusionIdList = new List<int>();

    [ProtoMember(1, IsRequired = false)]
    public int FustionBaseId
    {
      get => this._FustionBaseId;
      set
      {
        this._FustionBaseId = value;
        this.FustionBaseIdHasVal = true;
      }
    }

    public bool FustionBaseIdSpecified
    {
      get
      {
        int fustionBaseId = this.FustionBaseId;
        return this.FustionBaseIdHasVal;
      }
    }

    private bool FustionBaseIdHasVal = false;
  }
}
