/*
 * Holds the solver's tuning settings: weights, algorithm parameters, auto-filter switches and
 * check flags. The constructor presets every field, and invokePropertyItems then overwrites them
 * from a map of PropertyItem objects keyed by exact property name. Each read-in pass takes an
 * item's getValidatedPropertyValue() text and turns it into a value, either with Java's Integer,
 * Double or Boolean parsers or by comparing it with fixed upper-case words. For most weights the
 * pass also registers, on the same PropertyItem, a nested Function that ignores its argument and
 * returns the helper's current field as Java double text. Any holder of that function therefore
 * sees the live weight, not the text it was parsed from. The rest of the class is virtual getters
 * and setters over the same fields, so a later setter call changes both what callers read and what
 * those registered functions return.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.inputplausibility.properties.validation;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using java.util.function;

namespace com.draravan.jopt.framework.inputplausibility.properties
{
	/// <summary>
	/// Instances are mutable and no field is guarded by a lock, so every formatter function and
	/// getter reports whatever value the most recent constructor default, read-in pass or setter
	/// call left in the field.
	/// </summary>
	[SourceFile(null)]
	public class PropertyProviderHelper : Object
	{
		/// <summary>
		/// Wraps the time-window weight as a java.util.function.Function so it can be handed to
		/// PropertyItem.addGetterFunctionForSynchedStringValue. It keeps a reference to the helper
		/// rather than a copy of the weight, so apply reports the weight as it stands at call time.
		/// With the constructor default it yields "1.0", and after setjOptWeightTimeWindow(2.5) the
		/// same instance yields "2.5". The other nested formatter classes repeat this shape and
		/// differ only in the private format method they call.
		/// </summary>
		[SpecialName]
		private sealed class TimeWindowWeightFormatter : Function
		{
			/// <summary>
			/// The helper whose field is read on every apply; it is fixed at construction, and
			/// readInOptiValues always passes this, so each formatter reads back into the instance
			/// that registered it.
			/// </summary>
			private readonly PropertyProviderHelper helper;

			/// <summary>
			/// Only stores the helper and reads no value yet, so creating the formatter before or
			/// after the weight is parsed makes no difference to what apply later returns.
			/// </summary>
			internal TimeWindowWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			/// <summary>
			/// The input is cast to string and passed on, but formatTimeWindowWeight ignores it, so
			/// "x", an empty string or null all give the same weight text; an argument that is not
			/// a string fails at the cast before the weight is read.
			/// </summary>
			public object apply(object input)
			{
				return helper.formatTimeWindowWeight((string)input);
			}

			/// <summary>
			/// Returns a function that runs before first and feeds its result into this formatter;
			/// because the formatter ignores its input, the composed result is still the weight
			/// text, although before still runs and can still fail or cast wrongly.
			/// </summary>
			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			/// <summary>
			/// Returns a function that runs this formatter and passes the weight text on to after;
			/// for example, an after that parses a double would turn the default "1.0" back into
			/// 1.0.
			/// </summary>
			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter for the node-importance weight: apply returns getjOptWeightNodeImportance() as
		/// text, "1.0" with the constructor default, and it follows any later
		/// setjOptWeightNodeImportance call because the field is read each time.
		/// </summary>
		[SpecialName]
		private sealed class NodeImportanceWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal NodeImportanceWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatNodeImportanceWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter for the early-arrival factor parsed from
		/// JOptWeight.TimeWindow.TimeWindowEarlyFactor; the constructor default 10.0 is rendered
		/// "10.0", and a parsed "12" becomes 12.0 and is rendered "12.0", not "12".
		/// </summary>
		[SpecialName]
		private sealed class EarlyArrivalWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal EarlyArrivalWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatEarlyArrivalWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter for the late-arrival factor parsed from
		/// JOptWeight.TimeWindow.TimeWindowLateFactor; it reads weightLateArrival through
		/// getWeightLateArrival, so the default 100.0 comes back as "100.0".
		/// </summary>
		[SpecialName]
		private sealed class LateArrivalWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal LateArrivalWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatLateArrivalWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter for the service-hours weight; it goes through getjOptWeightServiceHours, which
		/// reads the field weightServiceHours, so the default 10.0 is rendered "10.0".
		/// </summary>
		[SpecialName]
		private sealed class ServiceHoursWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal ServiceHoursWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatServiceHoursWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter for the early-arrival factor at the first node, read through
		/// getWeightEarlyArrivalFirstNode; the default 1.0 is rendered "1.0".
		/// </summary>
		[SpecialName]
		private sealed class EarlyArrivalFirstNodeWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal EarlyArrivalFirstNodeWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatEarlyArrivalFirstNodeWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter for the after-end-anchor weight, default 1000.0 rendered "1000.0". Java's
		/// Double.toString switches to exponent form from ten million upward, so 10000000.0 would
		/// come back as "1.0E7" even if it was parsed from "10000000".
		/// </summary>
		[SpecialName]
		private sealed class AfterEndAnchorWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal AfterEndAnchorWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatAfterEndAnchorWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter for the relationships weight parsed from JOptWeight.Relationships; the default
		/// 100.0 is rendered "100.0".
		/// </summary>
		[SpecialName]
		private sealed class RelationshipsWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal RelationshipsWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatRelationshipsWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter for the total-distance weight parsed from JOptWeight.TotalDistance; the
		/// constructor default is 1.0, rendered "1.0".
		/// </summary>
		[SpecialName]
		private sealed class TotalDistanceWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal TotalDistanceWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatTotalDistanceWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter for the capacity weight parsed from JOptWeight.Capacity; readInOptiValues
		/// assigns the useless-unload-all weight right after it, and that weight gets no formatter
		/// of its own.
		/// </summary>
		[SpecialName]
		private sealed class CapacityWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal CapacityWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatCapacityWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter for the per-route distance weight parsed from JOptWeight.RouteDistance, read
		/// through getjOptWeightRouteDistance; the default is 1.0.
		/// </summary>
		[SpecialName]
		private sealed class RouteDistanceWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal RouteDistanceWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatRouteDistanceWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter registered on JOptWeight.DistanceExceeded; it reads the field
		/// jOptWeightDistanceExceeded through getjOptWeightMaxDistanceExceeded, so the default 10.0
		/// is rendered "10.0" even though the key, getter and field names all differ.
		/// </summary>
		[SpecialName]
		private sealed class MaxDistanceExceededWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal MaxDistanceExceededWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatMaxDistanceExceededWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter registered on JOptWeight.TimeExceeded, reading jOptWeightMaxTimeExceeded; the
		/// default 100.0 is rendered "100.0".
		/// </summary>
		[SpecialName]
		private sealed class MaxTimeExceededWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal MaxTimeExceededWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatMaxTimeExceededWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter for the resource-location-bias weight; the default 0.0 is rendered "0.0", and
		/// a negative parsed value such as -0.5 would come back as "-0.5".
		/// </summary>
		[SpecialName]
		private sealed class ResourceLocationBiasWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal ResourceLocationBiasWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatResourceLocationBiasWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter for the route-time weight parsed from JOptWeight.RouteTime; the default 1.0 is
		/// rendered "1.0".
		/// </summary>
		[SpecialName]
		private sealed class RouteTimeWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal RouteTimeWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatRouteTimeWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter registered on JOptWeight.DistanceVariationPattern; it reads
		/// jOptWeightDistanceVariationPattern, default 0.0.
		/// </summary>
		[SpecialName]
		private sealed class DistanceVariationWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal DistanceVariationWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatDistanceVariationWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter for the color-capacity weight parsed from JOptWeight.ColorCapacity; the
		/// default 10.0 is rendered "10.0".
		/// </summary>
		[SpecialName]
		private sealed class ColorCapacityWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal ColorCapacityWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatColorCapacityWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter for the total-time weight parsed from JOptWeight.TotalTime; the default 1.0 is
		/// rendered "1.0".
		/// </summary>
		[SpecialName]
		private sealed class TotalTimeWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal TotalTimeWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatTotalTimeWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter registered on JOptWeight.ResourceWorkingTimeBalance; it reads the field
		/// joptResourceWorkingTimeBalance through getjOptWeightResourceWorkingTimeBalance, default
		/// 0.0.
		/// </summary>
		[SpecialName]
		private sealed class ResourceWorkingTimeBalanceWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal ResourceWorkingTimeBalanceWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatResourceWorkingTimeBalanceWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter for the resource-active weight parsed from JOptWeight.ResourceActive; the
		/// default 0.0 is rendered "0.0".
		/// </summary>
		[SpecialName]
		private sealed class ResourceActiveWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal ResourceActiveWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatResourceActiveWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter for the node-type weight parsed from JOptWeight.NodeType; the default 1.0 is
		/// rendered "1.0".
		/// </summary>
		[SpecialName]
		private sealed class NodeTypeWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal NodeTypeWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatNodeTypeWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter registered on JOptWeight.ExpertiseLevelPreference; it reads
		/// jOptWeightExpertiseLevelPreference, default 1.0.
		/// </summary>
		[SpecialName]
		private sealed class ExpertiseLevelWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal ExpertiseLevelWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatExpertiseLevelWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter registered on JOptWeight.PreferableResource; it reads
		/// jOptWeightPreferableResource as it stands after that key has been parsed.
		/// </summary>
		[SpecialName]
		private sealed class PreferableResourceWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal PreferableResourceWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatPreferableResourceWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter registered on JOptWeight.UnPreferableResource; it reads
		/// jOptWeightUnPreferableResource, default 1.0.
		/// </summary>
		[SpecialName]
		private sealed class UnPreferableResourceWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal UnPreferableResourceWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatUnPreferableResourceWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter for the working-time weight parsed from JOptWeight.WorkingTime; the default
		/// 5.0 is rendered "5.0".
		/// </summary>
		[SpecialName]
		private sealed class WorkingTimeWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal WorkingTimeWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatWorkingTimeWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter registered on JOptWeight.CompactingFactor; it reads
		/// jOptWeightCompactAtBeginning, default 1.0.
		/// </summary>
		[SpecialName]
		private sealed class CompactAtBeginningWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal CompactAtBeginningWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatCompactAtBeginningWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter registered on JOptWeight.NodeCompactingFactor; it reads
		/// jOptWeightNodeCompactAtBeginning, default 0.0.
		/// </summary>
		[SpecialName]
		private sealed class NodeCompactAtBeginningWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal NodeCompactAtBeginningWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatNodeCompactAtBeginningWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Formatter for the zone-code weight parsed from JOptWeight.ZoneCode; the default 10.0 is
		/// rendered "10.0".
		/// </summary>
		[SpecialName]
		private sealed class ZoneCodeWeightFormatter : Function
		{
			private readonly PropertyProviderHelper helper;

			internal ZoneCodeWeightFormatter(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object input)
			{
				return helper.formatZoneCodeWeight((string)input);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// The exact, case-sensitive word that turns the word-coded switches off; "false" or
		/// "False" matches neither "TRUE" nor this, so the field keeps its previous value instead.
		/// </summary>
		private const string FALSE_TAG = "FALSE";

		/// <summary>
		/// No read-in pass sets this; it keeps the constructor's 20 until setSampleSizeForSelection
		/// is called.
		/// </summary>
		private int sampleSizeForSelection;

		private int pReproduction;

		private int pMutation;

		private int pRecombination;

		private int pReplacement;

		private int pRecombinationArc;

		private int jOptAlgorithmType;

		/// <summary>
		/// Exposed as getjOptWeightResourceWorkingTimeBalance and
		/// setjOptWeightResourceWorkingTimeBalance, and filled from
		/// JOptWeight.ResourceWorkingTimeBalance; the field name lacks the Weight part the
		/// accessors carry.
		/// </summary>
		private double joptResourceWorkingTimeBalance;

		private double jOptWeightDailyWorkingHours;

		private double jOptWeightEnergyEfficiency;

		/// <summary>
		/// Filled from JOptWeight.Break by direct assignment in readInOptiValues, with no setter
		/// call and no formatter.
		/// </summary>
		private double jOptWeighBreak;

		private int weightOvertime;

		private double jOptWeightIdleTime;

		private int jOptLimitedOX;

		private int jOptFuzzyDemand;

		/// <summary>
		/// Stored as 1 or 0, not as a bool: "TRUE" gives 1, "FALSE" gives 0, and any other text
		/// leaves the previous value, which is 1 after construction.
		/// </summary>
		private int jOptTimewindowIncludesServiceTime;

		/// <summary>
		/// Set back to 0 on every readInOptiValues pass; no property key feeds it.
		/// </summary>
		private int jOptOptimizationRule;

		/// <summary>
		/// 0 means the text "CLOSED" and 1 means "OPEN"; other text leaves the previous value, 0
		/// after construction.
		/// </summary>
		private int jOptRouteType;

		private double jOptWeightMandatoryResource;

		/// <summary>
		/// 1 for "TRUE", 0 for "FALSE", taken from
		/// JOpt.CapacityDegradation.TreatSameLocationsAsOne; other text keeps the previous value.
		/// </summary>
		private int joptCapacityDegradationTreatSameLocationsAsOne;

		/// <summary>
		/// 0 for "FULL", 1 for "SELECTIVE", taken from JOpt.CostAssessment.AssessorType; other text
		/// keeps the previous value.
		/// </summary>
		private int jOptAssessorType;

		/// <summary>
		/// Set only by an exact "TRUE" or "FALSE" match, unlike the flags read with
		/// Boolean.parseBoolean, where any other text means false.
		/// </summary>
		private bool jOptCOAutoSyncJoptTime;

		private bool jOptCOActiveTimeTrigger;

		/// <summary>
		/// Constructor default 16.0, replaced by the double parsed from
		/// JOpt.ExternalStay.StayFreeHours.
		/// </summary>
		private double jOptExternalStayFreeHoursUntilCost;

		private double jOptWeightCompactAtBeginning;

		private double jOptWeightNodeCompactAtBeginning;

		private double jOptWeightTimeWindow;

		private double jOptWeightTotalDistance;

		private double jOptWeightRouteDistance;

		/// <summary>
		/// Exposed through the MaxDistanceExceeded accessors and filled from
		/// JOptWeight.DistanceExceeded.
		/// </summary>
		private double jOptWeightDistanceExceeded;

		private double jOptWeightMaxTimeExceeded;

		private double jOptWeightResourceLocationBias;

		private double jOptWeightRouteTime;

		private double jOptWeightColorCapacity;

		private double jOptWeightTotalTime;

		/// <summary>
		/// Constructor default 2.0; readInOptiValues replaces it from the key
		/// JOptWeight.TimeWindow.OfferedNodeCostMulitplier, whose spelling must match the map
		/// exactly.
		/// </summary>
		private double joptOfferedNodesCostMultiplierWhenViolatingTimeWindow;

		private double jOptWeightResourceActive;

		private double jOptWeightNodeType;

		private double jOptWeightExpertiseLevelPreference;

		private double jOptWeightPreferableResource;

		private double jOptWeightUnPreferableResource;

		private double jOptWeightRelationships;

		private double jOptWeightCapacity;

		private double jOptWeightUselessUnloadAll;

		private double jOptWeightWorkingTime;

		private double weightEarlyArrival;

		private double weightLateArrival;

		/// <summary>
		/// Exposed through getjOptWeightServiceHours and setjOptWeightServiceHours, and filled from
		/// JOptWeight.TimeWindow.ServiceHours.
		/// </summary>
		private double weightServiceHours;

		private double weightEarlyArrivalFirstNode;

		/// <summary>
		/// Filled from JOptWeight.ResourceRadiusDrivingDistance by direct assignment; the key names
		/// a radius while the field names a location.
		/// </summary>
		private double jOptWeightResourceLocationDrivingDistance;

		/// <summary>
		/// Filled from JOptWeight.ResourceRadiusDrivingTime by direct assignment.
		/// </summary>
		private double jOptWeightResourceLocationDrivingTime;

		private double jOptWeightZoneCode;

		private double jOptWeightNodeImportance;

		/// <summary>
		/// Always at least 1 once readInOptiValues finishes, because zero and negative parsed
		/// values are raised to 1; setjOptNumCPUCores itself does no such check.
		/// </summary>
		private int jOptNumCPUCores;

		private int jOptGenerationCount;

		/// <summary>
		/// Whole-number margin from JOpt.AutoFilter.LateArrivalMargin; Integer.parseInt rejects
		/// "5.0", so the margin text must be an integer.
		/// </summary>
		private int joptAutoFilterLateMargin;

		private int joptAutoFilterEarlyMargin;

		/// <summary>
		/// Whole-number margin from JOpt.AutoFilter.WorkingHoursExceedMargin; the AutoForceFilter
		/// margin below comes from a separate key.
		/// </summary>
		private int joptAutoFilterWorkingHoursExceedMargin;

		private int joptAutoForceFilterWorkingHoursExceedMargin;

		/// <summary>
		/// Whole-number margin from JOpt.AutoFilter.RouteDistanceExceedMargin; the AutoForceFilter
		/// margin below comes from a separate key.
		/// </summary>
		private int joptAutoFilterRouteDistanceExceedMargin;

		private int joptAutoForceFilterRouteDistanceExceedMargin;

		/// <summary>
		/// When true, readInOptiValues forces the core count to 1 whatever JOpt.NumCPUCores holds.
		/// </summary>
		private bool limitMulticore;

		private double jOptWeightAfterEndAnchor;

		/// <summary>
		/// Filled by readInSAValues from JOpt.Algorithm.PreOptimization.SA.NumIterations;
		/// constructor default 500000.
		/// </summary>
		private int joptNumIterations;

		/// <summary>
		/// Filled by readInSAValues from the SA CoolingRate key; constructor default 0.999985.
		/// </summary>
		private double joptRate;

		private double joptT0;

		/// <summary>
		/// Filled by readInSAValues from the key ending in NumRepetions; constructor default 1.
		/// </summary>
		private int joptNumRep;

		private double geOnProgressOutputPercentage;

		private double saOnProgressOutputPercentage;

		private int jOptPopulationSize;

		private bool jOptAssisted;

		/// <summary>
		/// Read through isInputPlausibilityCheck and written by setjOptInputPlausibilityCheck; the
		/// field, getter and setter each use a different name.
		/// </summary>
		private bool joptDoPlausibilityCheck;

		/// <summary>
		/// Read through isInputPlausibilityCapacityCheck and written by
		/// setjOptInputPlausibilityCapacityCheck.
		/// </summary>
		private bool joptDoPlausibilityCapacityCheck;

		/// <summary>
		/// Together with useAutoFilter, decides whether readInAutoFilterValues raises
		/// globalAutoFilterNecessary.
		/// </summary>
		private bool useSelectiveAutoFilter;

		private bool useSelectiveAutoFilterEarly;

		private bool useSelectiveAutoFilterLate;

		private bool useSelectiveAutoFilterDB;

		private bool useSelectiveAutoFilterResMis;

		private bool useSelectiveAutoFilterCondition;

		private bool useSelectiveAutoFilterRelation;

		private bool useSelectiveAutoFilterWHE;

		private bool useAutoFilter;

		/// <summary>
		/// readInAutoFilterValues only ever raises this flag; it is cleared only by the constructor
		/// or by an explicit setGlobalAutoFilterNecessary(false).
		/// </summary>
		private bool globalAutoFilterNecessary;

		private bool useSelectiveAutoFilterRD;

		private bool useSelectiveAutoFilterAA;

		private bool autoFilterCanDisableNodeProtection;

		private bool autoCreateIdlePillar;

		private bool joptEntityValidationCheck;

		private bool useStrictModeInLastAutoFilterExecution;

		private bool usePostOptimizationAfterStrictFiltering;

		/// <summary>
		/// Exposed as isUnlocatedIdleTime and setIsUnlocatedIdleTime and filled from
		/// JOpt.UnlocatedIdleTime; the field name differs from the accessors and the key.
		/// </summary>
		private bool isDelocatedIdleTime;

		/// <summary>
		/// Constructor default 10, replaced by an integer from
		/// JOpt.Algorithm.Operator.2Opt.Threshold in readInSAValues.
		/// </summary>
		private int operator2OptThreshold;

		private double jOptWeightDistanceVariationPattern;

		/// <summary>
		/// Constructor default 10.0, replaced by a direct parse of
		/// JOpt.JointVisitDuration.maxRadiusMeter in readInPopValues.
		/// </summary>
		private double jointVisitDurationMaxRadiusMeter;

		private double jointVisitDurationRouteTimeBonusFactor;

		private bool autoFilterTryAvoidSplittingJoinedClusters;

		private bool tryUsedCluster2Opt;

		private bool tryUsedClusterInsertion;

		/// <summary>
		/// Returns the field isDelocatedIdleTime; both names refer to the same flag.
		/// </summary>
		public virtual bool isUnlocatedIdleTime()
		{
			return isDelocatedIdleTime;
		}

		public virtual double getJointVisitDurationMaxRadiusMeter()
		{
			return jointVisitDurationMaxRadiusMeter;
		}

		public virtual int getJoptAutoFilterRouteDistanceExceedMargin()
		{
			return joptAutoFilterRouteDistanceExceedMargin;
		}

		public virtual int getJoptAutoFilterWorkingHoursExceedMargin()
		{
			return joptAutoFilterWorkingHoursExceedMargin;
		}

		public virtual bool isAutoFilterTryAvoidSplittingJoinedClusters()
		{
			return autoFilterTryAvoidSplittingJoinedClusters;
		}

		/// <summary>
		/// After a read pass this is true when JOpt.AutoFilter or JOpt.SelectiveAutoFilter parsed
		/// as true. For example, "false" and "TRUE" gives true. With both false it keeps whatever
		/// it held before the pass.
		/// </summary>
		public virtual bool isGlobalAutoFilterNecessary()
		{
			return globalAutoFilterNecessary;
		}

		public virtual bool isUseSelectiveAutoFilterRD()
		{
			return useSelectiveAutoFilterRD;
		}

		public virtual bool isUseSelectiveAutoFilterWHE()
		{
			return useSelectiveAutoFilterWHE;
		}

		public virtual double getWeightLateArrival()
		{
			return weightLateArrival;
		}

		public virtual double getjOptWeightNodeImportance()
		{
			return jOptWeightNodeImportance;
		}

		public virtual double getjOptWeightCapacity()
		{
			return jOptWeightCapacity;
		}

		public virtual double getjOptWeightUselessUnloadAll()
		{
			return jOptWeightUselessUnloadAll;
		}

		public virtual double getjOptWeightNodeType()
		{
			return jOptWeightNodeType;
		}

		public virtual double getJointVisitDurationRouteTimeBonusFactor()
		{
			return jointVisitDurationRouteTimeBonusFactor;
		}

		public virtual int getJoptAutoFilterEarlyMargin()
		{
			return joptAutoFilterEarlyMargin;
		}

		public virtual int getJoptAutoFilterLateMargin()
		{
			return joptAutoFilterLateMargin;
		}

		/// <summary>
		/// Returns the multiplier parsed from the key with the OfferedNodeCostMulitplier spelling,
		/// 2.0 until it is read.
		/// </summary>
		public virtual double getJoptOfferedNodesCostMultiplierWhenViolatingTimeWindow()
		{
			return joptOfferedNodesCostMultiplierWhenViolatingTimeWindow;
		}

		public virtual double getWeightEarlyArrival()
		{
			return weightEarlyArrival;
		}

		public virtual double getjOptWeightAfterEndAnchor()
		{
			return jOptWeightAfterEndAnchor;
		}

		public virtual double getjOptWeightNodeCompactAtBeginning()
		{
			return jOptWeightNodeCompactAtBeginning;
		}

		/// <summary>
		/// Reads weightServiceHours; the getter carries the jOpt prefix that the field lacks.
		/// </summary>
		public virtual double getjOptWeightServiceHours()
		{
			return weightServiceHours;
		}

		/// <summary>
		/// Also the source for TimeWindowWeightFormatter, so overriding this virtual getter in a
		/// subclass changes the registered function's text as well.
		/// </summary>
		public virtual double getjOptWeightTimeWindow()
		{
			return jOptWeightTimeWindow;
		}

		public virtual double getjOptWeightTotalTime()
		{
			return jOptWeightTotalTime;
		}

		public virtual double getjOptWeightWorkingTime()
		{
			return jOptWeightWorkingTime;
		}

		public virtual double getjOptWeightResourceLocationBias()
		{
			return jOptWeightResourceLocationBias;
		}

		public virtual double getjOptWeightRouteDistance()
		{
			return jOptWeightRouteDistance;
		}

		public virtual double getjOptWeightTotalDistance()
		{
			return jOptWeightTotalDistance;
		}

		public virtual double getjOptWeightColorCapacity()
		{
			return jOptWeightColorCapacity;
		}

		public virtual double getjOptWeightCompactAtBeginning()
		{
			return jOptWeightCompactAtBeginning;
		}

		/// <summary>
		/// Reads jOptWeightDistanceExceeded; the getter adds a Max that the field and the
		/// JOptWeight.DistanceExceeded key do not have.
		/// </summary>
		public virtual double getjOptWeightMaxDistanceExceeded()
		{
			return jOptWeightDistanceExceeded;
		}

		public virtual double getjOptWeightMaxTimeExceeded()
		{
			return jOptWeightMaxTimeExceeded;
		}

		public virtual double getjOptWeightResourceActive()
		{
			return jOptWeightResourceActive;
		}

		public virtual double getjOptWeightRouteTime()
		{
			return jOptWeightRouteTime;
		}

		/// <summary>
		/// Reads joptResourceWorkingTimeBalance, the one weight field whose name lacks Weight.
		/// </summary>
		public virtual double getjOptWeightResourceWorkingTimeBalance()
		{
			return joptResourceWorkingTimeBalance;
		}

		public virtual double getjOptWeightDistanceVariationPattern()
		{
			return jOptWeightDistanceVariationPattern;
		}

		/// <summary>
		/// At least 1 after readInOptiValues, but a direct setjOptNumCPUCores call afterwards can
		/// store any value, including 0.
		/// </summary>
		public virtual int getjOptNumCPUCores()
		{
			return jOptNumCPUCores;
		}

		public virtual bool isjOptAssisted()
		{
			return jOptAssisted;
		}

		/// <summary>
		/// Reads joptDoPlausibilityCapacityCheck, which is true from construction until
		/// JOpt.plausibility.doInputCheck.doCapacityCheck is parsed.
		/// </summary>
		public virtual bool isInputPlausibilityCapacityCheck()
		{
			return joptDoPlausibilityCapacityCheck;
		}

		public virtual bool isInputPlausibilityCheck()
		{
			return joptDoPlausibilityCheck;
		}

		/// <summary>
		/// Presets every field so an instance is usable before invokePropertyItems runs. Fields no
		/// pass touches, such as sampleSizeForSelection at 20, keep these values. So do the
		/// word-coded fields when the property text matches neither expected word: route type stays
		/// 0 (CLOSED) and assessor type stays 0 (FULL).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PropertyProviderHelper()
		{
			// Only this constructor and setSampleSizeForSelection ever assign this value.
			sampleSizeForSelection = 20;
			jOptAlgorithmType = 0;
			joptResourceWorkingTimeBalance = 0.0;
			jOptWeightDailyWorkingHours = 1.0;
			jOptWeightEnergyEfficiency = 0.0;
			jOptWeighBreak = 1.0;
			weightOvertime = 20;
			jOptWeightIdleTime = 0.0;
			jOptLimitedOX = 1;
			jOptFuzzyDemand = 0;
			// 1 is the encoding readInPopValues uses for "TRUE".
			jOptTimewindowIncludesServiceTime = 1;
			jOptOptimizationRule = 0;
			// 0 is the encoding readInPopValues uses for "CLOSED".
			jOptRouteType = 0;
			jOptWeightMandatoryResource = 1.0;
			joptCapacityDegradationTreatSameLocationsAsOne = 0;
			// 0 is the encoding readInOptiValues uses for "FULL".
			jOptAssessorType = 0;
			jOptCOAutoSyncJoptTime = false;
			jOptCOActiveTimeTrigger = false;
			jOptExternalStayFreeHoursUntilCost = 16.0;
			jOptWeightCompactAtBeginning = 1.0;
			jOptWeightNodeCompactAtBeginning = 0.0;
			jOptWeightTimeWindow = 1.0;
			jOptWeightTotalDistance = 1.0;
			jOptWeightRouteDistance = 1.0;
			jOptWeightDistanceExceeded = 10.0;
			jOptWeightMaxTimeExceeded = 100.0;
			jOptWeightResourceLocationBias = 0.0;
			jOptWeightRouteTime = 1.0;
			jOptWeightColorCapacity = 10.0;
			jOptWeightTotalTime = 1.0;
			joptOfferedNodesCostMultiplierWhenViolatingTimeWindow = 2.0;
			jOptWeightResourceActive = 0.0;
			jOptWeightNodeType = 1.0;
			jOptWeightExpertiseLevelPreference = 1.0;
			jOptWeightPreferableResource = 1.0;
			jOptWeightUnPreferableResource = 1.0;
			jOptWeightRelationships = 100.0;
			jOptWeightCapacity = 1.0;
			jOptWeightUselessUnloadAll = 1.0;
			jOptWeightWorkingTime = 5.0;
			weightEarlyArrival = 10.0;
			weightLateArrival = 100.0;
			weightServiceHours = 10.0;
			weightEarlyArrivalFirstNode = 1.0;
			jOptWeightResourceLocationDrivingDistance = 1.0;
			jOptWeightResourceLocationDrivingTime = 1.0;
			jOptWeightZoneCode = 10.0;
			jOptWeightNodeImportance = 1.0;
			// Replaced by the truncated JOpt.NumCPUCores value during reading, then raised to at
			// least 1.
			jOptNumCPUCores = 4;
			jOptGenerationCount = 10000;
			joptAutoFilterLateMargin = 0;
			joptAutoFilterEarlyMargin = 0;
			joptAutoFilterWorkingHoursExceedMargin = 0;
			joptAutoForceFilterWorkingHoursExceedMargin = 0;
			joptAutoFilterRouteDistanceExceedMargin = 0;
			joptAutoForceFilterRouteDistanceExceedMargin = 0;
			// Left false here, so the single-core override in readInOptiValues does not apply
			// unless this field is true when the pass runs.
			limitMulticore = false;
			// The largest weight default here, ten times the late-arrival and relationship
			// defaults of 100.0.
			jOptWeightAfterEndAnchor = 1000.0;
			joptNumIterations = 500000;
			joptRate = 0.999985;
			joptT0 = 10.0;
			joptNumRep = 1;
			geOnProgressOutputPercentage = 1.0;
			saOnProgressOutputPercentage = 1.0;
			jOptPopulationSize = 300;
			// Assisted mode and both plausibility checks start enabled; each is replaced by
			// Boolean.parseBoolean, so any property text other than a case-insensitive "true"
			// turns them off.
			jOptAssisted = true;
			joptDoPlausibilityCheck = true;
			joptDoPlausibilityCapacityCheck = true;
			useSelectiveAutoFilter = false;
			useSelectiveAutoFilterEarly = false;
			useSelectiveAutoFilterLate = false;
			useSelectiveAutoFilterDB = false;
			useSelectiveAutoFilterResMis = false;
			useSelectiveAutoFilterCondition = false;
			useSelectiveAutoFilterRelation = false;
			useSelectiveAutoFilterWHE = false;
			useAutoFilter = false;
			// Starts false; readInAutoFilterValues can only raise it.
			globalAutoFilterNecessary = false;
			useSelectiveAutoFilterRD = false;
			useSelectiveAutoFilterAA = false;
			autoFilterCanDisableNodeProtection = false;
			autoCreateIdlePillar = false;
			joptEntityValidationCheck = false;
			// Strict last execution and post-optimization after strict filtering both start true,
			// unlike the other auto-filter switches.
			useStrictModeInLastAutoFilterExecution = true;
			usePostOptimizationAfterStrictFiltering = true;
			isDelocatedIdleTime = false;
			operator2OptThreshold = 10;
			jOptWeightDistanceVariationPattern = 0.0;
			jointVisitDurationMaxRadiusMeter = 10.0;
			jointVisitDurationRouteTimeBonusFactor = 0.0;
			autoFilterTryAvoidSplittingJoinedClusters = false;
			tryUsedCluster2Opt = false;
			tryUsedClusterInsertion = false;
		}

		/// <summary>
		/// Loads all settings from a map of PropertyItem values keyed by property name. Every key
		/// the passes ask for must be present: for an absent key the map returns null, and the
		/// following getValidatedPropertyValue call fails and stops the whole method. Passes that
		/// ran before the failure keep their stored values, so a failure can leave the helper
		/// partly updated.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;)V")]
		public virtual void invokePropertyItems(Map propertyItems)
		{
			// Runs first; besides weights it parses the population size, core count, auto-filter
			// margins and word-coded switches, and registers most formatter functions.
			readInOptiValues(propertyItems);
			// Despite its name, readInOptiValues handles population size, assisted mode, the
			// plausibility flags and idle time, while readInPopValues handles the weights and most
			// other settings.
			readInPopValues(propertyItems);
			// Simulated-annealing parameters and the 2-opt threshold; these keys are independent
			// of the earlier passes.
			readInSAValues(propertyItems);
			// Must run as one pass because globalAutoFilterNecessary is decided from the two flags
			// parsed inside it.
			readInAutoFilterValues(propertyItems);
			// Only the entity-validation debug flag; a missing key here fails after all other
			// settings are already stored.
			readInEntityValidationManagerProperties(propertyItems);
		}

		public virtual double getWeightEarlyArrivalFirstNode()
		{
			return weightEarlyArrivalFirstNode;
		}

		public virtual double getjOptWeightExpertiseLevelPreference()
		{
			return jOptWeightExpertiseLevelPreference;
		}

		public virtual double getjOptWeightPreferableResource()
		{
			return jOptWeightPreferableResource;
		}

		public virtual double getjOptWeightRelationships()
		{
			return jOptWeightRelationships;
		}

		public virtual double getjOptWeightUnPreferableResource()
		{
			return jOptWeightUnPreferableResource;
		}

		public virtual double getjOptWeightZoneCode()
		{
			return jOptWeightZoneCode;
		}

		/// <summary>
		/// True only if JOpt.AutoFilter parsed as true; by itself it is enough to raise
		/// globalAutoFilterNecessary.
		/// </summary>
		public virtual bool isUseAutoFilter()
		{
			return useAutoFilter;
		}

		public virtual bool isUseSelectiveAutoFilter()
		{
			return useSelectiveAutoFilter;
		}

		/// <summary>
		/// The string parameter is unused; it exists so the method can be called from
		/// TimeWindowWeightFormatter.apply. The result is Java's Double.toString of the virtual
		/// getter, so 1.0 gives "1.0" and 0.1 gives "0.1".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatTimeWindowWeight(string ignored)
		{
			return Double.toString(getjOptWeightTimeWindow());
		}

		/// <summary>
		/// Text of the node-importance weight, for NodeImportanceWeightFormatter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatNodeImportanceWeight(string ignored)
		{
			return Double.toString(getjOptWeightNodeImportance());
		}

		/// <summary>
		/// Text of the route-distance weight; 1.0 by default gives "1.0".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatRouteDistanceWeight(string ignored)
		{
			return Double.toString(getjOptWeightRouteDistance());
		}

		/// <summary>
		/// Goes through getjOptWeightMaxDistanceExceeded, so the text is that of
		/// jOptWeightDistanceExceeded, "10.0" by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatMaxDistanceExceededWeight(string ignored)
		{
			return Double.toString(getjOptWeightMaxDistanceExceeded());
		}

		/// <summary>
		/// Text of jOptWeightMaxTimeExceeded, "100.0" by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatMaxTimeExceededWeight(string ignored)
		{
			return Double.toString(getjOptWeightMaxTimeExceeded());
		}

		/// <summary>
		/// Text of the resource-location-bias weight, "0.0" by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatResourceLocationBiasWeight(string ignored)
		{
			return Double.toString(getjOptWeightResourceLocationBias());
		}

		/// <summary>
		/// Text of the route-time weight, "1.0" by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatRouteTimeWeight(string ignored)
		{
			return Double.toString(getjOptWeightRouteTime());
		}

		/// <summary>
		/// Text of jOptWeightDistanceVariationPattern through its getter, "0.0" by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatDistanceVariationWeight(string ignored)
		{
			return Double.toString(getjOptWeightDistanceVariationPattern());
		}

		/// <summary>
		/// Text of the color-capacity weight, "10.0" by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatColorCapacityWeight(string ignored)
		{
			return Double.toString(getjOptWeightColorCapacity());
		}

		/// <summary>
		/// Text of the total-time weight, "1.0" by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatTotalTimeWeight(string ignored)
		{
			return Double.toString(getjOptWeightTotalTime());
		}

		/// <summary>
		/// Text of joptResourceWorkingTimeBalance through getjOptWeightResourceWorkingTimeBalance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatResourceWorkingTimeBalanceWeight(string ignored)
		{
			return Double.toString(getjOptWeightResourceWorkingTimeBalance());
		}

		/// <summary>
		/// Text of the resource-active weight, "0.0" by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatResourceActiveWeight(string ignored)
		{
			return Double.toString(getjOptWeightResourceActive());
		}

		/// <summary>
		/// Text of weightEarlyArrival through getWeightEarlyArrival, "10.0" by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatEarlyArrivalWeight(string ignored)
		{
			return Double.toString(getWeightEarlyArrival());
		}

		/// <summary>
		/// Text of the node-type weight, "1.0" by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatNodeTypeWeight(string ignored)
		{
			return Double.toString(getjOptWeightNodeType());
		}

		/// <summary>
		/// Text of jOptWeightExpertiseLevelPreference through its getter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatExpertiseLevelWeight(string ignored)
		{
			return Double.toString(getjOptWeightExpertiseLevelPreference());
		}

		/// <summary>
		/// Text of the preferable-resource weight.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatPreferableResourceWeight(string ignored)
		{
			return Double.toString(getjOptWeightPreferableResource());
		}

		/// <summary>
		/// Text of the unpreferable-resource weight.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatUnPreferableResourceWeight(string ignored)
		{
			return Double.toString(getjOptWeightUnPreferableResource());
		}

		/// <summary>
		/// Text of the working-time weight, "5.0" by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatWorkingTimeWeight(string ignored)
		{
			return Double.toString(getjOptWeightWorkingTime());
		}

		/// <summary>
		/// Text of jOptWeightCompactAtBeginning, the field filled from JOptWeight.CompactingFactor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatCompactAtBeginningWeight(string ignored)
		{
			return Double.toString(getjOptWeightCompactAtBeginning());
		}

		/// <summary>
		/// Text of jOptWeightNodeCompactAtBeginning, filled from JOptWeight.NodeCompactingFactor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatNodeCompactAtBeginningWeight(string ignored)
		{
			return Double.toString(getjOptWeightNodeCompactAtBeginning());
		}

		/// <summary>
		/// Text of the zone-code weight, "10.0" by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatZoneCodeWeight(string ignored)
		{
			return Double.toString(getjOptWeightZoneCode());
		}

		/// <summary>
		/// Text of weightLateArrival through getWeightLateArrival, "100.0" by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatLateArrivalWeight(string ignored)
		{
			return Double.toString(getWeightLateArrival());
		}

		/// <summary>
		/// Text of weightServiceHours through getjOptWeightServiceHours.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatServiceHoursWeight(string ignored)
		{
			return Double.toString(getjOptWeightServiceHours());
		}

		/// <summary>
		/// Text of weightEarlyArrivalFirstNode through its getter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatEarlyArrivalFirstNodeWeight(string ignored)
		{
			return Double.toString(getWeightEarlyArrivalFirstNode());
		}

		/// <summary>
		/// Text of the after-end-anchor weight, "1000.0" by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatAfterEndAnchorWeight(string ignored)
		{
			return Double.toString(getjOptWeightAfterEndAnchor());
		}

		/// <summary>
		/// Text of the relationships weight, "100.0" by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatRelationshipsWeight(string ignored)
		{
			return Double.toString(getjOptWeightRelationships());
		}

		/// <summary>
		/// Text of the total-distance weight, "1.0" by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatTotalDistanceWeight(string ignored)
		{
			return Double.toString(getjOptWeightTotalDistance());
		}

		/// <summary>
		/// Text of the capacity weight, "1.0" by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private string formatCapacityWeight(string ignored)
		{
			return Double.toString(getjOptWeightCapacity());
		}

		/// <summary>
		/// Parses every auto-filter switch with Boolean.parseBoolean, then derives
		/// globalAutoFilterNecessary from the master and selective switches. All fifteen keys are
		/// looked up in order, so a missing key stops the pass at that point, and the switches
		/// after it keep their old values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;)V")]
		private void readInAutoFilterValues(Map propertyItems)
		{
			// Boolean.parseBoolean is true only for "true" in any letter case: "TRUE" and "True"
			// give true, while "yes", "1", an empty string or null give false. No parse error can
			// occur here.
			setUseSelectiveAutoFilter(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.SelectiveAutoFilter")).getValidatedPropertyValue()));
			setUseSelectiveAutoFilterEarly(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.SelectiveAutoFilter.TimeWindow.Early")).getValidatedPropertyValue()));
			setUseSelectiveAutoFilterLate(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.SelectiveAutoFilter.TimeWindow.Late")).getValidatedPropertyValue()));
			setUseSelectiveAutoFilterDB(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.SelectiveAutoFilter.DoubleBooking")).getValidatedPropertyValue()));
			setUseSelectiveAutoFilterResMis(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.SelectiveAutoFilter.ResourceMismatch")).getValidatedPropertyValue()));
			setUseSelectiveAutoFilterCondition(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.SelectiveAutoFilter.NodeType")).getValidatedPropertyValue()));
			setUseSelectiveAutoFilterRelation(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.SelectiveAutoFilter.RelationShip")).getValidatedPropertyValue()));
			setUseSelectiveAutoFilterWHE(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.SelectiveAutoFilter.WorkingHoursExceeded")).getValidatedPropertyValue()));
			setUseSelectiveAutoFilterRD(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.SelectiveAutoFilter.MaximalRouteDistanceExceeded")).getValidatedPropertyValue()));
			setUseSelectiveAutoFilterAA(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.SelectiveAutoFilter.AfterEndAnchor")).getValidatedPropertyValue()));
			// The master switch; it is parsed after the selective ones but takes precedence in the
			// check below.
			setUseAutoFilter(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.AutoFilter")).getValidatedPropertyValue()));
			// Default true, so a property text of anything other than "true" turns strict
			// last-execution filtering off.
			setUseStrictModeInLastAutoFilterExecution(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.AutoFilter.useStrictFilterOnLastExecution")).getValidatedPropertyValue()));
			setUsePostOptimizationAfterStrictFiltering(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.AutoFilter.usePostOptimizationAfterStrictFiltering")).getValidatedPropertyValue()));
			setAutoFilterCanDisableNodeProtection(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.AutoFilter.canDisableNodeProtection")).getValidatedPropertyValue()));
			setAutoFilterTryAvoidSplittingJoinedClusters(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.AutoFilter.tryAvoidSplittingJoinedClusters")).getValidatedPropertyValue()));
			// Either switch raises the flag. For example, AutoFilter "false" with
			// SelectiveAutoFilter "true" still sets it. Neither branch ever sets false, so a true
			// left over from an earlier pass or setter survives a re-read with both switches off.
			if (isUseAutoFilter())
			{
				setGlobalAutoFilterNecessary(true);
			}
			else if (isUseSelectiveAutoFilter())
			{
				setGlobalAutoFilterNecessary(true);
			}
		}

		/// <summary>
		/// Reads the single debug flag JOpt.EntityValidation.Debug into joptEntityValidationCheck;
		/// text other than "true" turns it off.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;)V")]
		private void readInEntityValidationManagerProperties(Map propertyItems)
		{
			setjOptEntityValidationCheck(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.EntityValidation.Debug")).getValidatedPropertyValue()));
		}

		/// <summary>
		/// Reads population size, assisted mode, both plausibility checks and the
		/// unlocated-idle-time flag. The population size goes through Integer.parseInt, so "300"
		/// works while "300.0" throws and stops the rest of invokePropertyItems.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;)V")]
		private void readInOptiValues(Map propertyItems)
		{
			// Integer.parseInt accepts only whole numbers with an optional sign; the value is
			// stored without range checks, so 0 or negative sizes pass through unchanged.
			setjOptPopulationSize(Integer.parseInt(((PropertyItem)propertyItems.get((object)"JOpt.JOptPopulationSize")).getValidatedPropertyValue()));
			setjOptAssisted(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.Assisted")).getValidatedPropertyValue()));
			// The general check and the capacity check are separate keys; turning the first off
			// does not change the second.
			setjOptInputPlausibilityCheck(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.plausibility.doInputCheck")).getValidatedPropertyValue()));
			setjOptInputPlausibilityCapacityCheck(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.plausibility.doInputCheck.doCapacityCheck")).getValidatedPropertyValue()));
			// Writes isDelocatedIdleTime through setIsUnlocatedIdleTime.
			setIsUnlocatedIdleTime(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.UnlocatedIdleTime")).getValidatedPropertyValue()));
		}

		/// <summary>
		/// Parses nearly all weights and the remaining switches, counts and margins. Most weights
		/// follow one step pattern: parse the item's validated text as a double, store it with the
		/// setter, then register a formatter on the same item so it can read the stored value back
		/// as text. Double.parseDouble accepts forms such as "2", "2.5" and "1e3", and rejects a
		/// comma decimal such as "2,5", which stops the pass.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;)V")]
		private void readInPopValues(Map propertyItems)
		{
			// Parsed as an integer and assigned directly, with no setter.
			jOptLimitedOX = Integer.parseInt(((PropertyItem)propertyItems.get((object)"JOpt.Algorithm.LimitedOX")).getValidatedPropertyValue());
			// The text is compared with exact upper-case words. "TRUE" gives 1 and "FALSE" gives
			// 0, while "true" matches neither and keeps the previous value; this differs from the
			// Boolean.parseBoolean flags.
			string validatedPropertyValue = ((PropertyItem)propertyItems.get((object)"JOpt.TimewindowIncludesServiceTime")).getValidatedPropertyValue();
			if (validatedPropertyValue.Equals("TRUE"))
			{
				jOptTimewindowIncludesServiceTime = 1;
			}
			else if (validatedPropertyValue.Equals(FALSE_TAG))
			{
				jOptTimewindowIncludesServiceTime = 0;
			}
			// The joint-visit radius and bonus factor are assigned directly, without setters or
			// formatters.
			jointVisitDurationMaxRadiusMeter = Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOpt.JointVisitDuration.maxRadiusMeter")).getValidatedPropertyValue());
			jointVisitDurationRouteTimeBonusFactor = Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOpt.JointVisitDuration.routeTimeBonusFactor")).getValidatedPropertyValue());
			// The weight is stored before its formatter is registered. Since the formatter reads
			// the field when applied, the order only matters if the item applies the function
			// during registration.
			setjOptWeightTimeWindow(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.TimeWindow")).getValidatedPropertyValue()));
			// A fresh formatter per key; the variable is reused for each following registration,
			// and each item keeps its own instance.
			Function function = new TimeWindowWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.TimeWindow")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightNodeImportance(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.NodeImportance")).getValidatedPropertyValue()));
			function = new NodeImportanceWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.NodeImportance")).addGetterFunctionForSynchedStringValue(function);
			setWeightEarlyArrival(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.TimeWindow.TimeWindowEarlyFactor")).getValidatedPropertyValue()));
			function = new EarlyArrivalWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.TimeWindow.TimeWindowEarlyFactor")).addGetterFunctionForSynchedStringValue(function);
			setWeightLateArrival(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.TimeWindow.TimeWindowLateFactor")).getValidatedPropertyValue()));
			function = new LateArrivalWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.TimeWindow.TimeWindowLateFactor")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightServiceHours(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.TimeWindow.ServiceHours")).getValidatedPropertyValue()));
			function = new ServiceHoursWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.TimeWindow.ServiceHours")).addGetterFunctionForSynchedStringValue(function);
			setWeightEarlyArrivalFirstNode(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.TimeWindow.TimeWindowEarlyFactorAtFirstNode")).getValidatedPropertyValue()));
			function = new EarlyArrivalFirstNodeWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.TimeWindow.TimeWindowEarlyFactorAtFirstNode")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightAfterEndAnchor(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.TimeWindow.AfterEndPillarAnchor")).getValidatedPropertyValue()));
			function = new AfterEndAnchorWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.TimeWindow.AfterEndPillarAnchor")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightRelationships(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.Relationships")).getValidatedPropertyValue()));
			function = new RelationshipsWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.Relationships")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightTotalDistance(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.TotalDistance")).getValidatedPropertyValue()));
			function = new TotalDistanceWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.TotalDistance")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightCapacity(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.Capacity")).getValidatedPropertyValue()));
			function = new CapacityWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.Capacity")).addGetterFunctionForSynchedStringValue(function);
			// This weight is stored without registering a formatter on
			// JOptWeight.UselessUnloadAllVisitation.
			setjOptWeightUselessUnloadAll(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.UselessUnloadAllVisitation")).getValidatedPropertyValue()));
			setjOptWeightRouteDistance(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.RouteDistance")).getValidatedPropertyValue()));
			function = new RouteDistanceWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.RouteDistance")).addGetterFunctionForSynchedStringValue(function);
			// The setter writes jOptWeightDistanceExceeded and returns it; the returned value is
			// not used here.
			setjOptWeightMaxDistanceExceeded(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.DistanceExceeded")).getValidatedPropertyValue()));
			function = new MaxDistanceExceededWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.DistanceExceeded")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightMaxTimeExceeded(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.TimeExceeded")).getValidatedPropertyValue()));
			function = new MaxTimeExceededWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.TimeExceeded")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightResourceLocationBias(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.ResourceLocationBias")).getValidatedPropertyValue()));
			function = new ResourceLocationBiasWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.ResourceLocationBias")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightRouteTime(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.RouteTime")).getValidatedPropertyValue()));
			function = new RouteTimeWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.RouteTime")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightDistanceVariationPattern(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.DistanceVariationPattern")).getValidatedPropertyValue()));
			function = new DistanceVariationWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.DistanceVariationPattern")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightColorCapacity(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.ColorCapacity")).getValidatedPropertyValue()));
			function = new ColorCapacityWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.ColorCapacity")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightTotalTime(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.TotalTime")).getValidatedPropertyValue()));
			function = new TotalTimeWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.TotalTime")).addGetterFunctionForSynchedStringValue(function);
			// The two driving weights and the break weight are assigned straight to their fields.
			jOptWeightResourceLocationDrivingDistance = Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.ResourceRadiusDrivingDistance")).getValidatedPropertyValue());
			jOptWeightResourceLocationDrivingTime = Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.ResourceRadiusDrivingTime")).getValidatedPropertyValue());
			jOptWeighBreak = Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.Break")).getValidatedPropertyValue());
			setjOptWeightResourceWorkingTimeBalance(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.ResourceWorkingTimeBalance")).getValidatedPropertyValue()));
			function = new ResourceWorkingTimeBalanceWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.ResourceWorkingTimeBalance")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightResourceActive(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.ResourceActive")).getValidatedPropertyValue()));
			function = new ResourceActiveWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.ResourceActive")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightNodeType(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.NodeType")).getValidatedPropertyValue()));
			function = new NodeTypeWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.NodeType")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightExpertiseLevelPreference(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.ExpertiseLevelPreference")).getValidatedPropertyValue()));
			function = new ExpertiseLevelWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.ExpertiseLevelPreference")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightPreferableResource(getjOptWeightNodeType());
			setjOptWeightUnPreferableResource(getjOptWeightNodeType());
			jOptWeightMandatoryResource = getjOptWeightNodeType();
			// The preferable and unpreferable weights end up holding the doubles parsed from their
			// own keys, each with its own formatter.
			setjOptWeightPreferableResource(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.PreferableResource")).getValidatedPropertyValue()));
			function = new PreferableResourceWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.PreferableResource")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightUnPreferableResource(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.UnPreferableResource")).getValidatedPropertyValue()));
			function = new UnPreferableResourceWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.UnPreferableResource")).addGetterFunctionForSynchedStringValue(function);
			// Assigned directly from JOptWeight.MandatoryResource; no formatter is registered for
			// it.
			jOptWeightMandatoryResource = Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.MandatoryResource")).getValidatedPropertyValue());
			// Reset on every pass, so a value stored by other means does not survive a re-read.
			jOptOptimizationRule = 0;
			// "CLOSED" maps to 0 and "OPEN" to 1, case-sensitively; any other text leaves the
			// route type as it was.
			validatedPropertyValue = ((PropertyItem)propertyItems.get((object)"JOpt.RouteType")).getValidatedPropertyValue();
			if (validatedPropertyValue.Equals("CLOSED"))
			{
				jOptRouteType = 0;
			}
			else if (validatedPropertyValue.Equals("OPEN"))
			{
				jOptRouteType = 1;
			}
			// The working-time, compacting and zone-code weights follow the same parse, store and
			// register pattern as the weights above.
			setjOptWeightWorkingTime(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.WorkingTime")).getValidatedPropertyValue()));
			function = new WorkingTimeWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.WorkingTime")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightCompactAtBeginning(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.CompactingFactor")).getValidatedPropertyValue()));
			function = new CompactAtBeginningWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.CompactingFactor")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightNodeCompactAtBeginning(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.NodeCompactingFactor")).getValidatedPropertyValue()));
			function = new NodeCompactAtBeginningWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.NodeCompactingFactor")).addGetterFunctionForSynchedStringValue(function);
			setjOptWeightZoneCode(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.ZoneCode")).getValidatedPropertyValue()));
			function = new ZoneCodeWeightFormatter(this);
			((PropertyItem)propertyItems.get((object)"JOptWeight.ZoneCode")).addGetterFunctionForSynchedStringValue(function);
			// The generation count is an integer parse; a value such as "1e4" fails here even
			// though the double-valued keys would accept it.
			setjOptGenerationCount(Integer.parseInt(((PropertyItem)propertyItems.get((object)"JOptExitCondition.JOptGenerationCount")).getValidatedPropertyValue()));
			setGeOnProgressOutputPercentage(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOpt.Algorithm.GE.OnProgressOutPercentage")).getValidatedPropertyValue()));
			// The four margin keys and their two AutoForceFilter counterparts are separate
			// properties and are stored independently; none of them is checked against the others.
			setJoptAutoFilterLateMargin(Integer.parseInt(((PropertyItem)propertyItems.get((object)"JOpt.AutoFilter.LateArrivalMargin")).getValidatedPropertyValue()));
			setJoptAutoFilterEarlyMargin(Integer.parseInt(((PropertyItem)propertyItems.get((object)"JOpt.AutoFilter.EarlyArrivalMargin")).getValidatedPropertyValue()));
			setJoptAutoFilterWorkingHoursExceedMargin(Integer.parseInt(((PropertyItem)propertyItems.get((object)"JOpt.AutoFilter.WorkingHoursExceedMargin")).getValidatedPropertyValue()));
			setJoptAutoForceFilterWorkingHoursExceedMargin(Integer.parseInt(((PropertyItem)propertyItems.get((object)"JOpt.AutoForceFilter.WorkingHoursExceedMargin")).getValidatedPropertyValue()));
			setJoptAutoFilterRouteDistanceExceedMargin(Integer.parseInt(((PropertyItem)propertyItems.get((object)"JOpt.AutoFilter.RouteDistanceExceedMargin")).getValidatedPropertyValue()));
			setJoptAutoForceFilterRouteDistanceExceedMargin(Integer.parseInt(((PropertyItem)propertyItems.get((object)"JOpt.AutoForceFilter.RouteDistanceExceedMargin")).getValidatedPropertyValue()));
			// Parsed as a double and truncated toward zero by intValue, so "4" gives 4, "3.9"
			// gives 3 and "0.5" gives 0, which the check below then raises to 1.
			setjOptNumCPUCores(Double.valueOf(((PropertyItem)propertyItems.get((object)"JOpt.NumCPUCores")).getValidatedPropertyValue()).intValue());
			setAutoCreateIdlePillar(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.PillarGeneration.AutoCreateIdlePillars")).getValidatedPropertyValue()));
			// Runs before the lower-bound check, so when limitMulticore is true the result is
			// always exactly 1.
			if (limitMulticore)
			{
				setjOptNumCPUCores(1);
			}
			// Keeps the core count positive: a parsed 0 or -2 becomes 1.
			if (getjOptNumCPUCores() <= 0)
			{
				setjOptNumCPUCores(1);
			}
			// Integer parse of JOpt.FuzzyDemand, assigned directly.
			jOptFuzzyDemand = Integer.parseInt(((PropertyItem)propertyItems.get((object)"JOpt.FuzzyDemand")).getValidatedPropertyValue());
			// Same exact TRUE/FALSE word test as the service-time switch, stored as 1 or 0.
			validatedPropertyValue = ((PropertyItem)propertyItems.get((object)"JOpt.CapacityDegradation.TreatSameLocationsAsOne")).getValidatedPropertyValue();
			if (validatedPropertyValue.Equals("TRUE"))
			{
				joptCapacityDegradationTreatSameLocationsAsOne = 1;
			}
			else if (validatedPropertyValue.Equals(FALSE_TAG))
			{
				joptCapacityDegradationTreatSameLocationsAsOne = 0;
			}
			// "FULL" maps to 0 and "SELECTIVE" to 1; other text keeps the assessor type unchanged.
			validatedPropertyValue = ((PropertyItem)propertyItems.get((object)"JOpt.CostAssessment.AssessorType")).getValidatedPropertyValue();
			if (validatedPropertyValue.Equals("FULL"))
			{
				jOptAssessorType = 0;
			}
			else if (validatedPropertyValue.Equals("SELECTIVE"))
			{
				jOptAssessorType = 1;
			}
			// This switch and the active-time trigger below are bools, but they still use exact
			// word matching, so only "TRUE" sets them and only "FALSE" clears them.
			validatedPropertyValue = ((PropertyItem)propertyItems.get((object)"JOpt.CO.AutoSyncJoptTime")).getValidatedPropertyValue();
			if (validatedPropertyValue.Equals("TRUE"))
			{
				jOptCOAutoSyncJoptTime = true;
			}
			else if (validatedPropertyValue.Equals(FALSE_TAG))
			{
				jOptCOAutoSyncJoptTime = false;
			}
			validatedPropertyValue = ((PropertyItem)propertyItems.get((object)"JOpt.CO.ActiveTimeTrigger")).getValidatedPropertyValue();
			if (validatedPropertyValue.Equals("TRUE"))
			{
				jOptCOActiveTimeTrigger = true;
			}
			else if (validatedPropertyValue.Equals(FALSE_TAG))
			{
				jOptCOActiveTimeTrigger = false;
			}
			// Direct double parse; the constructor's 16.0 is replaced on every successful pass.
			jOptExternalStayFreeHoursUntilCost = Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOpt.ExternalStay.StayFreeHours")).getValidatedPropertyValue());
			// The key is spelled OfferedNodeCostMulitplier, and the map must contain exactly that
			// spelling.
			setJoptOfferedNodesCostMultiplierWhenViolatingTimeWindow(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOptWeight.TimeWindow.OfferedNodeCostMulitplier")).getValidatedPropertyValue()));
			// The two cluster switches are read with Boolean.parseBoolean, so only a
			// case-insensitive "true" enables them.
			setTryUsedCluster2Opt(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.Algorithm.tryUseCluster2Opt")).getValidatedPropertyValue()));
			setTryUsedClusterInsertion(Boolean.parseBoolean(((PropertyItem)propertyItems.get((object)"JOpt.Algorithm.tryUseClusterInsertion")).getValidatedPropertyValue()));
		}

		/// <summary>
		/// Reads the simulated-annealing settings and the 2-opt threshold. The integer keys use
		/// Integer.parseInt and the temperature, rate and progress keys use Double.parseDouble; no
		/// ranges are checked, so a rate above 1 or a negative iteration count is stored as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;)V")]
		private void readInSAValues(Map propertyItems)
		{
			// Whole-number iteration count; "500000" works while "5e5" throws here.
			setJoptNumIterations(Integer.parseInt(((PropertyItem)propertyItems.get((object)"JOpt.Algorithm.PreOptimization.SA.NumIterations")).getValidatedPropertyValue()));
			setJoptT0(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOpt.Algorithm.PreOptimization.SA.StartingTemperature")).getValidatedPropertyValue()));
			setJoptRate(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOpt.Algorithm.PreOptimization.SA.CoolingRate")).getValidatedPropertyValue()));
			// The key is spelled NumRepetions, and the map entry must match it exactly.
			setJoptNumRep(Integer.parseInt(((PropertyItem)propertyItems.get((object)"JOpt.Algorithm.PreOptimization.SA.NumRepetions")).getValidatedPropertyValue()));
			setSaOnProgressOutputPercentage(Double.parseDouble(((PropertyItem)propertyItems.get((object)"JOpt.Algorithm.PreOptimization.SA.OnProgressOutPercentage")).getValidatedPropertyValue()));
			// Integer threshold for the 2-opt operator, read last; a failure here leaves the SA
			// values already stored.
			setOperator2OptThreshold(Integer.parseInt(((PropertyItem)propertyItems.get((object)"JOpt.Algorithm.Operator.2Opt.Threshold")).getValidatedPropertyValue()));
		}

		public virtual void setAutoCreateIdlePillar(bool value)
		{
			autoCreateIdlePillar = value;
		}

		public virtual void setAutoFilterCanDisableNodeProtection(bool value)
		{
			autoFilterCanDisableNodeProtection = value;
		}

		public virtual void setAutoFilterTryAvoidSplittingJoinedClusters(bool value)
		{
			autoFilterTryAvoidSplittingJoinedClusters = value;
		}

		public virtual void setGeOnProgressOutputPercentage(double value)
		{
			geOnProgressOutputPercentage = value;
		}

		/// <summary>
		/// The only way to clear the flag after a read pass, since readInAutoFilterValues only sets
		/// it to true.
		/// </summary>
		public virtual void setGlobalAutoFilterNecessary(bool value)
		{
			globalAutoFilterNecessary = value;
		}

		/// <summary>
		/// Writes the field isDelocatedIdleTime; the accessors use the Unlocated name.
		/// </summary>
		public virtual void setIsUnlocatedIdleTime(bool value)
		{
			isDelocatedIdleTime = value;
		}

		public virtual void setJoptAutoFilterEarlyMargin(int value)
		{
			joptAutoFilterEarlyMargin = value;
		}

		public virtual void setJoptAutoFilterLateMargin(int value)
		{
			joptAutoFilterLateMargin = value;
		}

		public virtual void setJoptAutoFilterRouteDistanceExceedMargin(int value)
		{
			joptAutoFilterRouteDistanceExceedMargin = value;
		}

		public virtual void setJoptAutoFilterWorkingHoursExceedMargin(int value)
		{
			joptAutoFilterWorkingHoursExceedMargin = value;
		}

		public virtual void setJoptAutoForceFilterRouteDistanceExceedMargin(int value)
		{
			joptAutoForceFilterRouteDistanceExceedMargin = value;
		}

		public virtual void setJoptAutoForceFilterWorkingHoursExceedMargin(int value)
		{
			joptAutoForceFilterWorkingHoursExceedMargin = value;
		}

		public virtual void setJoptNumIterations(int value)
		{
			joptNumIterations = value;
		}

		public virtual void setJoptNumRep(int value)
		{
			joptNumRep = value;
		}

		public virtual void setJoptOfferedNodesCostMultiplierWhenViolatingTimeWindow(double value)
		{
			joptOfferedNodesCostMultiplierWhenViolatingTimeWindow = value;
		}

		public virtual void setJoptRate(double value)
		{
			joptRate = value;
		}

		public virtual void setJoptT0(double value)
		{
			joptT0 = value;
		}

		public virtual void setOperator2OptThreshold(int value)
		{
			operator2OptThreshold = value;
		}

		public virtual void setSaOnProgressOutputPercentage(double value)
		{
			saOnProgressOutputPercentage = value;
		}

		public virtual void setTryUsedCluster2Opt(bool value)
		{
			tryUsedCluster2Opt = value;
		}

		public virtual void setTryUsedClusterInsertion(bool value)
		{
			tryUsedClusterInsertion = value;
		}

		public virtual void setUseAutoFilter(bool value)
		{
			useAutoFilter = value;
		}

		public virtual void setUsePostOptimizationAfterStrictFiltering(bool value)
		{
			usePostOptimizationAfterStrictFiltering = value;
		}

		public virtual void setUseSelectiveAutoFilter(bool value)
		{
			useSelectiveAutoFilter = value;
		}

		public virtual void setUseSelectiveAutoFilterAA(bool value)
		{
			useSelectiveAutoFilterAA = value;
		}

		public virtual void setUseSelectiveAutoFilterCondition(bool value)
		{
			useSelectiveAutoFilterCondition = value;
		}

		public virtual void setUseSelectiveAutoFilterDB(bool value)
		{
			useSelectiveAutoFilterDB = value;
		}

		public virtual void setUseSelectiveAutoFilterEarly(bool value)
		{
			useSelectiveAutoFilterEarly = value;
		}

		public virtual void setUseSelectiveAutoFilterLate(bool value)
		{
			useSelectiveAutoFilterLate = value;
		}

		public virtual void setUseSelectiveAutoFilterRD(bool value)
		{
			useSelectiveAutoFilterRD = value;
		}

		public virtual void setUseSelectiveAutoFilterRelation(bool value)
		{
			useSelectiveAutoFilterRelation = value;
		}

		public virtual void setUseSelectiveAutoFilterResMis(bool value)
		{
			useSelectiveAutoFilterResMis = value;
		}

		public virtual void setUseSelectiveAutoFilterWHE(bool value)
		{
			useSelectiveAutoFilterWHE = value;
		}

		public virtual void setUseStrictModeInLastAutoFilterExecution(bool value)
		{
			useStrictModeInLastAutoFilterExecution = value;
		}

		/// <summary>
		/// Returns the value it stored, so a caller can store a value and use it in one expression,
		/// e.g. setWeightEarlyArrival(12.0) returns 12.0.
		/// </summary>
		public virtual double setWeightEarlyArrival(double value)
		{
			weightEarlyArrival = value;
			return value;
		}

		public virtual double setWeightEarlyArrivalFirstNode(double value)
		{
			weightEarlyArrivalFirstNode = value;
			return value;
		}

		public virtual double setWeightLateArrival(double value)
		{
			weightLateArrival = value;
			return value;
		}

		public virtual void setjOptAssisted(bool value)
		{
			jOptAssisted = value;
		}

		public virtual void setjOptEntityValidationCheck(bool value)
		{
			joptEntityValidationCheck = value;
		}

		public virtual void setjOptGenerationCount(int value)
		{
			jOptGenerationCount = value;
		}

		public virtual void setjOptInputPlausibilityCapacityCheck(bool value)
		{
			joptDoPlausibilityCapacityCheck = value;
		}

		public virtual void setjOptInputPlausibilityCheck(bool value)
		{
			joptDoPlausibilityCheck = value;
		}

		/// <summary>
		/// Stores the value as given; the lower bound of 1 is applied only inside readInOptiValues.
		/// </summary>
		public virtual void setjOptNumCPUCores(int value)
		{
			jOptNumCPUCores = value;
		}

		public virtual void setjOptPopulationSize(int value)
		{
			jOptPopulationSize = value;
		}

		public virtual void setjOptWeightAfterEndAnchor(double value)
		{
			jOptWeightAfterEndAnchor = value;
		}

		public virtual void setjOptWeightCapacity(double value)
		{
			jOptWeightCapacity = value;
		}

		public virtual void setjOptWeightColorCapacity(double value)
		{
			jOptWeightColorCapacity = value;
		}

		public virtual void setjOptWeightCompactAtBeginning(double value)
		{
			jOptWeightCompactAtBeginning = value;
		}

		public virtual void setjOptWeightDistanceVariationPattern(double value)
		{
			jOptWeightDistanceVariationPattern = value;
		}

		public virtual void setjOptWeightExpertiseLevelPreference(double value)
		{
			jOptWeightExpertiseLevelPreference = value;
		}

		/// <summary>
		/// Writes jOptWeightDistanceExceeded and returns the field just written, so the result
		/// equals the argument.
		/// </summary>
		public virtual double setjOptWeightMaxDistanceExceeded(double value)
		{
			jOptWeightDistanceExceeded = value;
			return jOptWeightDistanceExceeded;
		}

		/// <summary>
		/// Writes jOptWeightMaxTimeExceeded and returns the field just written, equal to the
		/// argument.
		/// </summary>
		public virtual double setjOptWeightMaxTimeExceeded(double value)
		{
			jOptWeightMaxTimeExceeded = value;
			return jOptWeightMaxTimeExceeded;
		}

		public virtual void setjOptWeightNodeCompactAtBeginning(double value)
		{
			jOptWeightNodeCompactAtBeginning = value;
		}

		public virtual double setjOptWeightNodeImportance(double value)
		{
			jOptWeightNodeImportance = value;
			return value;
		}

		public virtual void setjOptWeightNodeType(double value)
		{
			jOptWeightNodeType = value;
		}

		public virtual void setjOptWeightPreferableResource(double value)
		{
			jOptWeightPreferableResource = value;
		}

		public virtual void setjOptWeightRelationships(double value)
		{
			jOptWeightRelationships = value;
		}

		public virtual void setjOptWeightResourceActive(double value)
		{
			jOptWeightResourceActive = value;
		}

		public virtual double setjOptWeightResourceLocationBias(double value)
		{
			jOptWeightResourceLocationBias = value;
			return value;
		}

		/// <summary>
		/// Writes joptResourceWorkingTimeBalance, the field behind the ResourceWorkingTimeBalance
		/// accessors and formatter.
		/// </summary>
		public virtual void setjOptWeightResourceWorkingTimeBalance(double value)
		{
			joptResourceWorkingTimeBalance = value;
		}

		public virtual double setjOptWeightRouteDistance(double value)
		{
			jOptWeightRouteDistance = value;
			return value;
		}

		public virtual double setjOptWeightRouteTime(double value)
		{
			jOptWeightRouteTime = value;
			return value;
		}

		/// <summary>
		/// Writes weightServiceHours and returns the value; the registered
		/// ServiceHoursWeightFormatter reports it from then on.
		/// </summary>
		public virtual double setjOptWeightServiceHours(double value)
		{
			weightServiceHours = value;
			return value;
		}

		/// <summary>
		/// Returns the stored value; afterwards TimeWindowWeightFormatter renders it, e.g. 2.5 as
		/// "2.5".
		/// </summary>
		public virtual double setjOptWeightTimeWindow(double value)
		{
			jOptWeightTimeWindow = value;
			return value;
		}

		public virtual double setjOptWeightTotalDistance(double value)
		{
			jOptWeightTotalDistance = value;
			return value;
		}

		public virtual double setjOptWeightTotalTime(double value)
		{
			jOptWeightTotalTime = value;
			return value;
		}

		public virtual void setjOptWeightUnPreferableResource(double value)
		{
			jOptWeightUnPreferableResource = value;
		}

		public virtual void setjOptWeightUselessUnloadAll(double value)
		{
			jOptWeightUselessUnloadAll = value;
		}

		public virtual void setjOptWeightWorkingTime(double value)
		{
			jOptWeightWorkingTime = value;
		}

		public virtual void setjOptWeightZoneCode(double value)
		{
			jOptWeightZoneCode = value;
		}

		public virtual bool isUseSelectiveAutoFilterAA()
		{
			return useSelectiveAutoFilterAA;
		}

		public virtual int getJoptAutoForceFilterWorkingHoursExceedMargin()
		{
			return joptAutoForceFilterWorkingHoursExceedMargin;
		}

		public virtual int getJoptAutoForceFilterRouteDistanceExceedMargin()
		{
			return joptAutoForceFilterRouteDistanceExceedMargin;
		}

		public virtual bool isUseSelectiveAutoFilterCondition()
		{
			return useSelectiveAutoFilterCondition;
		}

		public virtual bool isUseSelectiveAutoFilterLate()
		{
			return useSelectiveAutoFilterLate;
		}

		public virtual bool isUseSelectiveAutoFilterDB()
		{
			return useSelectiveAutoFilterDB;
		}

		public virtual bool isUseSelectiveAutoFilterEarly()
		{
			return useSelectiveAutoFilterEarly;
		}

		public virtual bool isUseSelectiveAutoFilterResMis()
		{
			return useSelectiveAutoFilterResMis;
		}

		public virtual bool isUseSelectiveAutoFilterRelation()
		{
			return useSelectiveAutoFilterRelation;
		}

		public virtual int getjOptPopulationSize()
		{
			return jOptPopulationSize;
		}

		/// <summary>
		/// Stays at the constructor's 20 unless setSampleSizeForSelection is called, since no
		/// property key feeds it.
		/// </summary>
		public virtual int getSampleSizeForSelection()
		{
			return sampleSizeForSelection;
		}

		public virtual void setSampleSizeForSelection(int value)
		{
			sampleSizeForSelection = value;
		}

		public virtual int getjOptGenerationCount()
		{
			return jOptGenerationCount;
		}

		public virtual int getJoptNumIterations()
		{
			return joptNumIterations;
		}

		public virtual double getJoptT0()
		{
			return joptT0;
		}

		public virtual double getJoptRate()
		{
			return joptRate;
		}

		public virtual int getJoptNumRep()
		{
			return joptNumRep;
		}

		public virtual bool isAutoCreateIdlePillar()
		{
			return autoCreateIdlePillar;
		}

		public virtual bool isjOptEntityValidationCheck()
		{
			return joptEntityValidationCheck;
		}

		public virtual bool isUseStrictModeInLastAutoFilterExecution()
		{
			return useStrictModeInLastAutoFilterExecution;
		}

		public virtual bool isUsePostOptimizationAfterStrictFiltering()
		{
			return usePostOptimizationAfterStrictFiltering;
		}

		public virtual bool isAutoFilterCanDisableNodeProtection()
		{
			return autoFilterCanDisableNodeProtection;
		}

		/// <summary>
		/// Returns the weight filled from JOptWeight.ResourceRadiusDrivingDistance, 1.0 by default.
		/// </summary>
		public virtual double getjOptWeightResourceLocationDrivingDistance()
		{
			return jOptWeightResourceLocationDrivingDistance;
		}

		public virtual void setjOptWeightResourceLocationDrivingDistance(double value)
		{
			jOptWeightResourceLocationDrivingDistance = value;
		}

		/// <summary>
		/// Returns the weight filled from JOptWeight.ResourceRadiusDrivingTime, 1.0 by default.
		/// </summary>
		public virtual double getjOptWeightResourceLocationDrivingTime()
		{
			return jOptWeightResourceLocationDrivingTime;
		}

		public virtual void setjOptWeightResourceLocationDrivingTime(double value)
		{
			jOptWeightResourceLocationDrivingTime = value;
		}

		public virtual double getGeOnProgressOutputPercentage()
		{
			return geOnProgressOutputPercentage;
		}

		public virtual double getSaOnProgressOutputPercentage()
		{
			return saOnProgressOutputPercentage;
		}

		/// <summary>
		/// Returns the threshold read by readInSAValues, 10 until then.
		/// </summary>
		public virtual int getOperator2OptThreshold()
		{
			return operator2OptThreshold;
		}

		public virtual bool isTryUsedCluster2Opt()
		{
			return tryUsedCluster2Opt;
		}

		public virtual bool isTryUsedClusterInsertion()
		{
			return tryUsedClusterInsertion;
		}
	}
}
