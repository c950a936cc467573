/*
 * Groups a list of seal units (field 1) with UserLevel and LockStatus (fields 2 and 3), both
 * marked required. The list starts empty rather than null. Each int property records through its
 * setter whether it was assigned.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
  [global::MessageAttribute((ushort) 2070)]
  [ProtoContract]
  public class SMDAncientSealData
  {
    public int _UserLevel;
    public int _LockStatus;

    [ProtoMember(1, TypeName = "Shark.SMDAncientSealUnit")]
    public List<SMDAncientSealUnit> AncientSealUnits = new List<SMDAncientSealUnit>();

    [ProtoMember(2, IsRequired = true)]
    public int UserLevel
    {
      get => this._UserLevel;
      set
      {
        this._UserLevel = value;
        this.UserLevelHasVal = true;
      }
    }

    public bool UserLevelSpecified
    {
      get
      {
        int userLevel = this.UserLevel;
        return this.UserLevelHasVal;
      }
    }

    [ProtoMember(3, IsRequired = true)]
    public int LockStatus
    {
      get => this._LockStatus;
      set
      {
        this._LockStatus = value;
        this.LockStatusHasVal = true;
      }
    }

    public bool LockStatusSpecified
    {
      get
      {
        int lockStatus = this.LockStatus;
        return this.LockStatusHasVal;
      }
    }

    private bool UserLevelHasVal = false;
    private bool LockStatusHasVal = false;
  }
}
