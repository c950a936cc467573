/*
 * Defines message number 6, which carries a list of CharListUnit entries together with IsNoChar, a
 * server id and an optional Account string. Its single-valued fields use the same pattern of a
 * setter that raises a flag, and CharLst starts as an empty list.
 */
using System.Collections.Generic;
using ProtoBuf;
using ILRuntime.Runtime.Intepreter;

namespace Shark {
    [global::MessageAttribute((ushort)6)]
    [ProtoContract()]
    public class GC_CharList {
        /// <summary>
        /// Once IsNoChar has been set, false counts as specified and is written like true.
        /// </summary>
        public bool IsNoCharSpecified {get { return IsNoCharHasVal; }}

        private bool IsNoCharHasVal = false;

        public bool _IsNoChar;

        [ProtoMember(1, IsRequired = true)]
        public bool IsNoChar {
            get {
                return _IsNoChar;
            }
            set {
                _IsNoChar = value;
                IsNoCharHasVal = true;
            }
        }
        /// <summary>
        /// Entries are written in list order under tag 2, one per CharListUnit, and the list has no
        /// Specified flag.
        /// </summary>
        [ProtoMember(2, TypeName = "Shark.CharListUnit")]
        public List<CharListUnit> CharLst = new List<CharListUnit>();

        public bool ServerIdSpecified {get { return ServerIdHasVal; }}

        private bool ServerIdHasVal = false;

        public int _ServerId;
        public bool AccountSpecified {get { return Account != null && AccountHasVal; }}

        private bool AccountHasVal = false;

        public string _Account;

        [ProtoMember(3, IsRequired = true)]
        public int ServerId {
            get {
                return _ServerId;
            }
            set {
                _ServerId = value;
                ServerIdHasVal = true;
            }
        }
        /// <summary>
        /// Optional at tag 4; AccountSpecified also needs a non-null value.
        /// </summary>
        [ProtoMember(4, IsRequired = false)]
        public string Account {
            get {
                return _Account;
            }
            set {
                _Account = value;
                AccountHasVal = true;
            }
        }
    }
}
