/*
 * Describes one mission unit with four required ints at fields 1 to 4: MissionId, TargetNum,
 * CompTimes and DataId. Every property stores its value and raises a private flag, and its
 * Specified getter returns that flag.
 */
using ProtoBuf;

namespace Shark
{
  [global::MessageAttribute((ushort) 2068)]
  [ProtoContract]
  public class SMDMarryMissionUnit
  {
    /// <summary>
    /// These backing fields are public, so setting them directly skips the flags and the matching
    /// Specified properties stay false.
    /// </summary>
    public int _MissionId;
    public int _TargetNum;
    public int _CompTimes;
    public int _DataId;

    [ProtoMember(1, IsRequired = true)]
    public int MissionId
    {
      get => this._MissionId;
      set
      {
        this._MissionId = value;
        this.MissionIdHasVal = true;
      }
    }

    public bool MissionIdSpecified
    {
      get
      {
        int missionId = this.MissionId;
        return this.MissionIdHasVal;
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public int TargetNum
    {
      get => this._TargetNum;
      set
      {
        this._TargetNum = value;
        this.TargetNumHasVal = true;
      }
    }

    public bool TargetNumSpecified
    {
      get
      {
        int targetNum = this.TargetNum;
        return this.TargetNumHasVal;
      }
    }

    [ProtoMember(3, IsRequired = true)]
    public int CompTimes
    {
      get => this._CompTimes;
      set
      {
        this._CompTimes = value;
        this.CompTimesHasVal = true;
      }
    }

    public bool CompTimesSpecified
    {
      get
      {
        int compTimes = this.CompTimes;
        return this.CompTimesHasVal;
      }
    }

    [ProtoMember(4, IsRequired = true)]
    public int DataId
    {
      get => this._DataId;
      set
      {
        this._DataId = value;
        this.DataIdHasVal = true;
      }
    }

    public bool DataIdSpecified
    {
      get
      {
        int dataId = this.DataId;
        return this.DataIdHasVal;
      }
    }

    /// <summary>
    /// The four flags start false and are never reset here. Deserializing a message that omits
    /// field 3 into a new instance never calls the CompTimes setter, so CompTimesSpecified stays
    /// false.
    /// </summary>
    private bool MissionIdHasVal = false;
    private bool TargetNumHasVal = false;
    private bool CompTimesHasVal = false;
    private bool DataIdHasVal = false;
  }
}
