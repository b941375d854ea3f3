/*
 * Turns a route's per-stop distances and productive times into a penalty value, and also supplies
 * configuration lookup helpers and a conversion exception. CalculateForRoute reads the route data
 * and calls ComputeVariance. ComputeVariance has BuildSegments cut the lists into segments and
 * merge neighbours whose outgoing distance is below a clamped mean. Then, only for MULTI_PATTERN,
 * it keeps lightly used segments and sums a penalty for each one. The filter step writes each
 * segment's utilization and the map step that follows reads it, so they must run in that order on
 * the same objects. In the second namespace, ElementRegistry merges node and resource maps into a
 * ConfigMap that throws on unknown ids, and ConvertException joins error texts into one message.
 */
using com.draravan.jopt.config.types;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.shared;
using com.google.common.collect;
using ikvm.@internal;
using java.lang;
using java.time;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.commons.lang3;
using org.apache.commons.math3.stat.descriptive;

namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel.variance
{
	public sealed class RoutePatternDistanceHelper : Object
	{
		/// <summary>
		/// Lower bound for the merge threshold in MergeSegments; a mean incoming distance below
		/// this is raised to it.
		/// </summary>
		private const double MinMeanDistance = 4000.0;

		/// <summary>
		/// Upper bound for the merge threshold; a larger mean incoming distance is lowered to it.
		/// </summary>
		private const double MaxMeanDistance = 20000.0;

		/// <summary>
		/// A segment passes IsWithinThreshold only if its productive time is below this share of
		/// the route's maximum working hours.
		/// </summary>
		private const double MaxUtilizationRatio = 0.2;

		/// <summary>
		/// Each kept segment adds (this minus its utilization) times 8000, so a segment with
		/// utilization 0 adds 4000.
		/// </summary>
		private const double TargetUtilization = 0.5;

		/// <summary>
		/// When the route's maximum working hours are below this, every segment passes the filter
		/// with utilization 0.
		/// </summary>
		private const double MinWorkingHours = 2.0;

		public RoutePatternDistanceHelper()
		{
		}

		/// <summary>
		/// Segments are built before the pattern is checked, so a closed route with a single
		/// distance throws even when the pattern is not MULTI_PATTERN; otherwise non-multi patterns
		/// and empty input give 0.
		/// </summary>
		public static double ComputeVariance(List distances, List productiveTimes, double maxWorkingHours, bool closedRoute, RoutePatternDistanceHelper.CityPattern cityPattern)
		{
			double result = 0.0;
			Optional segments = RoutePatternDistanceHelper.BuildSegments(distances, productiveTimes, closedRoute);
			if (segments.isPresent())
			{
				List segmentList = (List)segments.get();
				int count = segmentList.size();
				if (cityPattern.equals(RoutePatternDistanceHelper.CityPattern.MultiPatternItem))
				{
					// Example: with maxWorkingHours 10, a segment of 1.5 h gets utilization 0.15
					// and passes (0.15 < 0.2 and 1.5 ≤ 2), adding (0.5 − 0.15) × 8000 = 2800; a
					// segment of 3 h fails and adds nothing.
					result = segmentList.stream().filter(new RoutePatternDistanceHelper.ThresholdPredicate(maxWorkingHours)).map(new RoutePatternDistanceHelper.SegmentDistanceMapper(count)).mapToDouble(new RoutePatternDistanceHelper.DoubleValueConverter()).sum();
				}
			}
			return result;
		}

		/// <summary>
		/// Segments of at most one minute, or every segment when the limit is under two hours, are
		/// kept with utilization 0. Otherwise the ratio to the limit is stored and the segment is
		/// kept only if that ratio is under 0.2 and it lasts at most two hours.
		/// </summary>
		private static bool IsWithinThreshold(double maxWorkingHours, RoutePatternDistanceHelper.RouteSegment segment)
		{
			long productiveTime = segment.productiveTime;
			bool result;
			if (productiveTime <= 60000L || maxWorkingHours < MinWorkingHours)
			{
				segment.SetUtilization(0.0);
				result = true;
			}
			else
			{
				// Milliseconds to hours, e.g. 5,400,000 / 1000 / 3600 = 1.5.
				double hours = (double)productiveTime / 1000.0 / 3600.0;
				double ratio = hours / maxWorkingHours;
				segment.SetUtilization(ratio);
				result = (ratio < MaxUtilizationRatio && hours <= 2.0);
			}
			return result;
		}

		private static Double[] NewDoubleArray(int size)
		{
			return new Double[size];
		}

		/// <summary>
		/// Kept segments have utilization 0 or below 0.2, so each one adds more than 2400 and at
		/// most 4000.
		/// </summary>
		private static Double ToPenalty(int count, RoutePatternDistanceHelper.RouteSegment segment)
		{
			double deviation = TargetUtilization - segment.GetUtilization();
			return Double.valueOf(deviation * 8000.0);
		}

		/// <summary>
		/// Incoming distance is taken from the index, outgoing distance from the next entry (0 for
		/// the last one), and productive time from the same index, with count 1; productiveTimes
		/// needs an entry for every index used.
		/// </summary>
		private static RoutePatternDistanceHelper.RouteSegment CreateSegment(int count, List distances, List productiveTimes, int index)
		{
			Double outDistance = Double.valueOf(0.0);
			if (index + 1 < count)
			{
				outDistance = (Double)distances.get(index + 1);
			}
			return new RoutePatternDistanceHelper.RouteSegment(((Double)distances.get(index)).doubleValue(), outDistance.doubleValue(), ((Long)productiveTimes.get(index)).longValue(), 1);
		}

		/// <summary>
		/// MergeSegments uses only the mean of these incoming distances.
		/// </summary>
		private static DescriptiveStatistics ComputeStatistics(List segments)
		{
			return RoutePatternDistanceHelper.ToStatistics(segments, new RoutePatternDistanceHelper.ValueExtractor());
		}

		/// <summary>
		/// A closed route with n distances yields n−1 segments, its last distance serving only as
		/// the final outgoing distance; an open route yields n segments, the last with outgoing
		/// distance 0. The one-segment cases return early, so MergeSegments always receives at
		/// least two segments.
		/// </summary>
		private static Optional BuildSegments(List distances, List productiveTimes, bool closedRoute)
		{
			if (distances.isEmpty())
			{
				return Optional.empty();
			}
			if (closedRoute)
			{
				if (distances.size() == 1)
				{
					string text = "Missing distances";
					// A closed route needs at least two distances to form one segment.
					throw new IllegalStateException(text);
				}
				if (distances.size() == 2)
				{
					return Optional.of(Collections.singletonList(new RoutePatternDistanceHelper.RouteSegment(((Double)distances.get(0)).doubleValue(), ((Double)distances.get(1)).doubleValue(), ((Long)productiveTimes.get(0)).longValue(), 1)));
				}
			}
			else if (distances.size() == 1)
			{
				return Optional.of(Collections.singletonList(new RoutePatternDistanceHelper.RouteSegment(((Double)distances.get(0)).doubleValue(), 0.0, ((Long)productiveTimes.get(0)).longValue(), 1)));
			}
			int size = distances.size();
			// A range end of size−1 for closed routes drops the segment that would start at the
			// last distance.
			List segments = (List)IntStream.range(0, size + (closedRoute ? -1 : 0)).mapToObj(new RoutePatternDistanceHelper.SegmentFactory(size, distances, productiveTimes)).collect(Collectors.toList());
			DescriptiveStatistics statistics = RoutePatternDistanceHelper.ComputeStatistics(segments);
			return Optional.of(RoutePatternDistanceHelper.MergeSegments(segments, statistics));
		}

		private static DescriptiveStatistics ToStatistics(List list, Function function)
		{
			// ArrayFactory types the array as Double[]; ArrayUtils.toPrimitive unboxes it for
			// DescriptiveStatistics.
			Double[] array = (Double[])list.stream().map(function).toArray(new RoutePatternDistanceHelper.ArrayFactory());
			return new DescriptiveStatistics(ArrayUtils.toPrimitive(array));
		}

		/// <summary>
		/// Walks left to right. While the current segment's outgoing distance is under the
		/// threshold, it folds the next segment into the current one; otherwise it emits the
		/// current one and moves on.
		/// </summary>
		private static List MergeSegments(List segments, DescriptiveStatistics statistics)
		{
			int size = segments.size();
			ArrayList merged = new ArrayList(size);
			RoutePatternDistanceHelper.RouteSegment current = (RoutePatternDistanceHelper.RouteSegment)segments.get(0);
			double mean = statistics.getMean();
			// Clamped mean: 2500 gives 4000, 30000 gives 20000, and 7000 stays 7000.
			double threshold = mean;
			if (mean < MinMeanDistance)
			{
				threshold = MinMeanDistance;
			}
			else if (mean > MaxMeanDistance)
			{
				threshold = MaxMeanDistance;
			}
			// Example: open distances 5000, 3000, 9000 give A(5000→3000), B(3000→9000) and
			// C(9000→0) with mean 5667. At i=0, 3000 < 5667, so A and B merge into (5000→9000,
			// count 2). At i=1, 9000 is not below the mean, so AB is emitted and C becomes
			// current.
			for (int i = 0; i < size - 1; i++)
			{
				RoutePatternDistanceHelper.RouteSegment next = (RoutePatternDistanceHelper.RouteSegment)segments.get(i + 1);
				List pair = RoutePatternDistanceHelper.MergeIfShort(current, next, threshold);
				if (pair.size() == 2)
				{
					merged.add(pair.get(0));
					current = (RoutePatternDistanceHelper.RouteSegment)pair.get(1);
				}
				else
				{
					current = (RoutePatternDistanceHelper.RouteSegment)pair.get(0);
				}
				// On the last pass the pending segment, merged or not, is added, since nothing
				// else adds it.
				if (i == size - 2)
				{
					merged.add(current);
				}
			}
			return merged;
		}

		private static Double GetInDistanceValue(RoutePatternDistanceHelper.RouteSegment segment)
		{
			return Double.valueOf(segment.GetInDistance());
		}

		/// <summary>
		/// Distances and productive times come from the same controller and are read as
		/// index-aligned lists.
		/// </summary>
		public double CalculateForRoute(ILogicEntityRoute route, RoutePatternDistanceHelper.CityPattern cityPattern)
		{
			List distances = ((IJoinedDetailController)route.getJoinedDetailController()).getDistances();
			List productiveTimes = route.getJoinedDetailController().getProductiveTimes();
			double maxWorkingHours = (double)route.getMaxWorkingHours();
			return RoutePatternDistanceHelper.ComputeVariance(distances, productiveTimes, maxWorkingHours, route.isClosedRoute(), cityPattern);
		}

		/// <summary>
		/// Returns a one-element list holding the merge when segment's outgoing distance is under
		/// threshold, otherwise both segments unchanged; MergeSegments tells the cases apart by
		/// size.
		/// </summary>
		private static List MergeIfShort(RoutePatternDistanceHelper.RouteSegment segment, RoutePatternDistanceHelper.RouteSegment next, double threshold)
		{
			List result;
			if (segment.GetOutDistance() < threshold)
			{
				result = Collections.singletonList(segment.Merge(next));
			}
			else
			{
				ArrayList arrayList = new ArrayList(2);
				arrayList.add(segment);
				arrayList.add(next);
				result = arrayList;
			}
			return result;
		}

		/// <summary>
		/// Stream predicate over IsWithinThreshold; testing a segment also sets its utilization.
		/// The combinators delegate to the interface's default methods.
		/// </summary>
		private sealed class ThresholdPredicate : Object, Predicate
		{
			private readonly double maxWorkingHours;

			internal ThresholdPredicate(double maxWorkingHours)
			{
				this.maxWorkingHours = maxWorkingHours;
			}

			public bool test(object obj)
			{
				return RoutePatternDistanceHelper.IsWithinThreshold(this.maxWorkingHours, (RoutePatternDistanceHelper.RouteSegment)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Maps a segment to its boxed penalty; count is the number of segments after merging.
		/// </summary>
		private sealed class SegmentDistanceMapper : Object, Function
		{
			private readonly int count;

			internal SegmentDistanceMapper(int count)
			{
				this.count = count;
			}

			public object apply(object obj)
			{
				return RoutePatternDistanceHelper.ToPenalty(this.count, (RoutePatternDistanceHelper.RouteSegment)obj);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Unboxes each penalty so the stream can be summed as doubles.
		/// </summary>
		private sealed class DoubleValueConverter : Object, ToDoubleFunction
		{
			internal DoubleValueConverter()
			{
			}

			public double applyAsDouble(object obj)
			{
				return ((Double)obj).doubleValue();
			}
		}

		/// <summary>
		/// Builds the RouteSegment for each index produced by the IntStream in BuildSegments; count
		/// is the full distance list size and marks the last index.
		/// </summary>
		private sealed class SegmentFactory : Object, IntFunction
		{
			private readonly int count;
			private readonly List distances;
			private readonly List productiveTimes;

			internal SegmentFactory(int count, List distances, List productiveTimes)
			{
				this.count = count;
				this.distances = distances;
				this.productiveTimes = productiveTimes;
			}

			public object apply(int index)
			{
				return RoutePatternDistanceHelper.CreateSegment(this.count, this.distances, this.productiveTimes, index);
			}
		}

		/// <summary>
		/// Supplies each segment's incoming distance for the statistics.
		/// </summary>
		private sealed class ValueExtractor : Object, Function
		{
			internal ValueExtractor()
			{
			}

			public object apply(object obj)
			{
				return RoutePatternDistanceHelper.GetInDistanceValue((RoutePatternDistanceHelper.RouteSegment)obj);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Array generator for Stream.toArray so the result is a Double[] rather than an Object[].
		/// </summary>
		private sealed class ArrayFactory : Object, IntFunction
		{
			internal ArrayFactory()
			{
			}

			public object apply(int size)
			{
				return RoutePatternDistanceHelper.NewDoubleArray(size);
			}
		}

		/// <summary>
		/// Java-style enum; only MULTI_PATTERN gives a nonzero result in ComputeVariance.
		/// </summary>
		[System.Serializable]
		public sealed class CityPattern : java.lang.Enum
		{
			internal static RoutePatternDistanceHelper.CityPattern MultiPatternItem;

			internal static RoutePatternDistanceHelper.CityPattern SinglePatternItem;

			internal static RoutePatternDistanceHelper.CityPattern NoPatternItem;

			private static RoutePatternDistanceHelper.CityPattern[] valuesArray;

			private CityPattern(string str, int num) : base(str, num)
			{
			}

			public static RoutePatternDistanceHelper.CityPattern[] values()
			{
				// Returns a copy so callers cannot change the shared constants array.
				return (RoutePatternDistanceHelper.CityPattern[])RoutePatternDistanceHelper.CityPattern.valuesArray.Clone();
			}

			public static RoutePatternDistanceHelper.CityPattern valueOf(string str)
			{
				// Looks up by the names set in the static constructor, such as "MULTI_PATTERN"; as
				// java.lang.Enum.valueOf does, unknown names throw.
				return (RoutePatternDistanceHelper.CityPattern)java.lang.Enum.valueOf(ClassLiteral<RoutePatternDistanceHelper.CityPattern>.Value, str);
			}

			static CityPattern()
			{
				RoutePatternDistanceHelper.CityPattern.MultiPatternItem = new RoutePatternDistanceHelper.CityPattern("MULTI_PATTERN", 0);
				RoutePatternDistanceHelper.CityPattern.SinglePatternItem = new RoutePatternDistanceHelper.CityPattern("SINGLE_PATTERN", 1);
				RoutePatternDistanceHelper.CityPattern.NoPatternItem = new RoutePatternDistanceHelper.CityPattern("NO_PATTERN", 2);
				RoutePatternDistanceHelper.CityPattern.valuesArray = new RoutePatternDistanceHelper.CityPattern[]
				{
					RoutePatternDistanceHelper.CityPattern.MultiPatternItem,
					RoutePatternDistanceHelper.CityPattern.SinglePatternItem,
					RoutePatternDistanceHelper.CityPattern.NoPatternItem
				};
			}

			public static RoutePatternDistanceHelper.CityPattern MULTI_PATTERN
			{
				get
				{
					return RoutePatternDistanceHelper.CityPattern.MultiPatternItem;
				}
			}

			public static RoutePatternDistanceHelper.CityPattern SINGLE_PATTERN
			{
				get
				{
					return RoutePatternDistanceHelper.CityPattern.SinglePatternItem;
				}
			}

			public static RoutePatternDistanceHelper.CityPattern NO_PATTERN
			{
				get
				{
					return RoutePatternDistanceHelper.CityPattern.NoPatternItem;
				}
			}
		}

		/// <summary>
		/// A run of one or more consecutive stops: the incoming distance of its first stop, the
		/// outgoing distance of its last, the total productive time and the number of stops merged
		/// in.
		/// </summary>
		internal sealed class RouteSegment : Object
		{
			private double inDistance;

			private double outDistance;

			/// <summary>
			/// Written by IsWithinThreshold during filtering and read by ToPenalty; 0 until then.
			/// </summary>
			private double utilization;

			private int count;

			/// <summary>
			/// Held in milliseconds, as IsWithinThreshold and toString treat it.
			/// </summary>
			internal long productiveTime;

			public RouteSegment(double inDistance, double outDistance, long productiveTime, int count)
			{
				this.utilization = 0.0;
				this.inDistance = inDistance;
				this.outDistance = outDistance;
				this.productiveTime = productiveTime;
				this.count = count;
			}

			public double GetInDistance()
			{
				return this.inDistance;
			}

			public double GetOutDistance()
			{
				return this.outDistance;
			}

			public long GetProductiveTime()
			{
				return this.productiveTime;
			}

			public int GetCount()
			{
				return this.count;
			}

			public void SetUtilization(double value)
			{
				this.utilization = value;
			}

			public double GetUtilization()
			{
				return this.utilization;
			}

			public RoutePatternDistanceHelper.RouteSegment Merge(RoutePatternDistanceHelper.RouteSegment next)
			{
				// Example: (5000→3000, 1 h, 1) merged with (3000→9000, 0.5 h, 1) gives (5000→9000,
				// 1.5 h, 2), with utilization back at 0.
				return new RoutePatternDistanceHelper.RouteSegment(this.inDistance, next.outDistance, this.productiveTime + next.productiveTime, this.count + next.count);
			}

			public override string toString()
			{
				Duration duration = Duration.ofMillis(this.productiveTime);
				return new StringBuilder().append("In: ").append(this.inDistance).append(" / Out: ").append(this.outDistance).append(" ProdTime: ").append(duration).append(" / Num: ").append(this.count).append(" / Util.: ").append(this.utilization).toString();
			}
		}
	}
}
namespace com.draravan.jopt.config.convert
{
	/// <summary>
	/// Guava forwarding map whose get throws IllegalConfigException for an absent key instead of
	/// returning null; other operations reach the wrapped map as ForwardingMap passes them on.
	/// </summary>
	public sealed class ConfigMap : ForwardingMap
	{
		private Map map;

		protected internal sealed override Map @delegate()
		{
			return this.map;
		}

		public ConfigMap(Map m)
		{
			this.map = m;
		}

		public sealed override object get(object key)
		{
			// Checking containsKey rather than null means a key stored with a null value still
			// returns null.
			if (this.@delegate().containsKey(key))
			{
				return this.@delegate().get(key);
			}

			throw new IllegalConfigException(new StringBuilder("Trying to access unknown id '").append(key).append("' in Config").toString());
		}
	}

	public class ElementRegistry : Object
	{
		internal Map nodes;

		internal Map resources;

		internal Map elements;

		/// <summary>
		/// Leaves all three maps null.
		/// </summary>
		private ElementRegistry()
		{
		}

		/// <summary>
		/// Wraps a CoreConfig built with the builder's defaults in a successful Result.
		/// </summary>
		public static Result DefaultCoreConfig()
		{
			return Result.success(CoreConfig.builder().build());
		}

		/// <summary>
		/// Elements copies both maps into a ConfigMap over a new HashMap. On a duplicate key, the
		/// entry from m2 wins because it is added second. Later changes to m1 or m2 do not appear
		/// in Elements.
		/// </summary>
		public ElementRegistry(Map m1, Map m2)
		{
			this.nodes = m1;
			this.resources = m2;
			this.elements = new ConfigMap(new HashMap());
			this.elements.putAll(m1);
			this.elements.putAll(m2);
		}

		public Map Nodes
		{
			get
			{
				return this.nodes;
			}
			private set
			{
				this.nodes = value;
			}
		}

		public Map Resources
		{
			get
			{
				return this.resources;
			}
			private set
			{
				this.resources = value;
			}
		}

		public Map Elements
		{
			get
			{
				return this.elements;
			}
			private set
			{
				this.elements = value;
			}
		}
	}

	[System.Serializable]
	public partial class ConvertException : Exception
	{
		private const long serialVersionUID = 4843836160802814630L;

		/// <summary>
		/// Line break plus an indented dash, placed before each error in the message.
		/// </summary>
		private static string SEPERATOR;

		/// <summary>
		/// A single message becomes a one-item list.
		/// </summary>
		public ConvertException(string str) : this((List)ImmutableList.of(str))
		{
		}

		/// <summary>
		/// The message lists every error, each on its own line as an indented dash item.
		/// </summary>
		public ConvertException(List errors) : base(Describe(errors))
		{
		}

		/// <summary>
		/// Example: errors "a" and "b" give "Conversion failed:", then "  - a" and "  - b" on their
		/// own lines, using the platform line separator; an empty list gives just the heading.
		/// </summary>
		private static string Describe(List errors)
		{
			StringBuilder message = new StringBuilder().append("Conversion failed:");
			for (Iterator it = errors.iterator(); it.hasNext();)
				message.append(SEPERATOR).append(it.next());
			return message.toString();
		}

		/// <summary>
		/// Sets the static separator again, as the class initializer does.
		/// </summary>
		public static void ResetStatics()
		{
			SEPERATOR = new StringBuilder().append(java.lang.System.lineSeparator()).append("  - ").toString();
		}

		/// <summary>
		/// Sets SEPERATOR before any constructor's Describe call reads it.
		/// </summary>
		static ConvertException()
		{
			SEPERATOR = new StringBuilder().append(java.lang.System.lineSeparator()).append("  - ").toString();
		}
	}
}
