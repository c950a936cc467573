/*
 * Contract under Message number 152 with no members, so an instance serializes to an empty body.
 */
using ProtoBuf;

namespace Shark {
    [Message(152)]
    [ProtoContract]
    public class CG_RealmPromote_Ask {
    }
}
