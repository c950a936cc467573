/*
 * Holds three independent int lists at fields 1 to 3, each starting empty. There are no scalar
 * fields, so there are no Specified flags.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
  [global::MessageAttribute((ushort) 2076)]
  [ProtoContract]
  public class SMDChickenFightReward
  {
    [ProtoMember(1, TypeName = "Shark.int")]
    public List<int> ChickenTaskId = new List<int>();

    [ProtoMember(2, TypeName = "Shark.int")]
    public List<int> ChickenRewardState = new List<int>();

    [ProtoMember(3, TypeName = "Shark.int")]
    public List<int> ChickenProgress = new List<int>();
  }
}
