/*
 * Defines a protobuf-net message, tagged with message number 5, that carries seven strings:
 * platform, channel and device ids and names, plus Suggestion. Every field follows one pattern.
 * The property setter stores into a public backing field and raises a private flag, and the
 * matching Specified property is true only when that flag is set and the value is not null.
 * protobuf-net reads a member's Specified property to decide whether to write it, so a field never
 * assigned, or assigned null, is left out.
 */
using ProtoBuf;
using ILRuntime.Runtime.Intepreter;

namespace Shark {
    [global::MessageAttribute((ushort)5)]
    [ProtoContract()]
    public class CG_Suggest {
        /// <summary>
        /// True only after the PlatformId setter has run and the value is still non-null. Writing
        /// _PlatformId directly skips the setter, so the flag stays false and the field is not
        /// written.
        /// </summary>
        public bool PlatformIdSpecified {get { return PlatformId != null && PlatformIdHasVal; }}

        private bool PlatformIdHasVal = false;

        public string _PlatformId;
        public bool PlatformNameSpecified {get { return PlatformName != null && PlatformNameHasVal; }}

        private bool PlatformNameHasVal = false;

        public string _PlatformName;
        public bool ChannelIdSpecified {get { return ChannelId != null && ChannelIdHasVal; }}

        private bool ChannelIdHasVal = false;

        public string _ChannelId;
        public bool ChannelNameSpecified {get { return ChannelName != null && ChannelNameHasVal; }}

        private bool ChannelNameHasVal = false;

        public string _ChannelName;
        public bool DeviceIdSpecified {get { return DeviceId != null && DeviceIdHasVal; }}

        private bool DeviceIdHasVal = false;

        public string _DeviceId;
        public bool DeviceNameSpecified {get { return DeviceName != null && DeviceNameHasVal; }}

        private bool DeviceNameHasVal = false;

        public string _DeviceName;
        public bool SuggestionSpecified {get { return Suggestion != null && SuggestionHasVal; }}

        private bool SuggestionHasVal = false;

        public string _Suggestion;

        /// <summary>
        /// Tags 1 to 7 are the fields' wire identity. Renumbering or retyping one breaks reading by
        /// a peer that uses the old numbers, while reordering the properties changes nothing.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string PlatformId {
            get {
                return _PlatformId;
            }
            set {
                _PlatformId = value;
                PlatformIdHasVal = true;
            }
        }
        [ProtoMember(2, IsRequired = true)]
        public string PlatformName {
            get {
                return _PlatformName;
            }
            set {
                _PlatformName = value;
                PlatformNameHasVal = true;
            }
        }
        [ProtoMember(3, IsRequired = true)]
        public string ChannelId {
            get {
                return _ChannelId;
            }
            set {
                _ChannelId = value;
                ChannelIdHasVal = true;
            }
        }
        [ProtoMember(4, IsRequired = true)]
        public string ChannelName {
            get {
                return _ChannelName;
            }
            set {
                _ChannelName = value;
                ChannelNameHasVal = true;
            }
        }
        [ProtoMember(5, IsRequired = true)]
        public string DeviceId {
            get {
                return _DeviceId;
            }
            set {
                _DeviceId = value;
                DeviceIdHasVal = true;
            }
        }
        [ProtoMember(6, IsRequired = true)]
        public string DeviceName {
            get {
                return _DeviceName;
            }
            set {
                _DeviceName = value;
                DeviceNameHasVal = true;
            }
        }
        [ProtoMember(7, IsRequired = true)]
        public string Suggestion {
            get {
                return _Suggestion;
            }
            set {
                // Assigning null still raises the flag, but SuggestionSpecified stays false
                // because of its null check.
                _Suggestion = value;
                SuggestionHasVal = true;
            }
        }
    }
}
