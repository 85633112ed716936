/*
 * Each class here is a record that moves to and from the raksha proto stream by integer key.
 * ReadKey receives one key at a time and stores the matching value in a public field, and Write
 * emits the same fields under the same keys in ascending key order. Write leaves out a field whose
 * value equals its default (zero, false, an empty string, a null object, or the enum member named
 * in its DefaultValueAttribute), so for an absent key a reader keeps whatever value the field
 * starts with. Smaller drop records are read through ReadObjects with their type and written as
 * arrays inside the larger event records, and any key a switch does not list goes to
 * _input.Skip().
 */
using System.ComponentModel;

namespace com.torvinex.wolf.liveconfig {
    /// <summary>
    /// One drop entry: a condition under key 1 and a float amount under key 2, read as an element
    /// of ResourceDropEvent's key 8 array.
    /// </summary>
    public class ResourceDrop : raksha.RakshaItem {
        [DefaultValueAttribute(ResourceDropCondition.DropCondNone)]
        public ResourceDropCondition dropCondition;

        [DefaultValueAttribute(0f)]
        public float dropAmount;

        public ResourceDrop() {
        }

        public ResourceDrop(raksha.RakshaRoot root) : base(root) {
        }

        /// <summary>
        /// Key 1 is read as an unsigned number and cast straight to ResourceDropCondition, and C#
        /// does not range-check that cast, so a number with no named member still lands in the
        /// field as an unnamed enum value.
        /// </summary>
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            switch (_key) {
            case 1:
                this.dropCondition = (ResourceDropCondition)_input.ReadUint();
                break;
            case 2:
                this.dropAmount = _input.ReadFloat();
                break;
            default:
                _input.Skip();
                break;
            }
        }

        /// <summary>
        /// Both keys are optional, so an entry with DropCondNone and amount 0 writes no keys at
        /// all.
        /// </summary>
        public override void Write(raksha.ProtoOutput _output) {
            if (this.dropCondition != ResourceDropCondition.DropCondNone) {
                _output.Write(1, (uint)this.dropCondition);
            }
            // The float is widened to double before the comparison: -0.0 also equals 0.0 and is
            // left out, while NaN is not equal to 0.0 and is written.
            if ((double)this.dropAmount != 0.0) {
                _output.Write(2, this.dropAmount);
            }
        }
    }

    /// <summary>
    /// A timed resource drop event: three timestamps, a resource type, display strings, requirement
    /// text and three arrays of nested drop records, plus string pairs under key 100.
    /// </summary>
    public class ResourceDropEvent : raksha.RakshaItem {
        [DefaultValueAttribute(0f)]
        public System.UInt64 startTime;

        [DefaultValueAttribute(0f)]
        public System.UInt64 dropEndTime;

        [DefaultValueAttribute(0f)]
        public System.UInt64 endTime;

        [DefaultValueAttribute(com.torvinex.wolf.config.ResourceType.NA)]
        public com.torvinex.wolf.config.ResourceType resourceType;

        /// <summary>
        /// Unlike the other strings, id has no DefaultValueAttribute and Write sends it under key 1
        /// on every call, even when empty.
        /// </summary>
        public string id = string.Empty;

        [DefaultValueAttribute("")]
        public string customResourceVisual = string.Empty;

        /// <summary>
        /// The arrays start empty rather than null, so a record that never sees keys 8, 11 or 12
        /// still writes each of them as an empty array, and only a field set to null is left out.
        /// </summary>
        public ResourceDrop[] drops = new ResourceDrop[0];

        [DefaultValueAttribute("")]
        public string name = string.Empty;

        [DefaultValueAttribute("")]
        public string dropRequirement = string.Empty;

        public AncientCurrencyDrop[] ancientAdditionalDrops = new AncientCurrencyDrop[0];

        public BoostCurrencyDrop[] boostAdditionalDrops = new BoostCurrencyDrop[0];

        public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];

        public ResourceDropEvent() {
        }

        public ResourceDropEvent(raksha.RakshaRoot root) : base(root) {
        }

        /// <summary>
        /// Key 5 is neither handled here nor written by Write, so a stream carrying it reaches the
        /// default branch.
        /// </summary>
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            switch (_key) {
            case 1:
                this.id = _input.ReadString();
                break;
            case 2:
                this.startTime = _input.ReadUlong();
                break;
            case 3:
                this.dropEndTime = _input.ReadUlong();
                break;
            case 4:
                this.endTime = _input.ReadUlong();
                break;
            case 6:
                this.resourceType = (com.torvinex.wolf.config.ResourceType)_input.ReadUint();
                break;
            case 7:
                this.customResourceVisual = _input.ReadString();
                break;
            case 8:
                // The typeof argument and the cast must name the same element type, and a change
                // to one needs the same change to the other.
                this.drops = ((ResourceDrop[])_input.ReadObjects(typeof(ResourceDrop)));
                break;
            case 9:
                this.name = _input.ReadString();
                break;
            case 10:
                this.dropRequirement = _input.ReadString();
                break;
            case 11:
                this.ancientAdditionalDrops = ((AncientCurrencyDrop[])_input.ReadObjects(typeof(AncientCurrencyDrop)));
                break;
            case 12:
                this.boostAdditionalDrops = ((BoostCurrencyDrop[])_input.ReadObjects(typeof(BoostCurrencyDrop)));
                break;
            case 100:
                this.extensions = ((raksha.StringKeyStringValuePair[])_input.ReadObjects(typeof(raksha.StringKeyStringValuePair)));
                break;
            default:
                _input.Skip();
                break;
            }
        }

        /// <summary>
        /// Fields go out in key order 1 to 12 and then 100, not in declaration order, and a string
        /// other than id is left out only when it equals string.Empty.
        /// </summary>
        public override void Write(raksha.ProtoOutput _output) {
            _output.Write(1, this.id);
            // A timestamp of 0 is never written and reads back as 0, because that is the starting
            // value of a UInt64 field.
            if (this.startTime != (System.UInt64)0) {
                _output.Write(2, this.startTime);
            }
            if (this.dropEndTime != (System.UInt64)0) {
                _output.Write(3, this.dropEndTime);
            }
            if (this.endTime != (System.UInt64)0) {
                _output.Write(4, this.endTime);
            }
            // The enum is sent as a uint and left out when it equals NA, the member named in its
            // DefaultValueAttribute.
            if (this.resourceType != com.torvinex.wolf.config.ResourceType.NA) {
                _output.Write(6, (uint)this.resourceType);
            }
            if (this.customResourceVisual != string.Empty) {
                _output.Write(7, this.customResourceVisual);
            }
            if (this.drops != null) {
                _output.Write(8, this.drops);
            }
            if (this.name != string.Empty) {
                _output.Write(9, this.name);
            }
            if (this.dropRequirement != string.Empty) {
                _output.Write(10, this.dropRequirement);
            }
            if (this.ancientAdditionalDrops != null) {
                _output.Write(11, this.ancientAdditionalDrops);
            }
            if (this.boostAdditionalDrops != null) {
                _output.Write(12, this.boostAdditionalDrops);
            }
            if (this.extensions != null) {
                _output.Write(100, this.extensions);
            }
        }
    }

    /// <summary>
    /// A shop chest listing: identifiers and display text, a regular cost and a sale cost as nested
    /// objects, permanent and sale flags, a time window and a live status.
    /// </summary>
    public class ShopChestConfig : raksha.RakshaItem {
        [DefaultValueAttribute(false)]
        public bool permanent;

        [DefaultValueAttribute(null)]
        public com.torvinex.wolf.config.Resource cost;

        [DefaultValueAttribute(false)]
        public bool sale;

        [DefaultValueAttribute(null)]
        public com.torvinex.wolf.config.Resource saleCost;

        [DefaultValueAttribute(0f)]
        public System.UInt64 startTime;

        [DefaultValueAttribute(0f)]
        public System.UInt64 endTime;

        [DefaultValueAttribute(LiveStatus.UnknownLiveStatus)]
        public LiveStatus liveStatus;

        public string id = string.Empty;

        [DefaultValueAttribute("")]
        public string chestId = string.Empty;

        [DefaultValueAttribute("")]
        public string name = string.Empty;

        [DefaultValueAttribute("")]
        public string description = string.Empty;

        [DefaultValueAttribute("")]
        public string uiImage = string.Empty;

        public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];

        public ShopChestConfig() {
        }

        public ShopChestConfig(raksha.RakshaRoot root) : base(root) {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            switch (_key) {
            case 1:
                this.id = _input.ReadString();
                break;
            case 2:
                this.chestId = _input.ReadString();
                break;
            case 3:
                this.name = _input.ReadString();
                break;
            case 4:
                this.description = _input.ReadString();
                break;
            case 5:
                this.permanent = _input.ReadBool();
                break;
            case 6:
                // cost and saleCost are nested Resource objects read with ReadObject, and they
                // stay null unless keys 6 and 9 appear.
                this.cost = (com.torvinex.wolf.config.Resource)_input.ReadObject(typeof(com.torvinex.wolf.config.Resource));
                break;
            case 7:
                this.uiImage = _input.ReadString();
                break;
            case 8:
                this.sale = _input.ReadBool();
                break;
            case 9:
                this.saleCost = (com.torvinex.wolf.config.Resource)_input.ReadObject(typeof(com.torvinex.wolf.config.Resource));
                break;
            case 10:
                this.startTime = _input.ReadUlong();
                break;
            case 11:
                this.endTime = _input.ReadUlong();
                break;
            case 12:
                this.liveStatus = (LiveStatus)_input.ReadUint();
                break;
            case 100:
                this.extensions = ((raksha.StringKeyStringValuePair[])_input.ReadObjects(typeof(raksha.StringKeyStringValuePair)));
                break;
            default:
                _input.Skip();
                break;
            }
        }

        /// <summary>
        /// id is always written. chestId is tested with IsNullOrEmpty, while name, description and
        /// uiImage are compared to string.Empty, so of these strings only chestId is also skipped
        /// when null.
        /// </summary>
        public override void Write(raksha.ProtoOutput _output) {
            _output.Write(1, this.id);
            if (!string.IsNullOrEmpty(this.chestId)) {
                _output.Write(2, this.chestId);
            }
            if (this.name != string.Empty) {
                _output.Write(3, this.name);
            }
            if (this.description != string.Empty) {
                _output.Write(4, this.description);
            }
            // Booleans are written only when true, and since a bool field starts as false, an
            // absent key 5 or 8 reads back as false.
            if (this.permanent) {
                _output.Write(5, this.permanent);
            }
            if (this.cost != null) {
                _output.Write(6, this.cost);
            }
            if (this.uiImage != string.Empty) {
                _output.Write(7, this.uiImage);
            }
            if (this.sale) {
                _output.Write(8, this.sale);
            }
            if (this.saleCost != null) {
                _output.Write(9, this.saleCost);
            }
            if (this.startTime != (System.UInt64)0) {
                _output.Write(10, this.startTime);
            }
            if (this.endTime != (System.UInt64)0) {
                _output.Write(11, this.endTime);
            }
            // liveStatus is sent as a uint and left out when it equals UnknownLiveStatus, the
            // member named in its DefaultValueAttribute.
            if (this.liveStatus != LiveStatus.UnknownLiveStatus) {
                _output.Write(12, (uint)this.liveStatus);
            }
            if (this.extensions != null) {
                _output.Write(100, this.extensions);
            }
        }
    }

    /// <summary>
    /// A time-limited alliance project schedule: start, donation-end and end timestamps, a show
    /// window with an alwaysShow flag, and a live status under keys 1 to 8, plus string pairs at
    /// key 100.
    /// </summary>
    public class TemporaryAllianceProject : raksha.RakshaItem {
        [DefaultValueAttribute(0f)]
        public System.UInt64 startTime;

        [DefaultValueAttribute(0f)]
        public System.UInt64 donationEndTime;

        [DefaultValueAttribute(0f)]
        public System.UInt64 endTime;

        [DefaultValueAttribute(false)]
        public bool alwaysShow;

        [DefaultValueAttribute(0f)]
        public System.UInt64 showStartTime;

        [DefaultValueAttribute(0f)]
        public System.UInt64 showEndTime;

        [DefaultValueAttribute(LiveStatus.UnknownLiveStatus)]
        public LiveStatus liveStatus;

        public string id = string.Empty;

        public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];

        public TemporaryAllianceProject() {
        }

        public TemporaryAllianceProject(raksha.RakshaRoot root) : base(root) {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            switch (_key) {
            case 1:
                this.id = _input.ReadString();
                break;
            case 2:
                this.startTime = _input.ReadUlong();
                break;
            case 3:
                this.donationEndTime = _input.ReadUlong();
                break;
            case 4:
                this.endTime = _input.ReadUlong();
                break;
            case 5:
                this.alwaysShow = _input.ReadBool();
                break;
            case 6:
                this.showStartTime = _input.ReadUlong();
                break;
            case 7:
                this.showEndTime = _input.ReadUlong();
                break;
            case 8:
                this.liveStatus = (LiveStatus)_input.ReadUint();
                break;
            case 100:
                this.extensions = ((raksha.StringKeyStringValuePair[])_input.ReadObjects(typeof(raksha.StringKeyStringValuePair)));
                break;
            default:
                _input.Skip();
                break;
            }
        }

        /// <summary>
        /// With every other field at its default, this writes only key 1 (id, even when empty) and
        /// key 100, which holds the extensions array as long as it is not null.
        /// </summary>
        public override void Write(raksha.ProtoOutput _output) {
            _output.Write(1, this.id);
            if (this.startTime != (System.UInt64)0) {
                _output.Write(2, this.startTime);
            }
            if (this.donationEndTime != (System.UInt64)0) {
                _output.Write(3, this.donationEndTime);
            }
            if (this.endTime != (System.UInt64)0) {
                _output.Write(4, this.endTime);
            }
            if (this.alwaysShow) {
                _output.Write(5, this.alwaysShow);
            }
            // The show window timestamps follow the same rule as the others: 0 is never written
            // and reads back as 0.
            if (this.showStartTime != (System.UInt64)0) {
                _output.Write(6, this.showStartTime);
            }
            if (this.showEndTime != (System.UInt64)0) {
                _output.Write(7, this.showEndTime);
            }
            if (this.liveStatus != LiveStatus.UnknownLiveStatus) {
                _output.Write(8, (uint)this.liveStatus);
            }
            if (this.extensions != null) {
                _output.Write(100, this.extensions);
            }
        }
    }

    /// <summary>
    /// A theme active over a time window, with a theme type and a level brightness; unlike the
    /// other records here, it keeps its string pairs at key 1000 and writes id only when non-empty.
    /// </summary>
    public class TimedTheme : raksha.RakshaItem {
        [DefaultValueAttribute(0f)]
        public System.UInt64 startTime;

        [DefaultValueAttribute(0f)]
        public System.UInt64 endTime;

        [DefaultValueAttribute(LiveStatus.UnknownLiveStatus)]
        public LiveStatus liveStatus;

        [DefaultValueAttribute("")]
        public string id = string.Empty;

        /// <summary>
        /// Initialized to Halloween because Write skips key 4 exactly when themeType is Halloween,
        /// so a reader that gets no key 4 ends with the same value the writer left out.
        /// </summary>
        [DefaultValueAttribute(com.torvinex.wolf.config.TimedThemeType.Halloween)]
        public com.torvinex.wolf.config.TimedThemeType themeType = com.torvinex.wolf.config.TimedThemeType.Halloween;

        /// <summary>
        /// Starts at 1 for the same reason: a brightness of 0.8 is written under key 6, while 1.0
        /// is not written and reads back as 1 from this initializer.
        /// </summary>
        [DefaultValueAttribute(1f)]
        public float levelBrightness = 1f;

        public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];

        public TimedTheme() {
        }

        public TimedTheme(raksha.RakshaRoot root) : base(root) {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            switch (_key) {
            case 1:
                this.id = _input.ReadString();
                break;
            case 2:
                this.startTime = _input.ReadUlong();
                break;
            case 3:
                this.endTime = _input.ReadUlong();
                break;
            case 4:
                this.themeType = (com.torvinex.wolf.config.TimedThemeType)_input.ReadUint();
                break;
            case 5:
                this.liveStatus = (LiveStatus)_input.ReadUint();
                break;
            case 6:
                this.levelBrightness = _input.ReadFloat();
                break;
            // The extensions key here is 1000, not the 100 that the other records use, and ReadKey
            // and Write must keep the same number.
            case 1000:
                this.extensions = ((raksha.StringKeyStringValuePair[])_input.ReadObjects(typeof(raksha.StringKeyStringValuePair)));
                break;
            default:
                _input.Skip();
                break;
            }
        }

        public override void Write(raksha.ProtoOutput _output) {
            // id is skipped when null or empty, so unlike the other records here, a TimedTheme may
            // carry no key 1 at all.
            if (!string.IsNullOrEmpty(this.id)) {
                _output.Write(1, this.id);
            }
            if (this.startTime != (System.UInt64)0) {
                _output.Write(2, this.startTime);
            }
            if (this.endTime != (System.UInt64)0) {
                _output.Write(3, this.endTime);
            }
            if (this.themeType != com.torvinex.wolf.config.TimedThemeType.Halloween) {
                _output.Write(4, (uint)this.themeType);
            }
            if (this.liveStatus != LiveStatus.UnknownLiveStatus) {
                _output.Write(5, (uint)this.liveStatus);
            }
            if ((double)this.levelBrightness != 1.0) {
                _output.Write(6, this.levelBrightness);
            }
            if (this.extensions != null) {
                _output.Write(1000, this.extensions);
            }
        }
    }

    /// <summary>
    /// Pairs the string in gear (key 1) with a float amount (key 2), and Write leaves out each when
    /// empty or zero.
    /// </summary>
    public class TitanGearCurrencyDrop : raksha.RakshaItem {
        [DefaultValueAttribute(0f)]
        public float dropAmount;

        [DefaultValueAttribute("")]
        public string gear = string.Empty;

        public TitanGearCurrencyDrop() {
        }

        public TitanGearCurrencyDrop(raksha.RakshaRoot root) : base(root) {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            switch (_key) {
            case 1:
                this.gear = _input.ReadString();
                break;
            case 2:
                this.dropAmount = _input.ReadFloat();
                break;
            default:
                _input.Skip();
                break;
            }
        }

        public override void Write(raksha.ProtoOutput _output) {
            if (this.gear != string.Empty) {
                _output.Write(1, this.gear);
            }
            if ((double)this.dropAmount != 0.0) {
                _output.Write(2, this.dropAmount);
            }
        }
    }

    /// <summary>
    /// Pairs the dragon string with a float amount, plus a nested RarityCurrencyDrop array under
    /// key 3 that is written whenever it is not null, including when it is empty.
    /// </summary>
    public class TitanTroopCurrencyDrop : raksha.RakshaItem {
        [DefaultValueAttribute(0f)]
        public float dropAmount;

        [DefaultValueAttribute("")]
        public string dragon = string.Empty;

        public RarityCurrencyDrop[] rarityAdditionalDrops = new RarityCurrencyDrop[0];

        public TitanTroopCurrencyDrop() {
        }

        public TitanTroopCurrencyDrop(raksha.RakshaRoot root) : base(root) {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            switch (_key) {
            case 1:
                this.dragon = _input.ReadString();
                break;
            case 2:
                this.dropAmount = _input.ReadFloat();
                break;
            case 3:
                this.rarityAdditionalDrops = ((RarityCurrencyDrop[])_input.ReadObjects(typeof(RarityCurrencyDrop)));
                break;
            default:
                _input.Skip();
                break;
            }
        }

        public override void Write(raksha.ProtoOutput _output) {
            if (this.dragon != string.Empty) {
                _output.Write(1, this.dragon);
            }
            if ((double)this.dropAmount != 0.0) {
                _output.Write(2, this.dropAmount);
            }
            if (this.rarityAdditionalDrops != null) {
                _output.Write(3, this.rarityAdditionalDrops);
            }
        }
    }

    /// <summary>
    /// A reward tier: a list of reward ids and the event points required, plus string pairs at key
    /// 100.
    /// </summary>
    public class TotaliserReward : raksha.RakshaItem {
        [DefaultValueAttribute(0)]
        public int eventPointsRequired;

        public string[] eventRewardIds = new string[0];

        public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];

        public TotaliserReward() {
        }

        public TotaliserReward(raksha.RakshaRoot root) : base(root) {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            switch (_key) {
            case 1:
                // ReadStrings fills the whole array from one key, replacing the empty starting
                // array.
                this.eventRewardIds = _input.ReadStrings();
                break;
            case 2:
                // This int goes through ReadIntZ and WriteZ rather than the ReadInt and Write pair
                // used by ints elsewhere, so change the reader and the writer together.
                this.eventPointsRequired = _input.ReadIntZ();
                break;
            case 100:
                this.extensions = ((raksha.StringKeyStringValuePair[])_input.ReadObjects(typeof(raksha.StringKeyStringValuePair)));
                break;
            default:
                _input.Skip();
                break;
            }
        }

        /// <summary>
        /// eventRewardIds is passed to Write under key 1 on every call, while the point count is
        /// left out at 0 and reads back as 0.
        /// </summary>
        public override void Write(raksha.ProtoOutput _output) {
            _output.Write(1, this.eventRewardIds);
            if (this.eventPointsRequired != 0) {
                _output.WriteZ(2, this.eventPointsRequired);
            }
            if (this.extensions != null) {
                _output.Write(100, this.extensions);
            }
        }
    }
}
