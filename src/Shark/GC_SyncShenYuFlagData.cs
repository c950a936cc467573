/*
 * Carries a repeated list of SMDShenYuFlagData entries at tag 1, starting empty, with no scalar
 * fields or flags.
 */
using System.Collections.Generic;

namespace Shark
{
    [global::MessageAttribute(1650)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SyncShenYuFlagData
    {

        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDShenYuFlagData")]
        public List<SMDShenYuFlagData> FlagData = new List<SMDShenYuFlagData>();
    
    }
}
