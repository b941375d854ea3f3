/*
 * Checks an entity's routes against the multi constraints in their duty hours and returns only the
 * results that carry violations. invokeRestriction streams the routes and keeps those with multi
 * constraints. It pairs each route with each of its evaluators, drops pairs whose evaluator
 * reports itself invalid, and keeps only the first pair seen for each evaluator. Each surviving
 * pair is evaluated through EvaluatePair with the shared cost adjuster and property provider, and
 * null results and results without violations are discarded. The nested classes are the Predicate
 * and Function objects that carry each pipeline step to the static helpers.
 */
using System.Runtime.CompilerServices;

using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.condition.workinghour.Evaluation;
using com.draravan.jopt.member.unit.hours;

using IKVM.Attributes;

using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

using org.apache.commons.lang3.tuple;

namespace com.draravan.jopt.assessment.costassessorrestriction.Generic
{
	/// <summary>
	/// The only state is the cost adjuster and the property provider, which every evaluation
	/// shares. invokeRestriction is synchronized, so concurrent calls on one instance run one at a
	/// time.
	/// </summary>
	[Implements(new string[] { "com.draravan.jopt.assessment.costassessorrestriction.Generic.IGenericEntityRestriction" })]
	public class MultiRouteRestriction : Object, IGenericEntityRestriction, IEntityCostAssessorRestriction
	{
		// Created once per instance and handed to every evaluator, so cost adjustments from all
		// pairs go through the same adjuster.
		private readonly EntityCostAdjuster costAdjuster;

		// Never null after construction, because a null argument is replaced by a new
		// InputPlausibilityPropertyProvider.
		private IPropertyProvider propertyProvider;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MultiRouteRestriction(IPropertyProvider ipp)
		{
			costAdjuster = new EntityCostAdjuster();
			this.propertyProvider = (ipp != null) ? ipp : new InputPlausibilityPropertyProvider();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool HasViolations(IEntityRestrictionResult c)
		{
			if (!((Collection)c.getViolations()).isEmpty())
			{
				return true;
			}
			return false;
		}

		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IEntityRestrictionResult EvaluatePair(IEntity c, bool d, Pair e)
		{
			int num = (d ? 1 : 0);
			return ((IWorkingHoursEvaluator)e.getRight()).Evaluate(c, (ILogicEntityRoute)e.getLeft(), (ICostAdjuster)costAdjuster, propertyProvider, num != 0);
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List ToRouteEvaluatorPairs(ILogicEntityRoute c)
		{
			return (List)((Collection)((IWorkingHours)c.getRouteDutyHours()).getMultiConstraints()).stream().map(new RouteEvaluatorPairFactory(c))
				.collect(Collectors.toList());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Pair CreatePair(ILogicEntityRoute c, IWorkingHoursEvaluator d)
		{
			return Pair.of((object)c, (object)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool AddDistinct(Set c, Function d, Pair e)
		{
			return c.add(d.apply(e));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool IsPairValid(Pair c)
		{
			return ((IWorkingHoursEvaluator)c.getRight()).IsValid();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool HasMultiConstraints(ILogicEntityRoute c)
		{
			if (!((Collection)((IWorkingHours)c.getRouteDutyHours()).getMultiConstraints()).isEmpty())
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetPropertyProvider(IPropertyProvider c)
		{
			propertyProvider = ((c != null) ? c : new InputPlausibilityPropertyProvider());
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Z)Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;>;")]
		public List invokeRestriction(IEntity ie, bool b)
		{
			int c = (b ? 1 : 0);
			// flatMap merges each route's pair list into one stream. Validity is checked before
			// distinctness, so an invalid pair never adds its evaluator to the seen-key set.
			Stream stream = ((Collection)ie.getRoutes()).stream().filter(new RouteHasMultiConstraints()).map(new RouteToEvaluatorPairs()).flatMap(new ListToStream())
				.filter(new PairIsValid());
			Function d = new PairToEvaluator();
			List list;
			// The key set is created fresh for each call, so an evaluator removed as a duplicate
			// in one call is evaluated again in the next.
			if ((list = (List)stream.filter(new DistinctFilter(java.util.concurrent.ConcurrentHashMap.newKeySet(), d)).collect(Collectors.toList())).isEmpty())
			{
				// Exits early when no pair survives, before the evaluation stream is built.
				return new ArrayList();
			}
			// Null results are filtered out before results without violations, so HasViolations
			// never receives null.
			return (List)((Collection)list).stream().map(new PairEvaluator(this, ie, c != 0)).filter(new NotNullFilter())
				.filter(new HasViolationsFilter())
				.collect(Collectors.toList());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/function/Function<Lorg/apache/commons/lang3/tuple/Pair<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/unit/condition/workinghour/Evaluation/IWorkingHoursEvaluator;>;*>;)Ljava/util/function/Predicate<Lorg/apache/commons/lang3/tuple/Pair<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/unit/condition/workinghour/Evaluation/IWorkingHoursEvaluator;>;>;")]
		private static Predicate CreateDistinctFilter(Function c)
		{
			return new KeyDistinctFilter(java.util.concurrent.ConcurrentHashMap.newKeySet(), c);
		}

		public void update()
		{
		}

		[SpecialName]
		internal sealed class RouteHasMultiConstraints : Predicate
		{
			internal RouteHasMultiConstraints()
			{
			}

			[SpecialName]
			public bool test(object c)
			{
				return MultiRouteRestriction.HasMultiConstraints((ILogicEntityRoute)c);
			}

			[SpecialName]
			public Predicate and(Predicate c)
			{
				return Predicate.__DefaultMethods.@and(this, c);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate c)
			{
				return Predicate.__DefaultMethods.@or(this, c);
			}
		}

		[SpecialName]
		internal sealed class RouteToEvaluatorPairs : Function
		{
			internal RouteToEvaluatorPairs()
			{
			}

			[SpecialName]
			public object apply(object c)
			{
				return MultiRouteRestriction.ToRouteEvaluatorPairs((ILogicEntityRoute)c);
			}

			[SpecialName]
			public Function compose(Function c)
			{
				return Function.__DefaultMethods.compose(this, c);
			}

			[SpecialName]
			public Function andThen(Function c)
			{
				return Function.__DefaultMethods.andThen(this, c);
			}
		}

		[SpecialName]
		internal sealed class ListToStream : Function
		{
			internal ListToStream()
			{
			}

			[SpecialName]
			public object apply(object c)
			{
				return ((Collection)(List)c).stream();
			}

			[SpecialName]
			public Function compose(Function c)
			{
				return Function.__DefaultMethods.compose(this, c);
			}

			[SpecialName]
			public Function andThen(Function c)
			{
				return Function.__DefaultMethods.andThen(this, c);
			}
		}

		[SpecialName]
		internal sealed class PairIsValid : Predicate
		{
			internal PairIsValid()
			{
			}

			[SpecialName]
			public bool test(object c)
			{
				return MultiRouteRestriction.IsPairValid((Pair)c);
			}

			[SpecialName]
			public Predicate and(Predicate c)
			{
				return Predicate.__DefaultMethods.@and(this, c);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate c)
			{
				return Predicate.__DefaultMethods.@or(this, c);
			}
		}

		[SpecialName]
		internal sealed class PairToEvaluator : Function
		{
			internal PairToEvaluator()
			{
			}

			[SpecialName]
			public object apply(object c)
			{
				return ((Pair)c).getRight();
			}

			[SpecialName]
			public Function compose(Function c)
			{
				return Function.__DefaultMethods.compose(this, c);
			}

			[SpecialName]
			public Function andThen(Function c)
			{
				return Function.__DefaultMethods.andThen(this, c);
			}
		}

		[SpecialName]
		internal sealed class DistinctFilter : Predicate
		{
			private readonly Set seenKeys;

			private readonly Function keyExtractor;

			internal DistinctFilter(Set c, Function d)
			{
				seenKeys = c;
				keyExtractor = d;
			}

			[SpecialName]
			public bool test(object c)
			{
				return MultiRouteRestriction.AddDistinct(seenKeys, keyExtractor, (Pair)c);
			}

			[SpecialName]
			public Predicate and(Predicate c)
			{
				return Predicate.__DefaultMethods.@and(this, c);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate c)
			{
				return Predicate.__DefaultMethods.@or(this, c);
			}
		}

		[SpecialName]
		internal sealed class PairEvaluator : Function
		{
			private readonly MultiRouteRestriction owner;

			private readonly IEntity entity;

			private readonly bool withViolations;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal PairEvaluator(MultiRouteRestriction c, IEntity d, bool e)
			{
				owner = c;
				entity = d;
				withViolations = e;
			}

			[SpecialName]
			public object apply(object c)
			{
				return owner.EvaluatePair(entity, withViolations, (Pair)c);
			}

			[SpecialName]
			public Function compose(Function c)
			{
				return Function.__DefaultMethods.compose(this, c);
			}

			[SpecialName]
			public Function andThen(Function c)
			{
				return Function.__DefaultMethods.andThen(this, c);
			}
		}

		[SpecialName]
		internal sealed class NotNullFilter : Predicate
		{
			internal NotNullFilter()
			{
			}

			[SpecialName]
			public bool test(object c)
			{
				return Objects.nonNull((object)(IEntityRestrictionResult)c);
			}

			[SpecialName]
			public Predicate and(Predicate c)
			{
				return Predicate.__DefaultMethods.@and(this, c);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate c)
			{
				return Predicate.__DefaultMethods.@or(this, c);
			}
		}

		[SpecialName]
		internal sealed class HasViolationsFilter : Predicate
		{
			internal HasViolationsFilter()
			{
			}

			[SpecialName]
			public bool test(object c)
			{
				return MultiRouteRestriction.HasViolations((IEntityRestrictionResult)c);
			}

			[SpecialName]
			public Predicate and(Predicate c)
			{
				return Predicate.__DefaultMethods.@and(this, c);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate c)
			{
				return Predicate.__DefaultMethods.@or(this, c);
			}
		}

		[SpecialName]
		internal sealed class KeyDistinctFilter : Predicate
		{
			private readonly Set seenKeys;

			private readonly Function keyExtractor;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal KeyDistinctFilter(Set c, Function d)
			{
				seenKeys = c;
				keyExtractor = d;
			}

			[SpecialName]
			public bool test(object c)
			{
				return MultiRouteRestriction.AddDistinct(seenKeys, keyExtractor, (Pair)c);
			}

			[SpecialName]
			public Predicate and(Predicate c)
			{
				return Predicate.__DefaultMethods.@and(this, c);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate c)
			{
				return Predicate.__DefaultMethods.@or(this, c);
			}
		}

		[SpecialName]
		internal sealed class RouteEvaluatorPairFactory : Function
		{
			private readonly ILogicEntityRoute route;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal RouteEvaluatorPairFactory(ILogicEntityRoute c)
			{
				route = c;
			}

			[SpecialName]
			public object apply(object c)
			{
				return MultiRouteRestriction.CreatePair(route, (IWorkingHoursEvaluator)c);
			}

			[SpecialName]
			public Function compose(Function c)
			{
				return Function.__DefaultMethods.compose(this, c);
			}

			[SpecialName]
			public Function andThen(Function c)
			{
				return Function.__DefaultMethods.andThen(this, c);
			}
		}
	}
}
