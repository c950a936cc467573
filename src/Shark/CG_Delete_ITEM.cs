/*
 * Protobuf message with a required long itemguid (field 1) and an optional int delcount (field 2);
 * each property setter also raises a private flag that the matching Specified property reports.
 */
using ProtoBuf;
namespace Shark
{
    [global::MessageAttribute(40)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_Delete_ITEM
    {
        
        /// <summary>
        /// Writing _itemguid directly skips the setter, so itemguidSpecified stays false even
        /// though the value changed; _delcount behaves the same way.
        /// </summary>
        public long _itemguid;
        private bool itemguidHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long itemguid
        {
          get { return _itemguid; }
          set { _itemguid = value; itemguidHasVal = true; }
        }
        public bool itemguidSpecified {get { var __throw_away = itemguid; return itemguidHasVal; }}
        public int _delcount;
        private bool delcountHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int delcount
        {
          get { return _delcount; }
          set { _delcount = value; delcountHasVal = true; }
        }
        public bool delcountSpecified {get { var __throw_away = delcount; return delcountHasVal; }}
    }
}
