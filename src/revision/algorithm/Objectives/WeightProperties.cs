/*
 * Builds one named weight descriptor for each optimization weight and exposes them as shared
 * static values. Each descriptor pairs a text name with a getter and a setter that read or write
 * one double on a PropertyProviderHelper. The getters are nested classes implementing Java's
 * Function: they box the helper's primitive double into a java.lang.Double. The setters implement
 * BiConsumer and unbox that Double back into the helper. The static constructor builds all
 * nineteen descriptors through the WeightItem builder and then gathers them into the immutable
 * list that All returns, while sixteen of them also have a direct static property.
 */
using System;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.google.common.collect;
using java.util.function;

using Function = java.util.function.Function;
using Object = System.Object;
using String = System.String;


namespace com.draravan.jopt.revision.algorithm.Objectives
{
	/// <summary>
	/// Static-only holder: the private constructor blocks instances, and the static constructor
	/// builds every descriptor once. All callers therefore share the same WeightItem objects and
	/// the same getter and setter instances.
	/// </summary>
	public sealed class WeightProperties : Object
	{
		/// <summary>
		/// Internal, and there is no public property for it below, so code outside this assembly
		/// reaches the time-window descriptor only as index 0 of All.
		/// </summary>
		internal static WeightItem TimeWindowDescriptor;

		/// <summary>
		/// Private and without a property, so code outside this class reaches the total-distance
		/// descriptor only as index 1 of All.
		/// </summary>
		private static WeightItem TotalDistanceDescriptor;

		internal static WeightItem ResourceActiveDescriptor;

		internal static WeightItem RouteDistanceDescriptor;

		/// <summary>
		/// Bound to the helper's getjOptWeightMaxDistanceExceeded and
		/// setjOptWeightMaxDistanceExceeded accessors, whose names differ from this field's.
		/// </summary>
		internal static WeightItem RouteDistanceExceededDescriptor;

		internal static WeightItem RouteTimeDescriptor;

		/// <summary>
		/// Bound to the helper's getjOptWeightMaxTimeExceeded and setjOptWeightMaxTimeExceeded
		/// accessors, whose names differ from this field's.
		/// </summary>
		internal static WeightItem RouteTimeExceededDescriptor;

		internal static WeightItem WorkingTimeDescriptor;

		/// <summary>
		/// Private like TotalDistanceDescriptor, so only All exposes the total-time descriptor
		/// outside this class, at index 4.
		/// </summary>
		private static WeightItem TotalTimeDescriptor;

		/// <summary>
		/// Uses the helper's getWeightLateArrival and setWeightLateArrival pair. Only this one and
		/// the two early-arrival descriptors use accessors without the jOpt prefix; the other
		/// sixteen all have it.
		/// </summary>
		internal static WeightItem LateArrivalDescriptor;

		internal static WeightItem ServiceHoursDescriptor;

		internal static WeightItem EarlyArrivalDescriptor;

		/// <summary>
		/// Reads and writes through getWeightEarlyArrivalFirstNode and
		/// setWeightEarlyArrivalFirstNode, a separate value from the plain early-arrival weight.
		/// </summary>
		internal static WeightItem EarlyArrivalFirstNodeDescriptor;

		internal static WeightItem CompactAtBeginningDescriptor;

		internal static WeightItem NodeCompactAtBeginningDescriptor;

		/// <summary>
		/// Bound to the helper's getjOptWeightRelationships and setjOptWeightRelationships, which
		/// drop the Node part of this field's name.
		/// </summary>
		internal static WeightItem NodeRelationshipsDescriptor;

		internal static WeightItem NodeTypeDescriptor;

		internal static WeightItem PreferableResourceDescriptor;

		internal static WeightItem UnPreferableResourceDescriptor;

		/// <summary>
		/// Raw ImmutableList whose elements are the nineteen WeightItem fields above, so callers
		/// must cast each element. It is assigned last in the static constructor, after every
		/// descriptor exists.
		/// </summary>
		internal static ImmutableList AllDescriptors;

		/// <summary>
		/// Does nothing itself. Because the class has an explicit static constructor, the runtime
		/// runs that constructor before this call if it has not run yet, so every descriptor is
		/// built by the time the call returns.
		/// </summary>
		public static void EmptyInitializer()
		{
		}

		/// <summary>
		/// Each Get*Weight below reads one primitive double from the helper and boxes it with
		/// Double.valueOf, so the nested getter classes can return it as an Object. A null helper
		/// throws at the accessor call.
		/// </summary>
		private static java.lang.Double GetUnPreferableResourceWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getjOptWeightUnPreferableResource());
		}

		/// <summary>
		/// Each Set*Weight below unboxes with doubleValue before writing. A null weight therefore
		/// throws at the unboxing call, and the helper is left unchanged.
		/// </summary>
		private static void SetUnPreferableResourceWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setjOptWeightUnPreferableResource(weight.doubleValue());
		}

		private static java.lang.Double GetPreferableResourceWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getjOptWeightPreferableResource());
		}

		private static void SetPreferableResourceWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setjOptWeightPreferableResource(weight.doubleValue());
		}

		private static java.lang.Double GetNodeTypeWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getjOptWeightNodeType());
		}

		private static void SetNodeTypeWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setjOptWeightNodeType(weight.doubleValue());
		}

		/// <summary>
		/// Reads getjOptWeightRelationships, the accessor NodeRelationshipsDescriptor resolves to.
		/// </summary>
		private static java.lang.Double GetNodeRelationshipsWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getjOptWeightRelationships());
		}

		private static void SetNodeRelationshipsWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setjOptWeightRelationships(weight.doubleValue());
		}

		private static java.lang.Double GetNodeCompactAtBeginningWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getjOptWeightNodeCompactAtBeginning());
		}

		private static void SetNodeCompactAtBeginningWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setjOptWeightNodeCompactAtBeginning(weight.doubleValue());
		}

		private static java.lang.Double GetCompactAtBeginningWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getjOptWeightCompactAtBeginning());
		}

		private static void SetCompactAtBeginningWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setjOptWeightCompactAtBeginning(weight.doubleValue());
		}

		/// <summary>
		/// One of the three getters that call an accessor without the jOpt prefix.
		/// </summary>
		private static java.lang.Double GetEarlyArrivalFirstNodeWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getWeightEarlyArrivalFirstNode());
		}

		private static void SetEarlyArrivalFirstNodeWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setWeightEarlyArrivalFirstNode(weight.doubleValue());
		}

		private static java.lang.Double GetEarlyArrivalWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getWeightEarlyArrival());
		}

		private static void SetEarlyArrivalWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setWeightEarlyArrival(weight.doubleValue());
		}

		private static java.lang.Double GetServiceHoursWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getjOptWeightServiceHours());
		}

		private static void SetServiceHoursWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setjOptWeightServiceHours(weight.doubleValue());
		}

		/// <summary>
		/// Like the early-arrival getters, this calls getWeightLateArrival, which has no jOpt
		/// prefix.
		/// </summary>
		private static java.lang.Double GetLateArrivalWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getWeightLateArrival());
		}

		private static void SetLateArrivalWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setWeightLateArrival(weight.doubleValue());
		}

		private static java.lang.Double GetTotalTimeWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getjOptWeightTotalTime());
		}

		private static void SetTotalTimeWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setjOptWeightTotalTime(weight.doubleValue());
		}

		private static java.lang.Double GetWorkingTimeWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getjOptWeightWorkingTime());
		}

		private static void SetWorkingTimeWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setjOptWeightWorkingTime(weight.doubleValue());
		}

		/// <summary>
		/// Route-time-exceeded is stored in the helper's max-time-exceeded value, so editing either
		/// name reaches the same number.
		/// </summary>
		private static java.lang.Double GetRouteTimeExceededWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getjOptWeightMaxTimeExceeded());
		}

		private static void SetRouteTimeExceededWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setjOptWeightMaxTimeExceeded(weight.doubleValue());
		}

		private static java.lang.Double GetRouteTimeWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getjOptWeightRouteTime());
		}

		private static void SetRouteTimeWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setjOptWeightRouteTime(weight.doubleValue());
		}

		/// <summary>
		/// Route-distance-exceeded is stored in the helper's max-distance-exceeded value.
		/// </summary>
		private static java.lang.Double GetRouteDistanceExceededWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getjOptWeightMaxDistanceExceeded());
		}

		private static void SetRouteDistanceExceededWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setjOptWeightMaxDistanceExceeded(weight.doubleValue());
		}

		private static java.lang.Double GetRouteDistanceWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getjOptWeightRouteDistance());
		}

		private static void SetRouteDistanceWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setjOptWeightRouteDistance(weight.doubleValue());
		}

		private static java.lang.Double GetResourceActiveWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getjOptWeightResourceActive());
		}

		private static void SetResourceActiveWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setjOptWeightResourceActive(weight.doubleValue());
		}

		private static java.lang.Double GetTotalDistanceWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getjOptWeightTotalDistance());
		}

		private static void SetTotalDistanceWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setjOptWeightTotalDistance(weight.doubleValue());
		}

		private static java.lang.Double GetTimeWindowWeight(PropertyProviderHelper helper)
		{
			return java.lang.Double.valueOf(helper.getjOptWeightTimeWindow());
		}

		private static void SetTimeWindowWeight(PropertyProviderHelper helper, java.lang.Double weight)
		{
			helper.setjOptWeightTimeWindow(weight.doubleValue());
		}

		/// <summary>
		/// Private and empty, so the class cannot be instantiated and every member is used
		/// statically.
		/// </summary>
		private WeightProperties()
		{
		}

		/// <summary>
		/// Runs once, before the first use of any static member. It assigns the nineteen
		/// descriptors in the order written and then builds the list. The list must come after
		/// every assignment: built earlier, it would read null fields, and ImmutableList.of rejects
		/// null elements with a NullPointerException, which would surface as a type-initialization
		/// failure.
		/// </summary>
		static WeightProperties()
		{
			// Each line here follows the same builder chain: a distinct camelCase name, a fresh
			// getter, a fresh setter, then Build. The name is the lower-camel form of the field
			// name without Descriptor, so timeWindow belongs to TimeWindowDescriptor.
			TimeWindowDescriptor = WeightItem.NewBuilder().WithName("timeWindow").WithGetter(new TimeWindowGetter()).WithSetter(new TimeWindowSetter()).Build();
			// The name totalDistance is built here even though its field is private; callers find
			// this descriptor only by scanning All.
			TotalDistanceDescriptor = WeightItem.NewBuilder().WithName("totalDistance").WithGetter(new TotalDistanceGetter()).WithSetter(new TotalDistanceSetter()).Build();
			ResourceActiveDescriptor = WeightItem.NewBuilder().WithName("resourceActive").WithGetter(new ResourceActiveGetter()).WithSetter(new ResourceActiveSetter()).Build();
			RouteDistanceDescriptor = WeightItem.NewBuilder().WithName("routeDistance").WithGetter(new RouteDistanceGetter()).WithSetter(new RouteDistanceSetter()).Build();
			// The name says routeDistanceExceeded, but the setter and getter write the helper's
			// max-distance-exceeded value.
			RouteDistanceExceededDescriptor = WeightItem.NewBuilder().WithName("routeDistanceExceeded").WithGetter(new RouteDistanceExceededGetter()).WithSetter(new RouteDistanceExceededSetter()).Build();
			RouteTimeDescriptor = WeightItem.NewBuilder().WithName("routeTime").WithGetter(new RouteTimeGetter()).WithSetter(new RouteTimeSetter()).Build();
			// The name says routeTimeExceeded, but the getter and setter use the helper's
			// max-time-exceeded value.
			RouteTimeExceededDescriptor = WeightItem.NewBuilder().WithName("routeTimeExceeded").WithGetter(new RouteTimeExceededGetter()).WithSetter(new RouteTimeExceededSetter()).Build();
			WorkingTimeDescriptor = WeightItem.NewBuilder().WithName("workingTime").WithGetter(new WorkingTimeGetter()).WithSetter(new WorkingTimeSetter()).Build();
			// The totalTime descriptor, like totalDistance, is reachable outside this class only
			// through All.
			TotalTimeDescriptor = WeightItem.NewBuilder().WithName("totalTime").WithGetter(new TotalTimeGetter()).WithSetter(new TotalTimeSetter()).Build();
			LateArrivalDescriptor = WeightItem.NewBuilder().WithName("lateArrival").WithGetter(new LateArrivalGetter()).WithSetter(new LateArrivalSetter()).Build();
			ServiceHoursDescriptor = WeightItem.NewBuilder().WithName("serviceHours").WithGetter(new ServiceHoursGetter()).WithSetter(new ServiceHoursSetter()).Build();
			EarlyArrivalDescriptor = WeightItem.NewBuilder().WithName("earlyArrival").WithGetter(new EarlyArrivalGetter()).WithSetter(new EarlyArrivalSetter()).Build();
			EarlyArrivalFirstNodeDescriptor = WeightItem.NewBuilder().WithName("earlyArrivalFirstNode").WithGetter(new EarlyArrivalFirstNodeGetter()).WithSetter(new EarlyArrivalFirstNodeSetter()).Build();
			CompactAtBeginningDescriptor = WeightItem.NewBuilder().WithName("compactAtBeginning").WithGetter(new CompactAtBeginningGetter()).WithSetter(new CompactAtBeginningSetter()).Build();
			NodeCompactAtBeginningDescriptor = WeightItem.NewBuilder().WithName("nodeCompactAtBeginning").WithGetter(new NodeCompactAtBeginningGetter()).WithSetter(new NodeCompactAtBeginningSetter()).Build();
			NodeRelationshipsDescriptor = WeightItem.NewBuilder().WithName("nodeRelationships").WithGetter(new NodeRelationshipsGetter()).WithSetter(new NodeRelationshipsSetter()).Build();
			NodeTypeDescriptor = WeightItem.NewBuilder().WithName("nodeType").WithGetter(new NodeTypeGetter()).WithSetter(new NodeTypeSetter()).Build();
			PreferableResourceDescriptor = WeightItem.NewBuilder().WithName("preferableResource").WithGetter(new PreferableResourceGetter()).WithSetter(new PreferableResourceSetter()).Build();
			UnPreferableResourceDescriptor = WeightItem.NewBuilder().WithName("unPreferableResource").WithGetter(new UnPreferableResourceGetter()).WithSetter(new UnPreferableResourceSetter()).Build();
			// Guava's of takes twelve fixed elements and then a varargs tail, so the array is only
			// the overflow. List order is the order written here, not the field order, and it
			// holds nineteen entries.
			AllDescriptors = ImmutableList.of(TimeWindowDescriptor, TotalDistanceDescriptor, RouteDistanceDescriptor, RouteTimeDescriptor, TotalTimeDescriptor, LateArrivalDescriptor, ServiceHoursDescriptor, EarlyArrivalDescriptor, EarlyArrivalFirstNodeDescriptor, NodeRelationshipsDescriptor, CompactAtBeginningDescriptor, ResourceActiveDescriptor, new WeightItem[] { NodeTypeDescriptor, PreferableResourceDescriptor, UnPreferableResourceDescriptor, WorkingTimeDescriptor, RouteDistanceExceededDescriptor, RouteTimeExceededDescriptor, NodeCompactAtBeginningDescriptor });
		}

		/// <summary>
		/// Returns the instance built by the static constructor, so repeated reads give the same
		/// object. The same holds for each of the sixteen properties below. None exists for
		/// timeWindow, totalDistance or totalTime.
		/// </summary>
		public static WeightItem ResourceActive
		{
			get
			{
				return ResourceActiveDescriptor;
			}
		}

		public static WeightItem RouteDistance
		{
			get
			{
				return RouteDistanceDescriptor;
			}
		}

		public static WeightItem RouteDistanceExceeded
		{
			get
			{
				return RouteDistanceExceededDescriptor;
			}
		}

		public static WeightItem RouteTime
		{
			get
			{
				return RouteTimeDescriptor;
			}
		}

		public static WeightItem RouteTimeExceeded
		{
			get
			{
				return RouteTimeExceededDescriptor;
			}
		}

		public static WeightItem WorkingTime
		{
			get
			{
				return WorkingTimeDescriptor;
			}
		}

		public static WeightItem LateArrival
		{
			get
			{
				return LateArrivalDescriptor;
			}
		}

		public static WeightItem ServiceHours
		{
			get
			{
				return ServiceHoursDescriptor;
			}
		}

		public static WeightItem EarlyArrival
		{
			get
			{
				return EarlyArrivalDescriptor;
			}
		}

		public static WeightItem EarlyArrivalFirstNode
		{
			get
			{
				return EarlyArrivalFirstNodeDescriptor;
			}
		}

		public static WeightItem CompactAtBeginning
		{
			get
			{
				return CompactAtBeginningDescriptor;
			}
		}

		public static WeightItem NodeCompactAtBeginning
		{
			get
			{
				return NodeCompactAtBeginningDescriptor;
			}
		}

		public static WeightItem NodeRelationships
		{
			get
			{
				return NodeRelationshipsDescriptor;
			}
		}

		public static WeightItem NodeType
		{
			get
			{
				return NodeTypeDescriptor;
			}
		}

		public static WeightItem PreferableResource
		{
			get
			{
				return PreferableResourceDescriptor;
			}
		}

		public static WeightItem UnPreferableResource
		{
			get
			{
				return UnPreferableResourceDescriptor;
			}
		}

		/// <summary>
		/// Returns the shared immutable list, so callers cannot add or remove descriptors. Its
		/// order follows the static constructor's argument list, not the field order: for example,
		/// index 0 is timeWindow, index 11 resourceActive, index 12 nodeType and index 18
		/// nodeCompactAtBeginning.
		/// </summary>
		public static ImmutableList All
		{
			get
			{
				return AllDescriptors;
			}
		}

		/// <summary>
		/// Adapts GetTimeWindowWeight to Java's Function so the builder can store it as a getter.
		/// It holds no state, and the static constructor creates exactly one instance.
		/// </summary>
		private sealed class TimeWindowGetter : Object, Function
		{
			internal TimeWindowGetter()
			{
			}

			/// <summary>
			/// Casts the argument to PropertyProviderHelper, so any other type throws
			/// InvalidCastException. The result is a boxed java.lang.Double typed as Object.
			/// </summary>
			public Object apply(Object helper)
			{
				return WeightProperties.GetTimeWindowWeight((PropertyProviderHelper)helper);
			}

			/// <summary>
			/// Delegates to Java's default composition: the returned function runs before first and
			/// passes its result into this apply. That result must therefore be a
			/// PropertyProviderHelper.
			/// </summary>
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			/// <summary>
			/// Delegates to Java's default chaining: the returned function runs this apply and
			/// passes the boxed Double on to after.
			/// </summary>
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adapts SetTimeWindowWeight to Java's BiConsumer, taking the helper first and the weight
		/// second.
		/// </summary>
		private sealed class TimeWindowSetter : Object, BiConsumer
		{
			internal TimeWindowSetter()
			{
			}

			/// <summary>
			/// Both casts must succeed. A boxed value of another type, such as an Integer, fails
			/// the Double cast. A null weight passes the cast but fails in SetTimeWindowWeight at
			/// doubleValue.
			/// </summary>
			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetTimeWindowWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			/// <summary>
			/// Java's default chaining: the returned consumer runs this accept, then after's accept
			/// with the same two arguments. If this accept throws, after never runs.
			/// </summary>
			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Getter for the private total-distance descriptor. Like every getter class here, it
		/// forwards to its Get*Weight method after casting the argument.
		/// </summary>
		private sealed class TotalDistanceGetter : Object, Function
		{
			internal TotalDistanceGetter()
			{
			}

			public Object apply(Object helper)
			{
				return WeightProperties.GetTotalDistanceWeight((PropertyProviderHelper)helper);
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
		/// Setter for the total-distance descriptor, reached outside this class only through All.
		/// </summary>
		private sealed class TotalDistanceSetter : Object, BiConsumer
		{
			internal TotalDistanceSetter()
			{
			}

			/// <summary>
			/// Writes through setjOptWeightTotalDistance after the same helper and Double casts as
			/// the time-window setter.
			/// </summary>
			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetTotalDistanceWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Getter behind ResourceActive. It reads getjOptWeightResourceActive through
		/// GetResourceActiveWeight.
		/// </summary>
		private sealed class ResourceActiveGetter : Object, Function
		{
			internal ResourceActiveGetter()
			{
			}

			public Object apply(Object helper)
			{
				return WeightProperties.GetResourceActiveWeight((PropertyProviderHelper)helper);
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
		/// Setter behind ResourceActive. A non-Double weight fails the cast before the helper is
		/// touched.
		/// </summary>
		private sealed class ResourceActiveSetter : Object, BiConsumer
		{
			internal ResourceActiveSetter()
			{
			}

			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetResourceActiveWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Getter for routeDistance, which reads getjOptWeightRouteDistance.
		/// </summary>
		private sealed class RouteDistanceGetter : Object, Function
		{
			internal RouteDistanceGetter()
			{
			}

			public Object apply(Object helper)
			{
				return WeightProperties.GetRouteDistanceWeight((PropertyProviderHelper)helper);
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
		/// Setter for routeDistance. It is a different value from routeDistanceExceeded.
		/// </summary>
		private sealed class RouteDistanceSetter : Object, BiConsumer
		{
			internal RouteDistanceSetter()
			{
			}

			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetRouteDistanceWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Getter for routeDistanceExceeded. Through GetRouteDistanceExceededWeight it reads
		/// getjOptWeightMaxDistanceExceeded.
		/// </summary>
		private sealed class RouteDistanceExceededGetter : Object, Function
		{
			internal RouteDistanceExceededGetter()
			{
			}

			public Object apply(Object helper)
			{
				return WeightProperties.GetRouteDistanceExceededWeight((PropertyProviderHelper)helper);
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
		/// Setter for routeDistanceExceeded. It writes the helper's max-distance-exceeded value.
		/// </summary>
		private sealed class RouteDistanceExceededSetter : Object, BiConsumer
		{
			internal RouteDistanceExceededSetter()
			{
			}

			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetRouteDistanceExceededWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Getter for routeTime, which reads getjOptWeightRouteTime.
		/// </summary>
		private sealed class RouteTimeGetter : Object, Function
		{
			internal RouteTimeGetter()
			{
			}

			public Object apply(Object helper)
			{
				return WeightProperties.GetRouteTimeWeight((PropertyProviderHelper)helper);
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
		/// Setter for routeTime, which writes setjOptWeightRouteTime.
		/// </summary>
		private sealed class RouteTimeSetter : Object, BiConsumer
		{
			internal RouteTimeSetter()
			{
			}

			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetRouteTimeWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Getter for routeTimeExceeded. It reads getjOptWeightMaxTimeExceeded, not an accessor
		/// named after route time.
		/// </summary>
		private sealed class RouteTimeExceededGetter : Object, Function
		{
			internal RouteTimeExceededGetter()
			{
			}

			public Object apply(Object helper)
			{
				return WeightProperties.GetRouteTimeExceededWeight((PropertyProviderHelper)helper);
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
		/// Setter for routeTimeExceeded. It writes setjOptWeightMaxTimeExceeded.
		/// </summary>
		private sealed class RouteTimeExceededSetter : Object, BiConsumer
		{
			internal RouteTimeExceededSetter()
			{
			}

			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetRouteTimeExceededWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Getter for workingTime, which reads getjOptWeightWorkingTime.
		/// </summary>
		private sealed class WorkingTimeGetter : Object, Function
		{
			internal WorkingTimeGetter()
			{
			}

			public Object apply(Object helper)
			{
				return WeightProperties.GetWorkingTimeWeight((PropertyProviderHelper)helper);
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
		/// Setter for workingTime, which writes setjOptWeightWorkingTime.
		/// </summary>
		private sealed class WorkingTimeSetter : Object, BiConsumer
		{
			internal WorkingTimeSetter()
			{
			}

			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetWorkingTimeWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Getter for the private total-time descriptor, found at index 4 of All.
		/// </summary>
		private sealed class TotalTimeGetter : Object, Function
		{
			internal TotalTimeGetter()
			{
			}

			public Object apply(Object helper)
			{
				return WeightProperties.GetTotalTimeWeight((PropertyProviderHelper)helper);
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
		/// Setter for totalTime, which writes setjOptWeightTotalTime.
		/// </summary>
		private sealed class TotalTimeSetter : Object, BiConsumer
		{
			internal TotalTimeSetter()
			{
			}

			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetTotalTimeWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Getter for lateArrival. It reaches getWeightLateArrival, which has no jOpt prefix.
		/// </summary>
		private sealed class LateArrivalGetter : Object, Function
		{
			internal LateArrivalGetter()
			{
			}

			public Object apply(Object helper)
			{
				return WeightProperties.GetLateArrivalWeight((PropertyProviderHelper)helper);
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
		/// Setter for lateArrival. It writes setWeightLateArrival.
		/// </summary>
		private sealed class LateArrivalSetter : Object, BiConsumer
		{
			internal LateArrivalSetter()
			{
			}

			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetLateArrivalWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Getter for serviceHours, which reads getjOptWeightServiceHours.
		/// </summary>
		private sealed class ServiceHoursGetter : Object, Function
		{
			internal ServiceHoursGetter()
			{
			}

			public Object apply(Object helper)
			{
				return WeightProperties.GetServiceHoursWeight((PropertyProviderHelper)helper);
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
		/// Setter for serviceHours, which writes setjOptWeightServiceHours.
		/// </summary>
		private sealed class ServiceHoursSetter : Object, BiConsumer
		{
			internal ServiceHoursSetter()
			{
			}

			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetServiceHoursWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Getter for earlyArrival. It reads getWeightEarlyArrival, which has no jOpt prefix.
		/// </summary>
		private sealed class EarlyArrivalGetter : Object, Function
		{
			internal EarlyArrivalGetter()
			{
			}

			public Object apply(Object helper)
			{
				return WeightProperties.GetEarlyArrivalWeight((PropertyProviderHelper)helper);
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
		/// Setter for earlyArrival. It writes setWeightEarlyArrival.
		/// </summary>
		private sealed class EarlyArrivalSetter : Object, BiConsumer
		{
			internal EarlyArrivalSetter()
			{
			}

			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetEarlyArrivalWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Getter for earlyArrivalFirstNode. It reads getWeightEarlyArrivalFirstNode, a separate
		/// value from earlyArrival.
		/// </summary>
		private sealed class EarlyArrivalFirstNodeGetter : Object, Function
		{
			internal EarlyArrivalFirstNodeGetter()
			{
			}

			public Object apply(Object helper)
			{
				return WeightProperties.GetEarlyArrivalFirstNodeWeight((PropertyProviderHelper)helper);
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
		/// Setter for earlyArrivalFirstNode. Writing it leaves the plain early-arrival weight
		/// unchanged.
		/// </summary>
		private sealed class EarlyArrivalFirstNodeSetter : Object, BiConsumer
		{
			internal EarlyArrivalFirstNodeSetter()
			{
			}

			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetEarlyArrivalFirstNodeWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Getter for compactAtBeginning, which reads getjOptWeightCompactAtBeginning.
		/// </summary>
		private sealed class CompactAtBeginningGetter : Object, Function
		{
			internal CompactAtBeginningGetter()
			{
			}

			public Object apply(Object helper)
			{
				return WeightProperties.GetCompactAtBeginningWeight((PropertyProviderHelper)helper);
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
		/// Setter for compactAtBeginning. It is separate from the node-level compact weight below.
		/// </summary>
		private sealed class CompactAtBeginningSetter : Object, BiConsumer
		{
			internal CompactAtBeginningSetter()
			{
			}

			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetCompactAtBeginningWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Getter for nodeCompactAtBeginning, which reads getjOptWeightNodeCompactAtBeginning. It
		/// is the last entry of All, at index 18.
		/// </summary>
		private sealed class NodeCompactAtBeginningGetter : Object, Function
		{
			internal NodeCompactAtBeginningGetter()
			{
			}

			public Object apply(Object helper)
			{
				return WeightProperties.GetNodeCompactAtBeginningWeight((PropertyProviderHelper)helper);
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
		/// Setter for nodeCompactAtBeginning, which writes setjOptWeightNodeCompactAtBeginning.
		/// </summary>
		private sealed class NodeCompactAtBeginningSetter : Object, BiConsumer
		{
			internal NodeCompactAtBeginningSetter()
			{
			}

			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetNodeCompactAtBeginningWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Getter for nodeRelationships. It reads getjOptWeightRelationships.
		/// </summary>
		private sealed class NodeRelationshipsGetter : Object, Function
		{
			internal NodeRelationshipsGetter()
			{
			}

			public Object apply(Object helper)
			{
				return WeightProperties.GetNodeRelationshipsWeight((PropertyProviderHelper)helper);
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
		/// Setter for nodeRelationships. It writes setjOptWeightRelationships.
		/// </summary>
		private sealed class NodeRelationshipsSetter : Object, BiConsumer
		{
			internal NodeRelationshipsSetter()
			{
			}

			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetNodeRelationshipsWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Getter for nodeType, the first entry of the overflow array in All and so index 12.
		/// </summary>
		private sealed class NodeTypeGetter : Object, Function
		{
			internal NodeTypeGetter()
			{
			}

			public Object apply(Object helper)
			{
				return WeightProperties.GetNodeTypeWeight((PropertyProviderHelper)helper);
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
		/// Setter for nodeType, which writes setjOptWeightNodeType.
		/// </summary>
		private sealed class NodeTypeSetter : Object, BiConsumer
		{
			internal NodeTypeSetter()
			{
			}

			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetNodeTypeWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Getter for preferableResource, which reads getjOptWeightPreferableResource.
		/// </summary>
		private sealed class PreferableResourceGetter : Object, Function
		{
			internal PreferableResourceGetter()
			{
			}

			public Object apply(Object helper)
			{
				return WeightProperties.GetPreferableResourceWeight((PropertyProviderHelper)helper);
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
		/// Setter for preferableResource. It is a separate value from unPreferableResource.
		/// </summary>
		private sealed class PreferableResourceSetter : Object, BiConsumer
		{
			internal PreferableResourceSetter()
			{
			}

			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetPreferableResourceWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Getter for unPreferableResource, which reads getjOptWeightUnPreferableResource.
		/// </summary>
		private sealed class UnPreferableResourceGetter : Object, Function
		{
			internal UnPreferableResourceGetter()
			{
			}

			public Object apply(Object helper)
			{
				return WeightProperties.GetUnPreferableResourceWeight((PropertyProviderHelper)helper);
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
		/// Setter for unPreferableResource. Like every setter here, it casts the weight to
		/// java.lang.Double and unboxes it before the helper write.
		/// </summary>
		private sealed class UnPreferableResourceSetter : Object, BiConsumer
		{
			internal UnPreferableResourceSetter()
			{
			}

			public void accept(Object helper, Object weight)
			{
				WeightProperties.SetUnPreferableResourceWeight((PropertyProviderHelper)helper, (java.lang.Double)weight);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
