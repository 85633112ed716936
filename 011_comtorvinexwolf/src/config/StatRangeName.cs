/*
 * Pairs a stat name and display text with a FloatRange built from the TO. CreateAndPopulate
 * constructs and fills in one step; Populate builds the range stub and fills it, caching it in
 * _valueRange.
 */
namespace com.torvinex.wolf.config
{
		public class StatRangeName
		{
	
        protected GameConfig root;
        public StatRangeNameTO statRangeNameTO;
		private		FloatRange _valueRange;
		protected	StatRangeName (GameConfig root,StatRangeNameTO statRangeNameTO)
		{
			this.root = root;
			this.statRangeNameTO = statRangeNameTO;
		}
		public string statName
		{
			get
			{
				return statRangeNameTO.statName;
			}
		}
		public FloatRange valueRange
		{
			get
			{
				return _valueRange;
			}
		}
		public string statValueText
		{
			get
			{
				return statRangeNameTO.statValueText;
			}
		}
		public static StatRangeName CreateAndPopulate (GameConfig root,StatRangeNameTO statRangeNameTO)
		{
			StatRangeName	result = new StatRangeName (root,statRangeNameTO);
			result.Populate (statRangeNameTO);
			return result;
		}
		public void Populate (StatRangeNameTO statRangeNameTO)
		{
			this.statRangeNameTO = statRangeNameTO;
			if (statRangeNameTO.valueRange != null) this._valueRange = FloatRange.CreateStub (root,statRangeNameTO.valueRange);
			// Skipped when the TO carries no range, leaving valueRange null on a fresh object.
			if (_valueRange != null) _valueRange.Populate (statRangeNameTO.valueRange);
		}
	}
}
