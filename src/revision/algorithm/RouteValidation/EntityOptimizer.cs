/*
 * Checks an optimization algorithm's working entities each time the progress-reporting base class
 * asks for a report, and lets callers hook into that moment. ReportProgress builds a
 * BatchDispatcher, which calls the entities-assigned handler with the entity list and the
 * optimization, then the optimization handler, then a(List) through NotifyEntities. a(List)
 * creates one RouteValidator for that list and issues a fixed sequence of error checks, warning
 * checks and a score stream. Each check is driven by a small nested Predicate, Function or
 * Consumer that casts its argument to IEntity or Double and calls a static EntityRouteRules helper
 * or the validator. The two handler fields are set by OnEntitiesAssigned and OnOptimization and
 * read again on every dispatch, and the static logger also receives warning events subscribed to
 * in the constructor.
 */
#pragma warning disable 1591

namespace com.draravan.jopt.revision.algorithm.RouteValidation
{
	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.revision.algorithm.c.g" })]
	public partial class EntityOptimizer : global::com.draravan.jopt.revision.algorithm.Hooks.ProgressReportingAlgorithm, global::com.draravan.jopt.revision.algorithm.Hooks.IAlgorithmCallbacks, global::com.draravan.jopt.revision.algorithm.Hooks.IAlgorithmHooks
	{
		
		// Shared by all instances and assigned in the static constructor after
		// ProgressReportingAlgorithm.Initialize, so it is set before any instance constructor or
		// WarningEventHandler can reach it.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static)]
		private static global::org.apache.logging.log4j.Logger logger;

		// Callback that receives the entity list and the optimization on each dispatch; while it
		// is null, Dispatch skips it.
		[global::IKVM.Attributes.Signature("Ljava/util/function/BiConsumer<Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Lcom/draravan/jopt/framework/body/IOptimization;>;")]
		private global::java.util.function.BiConsumer entitiesAssignedHandler;

		// Callback that receives only the optimization and is called after entitiesAssignedHandler
		// on each dispatch; a null value is skipped in the same way.
		[global::IKVM.Attributes.Signature("Ljava/util/function/Consumer<Lcom/draravan/jopt/framework/body/IOptimization;>;")]
		private global::java.util.function.Consumer optimizationHandler;
		
		// Empty; calling it only makes sure the static constructor has run, which initializes the
		// base class and the logger.
		public static void InitializeStatics() {
		}

		// The base constructor gets the cost assessor, optimization and duration and runs before
		// this body, so the optimization lookups below happen only after it has finished.
		public EntityOptimizer(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.framework.body.IOptimization io, global::java.time.Duration d) : base(ieca, io, d) {
		    global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer.logger.atLevel(global::org.apache.logging.log4j.Level.INFO);
		    // The level passed to atLevel depends on the optimization's entity validation check
		    // flag: INFO by default, DEBUG when the flag is true. ConfigureLogLevel makes the same
		    // choice.
		    if (this.GetOptimization2().getPropertyProvider().getPropertyProviderHelper().isjOptEntityValidationCheck()) {
		        global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer.logger.atLevel(global::org.apache.logging.log4j.Level.DEBUG);
		    }
		    // Adds a new subscriber to the ham event stream for this instance; each event it
		    // receives is cast to IWarningEvent and handed to LogWarning, which writes it at debug
		    // level.
		    this.GetOptimization().getOptimizationEvents().ham.subscribe(new global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer.WarningEventHandler());
		}
		
		// Replaces any earlier handler rather than adding to it; passing null turns the callback
		// off because Dispatch checks for null before calling it.
		[global::IKVM.Attributes.Signature("(Ljava/util/function/BiConsumer<Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Lcom/draravan/jopt/framework/body/IOptimization;>;)V")]
		public void OnEntitiesAssigned(global::java.util.function.BiConsumer bc) {
		    this.entitiesAssignedHandler = bc;
		}
		
		// Same replace-not-add rule as OnEntitiesAssigned; null switches the optimization callback
		// off.
		[global::IKVM.Attributes.Signature("(Ljava/util/function/Consumer<Lcom/draravan/jopt/framework/body/IOptimization;>;)V")]
		public void OnOptimization(global::java.util.function.Consumer c) {
		    this.optimizationHandler = c;
		}
		
		// Static accessor that BatchDispatcher uses to read the current entities-assigned handler.
		// The field is read at call time, so a handler set after the optimizer was built is still
		// picked up.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
		internal static global::java.util.function.BiConsumer GetBatchHandler(
		    global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer optimizer) {
		    return optimizer.entitiesAssignedHandler;
		}
		
		// Routes a dispatched list into the private validation method a(List) of the given
		// optimizer; BatchDispatcher calls it as its last step.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
		internal static void NotifyEntities(
		    global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer optimizer,
		    global::java.util.List entities) {
		    optimizer.a(entities);
		}
		
		// Static accessor for the optimization handler, read fresh on each call just like
		// GetBatchHandler.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
		internal static global::java.util.function.Consumer GetOptimizationHandler(
		    global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer optimizer) {
		    return optimizer.optimizationHandler;
		}
		
		// Target of WarningEventHandler: prefixes the event's string form with " warning: " and
		// logs it at debug level. StringBuilder.append(Object) goes through String.valueOf, so a
		// null event is logged as " warning: null" instead of throwing.
		[global::IKVM.Attributes.Throws(new string[] { "java.lang.Exception" })]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
		private static void LogWarning(global::com.draravan.jopt.framework.codedefinition.IWarningEvent warning) {
		    global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer.logger.debug(new global::java.lang.StringBuilder(" warning: ").append((object)warning).toString());
		}
		
		// Repeats the constructor's level choice, but reads the flag through GetOptimization
		// directly instead of GetOptimization2.
		private void ConfigureLogLevel() {
		    global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer.logger.atLevel(global::org.apache.logging.log4j.Level.INFO);
		    if (this.GetOptimization().getPropertyProvider().getPropertyProviderHelper().isjOptEntityValidationCheck()) {
		        global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer.logger.atLevel(global::org.apache.logging.log4j.Level.DEBUG);
		    }
		}

		// Each due report hands the algorithm's working entities to the callbacks, then to the
		// validation in a(List).
		protected internal sealed override void ReportProgress(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa)
		{
			// A new dispatcher, bound to this instance, is built for every report. The list passed
			// is whatever getEntityWorkingList returns, and that same reference reaches both
			// callbacks and the validation.
			new BatchDispatcher(this).Dispatch(ioa.getEntityWorkingList());
		}

		// Checks the entities in the order of EntityPlausibilityValidator.ValidateEntity and
		// reports each finding to the optimization's error and warning streams.
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
		private void a(global::java.util.List entities)
		{
			// One validator per report, built from this list and the optimization.
			// OwnerEntityPredicateTwo and SecondOptimizationConsumer below hold this same
			// instance, so they call back into the validator that is driving them.
			var validator = new global::com.draravan.jopt.revision.algorithm.RouteValidation.RouteValidator(entities, GetOptimization());
			// The first three checks are error checks, run in order with IsEntityNull,
			// HasNullRoute and HasNullElement; each one pairs an ErrorCode with a predicate
			// applied to the entities.
			validator.ReportErrorIfAnyMatch(global::com.draravan.jopt.framework.codedefinition.ErrorCode.EntityCorruptNullCode, new FourthEntityPredicate());
			validator.ReportErrorIfAnyMatch(global::com.draravan.jopt.framework.codedefinition.ErrorCode.EntityCorruptRoutesNullCode, new FifthEntityPredicate());
			validator.ReportErrorIfAnyMatch(global::com.draravan.jopt.framework.codedefinition.ErrorCode.EntityCorruptRoutesHaveNullElementCode, new SixthEntityPredicate());
			// The only warning check that uses a predicate. The second argument is passed as null,
			// and the test is the validator's own a(IEntity), reached through
			// OwnerEntityPredicateTwo.
			validator.ReportWarningIfAnyMatch(global::com.draravan.jopt.framework.codedefinition.WarningCode.RouteNotUniqueElementsWarning, null, new OwnerEntityPredicateTwo(validator));
			// ReportEachEntity pairs a code with a function that maps an entity to a value: here
			// GetSharedResources under an error code, and on the next line
			// GetRouteGroupsNeedingAssessment under a warning code.
			validator.ReportEachEntity(global::com.draravan.jopt.framework.codedefinition.ErrorCode.ResourcesWithIncorrectDutyHoursOrderCode, new NinthEntityFunction());
			validator.ReportEachEntity(global::com.draravan.jopt.framework.codedefinition.WarningCode.OnsConnectionWarning, new TenthEntityFunction());
			// ReportErrorIfAnyHasItems is used twice, with GetResourcesWithRouteDutyHours here and
			// GetResourcesWithValidDutyHours two lines below. Between them, a ReportEachEntity
			// call uses GetResourcesWithRouteStarts.
			validator.ReportErrorIfAnyHasItems(global::com.draravan.jopt.framework.codedefinition.ErrorCode.EntityCorruptDutyHoursNotFittingRouteCountCode, new EleventhEntityFunction());
			validator.ReportEachEntity(global::com.draravan.jopt.framework.codedefinition.ErrorCode.RoutesWithMismatchDutyHoursCode, new TwelfthEntityFunction());
			validator.ReportErrorIfAnyHasItems(global::com.draravan.jopt.framework.codedefinition.ErrorCode.EntityWohMixedZoneIdsCode, new ThirteenthEntityFunction());
			// Last step: FourteenthEntityFunction maps an entity to a boxed Double from
			// CalculateUtilizationRatio, and SecondOptimizationConsumer passes such a value to
			// this validator's CheckScoreThresholds.
			validator.StreamScores(new FourteenthEntityFunction(), new SecondOptimizationConsumer(validator));
		}

		// Empty body; calling Run does no work. In this class, validation is reached through
		// ReportProgress instead.
		[global::IKVM.Attributes.Signature("()V")]
		public void Run()
		{
		}

		// Runs once, before the type is first used. ProgressReportingAlgorithm.Initialize is
		// called before the logger is fetched from LogManager for this class.
		static EntityOptimizer()
		{
			global::com.draravan.jopt.revision.algorithm.Hooks.ProgressReportingAlgorithm.Initialize();
			global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer.logger = global::org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer>.Value);
		}

		// Returns exactly what GetOptimization returns; the constructor uses it for the property
		// lookup.
		internal global::com.draravan.jopt.framework.body.IOptimization GetOptimization2()
		{
			return GetOptimization();
		}

		// Carries one report from ReportProgress to the two handlers and the validation. Its only
		// state is the optimizer it was created for.
		[global::IKVM.Attributes.SourceFile(null)]
		[global::IKVM.Attributes.InnerClass(null, default(global::IKVM.Attributes.Modifiers))]
		[global::IKVM.Attributes.EnclosingMethod((string)null, "a", "(Lcom.draravan.jopt.revision.algorithm.IOptimizationAlgorithm;)V")]
		internal sealed class BatchDispatcher : global::java.lang.Object
		{

			/// <summary>
			/// Set once in the constructor; every handler lookup and the final validation call go
			/// through this reference.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
			internal global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer owner;

			internal BatchDispatcher(global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer optimizer)
			{
				owner = optimizer;
			}

			/// <summary>
			/// The order is fixed: entities-assigned handler, then optimization handler, then
			/// validation. An exception from a handler stops the rest of the method, so validation
			/// is skipped for that report. Each handler is looked up again when it is called, not
			/// cached.
			/// </summary>
			[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
			internal void Dispatch(global::java.util.List entities)
			{
				if (global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer.GetBatchHandler(owner) != null)
				{
					// The optimization is fetched from the owner at call time and passed along
					// with the same list that the validation receives afterwards.
					global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer.GetBatchHandler(owner).accept(entities, owner.GetOptimization());
				}
				if (global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer.GetOptimizationHandler(owner) != null)
				{
					global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer.GetOptimizationHandler(owner).accept(owner.GetOptimization());
				}
				// Runs even when both handlers are null, so every dispatch reaches a(List).
				global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer.NotifyEntities(owner, entities);
			}
		}

		// Rx consumer subscribed by the constructor; it holds no state and forwards each event to
		// LogWarning.
		private sealed class WarningEventHandler : global::io.reactivex.functions.Consumer
		{
			internal WarningEventHandler()
			{
			}

			/// <summary>
			/// If the event does not implement IWarningEvent, the cast throws InvalidCastException
			/// before anything is logged; a null event passes the cast and is logged as null.
			/// </summary>
			public void accept(object warning)
			{
				global::com.draravan.jopt.revision.algorithm.RouteValidation.EntityOptimizer.LogWarning((global::com.draravan.jopt.framework.codedefinition.IWarningEvent)warning);
			}
		}

		// Casts the element to IEntity and tests it with EntityRouteRules.IsEntityNull; this is
		// the same test that FourthEntityPredicate performs.
		private sealed class FirstEntityPredicate : global::java.util.function.Predicate
		{
			
			public bool test(object entity)
			{
				return global::com.draravan.jopt.util.Scheduling.EntityRouteRules.IsEntityNull((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			/// <summary>
			/// The three composition methods forward to Java's default Predicate implementations:
			/// and and or short-circuit and test this predicate first, and negate inverts the
			/// result of test.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)(object)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)this, other);
			}
		}

		// Casts the element to IEntity and tests it with HasNullRoute; this is the same test as
		// FifthEntityPredicate.
		private sealed class SecondEntityPredicate : global::java.util.function.Predicate
		{
			
			public bool test(object entity)
			{
				return global::com.draravan.jopt.util.Scheduling.EntityRouteRules.HasNullRoute((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)(object)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)this, other);
			}
		}

		// Casts the element to IEntity and tests it with HasNullElement; this is the same test as
		// SixthEntityPredicate.
		private sealed class ThirdEntityPredicate : global::java.util.function.Predicate
		{
			
			public bool test(object entity)
			{
				return global::com.draravan.jopt.util.Scheduling.EntityRouteRules.HasNullElement((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)(object)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)this, other);
			}
		}

		// Tests an entity with a(IEntity) on the validator given at construction; it behaves like
		// OwnerEntityPredicateTwo.
		private sealed class OwnerEntityPredicate : global::java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.revision.algorithm.RouteValidation.RouteValidator validator;

			internal OwnerEntityPredicate(global::com.draravan.jopt.revision.algorithm.RouteValidation.RouteValidator routeValidator)
			{
				validator = routeValidator;
			}

			public bool test(object value)
			{
				return validator.a((global::com.draravan.jopt.member.bucket.entity.IEntity)value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)(object)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)this, other);
			}
		}

		// Maps an entity to the result of GetSharedResources, returned as object; this is the same
		// mapping as NinthEntityFunction.
		private sealed class FirstEntityFunction : global::java.util.function.Function
		{
			
			public object apply(object entity)
			{
				return (object)global::com.draravan.jopt.util.Scheduling.EntityRouteRules.GetSharedResources((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			/// <summary>
			/// Following Java's default Function methods, compose applies the other function first
			/// and feeds its result to this one, while andThen applies this one first.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, other);
			}
		}

		// Maps an entity to the result of GetRouteGroupsNeedingAssessment; ThirdEntityFunction,
		// FifthEntityFunction and TenthEntityFunction make the same call.
		private sealed class SecondEntityFunction : global::java.util.function.Function
		{
			
			public object apply(object entity)
			{
				return (object)global::com.draravan.jopt.util.Scheduling.EntityRouteRules.GetRouteGroupsNeedingAssessment((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, other);
			}
		}

		// Same mapping as SecondEntityFunction: GetRouteGroupsNeedingAssessment for the cast
		// entity.
		private sealed class ThirdEntityFunction : global::java.util.function.Function
		{
			
			public object apply(object entity)
			{
				return (object)global::com.draravan.jopt.util.Scheduling.EntityRouteRules.GetRouteGroupsNeedingAssessment((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, other);
			}
		}

		// Maps an entity to the result of GetResourcesWithRouteDutyHours; this is the same mapping
		// as EleventhEntityFunction.
		private sealed class FourthEntityFunction : global::java.util.function.Function
		{
			
			public object apply(object entity)
			{
				return (object)global::com.draravan.jopt.util.Scheduling.EntityRouteRules.GetResourcesWithRouteDutyHours((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, other);
			}
		}

		// Same mapping as SecondEntityFunction: GetRouteGroupsNeedingAssessment for the cast
		// entity.
		private sealed class FifthEntityFunction : global::java.util.function.Function
		{
			
			public object apply(object entity)
			{
				return (object)global::com.draravan.jopt.util.Scheduling.EntityRouteRules.GetRouteGroupsNeedingAssessment((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, other);
			}
		}

		// Maps an entity to the result of GetResourcesWithRouteStarts; this is the same mapping as
		// TwelfthEntityFunction.
		private sealed class SixthEntityFunction : global::java.util.function.Function
		{
			
			public object apply(object entity)
			{
				return (object)global::com.draravan.jopt.util.Scheduling.EntityRouteRules.GetResourcesWithRouteStarts((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, other);
			}
		}

		// Maps an entity to the result of GetResourcesWithValidDutyHours; this is the same mapping
		// as ThirteenthEntityFunction.
		private sealed class SeventhEntityFunction : global::java.util.function.Function
		{
			
			public object apply(object entity)
			{
				return (object)global::com.draravan.jopt.util.Scheduling.EntityRouteRules.GetResourcesWithValidDutyHours((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, other);
			}
		}

		// Maps an entity to its CalculateUtilizationRatio value, just as FourteenthEntityFunction
		// does.
		private sealed class EighthEntityFunction : global::java.util.function.Function
		{
			
			public object apply(object entity)
			{
				// Double.valueOf boxes the primitive ratio so it fits Function's object result;
				// the consumers cast it back to java.lang.Double.
				return (object)global::java.lang.Double.valueOf(global::com.draravan.jopt.util.Scheduling.EntityRouteRules.CalculateUtilizationRatio((global::com.draravan.jopt.member.bucket.entity.IEntity)entity));
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, other);
			}
		}

		// Holds a validator and passes each value it accepts to that validator's
		// CheckScoreThresholds; it behaves like SecondOptimizationConsumer.
		private sealed class FirstOptimizationConsumer : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.revision.algorithm.RouteValidation.RouteValidator validator;

			internal FirstOptimizationConsumer(global::com.draravan.jopt.revision.algorithm.RouteValidation.RouteValidator routeValidator)
			{
				validator = routeValidator;
			}

			public void accept(object value)
			{
				// Anything other than a java.lang.Double fails the cast with InvalidCastException;
				// null passes the cast and reaches CheckScoreThresholds as null.
				validator.CheckScoreThresholds((global::java.lang.Double)value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)this, other);
			}
		}

		// Used for the first check in a(List). The element is cast to IEntity and tested with
		// IsEntityNull; a null element passes the cast and reaches IsEntityNull as null.
		private sealed class FourthEntityPredicate : global::java.util.function.Predicate
		{
			
			public bool test(object entity)
			{
				return global::com.draravan.jopt.util.Scheduling.EntityRouteRules.IsEntityNull((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			/// <summary>
			/// Composition follows Java's default Predicate methods, as in FirstEntityPredicate.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)(object)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)this, other);
			}
		}

		// Used for the second error check in a(List): the cast entity is tested with HasNullRoute.
		private sealed class FifthEntityPredicate : global::java.util.function.Predicate
		{
			
			public bool test(object entity)
			{
				return global::com.draravan.jopt.util.Scheduling.EntityRouteRules.HasNullRoute((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)(object)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)this, other);
			}
		}

		// Used for the third error check in a(List): the cast entity is tested with
		// HasNullElement.
		private sealed class SixthEntityPredicate : global::java.util.function.Predicate
		{
			
			public bool test(object entity)
			{
				return global::com.draravan.jopt.util.Scheduling.EntityRouteRules.HasNullElement((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)(object)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)this, other);
			}
		}

		// Binds the validator created in a(List), so the warning check tests each entity with that
		// same validator's a(IEntity) rather than with a static rule.
		private sealed class OwnerEntityPredicateTwo : global::java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.revision.algorithm.RouteValidation.RouteValidator validator;

			internal OwnerEntityPredicateTwo(global::com.draravan.jopt.revision.algorithm.RouteValidation.RouteValidator routeValidator)
			{
				validator = routeValidator;
			}

			public bool test(object value)
			{
				// The cast to IEntity comes before the call, so an element of another type throws
				// InvalidCastException here instead of inside the validator.
				return validator.a((global::com.draravan.jopt.member.bucket.entity.IEntity)value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and((global::java.util.function.Predicate)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)(object)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or((global::java.util.function.Predicate)this, other);
			}
		}

		// Used by the first ReportEachEntity call: maps the cast entity to GetSharedResources
		// under an error code.
		private sealed class NinthEntityFunction : global::java.util.function.Function
		{
			
			public object apply(object entity)
			{
				return (object)global::com.draravan.jopt.util.Scheduling.EntityRouteRules.GetSharedResources((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, other);
			}
		}

		// Used by the ReportEachEntity call with the warning code: maps the cast entity to
		// GetRouteGroupsNeedingAssessment.
		private sealed class TenthEntityFunction : global::java.util.function.Function
		{
			
			public object apply(object entity)
			{
				return (object)global::com.draravan.jopt.util.Scheduling.EntityRouteRules.GetRouteGroupsNeedingAssessment((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, other);
			}
		}

		// Used by the first ReportErrorIfAnyHasItems call: maps the cast entity to
		// GetResourcesWithRouteDutyHours.
		private sealed class EleventhEntityFunction : global::java.util.function.Function
		{
			
			public object apply(object entity)
			{
				return (object)global::com.draravan.jopt.util.Scheduling.EntityRouteRules.GetResourcesWithRouteDutyHours((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, other);
			}
		}

		// Used by the second ReportEachEntity call with an error code: maps the cast entity to
		// GetResourcesWithRouteStarts.
		private sealed class TwelfthEntityFunction : global::java.util.function.Function
		{
			
			public object apply(object entity)
			{
				return (object)global::com.draravan.jopt.util.Scheduling.EntityRouteRules.GetResourcesWithRouteStarts((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, other);
			}
		}

		// Used by the last ReportErrorIfAnyHasItems call: maps the cast entity to
		// GetResourcesWithValidDutyHours.
		private sealed class ThirteenthEntityFunction : global::java.util.function.Function
		{
			
			public object apply(object entity)
			{
				return (object)global::com.draravan.jopt.util.Scheduling.EntityRouteRules.GetResourcesWithValidDutyHours((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, other);
			}
		}

		// Used by StreamScores as the score source: maps the cast entity to its utilization ratio.
		private sealed class FourteenthEntityFunction : global::java.util.function.Function
		{
			
			public object apply(object entity)
			{
				// The ratio is boxed with Double.valueOf because Function.apply returns object;
				// SecondOptimizationConsumer unboxes it by casting to java.lang.Double.
				return (object)global::java.lang.Double.valueOf(global::com.draravan.jopt.util.Scheduling.EntityRouteRules.CalculateUtilizationRatio((global::com.draravan.jopt.member.bucket.entity.IEntity)entity));
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, other);
			}
		}

		// Consumer half of StreamScores. It holds the validator built in a(List), so the scores it
		// receives are checked against that same validator.
		private sealed class SecondOptimizationConsumer : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.revision.algorithm.RouteValidation.RouteValidator validator;

			internal SecondOptimizationConsumer(global::com.draravan.jopt.revision.algorithm.RouteValidation.RouteValidator routeValidator)
			{
				validator = routeValidator;
			}

			public void accept(object value)
			{
				// Anything other than a java.lang.Double fails the cast with InvalidCastException;
				// null passes the cast and reaches CheckScoreThresholds as null.
				validator.CheckScoreThresholds((global::java.lang.Double)value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)this, other);
			}
		}
	}
}
