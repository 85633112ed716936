/*
 * Describes one contest: its ids, current stage and timing, contest type, reward state, league
 * rewards and relic id, plus four kinds of progress data, each in its own nullable field. Keys
 * start at 2 and leave out 1, 7 and 8, which ReadKey sends to Skip. Write emits contestStage and
 * stageStartTime every time, and every other field only when it differs from its initial value.
 */
using System.ComponentModel;
using raksha;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.model
{
	public class ContestTO : ProtoItem
	{
		/// <summary>
		/// Carries no DefaultValue attribute, in line with Write, which emits key 5 even when the
		/// time is 0.
		/// </summary>
		public long stageStartTime;
		[DefaultValue(0L)]
		public long declareTime;
		[DefaultValue(null)]
		public WarProgressTO warProgress;
		[DefaultValue(null)]
		public PTProgressTO ptProgress;
		[DefaultValue(null)]
		public KLProgressTO klProgress;
		[DefaultValue(null)]
		public EliteProgressTO eliteProgress;
		[DefaultValue(0L)]
		public long expectedEndTime;
		[DefaultValue(0L)]
		public long expectedStageEndTime;
		[DefaultValue(ContestType.ContestTypeUnknown)]
		public ContestType contestType;
		[DefaultValue(false)]
		public bool rewardsProcessed;
		[DefaultValue("")]
		public string id = string.Empty;
		[DefaultValue("")]
		public string contestTemplateId = string.Empty;
		public string contestStage = string.Empty;
		/// <summary>
		/// Read with BaseReward.ReadAndCreate as the element builder, and written whenever the
		/// array is not null, including when it is empty.
		/// </summary>
		public BaseReward[] leagueRewards = new BaseReward[0];
		[DefaultValue("")]
		public string relicId = string.Empty;

		public ContestTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 2:
				id = _input.ReadString ();
				break;
			case 3:
				contestTemplateId = _input.ReadString ();
				break;
			case 4:
				contestStage = _input.ReadString ();
				break;
			case 5:
				stageStartTime = _input.ReadLong ();
				break;
			case 6:
				declareTime = _input.ReadLong ();
				break;
			case 9:
				warProgress = (WarProgressTO)_input.ReadObject (typeof(WarProgressTO));
				break;
			case 10:
				ptProgress = (PTProgressTO)_input.ReadObject (typeof(PTProgressTO));
				break;
			case 11:
				klProgress = (KLProgressTO)_input.ReadObject (typeof(KLProgressTO));
				break;
			case 12:
				eliteProgress = (EliteProgressTO)_input.ReadObject (typeof(EliteProgressTO));
				break;
			case 13:
				expectedEndTime = _input.ReadLong ();
				break;
			case 14:
				expectedStageEndTime = _input.ReadLong ();
				break;
			case 15:
				// Cast from the unsigned wire value, so a number with no named ContestType member
				// is kept as an unnamed value.
				contestType = (ContestType)_input.ReadUint ();
				break;
			case 16:
				rewardsProcessed = _input.ReadBool ();
				break;
			case 17:
				leagueRewards = (BaseReward[])_input.ReadObjects (typeof(BaseReward), new System.Func<ProtoInput, object> (BaseReward.ReadAndCreate));
				break;
			case 18:
				relicId = _input.ReadString ();
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty (id)) {
				_output.Write (2, id);
			}

			if (!string.IsNullOrEmpty (contestTemplateId)) {
				_output.Write (3, contestTemplateId);
			}

			// These two are the only fields written without a check, so key 4 appears even for an
			// empty stage and key 5 even for a zero start time.
			_output.Write (4, contestStage);
			_output.Write (5, stageStartTime);
			if (declareTime != 0L) {
				_output.Write (6, declareTime);
			}

			if (warProgress != null) {
				_output.Write (9, warProgress);
			}

			if (ptProgress != null) {
				_output.Write (10, ptProgress);
			}

			if (klProgress != null) {
				_output.Write (11, klProgress);
			}

			if (eliteProgress != null) {
				_output.Write (12, eliteProgress);
			}

			if (expectedEndTime != 0L) {
				_output.Write (13, expectedEndTime);
			}

			if (expectedStageEndTime != 0L) {
				_output.Write (14, expectedStageEndTime);
			}

			// The enum is compared with 0 directly, so its zero value is never written and reads
			// back as the field's default.
			if (contestType != 0) {
				_output.Write (15, (uint)contestType);
			}

			// Only true is written, so a missing key 16 leaves rewardsProcessed false after
			// reading.
			if (rewardsProcessed) {
				_output.Write (16, rewardsProcessed);
			}

			if (leagueRewards != null) {
				_output.Write (17, leagueRewards);
			}

			if (!string.IsNullOrEmpty (relicId)) {
				_output.Write (18, relicId);
			}
		}
	}
}
