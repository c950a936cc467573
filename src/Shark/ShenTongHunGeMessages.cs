/*
 * Declares four protobuf-net messages, numbered 865 to 868, in two name-matched pairs. Each scalar
 * has a public backing field, a private flag set by its property setter, and a Specified property
 * that protobuf-net reads. The SMDChangeShenTongInfo lists have no flag and start empty, so a list
 * that was never sent reads as empty rather than null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [Message(865)]
    [ProtoContract]
    public class CG_ChangeActiveChangeShenTong
    {
        public bool ActiveIdSpecified
        {
            get
            {
                var v = ActiveId;
                return ActiveIdHasVal;
            }
        }

        private bool ActiveIdHasVal = false;
        public int _ActiveId;
        /// <summary>
        /// The list sits at tag 2 here, but the reply class carries the same element type at tag 1.
        /// The two messages therefore cannot decode each other's payloads even though their names
        /// match.
        /// </summary>
        [ProtoMember(2, TypeName = "Shark.SMDChangeShenTongInfo")]
        public List<SMDChangeShenTongInfo> ChangeShenTongInfo = new List<SMDChangeShenTongInfo>();

        [ProtoMember(1, IsRequired = true)]
        public int ActiveId
        {
            get { return _ActiveId; }
            set
            {
                _ActiveId = value;
                ActiveIdHasVal = true;
            }
        }

    }

    [Message(866)]
    [ProtoContract]
    public class GC_ChangeActiveChangeShenTong
    {
        [ProtoMember(1, TypeName = "Shark.SMDChangeShenTongInfo")]
        public List<SMDChangeShenTongInfo> ChangeShenTongInfo = new List<SMDChangeShenTongInfo>();
    }

    [Message(867)]
    [ProtoContract]
    public class CG_OpenHunGe_Ask
    {
        public bool TypeSpecified
        {
            get
            {
                var v = Type;
                return TypeHasVal;
            }
        }

        private bool TypeHasVal = false;
        public int _Type;

        [ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }

    }

    [Message(868)]
    [ProtoContract]
    public class GC_OpenHunGe_Ret
    {
        public bool TypeSpecified
        {
            get
            {
                var v = Type;
                return TypeHasVal;
            }
        }

        private bool TypeHasVal = false;
        /// <summary>
        /// nExp is an optional long at tag 2. Check nExpSpecified before using it, since an unsent
        /// value reads 0.
        /// </summary>
        public bool nExpSpecified
        {
            get
            {
                var v = nExp;
                return nExpHasVal;
            }
        }

        private bool nExpHasVal = false;
        public int _Type;
        public long _nExp;

        [ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }

        [ProtoMember(2, IsRequired = false)]
        public long nExp
        {
            get { return _nExp; }
            set
            {
                _nExp = value;
                nExpHasVal = true;
            }
        }

    }
}
