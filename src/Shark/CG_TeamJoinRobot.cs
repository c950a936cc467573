/*
 * Protobuf contract, tagged 1360, holding one repeated list of TeamMemberInfo entries.
 */
using ProtoBuf;
using System.Collections.Generic;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1360), ProtoContract()]
    public class CG_TeamJoinRobot
    {
        /// <summary>
        /// Initialized empty so callers can Add without a null check.
        /// </summary>
        [ProtoMember(1,Name=@"TeamMemDataList", TypeName = @"Shark.TeamMemberInfo", DataFormat = DataFormat.Default)]
        public List<TeamMemberInfo> TeamMemDataList = new List<TeamMemberInfo>();
    }
}
