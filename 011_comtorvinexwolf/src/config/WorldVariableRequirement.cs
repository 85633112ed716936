/*
 * A RequirementTemplate that tests a named world variable against a FloatRange. The key is read
 * from the stored message, and the range is built from the nested FloatRangeTO during Populate.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	public class WorldVariableRequirement : RequirementTemplate
	{
		public WorldVariableRequirementTO worldVariableRequirementTO;
		
		protected WorldVariableRequirement(GameConfig root, RequirementTemplateTO _base) : base(root, _base) {
		}
		public string key
		{
			get { return worldVariableRequirementTO.key; }
		}
		private FloatRange _range;
		public FloatRange range
		{
			get { return _range; }
		}
		
		
		public static WorldVariableRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
		{
			return new WorldVariableRequirement(root,_base);
		}
		
		public override void Populate(RequirementTemplateTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.WorldVariableRequirement != null)
				Populate(_base.WorldVariableRequirement);
		}
		
		/// <summary>
		/// The FloatRange is created and then populated from the same nested message. If the
		/// message has no range, none is built and the field keeps its earlier value, null on a
		/// fresh object.
		/// </summary>
		public void Populate(WorldVariableRequirementTO worldVariableRequirementTO)
		{
			this.worldVariableRequirementTO = worldVariableRequirementTO;
			if (worldVariableRequirementTO.range != null)
				this._range = FloatRange.CreateStub(root, worldVariableRequirementTO.range);
			if (_range != null)
				_range.Populate(worldVariableRequirementTO.range);
		}
	}
}
