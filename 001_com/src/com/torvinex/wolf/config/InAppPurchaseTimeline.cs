/*
 * Defines a timeline of purchase steps and the step type it refers to. A timeline holds an id, a
 * requirement id, ordered step ids and a repeatable flag, and resolves its steps through the
 * GameConfig database. Each step stores an id and three signed long timings. ReadAndCreate scans a
 * step's fields for key 10 or 11 to choose the bundle or wait subtype, rewinds, and reads the
 * whole message into that instance. Each subtype writes its own fields nested under its key.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class InAppPurchaseTimeline : RakshaItem
    {
        [DefaultValue("")]
        public string id = string.Empty;
        [DefaultValue("")]
        public string requirement_id = string.Empty;
        public string[] steps_id = new string[0];
        [DefaultValue(true)]
        public bool repeatable = true;

        public InAppPurchaseTimeline()
            : base()
        {
        }

        public InAppPurchaseTimeline(RakshaRoot root)
            : base(root)
        {
        }

        private RequirementTemplate _requirement;
        [JsonIgnore]
        public RequirementTemplate requirement
        {
            get
            {
                if (_IsPropertyDirty(_requirement, requirement_id))
                    _requirement = GetDb<GameConfig>().GetRequirementById(requirement_id);
                return _requirement;
            }
        }

        /// <summary>
        /// Filled once from steps_id while null; later edits to steps_id are not reflected here.
        /// </summary>
        private InAppPurchaseTimelineStep[] _steps;
        [JsonIgnore]
        public InAppPurchaseTimelineStep[] steps
        {
            get
            {
                if (_steps == null)
                    _steps = GetDb<GameConfig>().GetInAppPurchaseBundleTimelineStepsList(steps_id);
                return _steps;
            }
        }

        override protected void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    id = _input.ReadString();
                    break;
                case 3:
                    requirement_id = _input.ReadString();
                    break;
                case 4:
                    steps_id = _input.ReadStrings();
                    break;
                case 5:
                    repeatable = _input.ReadBool();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        override public void Write(ProtoOutput _output)
        {
            if (id != null && id != string.Empty)
                _output.Write(1, id);
            if (requirement_id != null && requirement_id != string.Empty)
                _output.Write(3, requirement_id);
            _output.Write(4, steps_id);
            // repeatable defaults to true, so only false reaches the output, and a missing key 5
            // reads back as true.
            if (repeatable != true)
                _output.Write(5, repeatable);
        }
    }

    /// <summary>
    /// Base of the step hierarchy. Subtypes put their own fields in a nested message under key 10
    /// or 11 and reuse this class's keys 1 to 4 at the outer level.
    /// </summary>
    public class InAppPurchaseTimelineStep : RakshaItem, DerivedRakshaItem
    {
        [DefaultValue("")]
        public string id = string.Empty;
        [DefaultValue(0L)]
        public long countdownBefore;
        [DefaultValue(0L)]
        public long duration;
        [DefaultValue(0L)]
        public long cooldownAfter;

        public InAppPurchaseTimelineStep()
            : base()
        {
        }

        public InAppPurchaseTimelineStep(RakshaRoot root)
            : base(root)
        {
        }

        override protected void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    id = _input.ReadString();
                    break;
                case 2:
                    // All three timing fields use the Z variants on both read and write.
                    countdownBefore = _input.ReadLongZ();
                    break;
                case 3:
                    duration = _input.ReadLongZ();
                    break;
                case 4:
                    cooldownAfter = _input.ReadLongZ();
                    break;
                case 10:
                    _input.ReadObject(this);
                    break;
                case 11:
                    _input.ReadObject(this);
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// Example: for a message with fields 1, 2 and 11, fields 1 and 2 are skipped, and 11
        /// creates a wait step and ends the loop. After the rewind, ReadObject sees 1, 2 and 11
        /// again and fills id, countdownBefore and the nested wait fields. If neither 10 nor 11
        /// appears, the loop ends on header 0 and a plain step is made.
        /// </summary>
        static public new InAppPurchaseTimelineStep ReadAndCreate(ProtoInput _input)
        {
			ProtoInput.CheckpointItem _checkpoint;
            _checkpoint = _input.StartCheckPoint();
            InAppPurchaseTimelineStep _item = null;
            while (_item == null)
            {
                int _key = _input.ReadFieldHeader();
                if (_key == 0)
                    break;
                switch (_key)
                {
                    case 10:
                        _item = new InAppPurchaseTimelineStepBundle();
                        break;
                    case 11:
                        _item = new InAppPurchaseTimelineStepWait();
                        break;
                    default:
                        _input.Skip();
                        break;
                }
            }
            if (_item == null)
                _item = new InAppPurchaseTimelineStep();
            // The scan has already consumed headers and values. Without restoring the checkpoint,
            // the chosen item would miss every field that came before the subtype key.
            _input.RestoreCheckpoint(_checkpoint);
            _input.ReadObject(_item);
            return _item;
        }

        override public void Write(ProtoOutput _output)
        {
            if (id != null && id != string.Empty)
                _output.Write(1, id);
            if (countdownBefore != 0)
                _output.WriteZ(2, countdownBefore);
            if (duration != 0)
                _output.WriteZ(3, duration);
            if (cooldownAfter != 0)
                _output.WriteZ(4, cooldownAfter);
        }
    }
}
