/*
 * EntityTemplate specialized for projectiles. The inherited part comes from the record's entity
 * sub-record, while the projectile fields are read from projectileTemplateTO. Populate fills the
 * inherited entity data first, then creates every child object before populating any of them.
 */
namespace com.torvinex.wolf.config
{
	public class ProjectileTemplate : EntityTemplate
	{
		public ProjectileTemplateTO projectileTemplateTO;
		private EntityTemplate _entity;

		/// <summary>
		/// A null record passes null to the base constructor, so construction itself never
		/// dereferences it.
		/// </summary>
		protected ProjectileTemplate(GameConfig root, ProjectileTemplateTO projectileTemplateTO) : base(root, projectileTemplateTO == null ? null : projectileTemplateTO.entity)
		{
			this.projectileTemplateTO = projectileTemplateTO;
		}
		
		public string id { get { return projectileTemplateTO.id; } }
		public ProjectileType projectileType { get { return projectileTemplateTO.projectileType; } }
		public float targetOffset { get { return projectileTemplateTO.targetOffset; } }
		public float targetOffsetDegrees { get { return projectileTemplateTO.targetOffsetDegrees; } }
		public float focusHeight { get { return projectileTemplateTO.focusHeight; } }
		public float focusHeightDistance { get { return projectileTemplateTO.focusHeightDistance; } }
		
		private ProjectileChaining _chaining;
		public ProjectileChaining chaining { get { return _chaining; } }
		
		private DamageInfo _payloadDamage;
		public DamageInfo payloadDamage { get { return _payloadDamage; } }
		
		public static new ProjectileTemplate CreateStub(GameConfig root, ProjectileTemplateTO projectileTemplateTO)
		{
			return new ProjectileTemplate(root, projectileTemplateTO);
		}
		
		public virtual void Populate(ProjectileTemplateTO projectileTemplateTO)
		{
			// Populate does dereference the record, so it must not be null. Without an entity
			// sub-record the inherited fields keep whatever they held before.
			if(projectileTemplateTO.entity != null)
			{
				base.Populate(projectileTemplateTO.entity);
			}
			
			this.projectileTemplateTO = projectileTemplateTO;
			
			// Each child is created only when its sub-record exists, and a null sub-record leaves
			// the earlier child in place. _entity is an EntityTemplate separate from the inherited
			// base part.
			if (projectileTemplateTO.entity != null) _entity = EntityTemplate.CreateStub(root, projectileTemplateTO.entity);
			if (projectileTemplateTO.chaining != null) _chaining = ProjectileChaining.CreateStub(root, projectileTemplateTO.chaining);
			if (projectileTemplateTO.payloadDamage != null) _payloadDamage = DamageInfo.CreateStub(root, projectileTemplateTO.payloadDamage);
			
			if (_entity != null) _entity.Populate(projectileTemplateTO.entity);
			if (_chaining != null) _chaining.Populate(projectileTemplateTO.chaining);
			if (_payloadDamage != null) _payloadDamage.Populate(projectileTemplateTO.payloadDamage);
		}
	}
}
