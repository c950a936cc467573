/*
 * Builds a sell message for protobuf-net: an int Type as field 1, plus two lists, item guids as
 * field 2 and item counts as field 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Shark {
    [Message(168)]
    [ProtoContract]
    public class CG_ShopSell_Ask {
        public int _Type;
        [ProtoMember(1, IsRequired = true)]
        public int Type {
            get { return this._Type; }
            set {
                this._Type = value;
                this.TypeHasVal = true;
            }
        }

        public bool TypeSpecified {
            get { var i = Type; return this.TypeHasVal; }
        }

        [ProtoMember(2, TypeName = "Shark.long")]
        //原型List<long> ItemGuids
        public List<long> ItemGuids = new List<long>();
        /// <summary>
        /// Separate from ItemGuids; nothing here keeps the two lists the same length, and both
        /// start empty.
        /// </summary>
        [ProtoMember(3, TypeName = "Shark.int")]
        //原型List<int> ItemNums
        public List<int> ItemNums = new List<int>();
        private bool TypeHasVal = false;
    }
}
