/*
 * Describes the envelope of one batched request. It holds the authentication ticket, device id,
 * timestamps, content version strings, language, an environment classifier, notification
 * handshakes and the array of WolfServiceReq entries. ReadKey maps keys 1 to 14 and key 20 to
 * fields and skips any other key. Write emits fields in key order and leaves out each one still at
 * its default, except id, which is always sent.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands
{
    public class BatchReq : ProtoItem
    {
        [DefaultValue(0L)]
        public long timestamp;

        public int id;

        [DefaultValue(0L)]
        public long lastNotificationsTime;

        [DefaultValue(0L)]
        public long registrationTimestamp;

        [DefaultValue(null)]
        public NotificationHandshakesTO handshakes;

        /// <summary>
        /// Starts as an empty array rather than null, so Write calls the key-20 write for a new
        /// batch even before any request is added.
        /// </summary>
        public WolfServiceReq[] requests = new WolfServiceReq[] { };

        [DefaultValue("")]
        public string authenticationTicket = string.Empty;

        [DefaultValue("")]
        public string deviceUUID = string.Empty;

        [DefaultValue("")]
        public string cmsVersion = string.Empty;

        [DefaultValue("")]
        public string cmsServerVersion = string.Empty;

        [DefaultValue("")]
        public string cmsLangVersion = string.Empty;

        [DefaultValue("")]
        public string cmsNewsVersion = string.Empty;

        /// <summary>
        /// Defaults to "en" rather than empty, matching the comparison in Write.
        /// </summary>
        [DefaultValue("en")]
        public string language = "en";

        [DefaultValue("")]
        public string environmentClassifier = string.Empty;

        [DefaultValue("")]
        public string cmsLiveConfigVersion = string.Empty;

        public BatchReq()
        {
        }

        /// <summary>
        /// Each case assigns only its own field, so keys may arrive in any order, and a repeated
        /// key overwrites the earlier value.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    authenticationTicket = _input.ReadString();
                    break;
                case 2:
                    timestamp = _input.ReadLong();
                    break;
                case 3:
                    deviceUUID = _input.ReadString();
                    break;
                case 4:
                    id = _input.ReadInt();
                    break;
                case 5:
                    cmsVersion = _input.ReadString();
                    break;
                case 6:
                    cmsServerVersion = _input.ReadString();
                    break;
                case 7:
                    lastNotificationsTime = _input.ReadLong();
                    break;
                case 8:
                    cmsLangVersion = _input.ReadString();
                    break;
                case 9:
                    cmsNewsVersion = _input.ReadString();
                    break;
                case 10:
                    language = _input.ReadString();
                    break;
                case 11:
                    environmentClassifier = _input.ReadString();
                    break;
                case 12:
                    registrationTimestamp = _input.ReadLong();
                    break;
                case 13:
                    // Handshakes arrive as one nested object read through ReadObject. If key 13 is
                    // absent, the field stays null.
                    handshakes = (NotificationHandshakesTO) (_input.ReadObject(typeof (NotificationHandshakesTO)));
                    break;
                case 14:
                    cmsLiveConfigVersion = _input.ReadString();
                    break;
                // Requests use key 20, leaving keys 15 to 19 unassigned, so those fall to Skip.
                case 20:
                    requests = (WolfServiceReq[]) (_input.ReadObjects(typeof (WolfServiceReq)));
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // String fields are tested with IsNullOrEmpty, so a null value and an empty one both
            // leave their key out.
            if (!string.IsNullOrEmpty(authenticationTicket))
            {
                _output.Write(1, authenticationTicket);
            }
            // Each long is left out when it is 0, and a reader then keeps the field's initial 0.
            if (timestamp != 0)
            {
                _output.Write(2, timestamp);
            }
            if (!string.IsNullOrEmpty(deviceUUID))
            {
                _output.Write(3, deviceUUID);
            }
            // There is no default check here, so key 4 goes out for every batch, including id 0.
            _output.Write(4, id);
            if (!string.IsNullOrEmpty(cmsVersion))
            {
                _output.Write(5, cmsVersion);
            }
            if (!string.IsNullOrEmpty(cmsServerVersion))
            {
                _output.Write(6, cmsServerVersion);
            }
            if (lastNotificationsTime != 0)
            {
                _output.Write(7, lastNotificationsTime);
            }
            if (!string.IsNullOrEmpty(cmsLangVersion))
            {
                _output.Write(8, cmsLangVersion);
            }
            if (!string.IsNullOrEmpty(cmsNewsVersion))
            {
                _output.Write(9, cmsNewsVersion);
            }
            // For example, language "de" writes key 10, while "en" writes nothing. A reader that
            // sees no key 10 keeps the "en" initializer, so both values round-trip.
            if (language != "en")
            {
                _output.Write(10, language);
            }
            if (!string.IsNullOrEmpty(environmentClassifier))
            {
                _output.Write(11, environmentClassifier);
            }
            if (registrationTimestamp != 0)
            {
                _output.Write(12, registrationTimestamp);
            }
            if (handshakes != null)
            {
                _output.Write(13, handshakes);
            }
            if (!string.IsNullOrEmpty(cmsLiveConfigVersion))
            {
                _output.Write(14, cmsLiveConfigVersion);
            }
            // A null requests array writes nothing, and a reader would then keep the empty-array
            // initializer.
            if (requests != null)
            {
                _output.Write(20, requests);
            }
        }
    }
}
