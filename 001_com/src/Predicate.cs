using System;

using com.torvinex.wolf.config;

/// <summary>
/// Base for predicates built from a requirement template; the id is the template's id.
/// (Not named Predicate: that name would hide System.Predicate<T> for the whole game.)
/// </summary>
public abstract class TemplatePredicate<TemplateType> : BasePredicate where TemplateType : RequirementTemplate {
	public readonly TemplateType template;

	protected TemplatePredicate(TemplateType template) {
		this.template = template;
	}

	public override string GetId() {
        return template.id;
	}
}
