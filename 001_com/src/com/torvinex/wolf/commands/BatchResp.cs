/*
 * Holds one batch reply as a set of numbered fields and converts it to and from the raksha stream
 * format. ReadKey assigns the field that matches each incoming key number. Nested arrays and the
 * live config go through typed ReadObjects and ReadObject calls. Write emits keys 1 to 14 in key
 * order and leaves out zero numbers, empty strings and null references, so a reader keeps the
 * initial values for those. status is the exception and is sent every time.
 */
namespace com.torvinex.wolf.commands {
    using System.ComponentModel;
    using raksha;

    public class BatchResp : ProtoItem {
        /// <summary>
        /// Has no DefaultValue. Unlike the other scalars, it is written as key 2 on every Write
        /// through a uint cast, its zero value included.
        /// </summary>
        public RespStatus status;

        [DefaultValue(0)]
        public int errorCode;

        [DefaultValue(0L)]
        public long serverTime;

        [DefaultValue(0L)]
        public long lastNotificationTime;

        [DefaultValue(null)]
        public com.torvinex.wolf.liveconfig.LiveConfig liveConfig;

        /// <summary>
        /// Starts as an empty array rather than null, so Write sends key 1 even when there are no
        /// responses; only an explicit null drops the key. On read, the array that ReadObjects
        /// returns replaces it.
        /// </summary>
        public WolfServiceResp[] responses = new WolfServiceResp[0];

        [DefaultValue("")]
        public string errorMessage = string.Empty;

        /// <summary>
        /// Like responses, it starts empty and is written as key 6 unless it is set to null.
        /// </summary>
        public NotificationTO[] onlineNotifications = new NotificationTO[0];

        [DefaultValue("")]
        public string cmsLangConfigVersion = string.Empty;

        [DefaultValue("")]
        public string liveConfigVersion = string.Empty;

        [DefaultValue("")]
        public string liveConfigMD5 = string.Empty;

        [DefaultValue("")]
        public string langConfigMD5 = string.Empty;

        [DefaultValue("")]
        public string liveConfigPriorMD5 = string.Empty;

        [DefaultValue("")]
        public string langConfigPriorMD5 = string.Empty;

        public BatchResp() {
        }

        /// <summary>
        /// Field declaration order does not match the key numbers: responses is key 1 and status is
        /// key 2. Keys outside 1 to 14 fall to _input.Skip() and leave every field of this object
        /// untouched.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
            case 1:
                responses = (WolfServiceResp[])_input.ReadObjects(typeof(WolfServiceResp));
                break;
            case 2:
                // The enum cast keeps whatever unsigned value was read, including values with no
                // named RespStatus member.
                status = (RespStatus)_input.ReadUint();
                break;
            case 3:
                errorCode = _input.ReadInt();
                break;
            case 4:
                errorMessage = _input.ReadString();
                break;
            case 5:
                serverTime = _input.ReadLong();
                break;
            case 6:
                onlineNotifications = (NotificationTO[])_input.ReadObjects(typeof(NotificationTO));
                break;
            case 7:
                lastNotificationTime = _input.ReadLong();
                break;
            case 8:
                liveConfig = (com.torvinex.wolf.liveconfig.LiveConfig)_input.ReadObject(typeof(com.torvinex.wolf.liveconfig.LiveConfig));
                break;
            case 9:
                cmsLangConfigVersion = _input.ReadString();
                break;
            case 10:
                liveConfigVersion = _input.ReadString();
                break;
            case 11:
                liveConfigMD5 = _input.ReadString();
                break;
            case 12:
                langConfigMD5 = _input.ReadString();
                break;
            case 13:
                liveConfigPriorMD5 = _input.ReadString();
                break;
            case 14:
                langConfigPriorMD5 = _input.ReadString();
                break;
            default:
                _input.Skip();
                break;
            }
        }


        /// <summary>
        /// Each optional field is guarded by the value its DefaultValue names: 0, empty string or
        /// null. Example: errorCode 0 and errorMessage "" produce no keys 3 and 4, and the reader
        /// then keeps 0 and string.Empty.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            if (this.responses != null) {
                _output.Write(1, this.responses);
            }
            _output.Write(2, (uint)this.status);
            if (this.errorCode != 0) {
                _output.Write(3, this.errorCode);
            }
            if (!(string.IsNullOrEmpty(this.errorMessage))) {
                _output.Write(4, this.errorMessage);
            }
            if (this.serverTime != 0) {
                _output.Write(5, this.serverTime);
            }
            if (this.onlineNotifications != null) {
                _output.Write(6, this.onlineNotifications);
            }
            if (this.lastNotificationTime != 0) {
                _output.Write(7, this.lastNotificationTime);
            }
            if ((this.liveConfig != null)) {
                _output.Write(8, this.liveConfig);
            }
            if (!(string.IsNullOrEmpty(this.cmsLangConfigVersion))) {
                _output.Write(9, this.cmsLangConfigVersion);
            }
            if (!(string.IsNullOrEmpty(this.liveConfigVersion))) {
                _output.Write(10, this.liveConfigVersion);
            }
            if (!(string.IsNullOrEmpty(this.liveConfigMD5))) {
                _output.Write(11, this.liveConfigMD5);
            }
            if (!(string.IsNullOrEmpty(this.langConfigMD5))) {
                _output.Write(12, this.langConfigMD5);
            }
            if (!(string.IsNullOrEmpty(this.liveConfigPriorMD5))) {
                _output.Write(13, this.liveConfigPriorMD5);
            }
            if (!(string.IsNullOrEmpty(this.langConfigPriorMD5))) {
                _output.Write(14, this.langConfigPriorMD5);
            }
        }
    }
}
