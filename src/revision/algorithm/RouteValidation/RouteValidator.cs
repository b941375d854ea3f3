/*
 * Checks a list of entities for one optimization and reports any problems through the
 * optimization's property provider. Errors and warnings each go to their own streamer and are also
 * logged at debug level. The helpers that take a predicate scan the entity list with anyMatch and
 * report one code per call, however many entities match. An empty list reports nothing.
 * CheckScoreThresholds sorts a quotient into warnings or an error, and ReportEachEntity passes
 * each entity to a new PlausibilityValidator. The logger is assigned in the static constructor
 * before any instance can use it.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.stream.info;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using org.apache.logging.log4j;

namespace com.draravan.jopt.revision.algorithm.RouteValidation;

internal class RouteValidator : java.lang.Object
{
	internal java.util.List entities;

	internal IOptimization optimization;

	private static Logger logger;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Initialize()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void ReportError(ErrorCode code)
	{
		// The code's string form becomes the exception message, so the streamed event carries an
		// exception even when no separate message exists.
		ErrorEvent errorEvent = new ErrorEvent(code, new java.lang.IllegalStateException(code.ToString()));
		((ICanStreamToOptimization)optimization.getPropertyProvider().getErrorStreamer()).stream(errorEvent);
		logger.debug((object)errorEvent);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void ReportErrorWithMessage(ErrorCode code, string message)
	{
		ErrorEvent errorEvent = new ErrorEvent(code, new java.lang.IllegalStateException(message));
		((ICanStreamToOptimization)optimization.getPropertyProvider().getErrorStreamer()).stream(errorEvent);
		logger.debug((object)errorEvent);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void ReportWarning(WarningCode code, string message)
	{
		// A null message falls back to the code's own text; CheckScoreThresholds relies on this
		// when it passes null.
		WarningEvent warningEvent = new WarningEvent(code, message ?? code.getCodeMessage());
		((ICanStreamToOptimization)optimization.getPropertyProvider().getWarningStreamer()).stream(warningEvent);
		logger.debug((object)warningEvent);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal RouteValidator(java.util.List entities, IOptimization optimization)
	{
		this.entities = entities;
		this.optimization = optimization;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void ReportErrorIfAnyHasItems(ErrorCode code, java.util.function.Function function)
	{
		// anyMatch stops at the first entity whose function result is a non-empty list, so the
		// error is reported at most once.
		if (entities.stream().anyMatch((java.util.function.Predicate)new EntityMatchPredicate(function)))
		{
			ReportError(code);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void ReportErrorIfAnyMatch(ErrorCode code, java.util.function.Predicate predicate)
	{
		if (entities.stream().anyMatch(predicate))
		{
			ReportError(code);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void ReportWarningIfAnyMatch(WarningCode code, string message, java.util.function.Predicate predicate)
	{
		if (entities.stream().anyMatch(predicate))
		{
			ReportWarning(code, message);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal virtual void CheckScoreThresholds(java.lang.Double quotient)
	{
		// For example, 0.5 reports nothing, 0.8 gives only the working-hours warning with message
		// 0.8, and 2.5 gives that warning plus either the capacity warning or the
		// not-enough-working-time error. Both bounds are inclusive.
		if (quotient.doubleValue() >= 0.7)
		{
			ReportWarning(WarningCode.WorkingHoursQuotientWarning, ((object)quotient).ToString());
		}
		bool flag = optimization.getPropertyProvider().getPropertyProviderHelper().isInputPlausibilityCapacityCheck();
		// A NaN quotient returns here and also skips the 0.7 warning, because every comparison
		// with NaN is false.
		if (!(quotient.doubleValue() >= 2.0))
		{
			return;
		}
		// The capacity flag decides the outcome: with the check off, a quotient of 2.0 or more is
		// only a warning, and with it on, it is an error.
		if (!flag)
		{
			ReportWarning(WarningCode.CapacityNotCheckedWarning, null);
		}
		else
		{
			ReportError(ErrorCode.EntityCorruptNotEnoughWorkingTimeCode);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void ReportEachEntity(java.lang.Enum infoCode, java.util.function.Function function)
	{
		((java.lang.Iterable)entities).forEach((java.util.function.Consumer)new EntityForEachConsumer(this, infoCode, function));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void StreamScores(java.util.function.Function function, java.util.function.Consumer consumer)
	{
		// The function's output type must match what the consumer accepts, because each entity is
		// mapped and consumed in one pass.
		entities.stream().map(function).forEach(consumer);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void CheckEntityPlausibility(java.lang.Enum infoCode, java.util.function.Function function, IEntity entity)
	{
		// Creates a fresh PlausibilityValidator for every entity, giving it this validator in both
		// constructor positions.
		new PlausibilityValidator(this, this).CheckEntity(infoCode, function, entity);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool HasItems(java.util.function.Function function, IEntity entity)
	{
		// The function must return a java.util.List for the entity; a null result throws instead
		// of counting as empty.
		if (!((java.util.List)function.apply(entity)).isEmpty())
		{
			return true;
		}
		return false;
	}

	// True when any route of the entity lists an element more than once.
	internal bool a(IEntity entity)
	{
		// The scan stops at the first route that has duplicates, and an entity with no routes
		// yields false.
		return ((java.util.Collection)entity.getRoutes()).stream().anyMatch(new RouteDuplicatePredicate(new RouteDuplicateChecker(this)));
	}

	static RouteValidator()
	{
		logger = LogManager.getLogger((java.lang.Class)ikvm.@internal.ClassLiteral<RouteValidator>.Value);
	}

	internal sealed class RouteDuplicateChecker : java.lang.Object
	{
		private RouteValidator validator;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RouteDuplicateChecker(RouteValidator validator)
		{
			this.validator = validator;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool HasDuplicateElements(ILogicEntityRoute route)
		{
			// Merges all four element groups into one list and compares its size with a HashSet of
			// the same elements, so repeats across groups count too. An element listed as both a
			// pillar and an optimizable element gives a list of 5 and a set of 4, which returns
			// true. Equality follows the elements' equals and hashCode.
			java.util.LinkedList linkedList = new java.util.LinkedList();
			((java.util.List)linkedList).addAll((java.util.Collection)route.getRouteNoneOptimizableElements());
			((java.util.List)linkedList).addAll((java.util.Collection)route.getRouteOptimizableElements());
			((java.util.List)linkedList).addAll((java.util.Collection)route.getRoutePillars());
			((java.util.List)linkedList).addAll((java.util.Collection)route.getRouteOptionalOptimizableElements());
			if (((java.util.Set)new java.util.HashSet((java.util.Collection)linkedList)).size() != ((java.util.List)linkedList).size())
			{
				return true;
			}
			return false;
		}
	}

	private sealed class EntityMatchPredicate : java.util.function.Predicate
	{
		private readonly java.util.function.Function function;

		internal EntityMatchPredicate(java.util.function.Function function)
		{
			this.function = function;
		}

		public bool test(object entity)
		{
			return RouteValidator.HasItems(function, (IEntity)entity);
		}

		public java.util.function.Predicate @and(java.util.function.Predicate other)
		{
			return java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
		}

		public java.util.function.Predicate negate()
		{
			return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
		}

		public java.util.function.Predicate @or(java.util.function.Predicate other)
		{
			return java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
		}
	}

	private sealed class EntityForEachConsumer : java.util.function.Consumer
	{
		private readonly RouteValidator validator;

		private readonly java.lang.Enum infoCode;

		private readonly java.util.function.Function function;

		internal EntityForEachConsumer(RouteValidator validator, java.lang.Enum infoCode, java.util.function.Function function)
		{
			this.validator = validator;
			this.infoCode = infoCode;
			this.function = function;
		}

		public void accept(object entity)
		{
			// Defers to the validator's private plausibility check for one entity.
			validator.CheckEntityPlausibility(infoCode, function, (IEntity)entity);
		}

		public java.util.function.Consumer andThen(java.util.function.Consumer other)
		{
			return java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer)this, other);
		}
	}

	private sealed class RouteDuplicatePredicate : java.util.function.Predicate
	{
		private readonly RouteDuplicateChecker checker;

		internal RouteDuplicatePredicate(RouteDuplicateChecker checker)
		{
			this.checker = checker;
		}

		public bool test(object route)
		{
			// Casts each streamed route to ILogicEntityRoute before the duplicate check, so routes
			// of another type throw.
			return checker.HasDuplicateElements((ILogicEntityRoute)route);
		}

		public java.util.function.Predicate @and(java.util.function.Predicate other)
		{
			return java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, other);
		}

		public java.util.function.Predicate negate()
		{
			return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
		}

		public java.util.function.Predicate @or(java.util.function.Predicate other)
		{
			return java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, other);
		}
	}
}
