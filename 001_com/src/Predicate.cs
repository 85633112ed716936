/*
 * Base for predicates built on a RequirementTemplate, using the template's id as the predicate id.
 */
using System;

using com.torvinex.wolf.config;

public abstract class Predicate<TemplateType> : BasePredicate where TemplateType : RequirementTemplate {
	public readonly TemplateType template;

	protected Predicate(TemplateType template) {
		this.template = template;
	}

	public override string GetId() {
        return template.id;
	}
}
