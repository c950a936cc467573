/*
 * Holds two optional ints, RealmPracticeId at field 1 and RealmPracticeLevel at field 2. Each sits
 * behind a setter that raises its own flag, and the matching Specified property returns that flag.
 */
using ProtoBuf;

namespace Shark
{
  [global::MessageAttribute((ushort) 2072)]
  [ProtoContract]
  public class SMDRealmPracticeData
  {
    public int _RealmPracticeId;
    public int _RealmPracticeLevel;

    [ProtoMember(1, IsRequired = false)]
    public int RealmPracticeId
    {
      get => this._RealmPracticeId;
      set
      {
        this._RealmPracticeId = value;
        this.RealmPracticeIdHasVal = true;
      }
    }

    public bool RealmPracticeIdSpecified
    {
      get
      {
        int realmPracticeId = this.RealmPracticeId;
        return this.RealmPracticeIdHasVal;
      }
    }

    [ProtoMember(2, IsRequired = false)]
    public int RealmPracticeLevel
    {
      get => this._RealmPracticeLevel;
      set
      {
        this._RealmPracticeLevel = value;
        this.RealmPracticeLevelHasVal = true;
      }
    }

    public bool RealmPracticeLevelSpecified
    {
      get
      {
        int realmPracticeLevel = this.RealmPracticeLevel;
        return this.RealmPracticeLevelHasVal;
      }
    }

    /// <summary>
    /// The flags are independent. For example, setting only RealmPracticeLevel to 3 leaves
    /// RealmPracticeIdSpecified false, so field 1 can be skipped while field 2 is written.
    /// </summary>
    private bool RealmPracticeIdHasVal = false;
    private bool RealmPracticeLevelHasVal = false;
  }
}
