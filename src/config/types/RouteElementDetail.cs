/*
 * Defines an immutable route element detail value with a strict staged builder, lazily defaulted
 * optional attributes, copy-style with methods and Jackson JSON binding. Builder collects eight
 * required attributes and any of eleven optional ones, and records which were supplied in two bit
 * masks. build rejects any missing required attribute, and every setter rejects a second call for
 * the same attribute. The builder constructor and the of constructor fill each optional attribute
 * through a LazyAttributeResolver, which takes the builder's value when present, otherwise the
 * base class default, and detects defaults that depend on each other in a cycle. The volatile
 * initShim is then cleared so accessors read plain fields. JSON input is bound into
 * RouteElementDetailJson and turned into an instance by fromJson through the same builder, and
 * equals, hashCode and toString all cover the nineteen attributes.
 */
using static com.draravan.jopt.config.types.OptimizationConfigBase;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using ikvm.@internal;
using IKVM.Runtime;
using java.lang;
using java.time;
using java.util;
using javax.annotation;
using javax.measure;

namespace com.draravan.jopt.config.types
{
	/// <summary>
	/// Final value type. The ignore-unknown setting lets Jackson skip JSON properties this type
	/// does not declare instead of failing. Instances come from the constructors below, reached
	/// through builder().build(), of, fromJson, copyOf and the with methods.
	/// </summary>
	[ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	[JsonIgnoreProperties(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;", "ignoreUnknown", true })]
	public sealed class RouteElementDetail : RouteElementDetailBase
	{
		// One interface per required attribute forms a chain: ElementId, StartTime, ArrivalTime,
		// DepartureTime, TransitionTime, IdleTime, DurationTime, TransitionDistance, then
		// BuildFinal. Each method returns the next stage, so a caller working only through these
		// interfaces from builder() reaches build after supplying all eight required values in
		// exactly that order. Builder implements every stage and returns itself from each.
		public interface IdleTimeBuildStage
		{
			RouteElementDetail.DurationTimeBuildStage idleTime(Duration d);
		}

		public interface DepartureTimeBuildStage
		{
			RouteElementDetail.TransitionTimeBuildStage departureTime(Instant i);
		}

		public interface TransitionDistanceBuildStage
		{
			RouteElementDetail.BuildFinal transitionDistance(Quantity q);
		}

		public interface TransitionTimeBuildStage
		{
			RouteElementDetail.IdleTimeBuildStage transitionTime(Duration d);
		}

		public interface StartTimeBuildStage
		{
			RouteElementDetail.ArrivalTimeBuildStage startTime(Instant i);
		}

		public interface ArrivalTimeBuildStage
		{
			RouteElementDetail.DepartureTimeBuildStage arrivalTime(Instant i);
		}

		// Entry stage returned by builder(). elementId is the first link of the typed chain, so it
		// is the only method visible at the start.
		public interface ElementIdBuildStage
		{
			RouteElementDetail.StartTimeBuildStage elementId(string str);
		}

		public interface DurationTimeBuildStage
		{
			RouteElementDetail.TransitionDistanceBuildStage durationTime(Duration d);
		}

		// Final stage. Optional attributes can be given in any order here, but each at most once,
		// because the Builder setters are strict. Each method returns BuildFinal so chaining stays
		// open until build.
		public interface BuildFinal
		{
			RouteElementDetail.BuildFinal isUnlocatedIdleTime(bool b);

			RouteElementDetail.BuildFinal whiteSpaceIdleTime(Duration d);

			RouteElementDetail.BuildFinal choosenWorkingHoursIndex(int i);

			RouteElementDetail.BuildFinal earlyDeviation(Duration d);

			RouteElementDetail.BuildFinal lateDeviation(Duration d);

			RouteElementDetail.BuildFinal scheduleStatus(ILogicRouteElementDetailItem.ScheduleStatus ilrediss);

			RouteElementDetail.BuildFinal visitorId(string str);

			/// <summary>
			/// The Builder clones the array. Changing the caller's array after this call therefore
			/// affects neither the builder nor the built instance.
			/// </summary>
			RouteElementDetail.BuildFinal loadChange(params double[] darr);

			/// <summary>
			/// The Optional itself must be non-null, while an empty Optional is a valid value. The
			/// Builder rejects null with NullPointerException naming the attribute.
			/// </summary>
			RouteElementDetail.BuildFinal beforeVisitNodeDepot(Optional o);

			RouteElementDetail.BuildFinal afterVisitNodeDepot(Optional o);

			RouteElementDetail.BuildFinal nodeViolations(Optional o);

			/// <summary>
			/// Throws IllegalStateException when a required attribute is unset. The typed chain
			/// rules that out, but direct Builder use, as in fromJson, does not.
			/// </summary>
			RouteElementDetail build();
		}

		// Mutable, strict builder behind all stage interfaces. Setters validate and store a value,
		// then update initBits for required attributes or optBits for optional ones. build checks
		// that initBits is zero before handing itself to the RouteElementDetail constructor, which
		// reads the state back through the static Peek and Is helpers.
		public sealed class Builder : Object, RouteElementDetail.ArrivalTimeBuildStage, RouteElementDetail.BuildFinal, RouteElementDetail.DepartureTimeBuildStage, RouteElementDetail.DurationTimeBuildStage, RouteElementDetail.ElementIdBuildStage, RouteElementDetail.IdleTimeBuildStage, RouteElementDetail.StartTimeBuildStage, RouteElementDetail.TransitionDistanceBuildStage, RouteElementDetail.TransitionTimeBuildStage
		{
			/// <summary>
			/// Required-attribute flags, one bit each. A set bit in initBits means the attribute is
			/// still missing. The eight values sum to 255, which is the starting mask.
			/// </summary>
			private const long INIT_BIT_ELEMENT_ID = 1L;
			private const long INIT_BIT_START_TIME = 2L;
			private const long INIT_BIT_ARRIVAL_TIME = 4L;
			private const long INIT_BIT_DEPARTURE_TIME = 8L;
			private const long INIT_BIT_TRANSITION_TIME = 16L;
			private const long INIT_BIT_IDLE_TIME = 32L;
			private const long INIT_BIT_DURATION_TIME = 64L;
			private const long INIT_BIT_TRANSITION_DISTANCE = 128L;
			/// <summary>
			/// Optional-attribute flags use the opposite sense: a set bit in optBits means the
			/// attribute was supplied. They live in a separate mask, so the value 1 here is
			/// independent of the value 1 among the required flags.
			/// </summary>
			private const long OPT_BIT_IS_UNLOCATED_IDLE_TIME = 1L;
			private const long OPT_BIT_WHITE_SPACE_IDLE_TIME = 2L;
			private const long OPT_BIT_CHOOSEN_WORKING_HOURS_INDEX = 4L;
			private const long OPT_BIT_EARLY_DEVIATION = 8L;
			private const long OPT_BIT_LATE_DEVIATION = 16L;
			private const long OPT_BIT_SCHEDULE_STATUS = 32L;
			private const long OPT_BIT_VISITOR_ID = 64L;
			private const long OPT_BIT_LOAD_CHANGE = 128L;
			private const long OPT_BIT_BEFORE_VISIT_NODE_DEPOT = 256L;
			private const long OPT_BIT_AFTER_VISIT_NODE_DEPOT = 512L;
			private const long OPT_BIT_NODE_VIOLATIONS = 1024L;
			/// <summary>
			/// Starts at 255 and loses one bit per required setter. build succeeds only when it
			/// reaches zero.
			/// </summary>
			private long initBits;
			/// <summary>
			/// Starts at 0 and gains one bit per optional setter. The enclosing constructor uses
			/// these bits to decide which optional values override the base defaults.
			/// </summary>
			private long optBits;
			/// <summary>
			/// Value fields stay null, or false and 0 for the primitives, until their setter runs.
			/// The bit masks, not nullness, record whether a value was given.
			/// </summary>
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private string elementIdValue;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private Instant startTimeValue;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private Instant arrivalTimeValue;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private Instant departureTimeValue;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private Duration transitionTimeValue;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private Duration idleTimeValue;
			/// <summary>
			/// Primitive field, so a stored false cannot be told apart from an unset value without
			/// optional bit 1.
			/// </summary>
			private bool isUnlocatedIdleTimeValue;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private Duration whiteSpaceIdleTimeValue;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private Duration durationTimeValue;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private Quantity transitionDistanceValue;
			/// <summary>
			/// Zero until set. Any int, negatives included, is accepted, because no range is
			/// checked anywhere in the builder.
			/// </summary>
			private int choosenWorkingHoursIndexValue;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private Duration earlyDeviationValue;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private Duration lateDeviationValue;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private ILogicRouteElementDetailItem.ScheduleStatus scheduleStatusValue;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private string visitorIdValue;
			/// <summary>
			/// Holds the setter's clone of the caller's array. The built instance ends up storing
			/// this same array reference.
			/// </summary>
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private double[] loadChangeValue;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private Optional beforeVisitNodeDepotValue;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private Optional afterVisitNodeDepotValue;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private Optional nodeViolationsValue;

			/// <summary>
			/// Entry used by builder(), which passes null. The tag is not read; the call only
			/// chains to the private constructor that initialises initBits.
			/// </summary>
			internal Builder(BindingResourceConstraint.BuilderAccessTag tag)
				: this()
			{
			}

			/// <summary>
			/// The static Peek and Is helpers expose the builder's private fields and flag tests to
			/// the enclosing class's constructor, which cannot reach a nested class's private
			/// members directly. A Peek result for an optional attribute only means something when
			/// the matching Is helper returns true.
			/// </summary>
			internal static string PeekElementId(RouteElementDetail.Builder builder)
			{
				return builder.elementIdValue;
			}

			internal static Instant PeekStartTime(RouteElementDetail.Builder builder)
			{
				return builder.startTimeValue;
			}

			/// <summary>
			/// Only optional attributes have an Is...Set helper. Required ones do not need one,
			/// because build has already guaranteed that all of them are present.
			/// </summary>
			internal static bool IsWhiteSpaceIdleTimeSet(RouteElementDetail.Builder builder)
			{
				return builder.whiteSpaceIdleTimeIsSet();
			}

			internal static Duration PeekWhiteSpaceIdleTime(RouteElementDetail.Builder builder)
			{
				return builder.whiteSpaceIdleTimeValue;
			}

			internal static bool IsChoosenWorkingHoursIndexSet(RouteElementDetail.Builder builder)
			{
				return builder.choosenWorkingHoursIndexIsSet();
			}

			internal static int PeekChoosenWorkingHoursIndex(RouteElementDetail.Builder builder)
			{
				return builder.choosenWorkingHoursIndexValue;
			}

			internal static bool IsEarlyDeviationSet(RouteElementDetail.Builder builder)
			{
				return builder.earlyDeviationIsSet();
			}

			internal static Duration PeekEarlyDeviation(RouteElementDetail.Builder builder)
			{
				return builder.earlyDeviationValue;
			}

			internal static bool IsLateDeviationSet(RouteElementDetail.Builder builder)
			{
				return builder.lateDeviationIsSet();
			}

			internal static Duration PeekLateDeviation(RouteElementDetail.Builder builder)
			{
				return builder.lateDeviationValue;
			}

			internal static bool IsScheduleStatusSet(RouteElementDetail.Builder builder)
			{
				return builder.scheduleStatusIsSet();
			}

			internal static ILogicRouteElementDetailItem.ScheduleStatus PeekScheduleStatus(RouteElementDetail.Builder builder)
			{
				return builder.scheduleStatusValue;
			}

			internal static Instant PeekArrivalTime(RouteElementDetail.Builder builder)
			{
				return builder.arrivalTimeValue;
			}

			internal static bool IsVisitorIdSet(RouteElementDetail.Builder builder)
			{
				return builder.visitorIdIsSet();
			}

			internal static string PeekVisitorId(RouteElementDetail.Builder builder)
			{
				return builder.visitorIdValue;
			}

			internal static bool IsLoadChangeSet(RouteElementDetail.Builder builder)
			{
				return builder.loadChangeIsSet();
			}

			internal static double[] PeekLoadChange(RouteElementDetail.Builder builder)
			{
				return builder.loadChangeValue;
			}

			internal static bool IsBeforeVisitNodeDepotSet(RouteElementDetail.Builder builder)
			{
				return builder.beforeVisitNodeDepotIsSet();
			}

			internal static Optional PeekBeforeVisitNodeDepot(RouteElementDetail.Builder builder)
			{
				return builder.beforeVisitNodeDepotValue;
			}

			internal static bool IsAfterVisitNodeDepotSet(RouteElementDetail.Builder builder)
			{
				return builder.afterVisitNodeDepotIsSet();
			}

			internal static Optional PeekAfterVisitNodeDepot(RouteElementDetail.Builder builder)
			{
				return builder.afterVisitNodeDepotValue;
			}

			internal static bool IsNodeViolationsSet(RouteElementDetail.Builder builder)
			{
				return builder.nodeViolationsIsSet();
			}

			internal static Optional PeekNodeViolations(RouteElementDetail.Builder builder)
			{
				return builder.nodeViolationsValue;
			}

			internal static Instant PeekDepartureTime(RouteElementDetail.Builder builder)
			{
				return builder.departureTimeValue;
			}

			internal static Duration PeekTransitionTime(RouteElementDetail.Builder builder)
			{
				return builder.transitionTimeValue;
			}

			internal static Duration PeekIdleTime(RouteElementDetail.Builder builder)
			{
				return builder.idleTimeValue;
			}

			internal static Duration PeekDurationTime(RouteElementDetail.Builder builder)
			{
				return builder.durationTimeValue;
			}

			internal static Quantity PeekTransitionDistance(RouteElementDetail.Builder builder)
			{
				return builder.transitionDistanceValue;
			}

			/// <summary>
			/// True when optional bit 1 is set, whether the stored bool is true or false.
			/// </summary>
			internal static bool IsUnlocatedIdleTimeFlagSet(RouteElementDetail.Builder builder)
			{
				return builder.isUnlocatedIdleTimeIsSet();
			}

			internal static bool PeekIsUnlocatedIdleTime(RouteElementDetail.Builder builder)
			{
				return builder.isUnlocatedIdleTimeValue;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "afterVisitNodeDepot" })]
			public RouteElementDetail.Builder afterVisitNodeDepot(Optional o)
			{
				// Strict builder: a second call for the same attribute throws
				// IllegalStateException before anything is overwritten. The first value therefore
				// stands, or the call fails.
				checkNotIsSet(afterVisitNodeDepotIsSet(), "afterVisitNodeDepot");
				// Null is rejected with NullPointerException carrying the attribute name, while an
				// empty Optional passes.
				afterVisitNodeDepotValue = (Optional)Objects.requireNonNull((object)o, "afterVisitNodeDepot");
				// Marks afterVisitNodeDepot, optional bit 512, as supplied.
				optBits |= 512L;
				return this;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "arrivalTime" })]
			public RouteElementDetail.Builder arrivalTime(Instant i)
			{
				// For required attributes the set test reads initBits: the attribute counts as set
				// once its bit has been cleared.
				checkNotIsSet(arrivalTimeIsSet(), "arrivalTime");
				arrivalTimeValue = (Instant)Objects.requireNonNull((object)i, "arrivalTime");
				// Clears required bit 4 with the mask -5, which is ~4. From a fresh builder, 255 &
				// ~4 = 251, and arrivalTimeIsSet then returns true.
				initBits &= -5L;
				return this;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "beforeVisitNodeDepot" })]
			public RouteElementDetail.Builder beforeVisitNodeDepot(Optional o)
			{
				checkNotIsSet(beforeVisitNodeDepotIsSet(), "beforeVisitNodeDepot");
				beforeVisitNodeDepotValue = (Optional)Objects.requireNonNull((object)o, "beforeVisitNodeDepot");
				optBits |= 256L;
				return this;
			}

			/// <summary>
			/// Validates the required mask first, so a partially filled builder never reaches the
			/// constructor.
			/// </summary>
			public RouteElementDetail build()
			{
				checkRequiredAttributes();
				// The null tag selects the internal two-argument constructor, which forwards to
				// the private one that copies from this builder. The builder is not reset, so
				// calling build again produces another instance from the same state.
				return new RouteElementDetail(this, null);
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "choosenWorkingHoursIndex" })]
			public RouteElementDetail.Builder choosenWorkingHoursIndex(int i)
			{
				checkNotIsSet(choosenWorkingHoursIndexIsSet(), "choosenWorkingHoursIndex");
				// No null check is possible for a primitive, so the value is stored as given.
				choosenWorkingHoursIndexValue = i;
				optBits |= 4L;
				return this;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "departureTime" })]
			public RouteElementDetail.Builder departureTime(Instant i)
			{
				checkNotIsSet(departureTimeIsSet(), "departureTime");
				departureTimeValue = (Instant)Objects.requireNonNull((object)i, "departureTime");
				// Clears required bit 8 with -9, which is ~8.
				initBits &= -9L;
				return this;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "durationTime" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public RouteElementDetail.Builder durationTime(Duration d)
			{
				checkNotIsSet(durationTimeIsSet(), "durationTime");
				durationTimeValue = (Duration)Objects.requireNonNull((object)d, "durationTime");
				// Clears required bit 64 with -65, which is ~64.
				initBits &= -65L;
				return this;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "earlyDeviation" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public RouteElementDetail.Builder earlyDeviation(Duration d)
			{
				checkNotIsSet(earlyDeviationIsSet(), "earlyDeviation");
				earlyDeviationValue = (Duration)Objects.requireNonNull((object)d, "earlyDeviation");
				optBits |= 8L;
				return this;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "elementId" })]
			public RouteElementDetail.Builder elementId(string str)
			{
				checkNotIsSet(elementIdIsSet(), "elementId");
				elementIdValue = (string)Objects.requireNonNull((object)str, "elementId");
				// Clears required bit 1 with -2, which is ~1.
				initBits &= -2L;
				return this;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "idleTime" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public RouteElementDetail.Builder idleTime(Duration d)
			{
				checkNotIsSet(idleTimeIsSet(), "idleTime");
				idleTimeValue = (Duration)Objects.requireNonNull((object)d, "idleTime");
				// Clears required bit 32 with -33, which is ~32.
				initBits &= -33L;
				return this;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isUnlocatedIdleTime" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public RouteElementDetail.Builder isUnlocatedIdleTime(bool b)
			{
				checkNotIsSet(isUnlocatedIdleTimeIsSet(), "isUnlocatedIdleTime");
				// Either bool is stored, and the optional bit records that it was given. Passing
				// false therefore still overrides the base default.
				isUnlocatedIdleTimeValue = b;
				optBits |= 1L;
				return this;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "lateDeviation" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public RouteElementDetail.Builder lateDeviation(Duration d)
			{
				checkNotIsSet(lateDeviationIsSet(), "lateDeviation");
				lateDeviationValue = (Duration)Objects.requireNonNull((object)d, "lateDeviation");
				optBits |= 16L;
				return this;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "loadChange" })]
			public RouteElementDetail.Builder loadChange(params double[] darr)
			{
				checkNotIsSet(loadChangeIsSet(), "loadChange");
				// Cloning keeps later writes by the caller from leaking into the builder or the
				// built instance.
				loadChangeValue = (double[])darr.Clone();
				optBits |= 128L;
				return this;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeViolations" })]
			public RouteElementDetail.Builder nodeViolations(Optional o)
			{
				checkNotIsSet(nodeViolationsIsSet(), "nodeViolations");
				nodeViolationsValue = (Optional)Objects.requireNonNull((object)o, "nodeViolations");
				optBits |= 1024L;
				return this;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "scheduleStatus" })]
			public RouteElementDetail.Builder scheduleStatus(ILogicRouteElementDetailItem.ScheduleStatus ilrediss)
			{
				checkNotIsSet(scheduleStatusIsSet(), "scheduleStatus");
				// The status must be non-null. Null throws NullPointerException naming
				// scheduleStatus.
				scheduleStatusValue = (ILogicRouteElementDetailItem.ScheduleStatus)Objects.requireNonNull((object)ilrediss, "scheduleStatus");
				optBits |= 32L;
				return this;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startTime" })]
			public RouteElementDetail.Builder startTime(Instant i)
			{
				checkNotIsSet(startTimeIsSet(), "startTime");
				startTimeValue = (Instant)Objects.requireNonNull((object)i, "startTime");
				// Clears required bit 2 with -3, which is ~2.
				initBits &= -3L;
				return this;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "transitionDistance" })]
			public RouteElementDetail.Builder transitionDistance(Quantity q)
			{
				checkNotIsSet(transitionDistanceIsSet(), "transitionDistance");
				transitionDistanceValue = (Quantity)Objects.requireNonNull((object)q, "transitionDistance");
				// Clears required bit 128 with -129. After all eight required setters the mask is
				// 255 - (1+2+4+8+16+32+64+128) = 0, so checkRequiredAttributes passes.
				initBits &= -129L;
				return this;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "transitionTime" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public RouteElementDetail.Builder transitionTime(Duration d)
			{
				checkNotIsSet(transitionTimeIsSet(), "transitionTime");
				transitionTimeValue = (Duration)Objects.requireNonNull((object)d, "transitionTime");
				// Clears required bit 16 with -17, which is ~16.
				initBits &= -17L;
				return this;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "visitorId" })]
			public RouteElementDetail.Builder visitorId(string str)
			{
				checkNotIsSet(visitorIdIsSet(), "visitorId");
				visitorIdValue = (string)Objects.requireNonNull((object)str, "visitorId");
				optBits |= 64L;
				return this;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "whiteSpaceIdleTime" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public RouteElementDetail.Builder whiteSpaceIdleTime(Duration d)
			{
				checkNotIsSet(whiteSpaceIdleTimeIsSet(), "whiteSpaceIdleTime");
				whiteSpaceIdleTimeValue = (Duration)Objects.requireNonNull((object)d, "whiteSpaceIdleTime");
				optBits |= 2L;
				return this;
			}

			/// <summary>
			/// All eight required bits start set, meaning nothing required has been supplied yet.
			/// optBits keeps its default of 0.
			/// </summary>
			private Builder()
			{
				initBits = 255L;
			}

			private bool afterVisitNodeDepotIsSet()
			{
				// Optional flags read as set when their bit is 1.
				if ((optBits & 512L) != 0L)
				{
					return true;
				}
				return false;
			}

			private bool arrivalTimeIsSet()
			{
				// Required flags read as set when their bit is 0, the inverse of the optional
				// test.
				if ((initBits & 4L) == 0L)
				{
					return true;
				}
				return false;
			}

			private bool beforeVisitNodeDepotIsSet()
			{
				if ((optBits & 256L) != 0L)
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// Shared guard for all strict setters. The message names the attribute, so the
			/// duplicate call is easy to locate.
			/// </summary>
			private static void checkNotIsSet(bool isSet, string name)
			{
				if (isSet)
				{
					string message = String.instancehelper_concat("Builder of RouteElementDetail is strict, attribute is already set: ", name);
					throw new IllegalStateException(message);
				}
			}

			/// <summary>
			/// Any remaining bit means at least one required attribute is missing, and the thrown
			/// message lists which ones.
			/// </summary>
			private void checkRequiredAttributes()
			{
				if (initBits != 0L)
				{
					string message = formatRequiredAttributesMessage();
					throw new IllegalStateException(message);
				}
			}

			private bool choosenWorkingHoursIndexIsSet()
			{
				if ((optBits & 4L) != 0L)
				{
					return true;
				}
				return false;
			}

			private bool departureTimeIsSet()
			{
				if ((initBits & 8L) == 0L)
				{
					return true;
				}
				return false;
			}

			private bool durationTimeIsSet()
			{
				if ((initBits & 64L) == 0L)
				{
					return true;
				}
				return false;
			}

			private bool earlyDeviationIsSet()
			{
				if ((optBits & 8L) != 0L)
				{
					return true;
				}
				return false;
			}

			private bool elementIdIsSet()
			{
				if ((initBits & 1L) == 0L)
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// Walks the required attributes in typed-chain order and collects those whose bit is
			/// still set. For example, if only startTime and idleTime are missing, initBits is 2 +
			/// 32 = 34 and the list is [startTime, idleTime].
			/// </summary>
			private string formatRequiredAttributesMessage()
			{
				ArrayList all = new ArrayList();

				if (!elementIdIsSet())
				{
					((List)all).add((object)"elementId");
				}

				if (!startTimeIsSet())
				{
					((List)all).add((object)"startTime");
				}

				if (!arrivalTimeIsSet())
				{
					((List)all).add((object)"arrivalTime");
				}

				if (!departureTimeIsSet())
				{
					((List)all).add((object)"departureTime");
				}

				if (!transitionTimeIsSet())
				{
					((List)all).add((object)"transitionTime");
				}

				if (!idleTimeIsSet())
				{
					((List)all).add((object)"idleTime");
				}

				if (!durationTimeIsSet())
				{
					((List)all).add((object)"durationTime");
				}

				if (!transitionDistanceIsSet())
				{
					((List)all).add((object)"transitionDistance");
				}

				// Appending the java.util list uses its toString, which renders the names
				// square-bracketed and comma-separated.
				return new StringBuilder("Cannot build RouteElementDetail, some of required attributes are not set ").append((object)all).toString();
			}

			private bool idleTimeIsSet()
			{
				if ((initBits & 32L) == 0L)
				{
					return true;
				}
				return false;
			}

			private bool isUnlocatedIdleTimeIsSet()
			{
				if ((optBits & 1L) != 0L)
				{
					return true;
				}
				return false;
			}

			private bool lateDeviationIsSet()
			{
				if ((optBits & 16L) != 0L)
				{
					return true;
				}
				return false;
			}

			private bool loadChangeIsSet()
			{
				if ((optBits & 128L) != 0L)
				{
					return true;
				}
				return false;
			}

			private bool nodeViolationsIsSet()
			{
				if ((optBits & 1024L) != 0L)
				{
					return true;
				}
				return false;
			}

			private bool scheduleStatusIsSet()
			{
				if ((optBits & 32L) != 0L)
				{
					return true;
				}
				return false;
			}

			private bool startTimeIsSet()
			{
				if ((initBits & 2L) == 0L)
				{
					return true;
				}
				return false;
			}

			private bool transitionDistanceIsSet()
			{
				if ((initBits & 128L) == 0L)
				{
					return true;
				}
				return false;
			}

			private bool transitionTimeIsSet()
			{
				if ((initBits & 16L) == 0L)
				{
					return true;
				}
				return false;
			}

			private bool visitorIdIsSet()
			{
				if ((optBits & 64L) != 0L)
				{
					return true;
				}
				return false;
			}

			private bool whiteSpaceIdleTimeIsSet()
			{
				if ((optBits & 2L) != 0L)
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// The Stage methods adapt the Builder-returning setters to the return types of the
			/// stage interfaces and are hidden from editor completion. They add no checks of their
			/// own; the explicit interface implementations further down call them.
			/// </summary>
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "elementId" })]
			public RouteElementDetail.StartTimeBuildStage StageElementId(string str)
			{
				return elementId(str);
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startTime" })]
			public RouteElementDetail.ArrivalTimeBuildStage StageStartTime(Instant i)
			{
				return startTime(i);
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "arrivalTime" })]
			public RouteElementDetail.DepartureTimeBuildStage StageArrivalTime(Instant i)
			{
				return arrivalTime(i);
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "departureTime" })]
			public RouteElementDetail.TransitionTimeBuildStage StageDepartureTime(Instant i)
			{
				return departureTime(i);
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "transitionTime" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public RouteElementDetail.IdleTimeBuildStage StageTransitionTime(Duration d)
			{
				return transitionTime(d);
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "idleTime" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public RouteElementDetail.DurationTimeBuildStage StageIdleTime(Duration d)
			{
				return idleTime(d);
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "durationTime" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public RouteElementDetail.TransitionDistanceBuildStage StageDurationTime(Duration d)
			{
				return durationTime(d);
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "transitionDistance" })]
			public RouteElementDetail.BuildFinal StageTransitionDistance(Quantity q)
			{
				// Returning BuildFinal here means the typed chain has now supplied every required
				// attribute.
				return transitionDistance(q);
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeViolations" })]
			public RouteElementDetail.BuildFinal StageNodeViolations(Optional o)
			{
				return nodeViolations(o);
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "afterVisitNodeDepot" })]
			public RouteElementDetail.BuildFinal StageAfterVisitNodeDepot(Optional o)
			{
				return afterVisitNodeDepot(o);
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "beforeVisitNodeDepot" })]
			public RouteElementDetail.BuildFinal StageBeforeVisitNodeDepot(Optional o)
			{
				return beforeVisitNodeDepot(o);
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "loadChange" })]
			public RouteElementDetail.BuildFinal StageLoadChange(double[] darr)
			{
				// Takes a plain array. The explicit BuildFinal.loadChange implementation forwards
				// its argument here, and this passes it on to the cloning setter.
				return loadChange(darr);
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "visitorId" })]
			public RouteElementDetail.BuildFinal StageVisitorId(string str)
			{
				return visitorId(str);
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "scheduleStatus" })]
			public RouteElementDetail.BuildFinal StageScheduleStatus(ILogicRouteElementDetailItem.ScheduleStatus ilrediss)
			{
				return scheduleStatus(ilrediss);
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "lateDeviation" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public RouteElementDetail.BuildFinal StageLateDeviation(Duration d)
			{
				return lateDeviation(d);
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "earlyDeviation" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public RouteElementDetail.BuildFinal StageEarlyDeviation(Duration d)
			{
				return earlyDeviation(d);
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "choosenWorkingHoursIndex" })]
			public RouteElementDetail.BuildFinal StageChoosenWorkingHoursIndex(int i)
			{
				return choosenWorkingHoursIndex(i);
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "whiteSpaceIdleTime" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public RouteElementDetail.BuildFinal StageWhiteSpaceIdleTime(Duration d)
			{
				return whiteSpaceIdleTime(d);
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isUnlocatedIdleTime" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public RouteElementDetail.BuildFinal StageIsUnlocatedIdleTime(bool b)
			{
				return isUnlocatedIdleTime(b);
			}

			/// <summary>
			/// Explicit interface implementations. Each stage interface method forwards to the
			/// matching Stage method, so the typed chain and direct Builder calls share one set of
			/// checks and one state.
			/// </summary>
			RouteElementDetail.DepartureTimeBuildStage RouteElementDetail.ArrivalTimeBuildStage.arrivalTime(Instant al)
			{
				return StageArrivalTime(al);
			}

			RouteElementDetail.BuildFinal RouteElementDetail.BuildFinal.isUnlocatedIdleTime(bool al)
			{
				return StageIsUnlocatedIdleTime(al);
			}

			RouteElementDetail.BuildFinal RouteElementDetail.BuildFinal.whiteSpaceIdleTime(Duration al)
			{
				return StageWhiteSpaceIdleTime(al);
			}

			RouteElementDetail.BuildFinal RouteElementDetail.BuildFinal.choosenWorkingHoursIndex(int al)
			{
				return StageChoosenWorkingHoursIndex(al);
			}

			RouteElementDetail.BuildFinal RouteElementDetail.BuildFinal.earlyDeviation(Duration al)
			{
				return StageEarlyDeviation(al);
			}

			RouteElementDetail.BuildFinal RouteElementDetail.BuildFinal.lateDeviation(Duration al)
			{
				return StageLateDeviation(al);
			}

			RouteElementDetail.BuildFinal RouteElementDetail.BuildFinal.scheduleStatus(ILogicRouteElementDetailItem.ScheduleStatus al)
			{
				return StageScheduleStatus(al);
			}

			RouteElementDetail.BuildFinal RouteElementDetail.BuildFinal.visitorId(string al)
			{
				return StageVisitorId(al);
			}

			RouteElementDetail.BuildFinal RouteElementDetail.BuildFinal.loadChange(double[] al)
			{
				return StageLoadChange(al);
			}

			RouteElementDetail.BuildFinal RouteElementDetail.BuildFinal.beforeVisitNodeDepot(Optional al)
			{
				return StageBeforeVisitNodeDepot(al);
			}

			RouteElementDetail.BuildFinal RouteElementDetail.BuildFinal.afterVisitNodeDepot(Optional al)
			{
				return StageAfterVisitNodeDepot(al);
			}

			RouteElementDetail.BuildFinal RouteElementDetail.BuildFinal.nodeViolations(Optional al)
			{
				return StageNodeViolations(al);
			}

			RouteElementDetail.TransitionTimeBuildStage RouteElementDetail.DepartureTimeBuildStage.departureTime(Instant al)
			{
				return StageDepartureTime(al);
			}

			RouteElementDetail.TransitionDistanceBuildStage RouteElementDetail.DurationTimeBuildStage.durationTime(Duration al)
			{
				return StageDurationTime(al);
			}

			RouteElementDetail.StartTimeBuildStage RouteElementDetail.ElementIdBuildStage.elementId(string al)
			{
				return StageElementId(al);
			}

			RouteElementDetail.DurationTimeBuildStage RouteElementDetail.IdleTimeBuildStage.idleTime(Duration al)
			{
				return StageIdleTime(al);
			}

			RouteElementDetail.ArrivalTimeBuildStage RouteElementDetail.StartTimeBuildStage.startTime(Instant al)
			{
				return StageStartTime(al);
			}

			RouteElementDetail.BuildFinal RouteElementDetail.TransitionDistanceBuildStage.transitionDistance(Quantity al)
			{
				return StageTransitionDistance(al);
			}

			RouteElementDetail.IdleTimeBuildStage RouteElementDetail.TransitionTimeBuildStage.transitionTime(Duration al)
			{
				return StageTransitionTime(al);
			}
		}

		// Per-instance helper that supplies the eleven optional attributes while a constructor
		// runs. Each attribute has a stage byte and a cached value. A value seeded from the
		// builder is marked initialized; otherwise the first Resolve call computes it once from
		// the base class default. The owning constructor sets initShim to null when it finishes,
		// after which accessors no longer reach this object.
		internal sealed class LazyAttributeResolver : Object
		{
			/// <summary>
			/// Stage bytes hold the enclosing class's STAGE constants. The constructor sets every
			/// one to uninitialized.
			/// </summary>
			private byte isUnlocatedIdleTimeStage;
			private bool isUnlocatedIdleTime;
			private byte whiteSpaceIdleTimeStage;
			private Duration whiteSpaceIdleTime;
			private byte choosenWorkingHoursIndexStage;
			private int choosenWorkingHoursIndex;
			private byte earlyDeviationStage;
			private Duration earlyDeviation;
			private byte lateDeviationStage;
			private Duration lateDeviation;
			private byte scheduleStatusStage;
			private ILogicRouteElementDetailItem.ScheduleStatus scheduleStatus;
			private byte visitorIdStage;
			private string visitorId;
			private byte loadChangeStage;
			private double[] loadChange;
			private byte beforeVisitNodeDepotStage;
			private Optional beforeVisitNodeDepot;
			private byte afterVisitNodeDepotStage;
			private Optional afterVisitNodeDepot;
			private byte nodeViolationsStage;
			private Optional nodeViolations;
			/// <summary>
			/// The instance under construction. Defaults are read from it through the static Read
			/// helpers, which call the base implementations.
			/// </summary>
			private RouteElementDetail owner;

			/// <summary>
			/// Assembly-visible entry used by the constructors. The marker byte is not read, and
			/// the call goes straight to the private constructor.
			/// </summary>
			internal LazyAttributeResolver(RouteElementDetail owner, byte marker)
				: this(owner)
			{
			}

			/// <summary>
			/// Returns the seeded value when the builder set one. Otherwise it computes the base
			/// default once and caches it. Re-entering while that value is being computed counts as
			/// a cycle and fails.
			/// </summary>
			internal bool ResolveIsUnlocatedIdleTime()
			{
				// Seeing the initializing stage here means the base default for this attribute
				// asked for itself before finishing, directly or through other optional accessors.
				// The message lists every attribute currently in that state.
				if (isUnlocatedIdleTimeStage == STAGE_INITIALIZING)
				{
					string message = FormatInitCycleMessage();
					throw new IllegalStateException(message);
				}
				if (isUnlocatedIdleTimeStage == STAGE_UNINITIALIZED)
				{
					// Marking the attribute initializing before the call lets a re-entrant request
					// be caught by the check above instead of recursing until the stack runs out.
					isUnlocatedIdleTimeStage = STAGE_INITIALIZING;
					isUnlocatedIdleTime = RouteElementDetail.ReadIsUnlocatedIdleTime(owner);
					// Reached only when the default returned normally. If the default throws, the
					// stage stays initializing and the exception propagates out of the
					// constructor.
					isUnlocatedIdleTimeStage = STAGE_INITIALIZED;
				}
				return isUnlocatedIdleTime;
			}

			internal Duration ResolveWhiteSpaceIdleTime()
			{
				if (whiteSpaceIdleTimeStage == STAGE_INITIALIZING)
				{
					string message = FormatInitCycleMessage();
					throw new IllegalStateException(message);
				}
				if (whiteSpaceIdleTimeStage == STAGE_UNINITIALIZED)
				{
					whiteSpaceIdleTimeStage = STAGE_INITIALIZING;
					// Unlike the bool and int attributes, reference-valued defaults must be
					// non-null. A null default throws NullPointerException naming the attribute
					// and aborts construction.
					whiteSpaceIdleTime = (Duration)Objects.requireNonNull((object)RouteElementDetail.ReadWhiteSpaceIdleTime(owner), "whiteSpaceIdleTime");
					whiteSpaceIdleTimeStage = STAGE_INITIALIZED;
				}
				return whiteSpaceIdleTime;
			}

			internal int ResolveChoosenWorkingHoursIndex()
			{
				if (choosenWorkingHoursIndexStage == STAGE_INITIALIZING)
				{
					string message = FormatInitCycleMessage();
					throw new IllegalStateException(message);
				}
				if (choosenWorkingHoursIndexStage == STAGE_UNINITIALIZED)
				{
					choosenWorkingHoursIndexStage = STAGE_INITIALIZING;
					// Primitive int default, so there is nothing to null-check.
					choosenWorkingHoursIndex = RouteElementDetail.ReadChoosenWorkingHoursIndex(owner);
					choosenWorkingHoursIndexStage = STAGE_INITIALIZED;
				}
				return choosenWorkingHoursIndex;
			}

			internal Duration ResolveEarlyDeviation()
			{
				if (earlyDeviationStage == STAGE_INITIALIZING)
				{
					string message = FormatInitCycleMessage();
					throw new IllegalStateException(message);
				}
				if (earlyDeviationStage == STAGE_UNINITIALIZED)
				{
					earlyDeviationStage = STAGE_INITIALIZING;
					earlyDeviation = (Duration)Objects.requireNonNull((object)RouteElementDetail.ReadEarlyDeviation(owner), "earlyDeviation");
					earlyDeviationStage = STAGE_INITIALIZED;
				}
				return earlyDeviation;
			}

			internal Duration ResolveLateDeviation()
			{
				if (lateDeviationStage == STAGE_INITIALIZING)
				{
					string message = FormatInitCycleMessage();
					throw new IllegalStateException(message);
				}
				if (lateDeviationStage == STAGE_UNINITIALIZED)
				{
					lateDeviationStage = STAGE_INITIALIZING;
					lateDeviation = (Duration)Objects.requireNonNull((object)RouteElementDetail.ReadLateDeviation(owner), "lateDeviation");
					lateDeviationStage = STAGE_INITIALIZED;
				}
				return lateDeviation;
			}

			internal ILogicRouteElementDetailItem.ScheduleStatus ResolveScheduleStatus()
			{
				if (scheduleStatusStage == STAGE_INITIALIZING)
				{
					string message = FormatInitCycleMessage();
					throw new IllegalStateException(message);
				}
				if (scheduleStatusStage == STAGE_UNINITIALIZED)
				{
					scheduleStatusStage = STAGE_INITIALIZING;
					scheduleStatus = (ILogicRouteElementDetailItem.ScheduleStatus)Objects.requireNonNull((object)RouteElementDetail.ReadScheduleStatus(owner), "scheduleStatus");
					scheduleStatusStage = STAGE_INITIALIZED;
				}
				return scheduleStatus;
			}

			internal string ResolveVisitorId()
			{
				if (visitorIdStage == STAGE_INITIALIZING)
				{
					string message = FormatInitCycleMessage();
					throw new IllegalStateException(message);
				}
				if (visitorIdStage == STAGE_UNINITIALIZED)
				{
					visitorIdStage = STAGE_INITIALIZING;
					visitorId = (string)Objects.requireNonNull((object)RouteElementDetail.ReadVisitorId(owner), "visitorId");
					visitorIdStage = STAGE_INITIALIZED;
				}
				return visitorId;
			}

			internal double[] ResolveLoadChange()
			{
				if (loadChangeStage == STAGE_INITIALIZING)
				{
					string message = FormatInitCycleMessage();
					throw new IllegalStateException(message);
				}
				if (loadChangeStage == STAGE_UNINITIALIZED)
				{
					loadChangeStage = STAGE_INITIALIZING;
					// The base default array is cloned so the instance does not share it with
					// whatever produced it. A builder-supplied array instead arrives through
					// SetLoadChange, already cloned by the builder setter.
					loadChange = (double[])RouteElementDetail.ReadLoadChange(owner).Clone();
					loadChangeStage = STAGE_INITIALIZED;
				}
				return loadChange;
			}

			internal Optional ResolveBeforeVisitNodeDepot()
			{
				if (beforeVisitNodeDepotStage == STAGE_INITIALIZING)
				{
					string message = FormatInitCycleMessage();
					throw new IllegalStateException(message);
				}
				if (beforeVisitNodeDepotStage == STAGE_UNINITIALIZED)
				{
					beforeVisitNodeDepotStage = STAGE_INITIALIZING;
					beforeVisitNodeDepot = (Optional)Objects.requireNonNull((object)RouteElementDetail.ReadBeforeVisitNodeDepot(owner), "beforeVisitNodeDepot");
					beforeVisitNodeDepotStage = STAGE_INITIALIZED;
				}
				return beforeVisitNodeDepot;
			}

			internal Optional ResolveAfterVisitNodeDepot()
			{
				if (afterVisitNodeDepotStage == STAGE_INITIALIZING)
				{
					string message = FormatInitCycleMessage();
					throw new IllegalStateException(message);
				}
				if (afterVisitNodeDepotStage == STAGE_UNINITIALIZED)
				{
					afterVisitNodeDepotStage = STAGE_INITIALIZING;
					afterVisitNodeDepot = (Optional)Objects.requireNonNull((object)RouteElementDetail.ReadAfterVisitNodeDepot(owner), "afterVisitNodeDepot");
					afterVisitNodeDepotStage = STAGE_INITIALIZED;
				}
				return afterVisitNodeDepot;
			}

			internal Optional ResolveNodeViolations()
			{
				if (nodeViolationsStage == STAGE_INITIALIZING)
				{
					string message = FormatInitCycleMessage();
					throw new IllegalStateException(message);
				}
				if (nodeViolationsStage == STAGE_UNINITIALIZED)
				{
					nodeViolationsStage = STAGE_INITIALIZING;
					nodeViolations = (Optional)Objects.requireNonNull((object)RouteElementDetail.ReadNodeViolations(owner), "nodeViolations");
					nodeViolationsStage = STAGE_INITIALIZED;
				}
				return nodeViolations;
			}

			/// <summary>
			/// The Set methods seed values taken from the builder and mark them initialized, so the
			/// matching Resolve returns them without consulting the base default or the cycle
			/// check.
			/// </summary>
			internal void SetIsUnlocatedIdleTime(bool b)
			{
				isUnlocatedIdleTime = b;
				isUnlocatedIdleTimeStage = STAGE_INITIALIZED;
			}

			internal void SetWhiteSpaceIdleTime(Duration d)
			{
				whiteSpaceIdleTime = d;
				whiteSpaceIdleTimeStage = STAGE_INITIALIZED;
			}

			internal void SetChoosenWorkingHoursIndex(int i)
			{
				choosenWorkingHoursIndex = i;
				choosenWorkingHoursIndexStage = STAGE_INITIALIZED;
			}

			internal void SetEarlyDeviation(Duration d)
			{
				earlyDeviation = d;
				earlyDeviationStage = STAGE_INITIALIZED;
			}

			internal void SetLateDeviation(Duration d)
			{
				lateDeviation = d;
				lateDeviationStage = STAGE_INITIALIZED;
			}

			internal void SetScheduleStatus(ILogicRouteElementDetailItem.ScheduleStatus ilrediss)
			{
				scheduleStatus = ilrediss;
				scheduleStatusStage = STAGE_INITIALIZED;
			}

			internal void SetVisitorId(string str)
			{
				visitorId = str;
				visitorIdStage = STAGE_INITIALIZED;
			}

			/// <summary>
			/// Stores the array reference as given, because the builder setter already cloned the
			/// caller's array.
			/// </summary>
			internal void SetLoadChange(double[] darr)
			{
				loadChange = darr;
				loadChangeStage = STAGE_INITIALIZED;
			}

			internal void SetBeforeVisitNodeDepot(Optional o)
			{
				beforeVisitNodeDepot = o;
				beforeVisitNodeDepotStage = STAGE_INITIALIZED;
			}

			internal void SetAfterVisitNodeDepot(Optional o)
			{
				afterVisitNodeDepot = o;
				afterVisitNodeDepotStage = STAGE_INITIALIZED;
			}

			internal void SetNodeViolations(Optional o)
			{
				nodeViolations = o;
				nodeViolationsStage = STAGE_INITIALIZED;
			}

			/// <summary>
			/// Every attribute starts uninitialized, meaning it has neither a builder value nor a
			/// computed default yet.
			/// </summary>
			private LazyAttributeResolver(RouteElementDetail owner)
			{
				this.owner = owner;
				isUnlocatedIdleTimeStage = STAGE_UNINITIALIZED;
				whiteSpaceIdleTimeStage = STAGE_UNINITIALIZED;
				choosenWorkingHoursIndexStage = STAGE_UNINITIALIZED;
				earlyDeviationStage = STAGE_UNINITIALIZED;
				lateDeviationStage = STAGE_UNINITIALIZED;
				scheduleStatusStage = STAGE_UNINITIALIZED;
				visitorIdStage = STAGE_UNINITIALIZED;
				loadChangeStage = STAGE_UNINITIALIZED;
				beforeVisitNodeDepotStage = STAGE_UNINITIALIZED;
				afterVisitNodeDepotStage = STAGE_UNINITIALIZED;
				nodeViolationsStage = STAGE_UNINITIALIZED;
			}

			/// <summary>
			/// Lists every attribute caught mid-initialization, in field order. For example, if the
			/// earlyDeviation default calls lateDeviation(), and that default calls
			/// earlyDeviation(), both are initializing when the second request arrives and the
			/// message lists [earlyDeviation, lateDeviation].
			/// </summary>
			private string FormatInitCycleMessage()
			{
				ArrayList attributes = new ArrayList();

				if (isUnlocatedIdleTimeStage == STAGE_INITIALIZING)
				{
					((List)attributes).add((object)"isUnlocatedIdleTime");
				}

				if (whiteSpaceIdleTimeStage == STAGE_INITIALIZING)
				{
					((List)attributes).add((object)"whiteSpaceIdleTime");
				}

				if (choosenWorkingHoursIndexStage == STAGE_INITIALIZING)
				{
					((List)attributes).add((object)"choosenWorkingHoursIndex");
				}

				if (earlyDeviationStage == STAGE_INITIALIZING)
				{
					((List)attributes).add((object)"earlyDeviation");
				}

				if (lateDeviationStage == STAGE_INITIALIZING)
				{
					((List)attributes).add((object)"lateDeviation");
				}

				if (scheduleStatusStage == STAGE_INITIALIZING)
				{
					((List)attributes).add((object)"scheduleStatus");
				}

				if (visitorIdStage == STAGE_INITIALIZING)
				{
					((List)attributes).add((object)"visitorId");
				}

				if (loadChangeStage == STAGE_INITIALIZING)
				{
					((List)attributes).add((object)"loadChange");
				}

				if (beforeVisitNodeDepotStage == STAGE_INITIALIZING)
				{
					((List)attributes).add((object)"beforeVisitNodeDepot");
				}

				if (afterVisitNodeDepotStage == STAGE_INITIALIZING)
				{
					((List)attributes).add((object)"afterVisitNodeDepot");
				}

				if (nodeViolationsStage == STAGE_INITIALIZING)
				{
					((List)attributes).add((object)"nodeViolations");
				}

				return new StringBuilder("Cannot build RouteElementDetail, attribute initializers form cycle ").append((object)attributes).toString();
			}
		}

		// Mutable holder that Jackson fills when reading JSON; fromJson, the delegating creator,
		// converts it into a real instance. Field auto-detection is off, so only the annotated
		// private setters bind properties. Optional attributes carry a separate Set flag so that
		// an absent property can be told apart from one present with a default-looking value.
		[System.Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[JsonDeserialize(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
		[JsonAutoDetect(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
		internal sealed class RouteElementDetailJson : RouteElementDetailBase
		{
			// Required attributes use null to mean absent. fromJson skips a null one, and build
			// then reports that attribute as missing.
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal string jsonElementId;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal Instant jsonStartTime;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal Instant jsonArrivalTime;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal Instant jsonDepartureTime;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal Duration jsonTransitionTime;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal Duration jsonIdleTime;
			// Primitive values need the paired Set flag, because false and 0 are also what an
			// unset field holds.
			internal bool jsonIsUnlocatedIdleTime;
			internal bool jsonIsUnlocatedIdleTimeSet;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal Duration jsonWhiteSpaceIdleTime;
			internal bool jsonWhiteSpaceIdleTimeSet;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal Duration jsonDurationTime;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal Quantity jsonTransitionDistance;
			internal int jsonChoosenWorkingHoursIndex;
			internal bool jsonChoosenWorkingHoursIndexSet;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal Duration jsonEarlyDeviation;
			internal bool jsonEarlyDeviationSet;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal Duration jsonLateDeviation;
			internal bool jsonLateDeviationSet;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal ILogicRouteElementDetailItem.ScheduleStatus jsonScheduleStatus;
			internal bool jsonScheduleStatusSet;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal string jsonVisitorId;
			internal bool jsonVisitorIdSet;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal double[] jsonLoadChange;
			internal bool jsonLoadChangeSet;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal Optional jsonBeforeVisitNodeDepot;
			internal bool jsonBeforeVisitNodeDepotSet;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal Optional jsonAfterVisitNodeDepot;
			internal bool jsonAfterVisitNodeDepotSet;
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal Optional jsonNodeViolations;
			internal bool jsonNodeViolationsSet;

			internal RouteElementDetailJson()
			{
			}

			// Jackson reaches these private setters through their JsonProperty names. Each stores
			// the raw value without checks, leaving validation to the builder calls in fromJson.
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "elementId" })]
			private void SetElementId(string str)
			{
				jsonElementId = str;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startTime" })]
			private void SetStartTime(Instant i)
			{
				jsonStartTime = i;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "arrivalTime" })]
			private void SetArrivalTime(Instant i)
			{
				jsonArrivalTime = i;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "departureTime" })]
			private void SetDepartureTime(Instant i)
			{
				jsonDepartureTime = i;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "transitionTime" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			private void SetTransitionTime(Duration d)
			{
				jsonTransitionTime = d;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "idleTime" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			private void SetIdleTime(Duration d)
			{
				jsonIdleTime = d;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isUnlocatedIdleTime" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			private void SetIsUnlocatedIdleTime(bool b)
			{
				jsonIsUnlocatedIdleTime = b;
				// The flag records presence even when the JSON value is false.
				jsonIsUnlocatedIdleTimeSet = true;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "whiteSpaceIdleTime" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			private void SetWhiteSpaceIdleTime(Duration d)
			{
				// If Jackson passes a null here for an explicit JSON null, the flag is still set.
				// fromJson then forwards the null to the builder, which rejects it with
				// NullPointerException.
				jsonWhiteSpaceIdleTime = d;
				jsonWhiteSpaceIdleTimeSet = true;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "durationTime" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			private void SetDurationTime(Duration d)
			{
				jsonDurationTime = d;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "transitionDistance" })]
			private void SetTransitionDistance(Quantity q)
			{
				jsonTransitionDistance = q;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "choosenWorkingHoursIndex" })]
			private void SetChoosenWorkingHoursIndex(int i)
			{
				jsonChoosenWorkingHoursIndex = i;
				jsonChoosenWorkingHoursIndexSet = true;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "earlyDeviation" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			private void SetEarlyDeviation(Duration d)
			{
				jsonEarlyDeviation = d;
				jsonEarlyDeviationSet = true;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "lateDeviation" })]
			[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			private void SetLateDeviation(Duration d)
			{
				jsonLateDeviation = d;
				jsonLateDeviationSet = true;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "scheduleStatus" })]
			private void SetScheduleStatus(ILogicRouteElementDetailItem.ScheduleStatus ilrediss)
			{
				jsonScheduleStatus = ilrediss;
				jsonScheduleStatusSet = true;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "visitorId" })]
			private void SetVisitorId(string str)
			{
				jsonVisitorId = str;
				jsonVisitorIdSet = true;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "loadChange" })]
			private void SetLoadChange(double[] darr)
			{
				jsonLoadChange = darr;
				jsonLoadChangeSet = true;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "beforeVisitNodeDepot" })]
			private void SetBeforeVisitNodeDepot(Optional o)
			{
				jsonBeforeVisitNodeDepot = o;
				jsonBeforeVisitNodeDepotSet = true;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "afterVisitNodeDepot" })]
			private void SetAfterVisitNodeDepot(Optional o)
			{
				jsonAfterVisitNodeDepot = o;
				jsonAfterVisitNodeDepotSet = true;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeViolations" })]
			private void SetNodeViolations(Optional o)
			{
				jsonNodeViolations = o;
				jsonNodeViolationsSet = true;
			}

			// Every accessor of this holder throws UnsupportedOperationException; only its json
			// fields carry data.
			public sealed override string elementId()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override Instant startTime()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override Instant arrivalTime()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override Instant departureTime()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override Duration transitionTime()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override Duration idleTime()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override bool isUnlocatedIdleTime()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override Duration whiteSpaceIdleTime()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override Duration durationTime()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override Quantity transitionDistance()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override int choosenWorkingHoursIndex()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override Duration earlyDeviation()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override Duration lateDeviation()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override ILogicRouteElementDetailItem.ScheduleStatus scheduleStatus()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override string visitorId()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override double[] loadChange()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override Optional beforeVisitNodeDepot()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override Optional afterVisitNodeDepot()
			{
				throw new UnsupportedOperationException();
			}

			public sealed override Optional nodeViolations()
			{
				throw new UnsupportedOperationException();
			}
		}

		// Marker subclass whose single cached instance identifies this class to the dynamic member
		// lookup in HashBoolean.
		private sealed class CallerIdMarker : CallerID
		{
			internal CallerIdMarker()
			{
			}
		}

		// Immutable attribute storage. Required fields are assigned directly by the constructors;
		// optional ones take their final values from the resolver, or from the arguments in the
		// copying constructor.
		private readonly string elementIdValue;
		private readonly Instant startTimeValue;
		private readonly Instant arrivalTimeValue;
		private readonly Instant departureTimeValue;
		private readonly Duration transitionTimeValue;
		private readonly Duration idleTimeValue;
		private readonly bool isUnlocatedIdleTimeValue;
		private readonly Duration whiteSpaceIdleTimeValue;
		private readonly Duration durationTimeValue;
		private readonly Quantity transitionDistanceValue;
		private readonly int choosenWorkingHoursIndexValue;
		private readonly Duration earlyDeviationValue;
		private readonly Duration lateDeviationValue;
		private readonly ILogicRouteElementDetailItem.ScheduleStatus scheduleStatusValue;
		private readonly string visitorIdValue;
		// Never handed out directly. loadChange() returns a clone on every call, so callers cannot
		// change the stored array.
		private readonly double[] loadChangeValue;
		private readonly Optional beforeVisitNodeDepotValue;
		private readonly Optional afterVisitNodeDepotValue;
		private readonly Optional nodeViolationsValue;
		// Resolver stage values. The byte 255 marks an attribute whose default is currently being
		// computed.
		private const byte STAGE_INITIALIZING = 255;
		private const byte STAGE_UNINITIALIZED = 0;
		private const byte STAGE_INITIALIZED = 1;
		// Non-null only while a constructor runs. It is volatile, and explicit barriers follow its
		// creation and its clearing. It is excluded from serialization.
		[System.NonSerialized]
		private volatile LazyAttributeResolver initShim;

		// Cached result of the lookup in HashBoolean. It stays null until the first boolean is
		// hashed.
		internal static MH<bool, int> hashBooleanBinder;

		// Created lazily in GetCallerId and then reused.
		private static CallerID callerIdInstance;

		// Optional-attribute accessor. During construction initShim is set, so the call goes
		// through the resolver; a base default that reads another optional attribute therefore
		// gets that attribute's resolved value or a cycle error. After construction the stored
		// field is returned.
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "afterVisitNodeDepot" })]
		public sealed override Optional afterVisitNodeDepot()
		{
			// Reading the volatile field once into a local keeps the null test and the call on the
			// same reference.
			LazyAttributeResolver shim = initShim;
			if (shim != null)
			{
				return shim.ResolveAfterVisitNodeDepot();
			}
			return afterVisitNodeDepotValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "arrivalTime" })]
		public sealed override Instant arrivalTime()
		{
			// Required attributes never go through the resolver. Their fields are assigned before
			// any default is computed, so base defaults can read them during construction.
			return arrivalTimeValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "beforeVisitNodeDepot" })]
		public sealed override Optional beforeVisitNodeDepot()
		{
			LazyAttributeResolver shim = initShim;
			if (shim != null)
			{
				return shim.ResolveBeforeVisitNodeDepot();
			}
			return beforeVisitNodeDepotValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "choosenWorkingHoursIndex" })]
		public sealed override int choosenWorkingHoursIndex()
		{
			LazyAttributeResolver shim = initShim;
			if (shim != null)
			{
				return shim.ResolveChoosenWorkingHoursIndex();
			}
			return choosenWorkingHoursIndexValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "departureTime" })]
		public sealed override Instant departureTime()
		{
			return departureTimeValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "durationTime" })]
		[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		public sealed override Duration durationTime()
		{
			return durationTimeValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "earlyDeviation" })]
		[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		public sealed override Duration earlyDeviation()
		{
			LazyAttributeResolver shim = initShim;
			if (shim != null)
			{
				return shim.ResolveEarlyDeviation();
			}
			return earlyDeviationValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "elementId" })]
		public sealed override string elementId()
		{
			return elementIdValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "idleTime" })]
		[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		public sealed override Duration idleTime()
		{
			return idleTimeValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isUnlocatedIdleTime" })]
		[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		public sealed override bool isUnlocatedIdleTime()
		{
			LazyAttributeResolver shim = initShim;
			if (shim != null)
			{
				return shim.ResolveIsUnlocatedIdleTime();
			}
			return isUnlocatedIdleTimeValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "lateDeviation" })]
		[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		public sealed override Duration lateDeviation()
		{
			LazyAttributeResolver shim = initShim;
			if (shim != null)
			{
				return shim.ResolveLateDeviation();
			}
			return lateDeviationValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "loadChange" })]
		public sealed override double[] loadChange()
		{
			// Both paths return a fresh clone, so callers can modify the result without affecting
			// this instance.
			LazyAttributeResolver shim = initShim;
			if (shim != null)
			{
				return (double[])shim.ResolveLoadChange().Clone();
			}
			return (double[])loadChangeValue.Clone();
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "scheduleStatus" })]
		public sealed override ILogicRouteElementDetailItem.ScheduleStatus scheduleStatus()
		{
			LazyAttributeResolver shim = initShim;
			if (shim != null)
			{
				return shim.ResolveScheduleStatus();
			}
			return scheduleStatusValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startTime" })]
		public sealed override Instant startTime()
		{
			return startTimeValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "transitionDistance" })]
		public sealed override Quantity transitionDistance()
		{
			return transitionDistanceValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "transitionTime" })]
		[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		public sealed override Duration transitionTime()
		{
			return transitionTimeValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "visitorId" })]
		public sealed override string visitorId()
		{
			LazyAttributeResolver shim = initShim;
			if (shim != null)
			{
				return shim.ResolveVisitorId();
			}
			return visitorIdValue;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "whiteSpaceIdleTime" })]
		[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		public sealed override Duration whiteSpaceIdleTime()
		{
			LazyAttributeResolver shim = initShim;
			if (shim != null)
			{
				return shim.ResolveWhiteSpaceIdleTime();
			}
			return whiteSpaceIdleTimeValue;
		}

		// Starts the typed chain. The Builder is returned as its first stage, so only elementId is
		// visible to the caller.
		public static ElementIdBuildStage builder()
		{
			return new Builder(null);
		}

		// Builds from a validated builder in a fixed order: create the resolver, copy the eight
		// required values, seed the resolver with every optional value the builder flagged,
		// resolve all eleven optional values into fields, then drop the resolver. Seeding before
		// resolving lets an unset attribute's default read required values and already-supplied
		// optional values.
		private RouteElementDetail(Builder builder)
		{
			// Publishing the resolver first routes any optional accessor called by a base default
			// back into it during the steps below.
			initShim = new LazyAttributeResolver(this, 0);
			// Full memory barrier that orders the resolver write before the field assignments that
			// follow.
			System.Threading.Thread.MemoryBarrier();
			elementIdValue = Builder.PeekElementId(builder);
			startTimeValue = Builder.PeekStartTime(builder);
			arrivalTimeValue = Builder.PeekArrivalTime(builder);
			departureTimeValue = Builder.PeekDepartureTime(builder);
			transitionTimeValue = Builder.PeekTransitionTime(builder);
			idleTimeValue = Builder.PeekIdleTime(builder);
			durationTimeValue = Builder.PeekDurationTime(builder);
			transitionDistanceValue = Builder.PeekTransitionDistance(builder);
			// Only flagged attributes are seeded. An unflagged one stays uninitialized and
			// receives the base default when it is resolved.
			if (Builder.IsUnlocatedIdleTimeFlagSet(builder))
			{
				initShim.SetIsUnlocatedIdleTime(Builder.PeekIsUnlocatedIdleTime(builder));
			}
			if (Builder.IsWhiteSpaceIdleTimeSet(builder))
			{
				initShim.SetWhiteSpaceIdleTime(Builder.PeekWhiteSpaceIdleTime(builder));
			}
			if (Builder.IsChoosenWorkingHoursIndexSet(builder))
			{
				initShim.SetChoosenWorkingHoursIndex(Builder.PeekChoosenWorkingHoursIndex(builder));
			}
			if (Builder.IsEarlyDeviationSet(builder))
			{
				initShim.SetEarlyDeviation(Builder.PeekEarlyDeviation(builder));
			}
			if (Builder.IsLateDeviationSet(builder))
			{
				initShim.SetLateDeviation(Builder.PeekLateDeviation(builder));
			}
			if (Builder.IsScheduleStatusSet(builder))
			{
				initShim.SetScheduleStatus(Builder.PeekScheduleStatus(builder));
			}
			if (Builder.IsVisitorIdSet(builder))
			{
				initShim.SetVisitorId(Builder.PeekVisitorId(builder));
			}
			if (Builder.IsLoadChangeSet(builder))
			{
				// Stores the builder's already cloned array without a further copy.
				initShim.SetLoadChange(Builder.PeekLoadChange(builder));
			}
			if (Builder.IsBeforeVisitNodeDepotSet(builder))
			{
				initShim.SetBeforeVisitNodeDepot(Builder.PeekBeforeVisitNodeDepot(builder));
			}
			if (Builder.IsAfterVisitNodeDepotSet(builder))
			{
				initShim.SetAfterVisitNodeDepot(Builder.PeekAfterVisitNodeDepot(builder));
			}
			if (Builder.IsNodeViolationsSet(builder))
			{
				initShim.SetNodeViolations(Builder.PeekNodeViolations(builder));
			}
			// Resolution follows field order, but a default may be computed earlier if another
			// default asks for it first. The resolver's cache ensures each default is computed at
			// most once.
			isUnlocatedIdleTimeValue = initShim.ResolveIsUnlocatedIdleTime();
			whiteSpaceIdleTimeValue = initShim.ResolveWhiteSpaceIdleTime();
			choosenWorkingHoursIndexValue = initShim.ResolveChoosenWorkingHoursIndex();
			earlyDeviationValue = initShim.ResolveEarlyDeviation();
			lateDeviationValue = initShim.ResolveLateDeviation();
			scheduleStatusValue = initShim.ResolveScheduleStatus();
			visitorIdValue = initShim.ResolveVisitorId();
			loadChangeValue = initShim.ResolveLoadChange();
			beforeVisitNodeDepotValue = initShim.ResolveBeforeVisitNodeDepot();
			afterVisitNodeDepotValue = initShim.ResolveAfterVisitNodeDepot();
			nodeViolationsValue = initShim.ResolveNodeViolations();
			// From here on accessors skip the resolver and return the fields directly.
			initShim = null;
			// Barrier that orders the clearing of initShim after all field writes above.
			System.Threading.Thread.MemoryBarrier();
		}

		// Backs of(). Nothing is seeded, so all eleven optional values come from base defaults.
		private RouteElementDetail(string elementId, Instant startTime, Instant arrivalTime, Instant departureTime, Duration transitionTime, Duration idleTime, Duration durationTime, Quantity transitionDistance)
		{
			initShim = new LazyAttributeResolver(this, 0);
			System.Threading.Thread.MemoryBarrier();
			// Each required argument is null-checked before any default runs. A null throws
			// NullPointerException naming the argument.
			elementIdValue = (string)Objects.requireNonNull((object)elementId, "elementId");
			startTimeValue = (Instant)Objects.requireNonNull((object)startTime, "startTime");
			arrivalTimeValue = (Instant)Objects.requireNonNull((object)arrivalTime, "arrivalTime");
			departureTimeValue = (Instant)Objects.requireNonNull((object)departureTime, "departureTime");
			transitionTimeValue = (Duration)Objects.requireNonNull((object)transitionTime, "transitionTime");
			idleTimeValue = (Duration)Objects.requireNonNull((object)idleTime, "idleTime");
			durationTimeValue = (Duration)Objects.requireNonNull((object)durationTime, "durationTime");
			transitionDistanceValue = (Quantity)Objects.requireNonNull((object)transitionDistance, "transitionDistance");
			isUnlocatedIdleTimeValue = initShim.ResolveIsUnlocatedIdleTime();
			whiteSpaceIdleTimeValue = initShim.ResolveWhiteSpaceIdleTime();
			choosenWorkingHoursIndexValue = initShim.ResolveChoosenWorkingHoursIndex();
			earlyDeviationValue = initShim.ResolveEarlyDeviation();
			lateDeviationValue = initShim.ResolveLateDeviation();
			scheduleStatusValue = initShim.ResolveScheduleStatus();
			visitorIdValue = initShim.ResolveVisitorId();
			loadChangeValue = initShim.ResolveLoadChange();
			beforeVisitNodeDepotValue = initShim.ResolveBeforeVisitNodeDepot();
			afterVisitNodeDepotValue = initShim.ResolveAfterVisitNodeDepot();
			nodeViolationsValue = initShim.ResolveNodeViolations();
			initShim = null;
			System.Threading.Thread.MemoryBarrier();
		}

		// Copying constructor used by the with methods. Every field is assigned from the arguments
		// as given, with no null checks and no default resolution. Callers pass the current
		// instance's values for all attributes except the one being replaced.
		private RouteElementDetail(string elementId, Instant startTime, Instant arrivalTime, Instant departureTime, Duration transitionTime, Duration idleTime, bool isUnlocatedIdleTime, Duration whiteSpaceIdleTime, Duration durationTime, Quantity transitionDistance, int choosenWorkingHoursIndex, Duration earlyDeviation, Duration lateDeviation, ILogicRouteElementDetailItem.ScheduleStatus scheduleStatus, string visitorId, double[] loadChange, Optional beforeVisitNodeDepot, Optional afterVisitNodeDepot, Optional nodeViolations)
		{
			initShim = new LazyAttributeResolver(this, 0);
			elementIdValue = elementId;
			startTimeValue = startTime;
			arrivalTimeValue = arrivalTime;
			departureTimeValue = departureTime;
			transitionTimeValue = transitionTime;
			idleTimeValue = idleTime;
			isUnlocatedIdleTimeValue = isUnlocatedIdleTime;
			whiteSpaceIdleTimeValue = whiteSpaceIdleTime;
			durationTimeValue = durationTime;
			transitionDistanceValue = transitionDistance;
			choosenWorkingHoursIndexValue = choosenWorkingHoursIndex;
			earlyDeviationValue = earlyDeviation;
			lateDeviationValue = lateDeviation;
			scheduleStatusValue = scheduleStatus;
			visitorIdValue = visitorId;
			loadChangeValue = loadChange;
			beforeVisitNodeDepotValue = beforeVisitNodeDepot;
			afterVisitNodeDepotValue = afterVisitNodeDepot;
			nodeViolationsValue = nodeViolations;
			initShim = null;
			System.Threading.Thread.MemoryBarrier();
		}

		// Reached from build with a null tag. The tag is not read.
		internal RouteElementDetail(Builder builder, BindingResourceConstraint.BuilderAccessTag tag)
			: this(builder)
		{
		}

		// Compares all nineteen fields in declaration order and stops at the first difference.
		// Times, durations, the status and the Optionals use equals, strings compare by value and
		// the primitives by ==. loadChange uses Arrays.equals, so two arrays with the same
		// elements in the same order count as equal.
		private bool equalTo(RouteElementDetail other)
		{
			if (String.instancehelper_equals(elementIdValue, (object)other.elementIdValue))
			{
				if (startTimeValue.equals((object)other.startTimeValue))
				{
					if (arrivalTimeValue.equals((object)other.arrivalTimeValue))
					{
						if (departureTimeValue.equals((object)other.departureTimeValue))
						{
							if (transitionTimeValue.equals((object)other.transitionTimeValue))
							{
								if (idleTimeValue.equals((object)other.idleTimeValue))
								{
									if (isUnlocatedIdleTimeValue == other.isUnlocatedIdleTimeValue)
									{
										if (whiteSpaceIdleTimeValue.equals((object)other.whiteSpaceIdleTimeValue))
										{
											if (durationTimeValue.equals((object)other.durationTimeValue))
											{
												if (Object.instancehelper_equals((object)transitionDistanceValue, (object)other.transitionDistanceValue))
												{
													if (choosenWorkingHoursIndexValue == other.choosenWorkingHoursIndexValue)
													{
														if (earlyDeviationValue.equals((object)other.earlyDeviationValue))
														{
															if (lateDeviationValue.equals((object)other.lateDeviationValue))
															{
																if (scheduleStatusValue.equals((object)other.scheduleStatusValue))
																{
																	if (String.instancehelper_equals(visitorIdValue, (object)other.visitorIdValue))
																	{
																		if (Arrays.equals(loadChangeValue, other.loadChangeValue))
																		{
																			if (beforeVisitNodeDepotValue.equals((object)other.beforeVisitNodeDepotValue))
																			{
																				if (afterVisitNodeDepotValue.equals((object)other.afterVisitNodeDepotValue))
																				{
																					if (nodeViolationsValue.equals((object)other.nodeViolationsValue))
																					{
																						return true;
																					}
																					return false;
																				}
																				return false;
																			}
																			return false;
																		}
																		return false;
																	}
																	return false;
																}
																return false;
															}
															return false;
														}
														return false;
													}
													return false;
												}
												return false;
											}
											return false;
										}
										return false;
									}
									return false;
								}
								return false;
							}
							return false;
						}
						return false;
					}
					return false;
				}
				return false;
			}
			return false;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeViolations" })]
		public sealed override Optional nodeViolations()
		{
			LazyAttributeResolver shim = initShim;
			if (shim != null)
			{
				return shim.ResolveNodeViolations();
			}
			return nodeViolationsValue;
		}

		// Rejects null first. Returns this when the new id has the same string value; otherwise
		// returns a copy differing only in elementId.
		public RouteElementDetail withElementId(string str)
		{
			str = (string)Objects.requireNonNull((object)str, "elementId");
			if (String.instancehelper_equals(elementIdValue, (object)str))
			{
				return this;
			}
			return new RouteElementDetail(str, startTimeValue, arrivalTimeValue, departureTimeValue, transitionTimeValue, idleTimeValue, isUnlocatedIdleTimeValue, whiteSpaceIdleTimeValue, durationTimeValue, transitionDistanceValue, choosenWorkingHoursIndexValue, earlyDeviationValue, lateDeviationValue, scheduleStatusValue, visitorIdValue, loadChangeValue, beforeVisitNodeDepotValue, afterVisitNodeDepotValue, nodeViolationsValue);
		}

		// Compares by reference: the same object returns this, while a distinct but equal Instant
		// still produces a new instance. A null argument differs from a stored non-null value and
		// is then rejected with NullPointerException.
		public RouteElementDetail withStartTime(Instant i)
		{
			if (startTimeValue == i)
			{
				return this;
			}
			i = (Instant)Objects.requireNonNull((object)i, "startTime");
			return new RouteElementDetail(elementIdValue, i, arrivalTimeValue, departureTimeValue, transitionTimeValue, idleTimeValue, isUnlocatedIdleTimeValue, whiteSpaceIdleTimeValue, durationTimeValue, transitionDistanceValue, choosenWorkingHoursIndexValue, earlyDeviationValue, lateDeviationValue, scheduleStatusValue, visitorIdValue, loadChangeValue, beforeVisitNodeDepotValue, afterVisitNodeDepotValue, nodeViolationsValue);
		}

		public RouteElementDetail withArrivalTime(Instant i)
		{
			if (arrivalTimeValue == i)
			{
				return this;
			}
			i = (Instant)Objects.requireNonNull((object)i, "arrivalTime");
			return new RouteElementDetail(elementIdValue, startTimeValue, i, departureTimeValue, transitionTimeValue, idleTimeValue, isUnlocatedIdleTimeValue, whiteSpaceIdleTimeValue, durationTimeValue, transitionDistanceValue, choosenWorkingHoursIndexValue, earlyDeviationValue, lateDeviationValue, scheduleStatusValue, visitorIdValue, loadChangeValue, beforeVisitNodeDepotValue, afterVisitNodeDepotValue, nodeViolationsValue);
		}

		public RouteElementDetail withDepartureTime(Instant i)
		{
			if (departureTimeValue == i)
			{
				return this;
			}
			i = (Instant)Objects.requireNonNull((object)i, "departureTime");
			return new RouteElementDetail(elementIdValue, startTimeValue, arrivalTimeValue, i, transitionTimeValue, idleTimeValue, isUnlocatedIdleTimeValue, whiteSpaceIdleTimeValue, durationTimeValue, transitionDistanceValue, choosenWorkingHoursIndexValue, earlyDeviationValue, lateDeviationValue, scheduleStatusValue, visitorIdValue, loadChangeValue, beforeVisitNodeDepotValue, afterVisitNodeDepotValue, nodeViolationsValue);
		}

		public RouteElementDetail withTransitionTime(Duration d)
		{
			if (transitionTimeValue == d)
			{
				return this;
			}
			d = (Duration)Objects.requireNonNull((object)d, "transitionTime");
			return new RouteElementDetail(elementIdValue, startTimeValue, arrivalTimeValue, departureTimeValue, d, idleTimeValue, isUnlocatedIdleTimeValue, whiteSpaceIdleTimeValue, durationTimeValue, transitionDistanceValue, choosenWorkingHoursIndexValue, earlyDeviationValue, lateDeviationValue, scheduleStatusValue, visitorIdValue, loadChangeValue, beforeVisitNodeDepotValue, afterVisitNodeDepotValue, nodeViolationsValue);
		}

		public RouteElementDetail withIdleTime(Duration d)
		{
			if (idleTimeValue == d)
			{
				return this;
			}
			d = (Duration)Objects.requireNonNull((object)d, "idleTime");
			return new RouteElementDetail(elementIdValue, startTimeValue, arrivalTimeValue, departureTimeValue, transitionTimeValue, d, isUnlocatedIdleTimeValue, whiteSpaceIdleTimeValue, durationTimeValue, transitionDistanceValue, choosenWorkingHoursIndexValue, earlyDeviationValue, lateDeviationValue, scheduleStatusValue, visitorIdValue, loadChangeValue, beforeVisitNodeDepotValue, afterVisitNodeDepotValue, nodeViolationsValue);
		}

		// Booleans and ints compare by value, so an unchanged value never produces a copy.
		public RouteElementDetail withIsUnlocatedIdleTime(bool b)
		{
			if (isUnlocatedIdleTimeValue == b)
			{
				return this;
			}
			return new RouteElementDetail(elementIdValue, startTimeValue, arrivalTimeValue, departureTimeValue, transitionTimeValue, idleTimeValue, b, whiteSpaceIdleTimeValue, durationTimeValue, transitionDistanceValue, choosenWorkingHoursIndexValue, earlyDeviationValue, lateDeviationValue, scheduleStatusValue, visitorIdValue, loadChangeValue, beforeVisitNodeDepotValue, afterVisitNodeDepotValue, nodeViolationsValue);
		}

		public RouteElementDetail withWhiteSpaceIdleTime(Duration d)
		{
			if (whiteSpaceIdleTimeValue == d)
			{
				return this;
			}
			d = (Duration)Objects.requireNonNull((object)d, "whiteSpaceIdleTime");
			return new RouteElementDetail(elementIdValue, startTimeValue, arrivalTimeValue, departureTimeValue, transitionTimeValue, idleTimeValue, isUnlocatedIdleTimeValue, d, durationTimeValue, transitionDistanceValue, choosenWorkingHoursIndexValue, earlyDeviationValue, lateDeviationValue, scheduleStatusValue, visitorIdValue, loadChangeValue, beforeVisitNodeDepotValue, afterVisitNodeDepotValue, nodeViolationsValue);
		}

		public RouteElementDetail withDurationTime(Duration d)
		{
			if (durationTimeValue == d)
			{
				return this;
			}
			d = (Duration)Objects.requireNonNull((object)d, "durationTime");
			return new RouteElementDetail(elementIdValue, startTimeValue, arrivalTimeValue, departureTimeValue, transitionTimeValue, idleTimeValue, isUnlocatedIdleTimeValue, whiteSpaceIdleTimeValue, d, transitionDistanceValue, choosenWorkingHoursIndexValue, earlyDeviationValue, lateDeviationValue, scheduleStatusValue, visitorIdValue, loadChangeValue, beforeVisitNodeDepotValue, afterVisitNodeDepotValue, nodeViolationsValue);
		}

		public RouteElementDetail withTransitionDistance(Quantity q)
		{
			if (transitionDistanceValue == q)
			{
				return this;
			}
			q = (Quantity)Objects.requireNonNull((object)q, "transitionDistance");
			return new RouteElementDetail(elementIdValue, startTimeValue, arrivalTimeValue, departureTimeValue, transitionTimeValue, idleTimeValue, isUnlocatedIdleTimeValue, whiteSpaceIdleTimeValue, durationTimeValue, q, choosenWorkingHoursIndexValue, earlyDeviationValue, lateDeviationValue, scheduleStatusValue, visitorIdValue, loadChangeValue, beforeVisitNodeDepotValue, afterVisitNodeDepotValue, nodeViolationsValue);
		}

		public RouteElementDetail withChoosenWorkingHoursIndex(int i)
		{
			if (choosenWorkingHoursIndexValue == i)
			{
				return this;
			}
			return new RouteElementDetail(elementIdValue, startTimeValue, arrivalTimeValue, departureTimeValue, transitionTimeValue, idleTimeValue, isUnlocatedIdleTimeValue, whiteSpaceIdleTimeValue, durationTimeValue, transitionDistanceValue, i, earlyDeviationValue, lateDeviationValue, scheduleStatusValue, visitorIdValue, loadChangeValue, beforeVisitNodeDepotValue, afterVisitNodeDepotValue, nodeViolationsValue);
		}

		public RouteElementDetail withEarlyDeviation(Duration d)
		{
			if (earlyDeviationValue == d)
			{
				return this;
			}
			d = (Duration)Objects.requireNonNull((object)d, "earlyDeviation");
			return new RouteElementDetail(elementIdValue, startTimeValue, arrivalTimeValue, departureTimeValue, transitionTimeValue, idleTimeValue, isUnlocatedIdleTimeValue, whiteSpaceIdleTimeValue, durationTimeValue, transitionDistanceValue, choosenWorkingHoursIndexValue, d, lateDeviationValue, scheduleStatusValue, visitorIdValue, loadChangeValue, beforeVisitNodeDepotValue, afterVisitNodeDepotValue, nodeViolationsValue);
		}

		public RouteElementDetail withLateDeviation(Duration d)
		{
			if (lateDeviationValue == d)
			{
				return this;
			}
			d = (Duration)Objects.requireNonNull((object)d, "lateDeviation");
			return new RouteElementDetail(elementIdValue, startTimeValue, arrivalTimeValue, departureTimeValue, transitionTimeValue, idleTimeValue, isUnlocatedIdleTimeValue, whiteSpaceIdleTimeValue, durationTimeValue, transitionDistanceValue, choosenWorkingHoursIndexValue, earlyDeviationValue, d, scheduleStatusValue, visitorIdValue, loadChangeValue, beforeVisitNodeDepotValue, afterVisitNodeDepotValue, nodeViolationsValue);
		}

		// Checks reference identity, then rejects null, then falls back to equals, so an equal
		// status object also returns this.
		public RouteElementDetail withScheduleStatus(ILogicRouteElementDetailItem.ScheduleStatus ilrediss)
		{
			if (scheduleStatusValue == ilrediss)
			{
				return this;
			}
			ilrediss = (ILogicRouteElementDetailItem.ScheduleStatus)Objects.requireNonNull((object)ilrediss, "scheduleStatus");
			if (scheduleStatusValue.equals((object)ilrediss))
			{
				return this;
			}
			return new RouteElementDetail(elementIdValue, startTimeValue, arrivalTimeValue, departureTimeValue, transitionTimeValue, idleTimeValue, isUnlocatedIdleTimeValue, whiteSpaceIdleTimeValue, durationTimeValue, transitionDistanceValue, choosenWorkingHoursIndexValue, earlyDeviationValue, lateDeviationValue, ilrediss, visitorIdValue, loadChangeValue, beforeVisitNodeDepotValue, afterVisitNodeDepotValue, nodeViolationsValue);
		}

		// Same pattern as withElementId: null check, string value comparison, then a copy if the
		// value differs.
		public RouteElementDetail withVisitorId(string str)
		{
			str = (string)Objects.requireNonNull((object)str, "visitorId");
			if (String.instancehelper_equals(visitorIdValue, (object)str))
			{
				return this;
			}
			return new RouteElementDetail(elementIdValue, startTimeValue, arrivalTimeValue, departureTimeValue, transitionTimeValue, idleTimeValue, isUnlocatedIdleTimeValue, whiteSpaceIdleTimeValue, durationTimeValue, transitionDistanceValue, choosenWorkingHoursIndexValue, earlyDeviationValue, lateDeviationValue, scheduleStatusValue, str, loadChangeValue, beforeVisitNodeDepotValue, afterVisitNodeDepotValue, nodeViolationsValue);
		}

		// Always returns a new instance, even for identical contents. The argument is cloned so
		// the caller keeps ownership of its array.
		public RouteElementDetail withLoadChange(params double[] darr)
		{
			darr = (double[])darr.Clone();
			return new RouteElementDetail(elementIdValue, startTimeValue, arrivalTimeValue, departureTimeValue, transitionTimeValue, idleTimeValue, isUnlocatedIdleTimeValue, whiteSpaceIdleTimeValue, durationTimeValue, transitionDistanceValue, choosenWorkingHoursIndexValue, earlyDeviationValue, lateDeviationValue, scheduleStatusValue, visitorIdValue, darr, beforeVisitNodeDepotValue, afterVisitNodeDepotValue, nodeViolationsValue);
		}

		// Optional values compare with equals, so an equal Optional, such as another empty one,
		// returns this.
		public RouteElementDetail withBeforeVisitNodeDepot(Optional o)
		{
			o = (Optional)Objects.requireNonNull((object)o, "beforeVisitNodeDepot");
			if (beforeVisitNodeDepotValue.equals((object)o))
			{
				return this;
			}
			return new RouteElementDetail(elementIdValue, startTimeValue, arrivalTimeValue, departureTimeValue, transitionTimeValue, idleTimeValue, isUnlocatedIdleTimeValue, whiteSpaceIdleTimeValue, durationTimeValue, transitionDistanceValue, choosenWorkingHoursIndexValue, earlyDeviationValue, lateDeviationValue, scheduleStatusValue, visitorIdValue, loadChangeValue, o, afterVisitNodeDepotValue, nodeViolationsValue);
		}

		public RouteElementDetail withAfterVisitNodeDepot(Optional o)
		{
			o = (Optional)Objects.requireNonNull((object)o, "afterVisitNodeDepot");
			if (afterVisitNodeDepotValue.equals((object)o))
			{
				return this;
			}
			return new RouteElementDetail(elementIdValue, startTimeValue, arrivalTimeValue, departureTimeValue, transitionTimeValue, idleTimeValue, isUnlocatedIdleTimeValue, whiteSpaceIdleTimeValue, durationTimeValue, transitionDistanceValue, choosenWorkingHoursIndexValue, earlyDeviationValue, lateDeviationValue, scheduleStatusValue, visitorIdValue, loadChangeValue, beforeVisitNodeDepotValue, o, nodeViolationsValue);
		}

		public RouteElementDetail withNodeViolations(Optional o)
		{
			o = (Optional)Objects.requireNonNull((object)o, "nodeViolations");
			if (nodeViolationsValue.equals((object)o))
			{
				return this;
			}
			return new RouteElementDetail(elementIdValue, startTimeValue, arrivalTimeValue, departureTimeValue, transitionTimeValue, idleTimeValue, isUnlocatedIdleTimeValue, whiteSpaceIdleTimeValue, durationTimeValue, transitionDistanceValue, choosenWorkingHoursIndexValue, earlyDeviationValue, lateDeviationValue, scheduleStatusValue, visitorIdValue, loadChangeValue, beforeVisitNodeDepotValue, afterVisitNodeDepotValue, o);
		}

		// Identity short-circuits the check. Otherwise only another RouteElementDetail can be
		// equal, and equalTo then compares every attribute.
		public sealed override bool equals([Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj is RouteElementDetail && equalTo((RouteElementDetail)obj))
			{
				return true;
			}
			return false;
		}

		// Combines all nineteen attributes with the recurrence h = h * 33 + x, written as h += (h
		// << 5) + x, in the same order equalTo compares them. Equal instances therefore hash
		// equally.
		public sealed override int hashCode()
		{
			// Example: if the element id hashes to 0, the first step gives 5381 + (5381 << 5) + 0
			// = 5381 + 172192 = 177573, which is 5381 * 33.
			int h = 5381;
			h += (h << 5) + String.instancehelper_hashCode(elementIdValue);
			h += (h << 5) + startTimeValue.hashCode();
			h += (h << 5) + arrivalTimeValue.hashCode();
			h += (h << 5) + departureTimeValue.hashCode();
			h += (h << 5) + transitionTimeValue.hashCode();
			h += (h << 5) + idleTimeValue.hashCode();
			// The boolean contributes through HashBoolean. loadChange contributes through
			// Arrays.hashCode, which depends on element values rather than array identity.
			h += (h << 5) + HashBoolean(isUnlocatedIdleTimeValue);
			h += (h << 5) + whiteSpaceIdleTimeValue.hashCode();
			h += (h << 5) + durationTimeValue.hashCode();
			h += (h << 5) + Object.instancehelper_hashCode((object)transitionDistanceValue);
			h += (h << 5) + choosenWorkingHoursIndexValue;
			h += (h << 5) + earlyDeviationValue.hashCode();
			h += (h << 5) + lateDeviationValue.hashCode();
			h += (h << 5) + scheduleStatusValue.hashCode();
			h += (h << 5) + String.instancehelper_hashCode(visitorIdValue);
			h += (h << 5) + Arrays.hashCode(loadChangeValue);
			h += (h << 5) + beforeVisitNodeDepotValue.hashCode();
			h += (h << 5) + afterVisitNodeDepotValue.hashCode();
			// The last step is folded into the return instead of an assignment but computes the
			// same recurrence.
			return h + ((h << 5) + nodeViolationsValue.hashCode());
		}

		// Uses Guava's toStringHelper with null values omitted. loadChange is rendered by
		// Arrays.toString, for example [1.0, -2.0], instead of as an array reference.
		public sealed override string toString()
		{
			return com.google.common.@base.MoreObjects.toStringHelper("RouteElementDetail").omitNullValues().add("elementId", (object)elementIdValue).add("startTime", (object)startTimeValue).add("arrivalTime", (object)arrivalTimeValue).add("departureTime", (object)departureTimeValue).add("transitionTime", (object)transitionTimeValue).add("idleTime", (object)idleTimeValue).add("isUnlocatedIdleTime", isUnlocatedIdleTimeValue).add("whiteSpaceIdleTime", (object)whiteSpaceIdleTimeValue).add("durationTime", (object)durationTimeValue).add("transitionDistance", (object)transitionDistanceValue).add("choosenWorkingHoursIndex", choosenWorkingHoursIndexValue).add("earlyDeviation", (object)earlyDeviationValue).add("lateDeviation", (object)lateDeviationValue).add("scheduleStatus", (object)scheduleStatusValue).add("visitorId", (object)visitorIdValue).add("loadChange", (object)Arrays.toString(loadChangeValue)).add("beforeVisitNodeDepot", (object)beforeVisitNodeDepotValue).add("afterVisitNodeDepot", (object)afterVisitNodeDepotValue).add("nodeViolations", (object)nodeViolationsValue).toString();
		}

		// Jackson's delegating creator. Jackson first binds the whole JSON object into
		// RouteElementDetailJson, and this method then copies it into a Builder. Required values
		// are passed on when non-null and optional values when their Set flag is true. build then
		// throws IllegalStateException listing any required properties missing from the JSON.
		[System.Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
		internal static RouteElementDetail fromJson(RouteElementDetailJson jsonInstance)
		{
			// The cast exposes every Builder setter regardless of stage, so absent properties can
			// simply be skipped.
			Builder instanceBuilder = (Builder)builder();
			// A null required value is not passed on, which leaves its bit set for build to
			// report.
			if (jsonInstance.jsonElementId != null)
			{
				instanceBuilder.elementId(jsonInstance.jsonElementId);
			}
			if (jsonInstance.jsonStartTime != null)
			{
				instanceBuilder.startTime(jsonInstance.jsonStartTime);
			}
			if (jsonInstance.jsonArrivalTime != null)
			{
				instanceBuilder.arrivalTime(jsonInstance.jsonArrivalTime);
			}
			if (jsonInstance.jsonDepartureTime != null)
			{
				instanceBuilder.departureTime(jsonInstance.jsonDepartureTime);
			}
			if (jsonInstance.jsonTransitionTime != null)
			{
				instanceBuilder.transitionTime(jsonInstance.jsonTransitionTime);
			}
			if (jsonInstance.jsonIdleTime != null)
			{
				instanceBuilder.idleTime(jsonInstance.jsonIdleTime);
			}
			// For optional properties, presence comes from the flag. An explicit false or 0 in the
			// JSON is therefore still passed on and overrides the base default.
			if (jsonInstance.jsonIsUnlocatedIdleTimeSet)
			{
				instanceBuilder.isUnlocatedIdleTime(jsonInstance.jsonIsUnlocatedIdleTime);
			}
			if (jsonInstance.jsonWhiteSpaceIdleTimeSet)
			{
				instanceBuilder.whiteSpaceIdleTime(jsonInstance.jsonWhiteSpaceIdleTime);
			}
			if (jsonInstance.jsonDurationTime != null)
			{
				instanceBuilder.durationTime(jsonInstance.jsonDurationTime);
			}
			if (jsonInstance.jsonTransitionDistance != null)
			{
				instanceBuilder.transitionDistance(jsonInstance.jsonTransitionDistance);
			}
			if (jsonInstance.jsonChoosenWorkingHoursIndexSet)
			{
				instanceBuilder.choosenWorkingHoursIndex(jsonInstance.jsonChoosenWorkingHoursIndex);
			}
			if (jsonInstance.jsonEarlyDeviationSet)
			{
				instanceBuilder.earlyDeviation(jsonInstance.jsonEarlyDeviation);
			}
			if (jsonInstance.jsonLateDeviationSet)
			{
				instanceBuilder.lateDeviation(jsonInstance.jsonLateDeviation);
			}
			if (jsonInstance.jsonScheduleStatusSet)
			{
				instanceBuilder.scheduleStatus(jsonInstance.jsonScheduleStatus);
			}
			if (jsonInstance.jsonVisitorIdSet)
			{
				instanceBuilder.visitorId(jsonInstance.jsonVisitorId);
			}
			// JSON loadChange goes through the cloning setter, so the holder's array is not shared
			// with the result.
			if (jsonInstance.jsonLoadChangeSet)
			{
				instanceBuilder.loadChange(jsonInstance.jsonLoadChange);
			}
			if (jsonInstance.jsonBeforeVisitNodeDepotSet)
			{
				instanceBuilder.beforeVisitNodeDepot(jsonInstance.jsonBeforeVisitNodeDepot);
			}
			if (jsonInstance.jsonAfterVisitNodeDepotSet)
			{
				instanceBuilder.afterVisitNodeDepot(jsonInstance.jsonAfterVisitNodeDepot);
			}
			if (jsonInstance.jsonNodeViolationsSet)
			{
				instanceBuilder.nodeViolations(jsonInstance.jsonNodeViolations);
			}
			return instanceBuilder.build();
		}

		// Creates an instance from the eight required values. Each optional attribute gets its
		// base default.
		public static RouteElementDetail of(string elementId, Instant startTime, Instant arrivalTime, Instant departureTime, Duration transitionTime, Duration idleTime, Duration durationTime, Quantity transitionDistance)
		{
			return new RouteElementDetail(elementId, startTime, arrivalTime, departureTime, transitionTime, idleTime, durationTime, transitionDistance);
		}

		// Returns the same object when it already is this type. Otherwise it reads all nineteen
		// accessors into a new Builder.
		internal static RouteElementDetail copyOf(RouteElementDetailBase instance)
		{
			if (instance is RouteElementDetail)
			{
				return (RouteElementDetail)instance;
			}
			// Every accessor of the source is read and passed to the strict setters. A null from
			// any reference-valued accessor throws NullPointerException, and the setter clones the
			// loadChange array.
			return ((Builder)builder()).elementId(instance.elementId()).startTime(instance.startTime()).arrivalTime(instance.arrivalTime()).departureTime(instance.departureTime()).transitionTime(instance.transitionTime()).idleTime(instance.idleTime()).isUnlocatedIdleTime(instance.isUnlocatedIdleTime()).whiteSpaceIdleTime(instance.whiteSpaceIdleTime()).durationTime(instance.durationTime()).transitionDistance(instance.transitionDistance()).choosenWorkingHoursIndex(instance.choosenWorkingHoursIndex()).earlyDeviation(instance.earlyDeviation()).lateDeviation(instance.lateDeviation()).scheduleStatus(instance.scheduleStatus()).visitorId(instance.visitorId()).loadChange(instance.loadChange()).beforeVisitNodeDepot(instance.beforeVisitNodeDepot()).afterVisitNodeDepot(instance.afterVisitNodeDepot()).nodeViolations(instance.nodeViolations()).build();
		}

		// The Read helpers give the nested resolver access to the base class defaults by way of
		// the GetBase methods.
		internal static bool ReadIsUnlocatedIdleTime(RouteElementDetail detail)
		{
			return detail.GetBaseIsUnlocatedIdleTime();
		}

		internal static Duration ReadWhiteSpaceIdleTime(RouteElementDetail detail)
		{
			return detail.GetBaseWhiteSpaceIdleTime();
		}

		internal static int ReadChoosenWorkingHoursIndex(RouteElementDetail detail)
		{
			return detail.GetBaseChoosenWorkingHoursIndex();
		}

		internal static Duration ReadEarlyDeviation(RouteElementDetail detail)
		{
			return detail.GetBaseEarlyDeviation();
		}

		internal static Duration ReadLateDeviation(RouteElementDetail detail)
		{
			return detail.GetBaseLateDeviation();
		}

		internal static ILogicRouteElementDetailItem.ScheduleStatus ReadScheduleStatus(RouteElementDetail detail)
		{
			return detail.GetBaseScheduleStatus();
		}

		internal static string ReadVisitorId(RouteElementDetail detail)
		{
			return detail.GetBaseVisitorId();
		}

		internal static double[] ReadLoadChange(RouteElementDetail detail)
		{
			return detail.GetBaseLoadChange();
		}

		internal static Optional ReadBeforeVisitNodeDepot(RouteElementDetail detail)
		{
			return detail.GetBaseBeforeVisitNodeDepot();
		}

		internal static Optional ReadAfterVisitNodeDepot(RouteElementDetail detail)
		{
			return detail.GetBaseAfterVisitNodeDepot();
		}

		internal static Optional ReadNodeViolations(RouteElementDetail detail)
		{
			return detail.GetBaseNodeViolations();
		}

		// Hashes a boolean by calling Guava's Booleans.hashCode through a binder that is looked up
		// on first use and then cached in hashBooleanBinder.
		internal static int HashBoolean(bool value)
		{
			if (hashBooleanBinder == null)
			{
				// The lookup is by class name, method name and signature string, and this class's
				// caller id identifies the requester.
				hashBooleanBinder = ByteCodeHelper.DynamicBinderMemberLookup<MH<bool, int>>(6, "com.google.common.primitives.Booleans", "hashCode", "(Z)I", GetCallerId());
			}
			return hashBooleanBinder.Invoke(value);
		}

		// Creates the marker instance on the first call and returns the cached one afterwards.
		internal static CallerID GetCallerId()
		{
			if (callerIdInstance == null)
			{
				callerIdInstance = new CallerIdMarker();
			}
			return callerIdInstance;
		}

		// The GetBase methods call the base class implementations directly. This bypasses this
		// class's overrides, which would route back through initShim. The base versions supply the
		// defaults for unset optional attributes.
		internal bool GetBaseIsUnlocatedIdleTime()
		{
			return base.isUnlocatedIdleTime();
		}

		internal Duration GetBaseWhiteSpaceIdleTime()
		{
			return base.whiteSpaceIdleTime();
		}

		internal int GetBaseChoosenWorkingHoursIndex()
		{
			return base.choosenWorkingHoursIndex();
		}

		internal Duration GetBaseEarlyDeviation()
		{
			return base.earlyDeviation();
		}

		internal Duration GetBaseLateDeviation()
		{
			return base.lateDeviation();
		}

		internal ILogicRouteElementDetailItem.ScheduleStatus GetBaseScheduleStatus()
		{
			return base.scheduleStatus();
		}

		internal string GetBaseVisitorId()
		{
			return base.visitorId();
		}

		internal double[] GetBaseLoadChange()
		{
			return base.loadChange();
		}

		internal Optional GetBaseBeforeVisitNodeDepot()
		{
			return base.beforeVisitNodeDepot();
		}

		internal Optional GetBaseAfterVisitNodeDepot()
		{
			return base.afterVisitNodeDepot();
		}

		internal Optional GetBaseNodeViolations()
		{
			return base.nodeViolations();
		}
	}
}
