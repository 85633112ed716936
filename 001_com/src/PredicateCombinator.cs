/*
 * Composite predicate that joins sub-predicates with And, Or or Not. It is built either from a
 * RequirementCombinator's requirement list or from predicates that already exist. Evaluation and
 * progress fold over subPredicates, while Act and ActSuccess walk the children one at a time
 * through a chained callback, so each child's interaction finishes before the next one starts. Not
 * looks only at the first child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;


public class PredicateCombinator : BasePredicate
{
	public readonly RequirementCombinator template;

	public List<BasePredicate> subPredicates = new List<BasePredicate>();

	public PredicateCombinator(RequirementCombinator requirementCombinator)
	: base(requirementCombinator)
	{
		this.template = requirementCombinator;
		// Each child goes through BasePredicate.Create, so children that have an id are shared
		// from its cache, and a template it cannot map yields a null entry.
		this.subPredicates = new List<RequirementTemplate>(requirementCombinator.requirements).ConvertAll<BasePredicate>(r => BasePredicate.Create(r));
	}

	public static PredicateCombinator Create(RequirementOperator op, IEnumerable<BasePredicate> predicates)
	{
		var template = new RequirementCombinator(Config.GameHandle.Root) { id = DateTime.Now.ToFileTimeUtc().ToString(), Operator = op };
		// The constructor first builds children from the new template, and then the initializer
		// replaces that list with the given predicates.
		var combinator = new PredicateCombinator(template) { subPredicates = predicates.ToList() };

		return combinator;
	}

	/// <summary>Create a combinator for two or more predicates, or return a single predicate or null if there's just one or zero.</summary>
	public static BasePredicate CreateAnd(params BasePredicate[] predicates)
	{
		return PredicateCombinator.CreateAnd((IEnumerable<BasePredicate>)predicates);
	}

	/// <summary>Create an combinator for two or more predicates, or return a single predicate or null if there's just one or zero.</summary>
	public static BasePredicate CreateAnd(IEnumerable<BasePredicate> predicates)
	{
		// Nulls are dropped first. For example, (a, null) yields a itself, an empty input yields
		// null, and (a, b) yields an And combinator.
		predicates = predicates.Where(p => p != null);
		if (predicates.Count() > 1)
		{
			return PredicateCombinator.Create(RequirementOperator.And, predicates);
		}
		else
		{
			return predicates.FirstOrDefault();
		}
	}

	/// <summary>Create an or combinator for two or more predicates, or return a single predicate or null if there's just one or zero.</summary>
	public static BasePredicate CreateOr(IEnumerable<BasePredicate> predicates)
	{
		// Same rule as CreateAnd, but two or more survivors become an Or combinator.
		predicates = predicates.Where(p => p != null);
		if (predicates.Count() > 1)
		{
			return PredicateCombinator.Create(RequirementOperator.Or, predicates);
		}
		else
		{
			return predicates.FirstOrDefault();
		}
	}

	public override string GetShortMessage(RequirementContext context)
	{
		// A configured fail text that has a translation overrides the per-operator message.
		if (!String.IsNullOrEmpty(this.template.failText) && Lang.HasTran(this.template.failText))
		{
			return Lang.Tran(this.template.failText);
		}

		switch (this.template.Operator)
		{
			case RequirementOperator.And:
				// And reports only the first failing child's message; First throws if every child
				// passes.
				return (from subreq in this.subPredicates
							where !subreq.Evaluate(context)
							select subreq).First().GetShortMessage(context);
			case RequirementOperator.Or:
				// Or lists the messages of all failing children as one string.
				return ConfigUtils.CreateListString((from subreq in this.subPredicates
									where !subreq.Evaluate(context)
									select subreq.GetShortMessage(context)).ToArray());
			case RequirementOperator.Not:
				// Not wraps the first child's message in the "requirement-not" translation.
				return Lang.Tran("requirement-not", "RequirementShortString", (from subreq in this.subPredicates select subreq).FirstOrDefault().GetShortMessage(context), "Not [RequirementShortString]");
			default:
				throw new InvalidProgramException("Unhandled operator");
		}
	}

	public override string[] GetShortMessages(RequirementContext context)
	{
		var result = new List<string>();
		foreach (var subreq in this.subPredicates)
		{
			var messages = subreq.GetShortMessages(context);
			if (messages != null)
			{
				result.AddRange(messages);
			}
		}

		return result.ToArray();
	}

	public override void Act(RequirementContext context, Action<RequirementActionResult> callback)
	{
		this.DoAct(context, callback, false);
	}

	public override void ActSuccess(RequirementContext context, Action<RequirementActionResult> callback)
	{
		this.DoAct(context, callback, true);
	}

	private void DoAct(RequirementContext context, Action<RequirementActionResult> callback, bool IsSuccessAct)
	{
		Action<RequirementActionResult> recheck = null;
		// Captured by the closure; every step advances it, so each child is visited at most once.
		int subreqIndex = 0;

		// Act on one subrequirement at a time based on Combinator rules.  When recheck is called
		// we go to the next (or fail).
		switch (this.template.Operator)
		{
			case RequirementOperator.And:
				// recheck is both the step function and the callback handed to each child. A child
				// that already passes is skipped by calling recheck(null) directly, while a
				// failing child is acted on and calls recheck when it is done. A cancel or
				// non-success result ends the chain and goes to the caller, and running out of
				// children reports success.
				recheck = subResult =>
				{
					if (subResult != null && (subResult.Cancelled || !subResult.Success))
					{
						// Propogate cancel
						callback(subResult);
					}
					else if (subreqIndex < subPredicates.Count)
					{
						var subpred = subPredicates[subreqIndex++];
						if (!subpred.Evaluate(context))
						{
							if (IsSuccessAct) subpred.ActSuccess(context, recheck);
							else subpred.Act(context, recheck);
						}
						else
						{
							recheck(null);
						}
					}
					else
					{
						callback(new RequirementActionResult() { Success = true });
					}
				};
				// Starts the chain; a null result means no child has reported yet.
				recheck(null);
				break;
			case RequirementOperator.Or:
				// For Or the roles flip: a child's cancel or success ends the chain at once, a
				// non-success moves on to the next failing child, and running out of children
				// reports failure.
				recheck = subResult =>
				{
					if (subResult != null && (subResult.Cancelled || subResult.Success))
					{
						// cancel or pass.
						callback(subResult);
					}
					else if (subreqIndex < subPredicates.Count)
					{
							var subpred = subPredicates[subreqIndex++];
							if (!subpred.Evaluate(context))
							{
								if (IsSuccessAct) subpred.ActSuccess(context, recheck);
								else subpred.Act(context, recheck);
							}
							else
							{
								recheck(null);
							}
					}
					else
					{
						// Fail.
						callback(new RequirementActionResult() { Success = false });
					}
				};
				recheck(null);
				break;
			case RequirementOperator.Not:
				{
					// Not acts on the first child only; with no children, the callback is never
					// invoked.
					var subpred = this.subPredicates.FirstOrDefault();
					if (subpred != null)
					{
						if (subpred.Evaluate(context))
						{
							// submodule passing does not meet requirement.
							// Act on the submodule and reverse its success.
							Action<RequirementActionResult> innerCallback =
							subResult => {
								// The child's result is inverted, because making the child pass
								// makes the Not fail; a cancel stays a cancel.
								if (subResult.Cancelled) callback(new RequirementActionResult() { Cancelled = true });
								else callback(new RequirementActionResult() { Success = !subResult.Success});
							};
							if (IsSuccessAct) subpred.ActSuccess(context, innerCallback);
							else subpred.Act(context, innerCallback);
						}
						else
						{
							// Passing, so just call dialog back.
							callback(new RequirementActionResult() { Success = true });
						}
					}
				}
				break;
		}
	}

	public override void AttachUserRecheck(Action recheck)
	{
		foreach (var subpred in this.subPredicates)
		{
			subpred.AttachUserRecheck(recheck);
		}
	}

	public override void DetachUserRecheck(Action recheck)
	{
		foreach (var subpred in this.subPredicates)
		{
			subpred.DetachUserRecheck(recheck);
		}
	}

	public override bool Evaluate(RequirementContext context)
	{
		switch (this.template.Operator)
		{
			case RequirementOperator.And:
				// All over an empty list is true and Any is false, so an empty And passes and an
				// empty Or fails.
				return this.subPredicates.All(subreq => subreq.Evaluate(context));
			case RequirementOperator.Or:
				return this.subPredicates.Any(subreq => subreq.Evaluate(context));
			case RequirementOperator.Not:
				var subpred = this.subPredicates.FirstOrDefault();
				if (subpred != null)
				{
					return !subpred.Evaluate(context);
				}
				break;
		}

		return false;
	}

	/// <summary>
	/// Same folding as Evaluate, with the ignored type pushed down so that each leaf of type REQ
	/// counts as passing. Under Not, such a leaf therefore makes the Not fail.
	/// </summary>
	public override bool EvaluateIgnoring<REQ>(RequirementContext context)
	{
		switch (this.template.Operator)
		{
			case RequirementOperator.And:
				return this.subPredicates.All(subreq => subreq.EvaluateIgnoring<REQ>(context));
			case RequirementOperator.Or:
				return this.subPredicates.Any(subreq => subreq.EvaluateIgnoring<REQ>(context));
			case RequirementOperator.Not:
				var subpred = this.subPredicates.FirstOrDefault();
				if (subpred != null)
				{
					return !subpred.EvaluateIgnoring<REQ>(context);
				}
				break;
		}

		return false;
	}

	public override int GetGoalProgress()
	{
		// Not keeps the base goal of 1. And sums its children and Or takes the smallest: over
		// goals 3 and 5, And gives 8 and Or gives 3.
		int value = base.GetGoalProgress();
		switch (this.template.Operator)
		{
			case RequirementOperator.And:
				// combine the progress over all sub requirements
				value = 0;
				this.subPredicates.ForEach(subreq => value += subreq.GetGoalProgress());
				break;
			case RequirementOperator.Or:
				value = Int32.MaxValue;
				this.subPredicates.ForEach(subreq => value = Math.Min(value, subreq.GetGoalProgress()));
				break;
		}
		return value;
	}

	public override int GetCurrentProgress(RequirementContext context)
	{
		int value = base.GetCurrentProgress(context);
		switch (this.template.Operator)
		{
			case RequirementOperator.And:
				// combine the progress over all sub requirements
				value = 0;
				this.subPredicates.ForEach(subreq => value += subreq.GetCurrentProgress(context));
				break;
			case RequirementOperator.Or:
				value = Int32.MaxValue;
				// Or takes the smallest current progress among the children, and an empty Or
				// leaves Int32.MaxValue.
				this.subPredicates.ForEach(subreq => value = Math.Min(value, subreq.GetCurrentProgress(context)));
				break;
		}
		return value;
	}
}
