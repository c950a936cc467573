/*
 * Protobuf contract, tagged 1361, carrying three required strings: ClientVersion, ModelInformation
 * and DeviceInformation. Each has a private flag set by its setter. Its Specified property reports
 * true only when that flag is set and the current value is non-null.
 */
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1361), ProtoContract()]
    public class CG_SynchronizeInformation
    {
        public string _ClientVersion ;

        [ProtoMember(1, IsRequired = true, Name = @"ClientVersion")]
        public string ClientVersion
        {
            get { return _ClientVersion; }
            set { _ClientVersion = value; ClientVersionHasVal = true; }
        }
        public bool ClientVersionSpecified
        {
            // Null wins over the flag: after ClientVersion = null the flag is true, yet this
            // returns false. An empty string counts as specified.
            get { return (ClientVersion == null) ? false: ClientVersionHasVal; }
        }

        public string _ModelInformation ;

        [ProtoMember(2, IsRequired = true, Name = @"ModelInformation")]
        public string ModelInformation
        {
            get { return _ModelInformation; }
            set { _ModelInformation = value; ModelInformationHasVal = true; }
        }
        public bool ModelInformationSpecified
        {
            // Checked on its own; setting ClientVersion does not mark ModelInformation.
            get { return (ModelInformation == null) ? false: ModelInformationHasVal; }
        }

        public string _DeviceInformation ;

        [ProtoMember(3, IsRequired = true, Name = @"DeviceInformation")]
        public string DeviceInformation
        {
            get { return _DeviceInformation; }
            set { _DeviceInformation = value; DeviceInformationHasVal = true; }
        }
        public bool DeviceInformationSpecified
        {
            get { return (DeviceInformation == null) ? false: DeviceInformationHasVal; }
        }
        /// <summary>
        /// All three flags start false, so a fresh instance reports nothing specified.
        /// </summary>
        private bool ClientVersionHasVal = false;
        private bool ModelInformationHasVal = false;
        private bool DeviceInformationHasVal = false;
    }
}
