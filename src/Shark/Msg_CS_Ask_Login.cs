/*
 * Defines message number 3, a login request of 37 fields. It carries account and session strings,
 * channel, game and platform values, channel, device, province and city ids and names, tokens and
 * verifyUrl, several device identifiers, and optional fields from tag 30 on. Each field is a
 * property whose setter stores into a public backing field and raises a private HasVal flag. A
 * read-only Specified property reports that flag, with a null check for strings. protobuf-net
 * reads those Specified properties to choose which fields to write, so only values assigned
 * through the properties are sent; tags 1 to 29 are marked required and 30 to 37 optional.
 */
using ProtoBuf;
using ILRuntime.Runtime.Intepreter;

namespace Shark {
    [global::MessageAttribute((ushort)3)]
    [ProtoContract()]
    public class Msg_CS_Ask_Login {
        /// <summary>
        /// Specified needs two conditions: the setter has run, and the current value is not null.
        /// Setting strAccount and later assigning null leaves the flag true but makes this false.
        /// Assigning _strAccount directly leaves the flag false even though a value is present.
        /// </summary>
        public bool strAccountSpecified {get { return strAccount != null && strAccountHasVal; }}

        /// <summary>
        /// Private, so only the strAccount setter can raise it. Nothing in the class clears it, so
        /// once set it stays true for the life of the object.
        /// </summary>
        private bool strAccountHasVal = false;

        /// <summary>
        /// Backing fields are public, so they can be read or written without touching the flag. A
        /// value written only here is not reported as specified.
        /// </summary>
        public string _strAccount;
        public bool sessionIdSpecified {get { return sessionId != null && sessionIdHasVal; }}

        private bool sessionIdHasVal = false;

        public string _sessionId;
        /// <summary>
        /// Value-type fields drop the null check. channelIdSpecified is true after any assignment,
        /// including 0, and false before one, even though channelId already reads 0.
        /// </summary>
        public bool channelIdSpecified {get { return channelIdHasVal; }}

        private bool channelIdHasVal = false;

        public int _channelId;
        public bool channelDataSpecified {get { return channelData != null && channelDataHasVal; }}

        private bool channelDataHasVal = false;

        public string _channelData;
        public bool strSignSpecified {get { return strSign != null && strSignHasVal; }}

        private bool strSignHasVal = false;

        public string _strSign;
        public bool strGameIdSpecified {get { return strGameId != null && strGameIdHasVal; }}

        private bool strGameIdHasVal = false;

        public string _strGameId;
        public bool strGameKeySpecified {get { return strGameKey != null && strGameKeyHasVal; }}

        private bool strGameKeyHasVal = false;

        public string _strGameKey;
        public bool strPlatformSpecified {get { return strPlatform != null && strPlatformHasVal; }}

        private bool strPlatformHasVal = false;

        public string _strPlatform;
        public bool platformIdSpecified {get { return platformId != null && platformIdHasVal; }}

        private bool platformIdHasVal = false;

        public string _platformId;
        public bool platformNameSpecified {get { return platformName != null && platformNameHasVal; }}

        private bool platformNameHasVal = false;

        public string _platformName;
        /// <summary>
        /// channelId2 is a separate string at tag 11, with its own storage apart from the int
        /// channelId at tag 3. Setting one does not mark the other.
        /// </summary>
        public bool channelId2Specified {get { return channelId2 != null && channelId2HasVal; }}

        private bool channelId2HasVal = false;

        public string _channelId2;
        public bool channelNameSpecified {get { return channelName != null && channelNameHasVal; }}

        private bool channelNameHasVal = false;

        public string _channelName;
        public bool deviceIdSpecified {get { return deviceId != null && deviceIdHasVal; }}

        private bool deviceIdHasVal = false;

        public string _deviceId;
        public bool deviceNameSpecified {get { return deviceName != null && deviceNameHasVal; }}

        private bool deviceNameHasVal = false;

        public string _deviceName;
        public bool provinceIdSpecified {get { return provinceId != null && provinceIdHasVal; }}

        private bool provinceIdHasVal = false;

        public string _provinceId;
        public bool provinceNameSpecified {get { return provinceName != null && provinceNameHasVal; }}

        private bool provinceNameHasVal = false;

        public string _provinceName;
        public bool cityIdSpecified {get { return cityId != null && cityIdHasVal; }}

        private bool cityIdHasVal = false;

        public string _cityId;
        public bool cityNameSpecified {get { return cityName != null && cityNameHasVal; }}

        private bool cityNameHasVal = false;

        public string _cityName;
        /// <summary>
        /// token at tag 19 and accessToken at tag 29 are separate strings, each with its own flag.
        /// </summary>
        public bool tokenSpecified {get { return token != null && tokenHasVal; }}

        private bool tokenHasVal = false;

        public string _token;
        public bool verifyUrlSpecified {get { return verifyUrl != null && verifyUrlHasVal; }}

        private bool verifyUrlHasVal = false;

        public string _verifyUrl;
        /// <summary>
        /// isYSDK is the only bool here. Once it is set, false counts as specified and is written
        /// like true, while never setting it leaves it out.
        /// </summary>
        public bool isYSDKSpecified {get { return isYSDKHasVal; }}

        private bool isYSDKHasVal = false;

        public bool _isYSDK;
        public bool pfSpecified {get { return pf != null && pfHasVal; }}

        private bool pfHasVal = false;

        public string _pf;
        public bool pfKeySpecified {get { return pfKey != null && pfKeyHasVal; }}

        private bool pfKeyHasVal = false;

        public string _pfKey;
        public bool ysdkLoginTypeSpecified {get { return ysdkLoginTypeHasVal; }}

        private bool ysdkLoginTypeHasVal = false;

        public int _ysdkLoginType;
        public bool MacAddressSpecified {get { return MacAddress != null && MacAddressHasVal; }}

        private bool MacAddressHasVal = false;

        public string _MacAddress;
        public bool IMEISpecified {get { return IMEI != null && IMEIHasVal; }}

        private bool IMEIHasVal = false;

        public string _IMEI;
        public bool DeviceSNSpecified {get { return DeviceSN != null && DeviceSNHasVal; }}

        private bool DeviceSNHasVal = false;

        public string _DeviceSN;
        public bool IDFASpecified {get { return IDFA != null && IDFAHasVal; }}

        private bool IDFAHasVal = false;

        public string _IDFA;
        public bool accessTokenSpecified {get { return accessToken != null && accessTokenHasVal; }}

        private bool accessTokenHasVal = false;

        public string _accessToken;
        public bool timeSpecified {get { return time != null && timeHasVal; }}

        private bool timeHasVal = false;

        public string _time;
        public bool sdkUserIdSpecified {get { return sdkUserId != null && sdkUserIdHasVal; }}

        private bool sdkUserIdHasVal = false;

        public string _sdkUserId;
        public bool OAIDSpecified {get { return OAID != null && OAIDHasVal; }}

        private bool OAIDHasVal = false;

        public string _OAID;
        public bool UnderAgeSpecified {get { return UnderAgeHasVal; }}

        private bool UnderAgeHasVal = false;

        public int _UnderAge;
        public bool UmidSpecified {get { return Umid != null && UmidHasVal; }}

        private bool UmidHasVal = false;

        public string _Umid;
        public bool zxpiSpecified {get { return zxpi != null && zxpiHasVal; }}

        private bool zxpiHasVal = false;

        public string _zxpi;
        public bool ustpSpecified {get { return ustpHasVal; }}

        private bool ustpHasVal = false;

        public int _ustp;
        public bool aosARMTypeSpecified {get { return aosARMTypeHasVal; }}

        private bool aosARMTypeHasVal = false;

        public int _aosARMType;

        /// <summary>
        /// Tag numbers fix each field's wire identity. Reordering the properties changes nothing,
        /// but renumbering or retyping a tag breaks reading by a peer that uses the old numbers.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string strAccount {
            get {
                return _strAccount;
            }
            set {
                _strAccount = value;
                strAccountHasVal = true;
            }
        }
        [ProtoMember(2, IsRequired = true)]
        public string sessionId {
            get {
                return _sessionId;
            }
            set {
                _sessionId = value;
                sessionIdHasVal = true;
            }
        }
        [ProtoMember(3, IsRequired = true)]
        public int channelId {
            get {
                return _channelId;
            }
            set {
                _channelId = value;
                channelIdHasVal = true;
            }
        }
        [ProtoMember(4, IsRequired = true)]
        public string channelData {
            get {
                return _channelData;
            }
            set {
                _channelData = value;
                channelDataHasVal = true;
            }
        }
        /// <summary>
        /// strSign, strGameId, strGameKey and strPlatform are plain strings at tags 5 to 8, and
        /// nothing in this class derives one from another.
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public string strSign {
            get {
                return _strSign;
            }
            set {
                _strSign = value;
                strSignHasVal = true;
            }
        }
        [ProtoMember(6, IsRequired = true)]
        public string strGameId {
            get {
                return _strGameId;
            }
            set {
                _strGameId = value;
                strGameIdHasVal = true;
            }
        }
        [ProtoMember(7, IsRequired = true)]
        public string strGameKey {
            get {
                return _strGameKey;
            }
            set {
                _strGameKey = value;
                strGameKeyHasVal = true;
            }
        }
        [ProtoMember(8, IsRequired = true)]
        public string strPlatform {
            get {
                return _strPlatform;
            }
            set {
                _strPlatform = value;
                strPlatformHasVal = true;
            }
        }
        /// <summary>
        /// platformId and platformName at tags 9 and 10 are strings, each set and flagged
        /// separately.
        /// </summary>
        [ProtoMember(9, IsRequired = true)]
        public string platformId {
            get {
                return _platformId;
            }
            set {
                _platformId = value;
                platformIdHasVal = true;
            }
        }
        [ProtoMember(10, IsRequired = true)]
        public string platformName {
            get {
                return _platformName;
            }
            set {
                _platformName = value;
                platformNameHasVal = true;
            }
        }
        [ProtoMember(11, IsRequired = true)]
        public string channelId2 {
            get {
                return _channelId2;
            }
            set {
                _channelId2 = value;
                channelId2HasVal = true;
            }
        }
        [ProtoMember(12, IsRequired = true)]
        public string channelName {
            get {
                return _channelName;
            }
            set {
                _channelName = value;
                channelNameHasVal = true;
            }
        }
        /// <summary>
        /// deviceId and deviceName at tags 13 and 14 are independent of the DeviceSN string at tag
        /// 27.
        /// </summary>
        [ProtoMember(13, IsRequired = true)]
        public string deviceId {
            get {
                return _deviceId;
            }
            set {
                _deviceId = value;
                deviceIdHasVal = true;
            }
        }
        [ProtoMember(14, IsRequired = true)]
        public string deviceName {
            get {
                return _deviceName;
            }
            set {
                _deviceName = value;
                deviceNameHasVal = true;
            }
        }
        /// <summary>
        /// The province and city ids and names occupy tags 15 to 18 as four separate strings, so
        /// each must be assigned on its own to be sent.
        /// </summary>
        [ProtoMember(15, IsRequired = true)]
        public string provinceId {
            get {
                return _provinceId;
            }
            set {
                _provinceId = value;
                provinceIdHasVal = true;
            }
        }
        [ProtoMember(16, IsRequired = true)]
        public string provinceName {
            get {
                return _provinceName;
            }
            set {
                _provinceName = value;
                provinceNameHasVal = true;
            }
        }
        [ProtoMember(17, IsRequired = true)]
        public string cityId {
            get {
                return _cityId;
            }
            set {
                _cityId = value;
                cityIdHasVal = true;
            }
        }
        [ProtoMember(18, IsRequired = true)]
        public string cityName {
            get {
                return _cityName;
            }
            set {
                _cityName = value;
                cityNameHasVal = true;
            }
        }
        [ProtoMember(19, IsRequired = true)]
        public string token {
            get {
                return _token;
            }
            set {
                _token = value;
                tokenHasVal = true;
            }
        }
        [ProtoMember(20, IsRequired = true)]
        public string verifyUrl {
            get {
                return _verifyUrl;
            }
            set {
                _verifyUrl = value;
                verifyUrlHasVal = true;
            }
        }
        [ProtoMember(21, IsRequired = true)]
        public bool isYSDK {
            get {
                return _isYSDK;
            }
            set {
                _isYSDK = value;
                isYSDKHasVal = true;
            }
        }
        [ProtoMember(22, IsRequired = true)]
        public string pf {
            get {
                return _pf;
            }
            set {
                _pf = value;
                pfHasVal = true;
            }
        }
        [ProtoMember(23, IsRequired = true)]
        public string pfKey {
            get {
                return _pfKey;
            }
            set {
                _pfKey = value;
                pfKeyHasVal = true;
            }
        }
        /// <summary>
        /// ysdkLoginType, like channelId, UnderAge, ustp and aosARMType, is an int and follows the
        /// flag-only Specified rule.
        /// </summary>
        [ProtoMember(24, IsRequired = true)]
        public int ysdkLoginType {
            get {
                return _ysdkLoginType;
            }
            set {
                _ysdkLoginType = value;
                ysdkLoginTypeHasVal = true;
            }
        }
        /// <summary>
        /// MacAddress, IMEI, DeviceSN and IDFA at tags 25 to 28 are independent strings. Any of
        /// them left unassigned stays unspecified and is not written.
        /// </summary>
        [ProtoMember(25, IsRequired = true)]
        public string MacAddress {
            get {
                return _MacAddress;
            }
            set {
                _MacAddress = value;
                MacAddressHasVal = true;
            }
        }
        [ProtoMember(26, IsRequired = true)]
        public string IMEI {
            get {
                return _IMEI;
            }
            set {
                _IMEI = value;
                IMEIHasVal = true;
            }
        }
        [ProtoMember(27, IsRequired = true)]
        public string DeviceSN {
            get {
                return _DeviceSN;
            }
            set {
                _DeviceSN = value;
                DeviceSNHasVal = true;
            }
        }
        [ProtoMember(28, IsRequired = true)]
        public string IDFA {
            get {
                return _IDFA;
            }
            set {
                _IDFA = value;
                IDFAHasVal = true;
            }
        }
        [ProtoMember(29, IsRequired = true)]
        public string accessToken {
            get {
                return _accessToken;
            }
            set {
                _accessToken = value;
                accessTokenHasVal = true;
            }
        }
        /// <summary>
        /// Tags 30 to 37 carry IsRequired = false. When a message being read lacks one of them, its
        /// setter is never called, so the property keeps its default of null or 0 and its Specified
        /// property stays false.
        /// </summary>
        [ProtoMember(30, IsRequired = false)]
        public string time {
            get {
                return _time;
            }
            set {
                _time = value;
                timeHasVal = true;
            }
        }
        /// <summary>
        /// sdkUserId and OAID are optional strings, written only when assigned a non-null value.
        /// </summary>
        [ProtoMember(31, IsRequired = false)]
        public string sdkUserId {
            get {
                return _sdkUserId;
            }
            set {
                _sdkUserId = value;
                sdkUserIdHasVal = true;
            }
        }
        [ProtoMember(32, IsRequired = false)]
        public string OAID {
            get {
                return _OAID;
            }
            set {
                _OAID = value;
                OAIDHasVal = true;
            }
        }
        /// <summary>
        /// UnderAge is an int, so a sent 0 and a missing field both read as 0; only
        /// UnderAgeSpecified tells them apart.
        /// </summary>
        [ProtoMember(33, IsRequired = false)]
        public int UnderAge {
            get {
                return _UnderAge;
            }
            set {
                _UnderAge = value;
                UnderAgeHasVal = true;
            }
        }
        [ProtoMember(34, IsRequired = false)]
        public string Umid {
            get {
                return _Umid;
            }
            set {
                _Umid = value;
                UmidHasVal = true;
            }
        }
        [ProtoMember(35, IsRequired = false)]
        public string zxpi {
            get {
                return _zxpi;
            }
            set {
                _zxpi = value;
                zxpiHasVal = true;
            }
        }
        [ProtoMember(36, IsRequired = false)]
        public int ustp {
            get {
                return _ustp;
            }
            set {
                _ustp = value;
                ustpHasVal = true;
            }
        }
        /// <summary>
        /// The highest tag in use is 37, so a new field needs 38 or another unused number.
        /// </summary>
        [ProtoMember(37, IsRequired = false)]
        public int aosARMType {
            get {
                return _aosARMType;
            }
            set {
                _aosARMType = value;
                aosARMTypeHasVal = true;
            }
        }
    }
}
