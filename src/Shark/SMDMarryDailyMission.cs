/*
 * Holds only a list of mission units at field 1, initialized empty so callers can add to it
 * without a null check.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
  [global::MessageAttribute((ushort) 2067)]
  [ProtoContract]
  public class SMDMarryDailyMission
  {
    [ProtoMember(1, TypeName = "Shark.SMDMarryMissionUnit")]
    public List<SMDMarryMissionUnit> MarryMissionUnits = new List<SMDMarryMissionUnit>();
  }
}
