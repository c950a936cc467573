/*
 * Carries four optional values at protobuf fields 1 to 4: an experience amount and a count for
 * missions, then the same pair for monsters. The experience amounts are long and the counts are
 * int. Each setter records that its property was assigned, and the matching Specified getter
 * returns that record.
 */
using ProtoBuf;
namespace Shark
{
  [global::MessageAttribute((ushort) 2082)]
  [ProtoContract]
  public class SMDExpGlobe
  {
    /// <summary>
    /// These backing fields are public, so writing them directly leaves the Specified flags false.
    /// </summary>
    public long _MissionExp;
    public int _MissionCount;
    public long _MonsterExp;
    public int _MonsterCount;

    [ProtoMember(1, IsRequired = false)]
    public long MissionExp
    {
      get => this._MissionExp;
      set
      {
        this._MissionExp = value;
        this.MissionExpHasVal = true;
      }
    }

    public bool MissionExpSpecified
    {
      get
      {
        long missionExp = this.MissionExp;
        return this.MissionExpHasVal;
      }
    }

    [ProtoMember(2, IsRequired = false)]
    public int MissionCount
    {
      get => this._MissionCount;
      set
      {
        this._MissionCount = value;
        this.MissionCountHasVal = true;
      }
    }

    public bool MissionCountSpecified
    {
      get
      {
        int missionCount = this.MissionCount;
        return this.MissionCountHasVal;
      }
    }

    [ProtoMember(3, IsRequired = false)]
    public long MonsterExp
    {
      get => this._MonsterExp;
      set
      {
        this._MonsterExp = value;
        this.MonsterExpHasVal = true;
      }
    }

    public bool MonsterExpSpecified
    {
      get
      {
        long monsterExp = this.MonsterExp;
        return this.MonsterExpHasVal;
      }
    }

    [ProtoMember(4, IsRequired = false)]
    public int MonsterCount
    {
      get => this._MonsterCount;
      set
      {
        this._MonsterCount = value;
        this.MonsterCountHasVal = true;
      }
    }

    public bool MonsterCountSpecified
    {
      get
      {
        int monsterCount = this.MonsterCount;
        return this.MonsterCountHasVal;
      }
    }

    /// <summary>
    /// All flags start false. For example, an instance with only MonsterExp set to 500 reports
    /// MonsterExpSpecified true and the other three false.
    /// </summary>
    private bool MissionExpHasVal = false;
    private bool MissionCountHasVal = false;
    private bool MonsterExpHasVal = false;
    private bool MonsterCountHasVal = false;
  }
}
