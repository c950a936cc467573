/*
 * Protobuf contract, tagged 1370, carrying nine members. Tags 1 to 7 are required: a long Guid,
 * the ints RoomId, CopySceneId, SceneClassId and SceneInstId, and the strings IntervalIp and
 * ServerName. Tags 8 and 9, an SMDFullUserData FullData and a string Session, are optional. Every
 * setter raises a private flag; numeric Specified properties return it alone, while string and
 * reference ones also return false on null.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1370), ProtoContract()]
    public class LG_KuaFuActivityJoin_Ask
    {
        public long _Guid ;

        /// <summary>
        /// Guid is a long; within this class the member name hides System.Guid from the using
        /// directive.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"Guid")]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            get { var unused = Guid; return GuidHasVal; }
        }
        public int _RoomId ;

        [ProtoMember(2, IsRequired = true, Name = @"RoomId")]
        public int RoomId
        {
            get { return _RoomId; }
            set { _RoomId = value; RoomIdHasVal = true; }
        }
        public bool RoomIdSpecified
        {
            get { var unused = RoomId; return RoomIdHasVal; }
        }
        public int _CopySceneId ;

        /// <summary>
        /// CopySceneId at tag 3 is distinct from SceneClassId at tag 4, and each has its own flag.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"CopySceneId")]
        public int CopySceneId
        {
            get { return _CopySceneId; }
            set { _CopySceneId = value; CopySceneIdHasVal = true; }
        }
        public bool CopySceneIdSpecified
        {
            get { var unused = CopySceneId; return CopySceneIdHasVal; }
        }
        public int _SceneClassId ;

        [ProtoMember(4, IsRequired = true, Name = @"SceneClassId")]
        public int SceneClassId
        {
            get { return _SceneClassId; }
            set { _SceneClassId = value; SceneClassIdHasVal = true; }
        }
        public bool SceneClassIdSpecified
        {
            get { var unused = SceneClassId; return SceneClassIdHasVal; }
        }
        public int _SceneInstId ;

        [ProtoMember(5, IsRequired = true, Name = @"SceneInstId")]
        public int SceneInstId
        {
            get { return _SceneInstId; }
            set { _SceneInstId = value; SceneInstIdHasVal = true; }
        }
        public bool SceneInstIdSpecified
        {
            // True after any assignment through the property, 0 included; a direct write to
            // _SceneInstId leaves it false.
            get { var unused = SceneInstId; return SceneInstIdHasVal; }
        }

        /// <summary>
        /// Only tag 6 identifies this field in the binary protobuf encoding; the Name string does
        /// not.
        /// </summary>
        public string _IntervalIp ;

        [ProtoMember(6, IsRequired = true, Name = @"IntervalIp")]
        public string IntervalIp
        {
            get { return _IntervalIp; }
            set { _IntervalIp = value; IntervalIpHasVal = true; }
        }
        public bool IntervalIpSpecified
        {
            // False for a null IntervalIp even after assignment, while an empty string reports
            // true.
            get { return (IntervalIp == null) ? false: IntervalIpHasVal; }
        }

        public string _ServerName ;

        [ProtoMember(7, IsRequired = true, Name = @"ServerName")]
        public string ServerName
        {
            get { return _ServerName; }
            set { _ServerName = value; ServerNameHasVal = true; }
        }
        public bool ServerNameSpecified
        {
            // Same null rule as IntervalIp, tracked independently.
            get { return (ServerName == null) ? false: ServerNameHasVal; }
        }

        public SMDFullUserData _FullData ;

        /// <summary>
        /// Optional, unlike tags 1 to 7; FullDataSpecified is false while FullData is null, so
        /// leaving it unset reports not specified.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"FullData")]
        public SMDFullUserData FullData
        {
            get { return _FullData; }
            set { _FullData = value; FullDataHasVal = true; }
        }
        public bool FullDataSpecified
        {
            get { return (FullData == null) ? false: FullDataHasVal; }
        }

        public string _Session ;

        /// <summary>
        /// Session is also optional and follows the same null rule: null reports false and an empty
        /// string reports true.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"Session")]
        public string Session
        {
            get { return _Session; }
            set { _Session = value; SessionHasVal = true; }
        }
        public bool SessionSpecified
        {
            get { return (Session == null) ? false: SessionHasVal; }
        }
        /// <summary>
        /// Nine flags, one per member, all false on construction.
        /// </summary>
        private bool GuidHasVal = false;
        private bool RoomIdHasVal = false;
        private bool CopySceneIdHasVal = false;
        private bool SceneClassIdHasVal = false;
        private bool SceneInstIdHasVal = false;
        private bool IntervalIpHasVal = false;
        private bool ServerNameHasVal = false;
        private bool FullDataHasVal = false;
        private bool SessionHasVal = false;
    }
}
