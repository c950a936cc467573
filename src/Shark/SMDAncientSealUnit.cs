/*
 * Holds the state of one seal unit: three int lists interleaved with five required ints, numbered
 * 1 to 8 on the wire. The lists take fields 1, 3 and 5 and start empty. The scalars use the
 * setter-plus-flag pattern: each setter stores its value and raises a private flag that its
 * Specified property returns.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
  [global::MessageAttribute((ushort) 2071)]
  [ProtoContract]
  public class SMDAncientSealUnit
  {
    public int _TreasureProgress;
    public int _TreasureLevel;
    public int _UserPoint;
    public int _BaseCount;
    public int _ExportPoint;

    /// <summary>
    /// The three lists are separate fields. Nothing here keeps their lengths equal or ties an index
    /// in one list to the same index in another.
    /// </summary>
    [ProtoMember(1, TypeName = "Shark.int")]
    public List<int> TreasureLattice = new List<int>();

    /// <summary>
    /// This property is marked required, yet a new instance still reports TreasureProgressSpecified
    /// as false until the setter is called.
    /// </summary>
    [ProtoMember(2, IsRequired = true)]
    public int TreasureProgress
    {
      get => this._TreasureProgress;
      set
      {
        this._TreasureProgress = value;
        this.TreasureProgressHasVal = true;
      }
    }

    public bool TreasureProgressSpecified
    {
      get
      {
        int treasureProgress = this.TreasureProgress;
        return this.TreasureProgressHasVal;
      }
    }

    [ProtoMember(3, TypeName = "Shark.int")]
    public List<int> TreasureRewardState = new List<int>();

    [ProtoMember(4, IsRequired = true)]
    public int TreasureLevel
    {
      get => this._TreasureLevel;
      set
      {
        this._TreasureLevel = value;
        this.TreasureLevelHasVal = true;
      }
    }

    public bool TreasureLevelSpecified
    {
      get
      {
        int treasureLevel = this.TreasureLevel;
        return this.TreasureLevelHasVal;
      }
    }

    [ProtoMember(5, TypeName = "Shark.int")]
    public List<int> TreasureMaxReward = new List<int>();

    [ProtoMember(6, IsRequired = true)]
    public int UserPoint
    {
      get => this._UserPoint;
      set
      {
        this._UserPoint = value;
        this.UserPointHasVal = true;
      }
    }

    public bool UserPointSpecified
    {
      get
      {
        int userPoint = this.UserPoint;
        return this.UserPointHasVal;
      }
    }

    [ProtoMember(7, IsRequired = true)]
    public int BaseCount
    {
      get => this._BaseCount;
      set
      {
        this._BaseCount = value;
        this.BaseCountHasVal = true;
      }
    }

    public bool BaseCountSpecified
    {
      get
      {
        int baseCount = this.BaseCount;
        return this.BaseCountHasVal;
      }
    }

    [ProtoMember(8, IsRequired = true)]
    public int ExportPoint
    {
      get => this._ExportPoint;
      set
      {
        this._ExportPoint = value;
        this.ExportPointHasVal = true;
      }
    }

    public bool ExportPointSpecified
    {
      get
      {
        int exportPoint = this.ExportPoint;
        return this.ExportPointHasVal;
      }
    }

    /// <summary>
    /// There is one flag per scalar property. Each starts false and is only ever set, never
    /// cleared, by this class.
    /// </summary>
    private bool TreasureProgressHasVal = false;
    private bool TreasureLevelHasVal = false;
    private bool UserPointHasVal = false;
    private bool BaseCountHasVal = false;
    private bool ExportPointHasVal = false;
  }
}
