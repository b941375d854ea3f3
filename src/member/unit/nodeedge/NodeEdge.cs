/*
 * Turns observed trips between two nodes into travel settings on a connector item: a flat average
 * distance and driving time, plus an hour-by-hour profile per time bucket when more than one edge
 * is involved. Each observation becomes a NodeEdge holding a time window, a length and a duration.
 * Samples are sorted into groups, each pairing a date matcher with a list of edges, and a sample
 * goes only to the first group whose matcher accepts its timestamp. The Apply methods all end in
 * ApplyToConnection, which writes the averages and then either attaches the profile from
 * BuildTimeStore or clears it with null. The nested classes are small function objects that carry
 * the lists and arrays these stream calls share.
 */
#pragma warning disable 109

using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.draravan.jopt.member.unit.nodeedge
{
	/// <summary>
	/// One observed trip: the time window it happened in, a length and a duration, set once in a
	/// constructor and only read afterwards. Instances are the elements of each group's edge list,
	/// and HourAccumulator casts them back to NodeEdge when building the hourly profile.
	/// </summary>
	public class NodeEdge : java.lang.Object, ITravelMeasure
	{
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private com.draravan.jopt.member.unit.nodeedge.TimeIndexing.TimeWindow2 timeWindow;
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		[Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		private javax.measure.Quantity distance;
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private java.time.Duration duration;
		/// <summary>
		/// Rejects a negative distance or duration with IllegalArgumentException before assigning
		/// anything, so an edge built here never carries negative values; timeWindow is stored
		/// without any check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/nodeedge/a/c;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/time/Duration;)V")]
		private NodeEdge(com.draravan.jopt.member.unit.nodeedge.TimeIndexing.TimeWindow2 timeWindow, javax.measure.Quantity distance, java.time.Duration duration)
		{
			// The sign test reads the number in the quantity's own unit, which is enough because
			// converting a length does not change its sign.
			if (distance.getValue().longValue() < 0L)
			{
				throw new java.lang.IllegalArgumentException("distance cannot be negative");
			}
			if (duration.toMillis() < 0L)
			{
				throw new java.lang.IllegalArgumentException("duration cannot be negative");
			}
			this.timeWindow = timeWindow;
			this.distance = distance;
			this.duration = duration;
		}
		
		/// <summary>
		/// Builds the window with TimeWindow2.At from one clock time, which is all AddEventToGroup
		/// has for a sample; the checks of the main constructor still run through the chained call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/time/LocalTime;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/time/Duration;)V")]
		private NodeEdge(java.time.LocalTime time, javax.measure.Quantity distance, java.time.Duration duration) : this(com.draravan.jopt.member.unit.nodeedge.TimeIndexing.TimeWindow2.At(time), distance, duration)
		{
		}
		
		/// <summary>
		/// Returns the window whose StartTime and EndTime hours AddEdgeToHours reads.
		/// </summary>
		public virtual com.draravan.jopt.member.unit.nodeedge.TimeIndexing.TimeWindow2 Node()
		{
			return timeWindow;
		}
		
		[Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		public virtual javax.measure.Quantity GetDistance()
		{
			return distance;
		}
		
		public virtual java.time.Duration GetDuration()
		{
			return duration;
		}
		
		/// <summary>
		/// Adds one edge to every hourly slot its window touches inside bucket bucketIndex, whose
		/// slots are indexes bucketIndex*24 through bucketIndex*24+23. Both the start hour and the
		/// end hour are counted, and the full distance and duration are added to each touched slot
		/// rather than split between them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static void AddEdgeToHours(int bucketIndex, int[] counts, double[] distances, long[] durations, com.draravan.jopt.member.unit.nodeedge.NodeEdge edge)
		{
			int offset = bucketIndex * 24;
			int startHour = edge.Node().StartTime().getHour();
			int endHour = edge.Node().EndTime().getHour();
			// Converted to metres so sums from edges in different units can be added, matching the
			// metre defaults ApplyToConnection passes to BuildTimeStore.
			double edgeDistance = edge.GetDistance().to(tec.units.ri.unit.Units.METRE).getValue().doubleValue();
			long edgeDuration = edge.GetDuration().toMillis();
			// Number of hour steps after the start hour, wrapping past midnight when the start
			// hour is later. For 22:00 to 01:30, start 22 and end 1 give span = 24 - 21 = 3, so
			// hours 22, 23, 0 and 1 are counted; for 09:10 to 09:50 the span is 0 and only hour 9
			// is counted.
			int span = startHour > endHour ? 24 - (startHour - endHour) : endHour - startHour;
			for (int hour = 0; hour <= span; hour++)
			{
				// The modulo keeps wrapped hours inside this bucket's 24 slots instead of spilling
				// into the next bucket's range.
				int slot = offset + (startHour + hour) % 24;
				counts[slot]++;
				distances[slot] += edgeDistance;
				durations[slot] += edgeDuration;
			}
		}
		
		/// <summary>
		/// flatMap source used by ApplyToConnection to count edges across all groups.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static java.util.stream.Stream StreamEdges(com.draravan.jopt.framework.Checks.OptimizationValidator group)
		{
			return ((java.util.Collection) group.GetEdges()).stream();
		}
		
		/// <summary>
		/// Runs AddEdgeToHours for every edge of the group, all into the one bucket the group's
		/// matcher resolved to; every element must be a NodeEdge, since HourAccumulator casts it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static void AccumulateGroup(com.draravan.jopt.framework.Checks.OptimizationValidator group, int[] counts, double[] distances, long[] durations, int bucketIndex)
		{
			((java.lang.Iterable) group.GetEdges()).forEach((java.util.function.Consumer) new HourAccumulator(bucketIndex, counts, distances, durations));
		}
		
		/// <summary>
		/// Turns a sample into a NodeEdge that keeps only the local time of its timestamp, dropping
		/// the date, and appends it to the group's edge list; the NodeEdge constructor throws if
		/// the sample's distance or duration is negative.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static void AddEventToGroup(com.draravan.jopt.member.unit.nodeedge.DistanceSample result, com.draravan.jopt.framework.Checks.OptimizationValidator group)
		{
			group.GetEdges().add((object) new com.draravan.jopt.member.unit.nodeedge.NodeEdge(result.GetTimestamp().toLocalTime(), result.GetDistance(), result.GetDuration()));
		}
		
		/// <summary>
		/// Writes the result to the connector item: marks it as not created on the fly, turns off
		/// automatic time calculation, sets the flat averages (distance in metres, driving time in
		/// milliseconds), then decides whether a time-dependent profile is attached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;Ljava/util/List<Lcom/draravan/jopt/framework/b/a/f;>;JD)V")]
		private static void ApplyToConnection(INodeConnectorItem item, java.util.List groups, long averageDuration, double averageDistance)
		{
			item.setIsCreatedOnTheFly(false);
			item.doAutoCalculateTime(false);
			item.setDistance(tec.units.ri.quantity.Quantities.getQuantity((java.lang.Number) java.lang.Double.valueOf(averageDistance), tec.units.ri.unit.Units.METRE));
			item.setDrivingTime(java.time.Duration.ofMillis(averageDuration));
			// Counts edges across all groups by flattening them into one list; a profile is built
			// only for two or more edges, so zero or one edge leaves the item with just the flat
			// values.
			if (((java.util.List) (object) ((java.util.Collection) groups).stream().flatMap((java.util.function.Function) new com.draravan.jopt.member.unit.nodeedge.NodeEdge.GroupStreamSource()).collect(java.util.stream.Collectors.toList())).size() > 1)
			{
				com.draravan.jopt.member.unit.nodeedge.ITimeDependentValue store = com.draravan.jopt.member.unit.nodeedge.NodeEdge.BuildTimeStore(groups, averageDuration, averageDistance);
				item.setConnectionByTimeStore(store);
			}
			else
			{
				// Null clears any profile set earlier, so the flat distance and driving time alone
				// describe the connection.
				item.setConnectionByTimeStore(null);
			}
		}
		
		/// <summary>
		/// A group pairs the matcher with a new empty ArrayList, which AddEventToGroup fills
		/// afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static com.draravan.jopt.framework.Checks.OptimizationValidator CreateGroup(com.draravan.jopt.member.unit.nodeedge.TimeIndexing.IDateMatcher matcher)
		{
			return new com.draravan.jopt.framework.Checks.OptimizationValidator(matcher, new java.util.ArrayList());
		}
		
		/// <summary>
		/// Asks the indexer which bucket the group's matcher belongs to; when none is found,
		/// ifPresent does nothing and the group's edges add to no slot.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static void AccumulateIntoBuckets(com.draravan.jopt.member.unit.nodeedge.TimeIndexing.TimeIndexer indexer, int[] counts, double[] distances, long[] durations, com.draravan.jopt.framework.Checks.OptimizationValidator group)
		{
			indexer.IndexOfBucket(group.GetGraph()).ifPresent((java.util.function.IntConsumer) new com.draravan.jopt.member.unit.nodeedge.NodeEdge.IndexedAccumulator(group, counts, distances, durations));
		}
		
		/// <summary>
		/// Builds the hourly profile: 24 slots per indexer bucket, laid out bucket after bucket in
		/// three parallel arrays for counts, distances and durations. Slots are filled by
		/// accumulation, turned into means, and then every empty hour receives a value, so every
		/// slot of the returned BucketedProfile holds a value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/framework/b/a/f;>;JD)Lcom/draravan/jopt/member/unit/nodeedge/c;")]
		private static com.draravan.jopt.member.unit.nodeedge.ITimeDependentValue BuildTimeStore(java.util.List groups, long defaultDuration, double defaultDistance)
		{
			// The indexer is built from the groups' matchers in group order, and
			// AccumulateIntoBuckets later looks each group's bucket up by that same matcher.
			java.util.List matchers = (java.util.List) (object) ((java.util.Collection) groups).stream().map((java.util.function.Function) new com.draravan.jopt.member.unit.nodeedge.NodeEdge.GroupItemsSelector()).collect(java.util.stream.Collectors.toList());
			com.draravan.jopt.member.unit.nodeedge.TimeIndexing.TimeIndexer indexer = new com.draravan.jopt.member.unit.nodeedge.TimeIndexing.TimeIndexer(matchers);
			int size = indexer.Buckets().size() * 24;
			int[] counts = new int[size];
			double[] distances = new double[size];
			long[] durations = new long[size];
			((java.lang.Iterable) groups).forEach((java.util.function.Consumer) new com.draravan.jopt.member.unit.nodeedge.NodeEdge.GroupAccumulator(indexer, counts, distances, durations));
			// Turns sums into per-slot means; slots with a zero count keep their zeros here and
			// are filled below. Durations use long division, so 1000 ms and 1001 ms in one slot
			// average to 1000 ms.
			for (int slot = 0; slot < size; slot++)
			{
				if (counts[slot] != 0)
				{
					distances[slot] = distances[slot] / counts[slot];
					durations[slot] = durations[slot] / counts[slot];
				}
			}
			// Empty hours are filled bucket by bucket, so values never carry over from one bucket
			// into another.
			for (int bucket = 0; bucket < indexer.Buckets().size(); bucket++)
			{
				int offset = bucket * 24;
				// first and last hold absolute array indexes, not hours of the day, so the fill
				// ranges below use them directly.
				int first = -1;
				int last = -1;
				for (int hour = 0; hour < 24; hour++)
				{
					int slot = offset + hour;
					if (counts[slot] != 0)
					{
						if (first < 0)
						{
							first = slot;
						}
						// Each run of empty hours between two filled hours gets the mean of its
						// two neighbours. With hour 8 at 600000 ms and hour 12 at 1000000 ms,
						// hours 9 to 11 become 800000 ms.
						if (last >= 0)
						{
							long gapDuration = (durations[last] + durations[slot]) / 2L;
							double gapDistance = (distances[last] + distances[slot]) / 2d;
							java.util.Arrays.fill(durations, last + 1, slot, gapDuration);
							java.util.Arrays.fill(distances, last + 1, slot, gapDistance);
						}
						last = slot;
					}
				}
				// No observation fell in this bucket, so all 24 hours take the defaults, which
				// ApplyToConnection passes in as the overall averages.
				if (first < 0)
				{
					java.util.Arrays.fill(durations, offset, offset + 24, defaultDuration);
					java.util.Arrays.fill(distances, offset, offset + 24, defaultDistance);
				}
				else if (first == last)
				{
					// A single observed hour is copied to all 24 hours of the bucket.
					java.util.Arrays.fill(durations, offset, offset + 24, durations[first]);
					java.util.Arrays.fill(distances, offset, offset + 24, distances[first]);
				}
				else
				{
					// Hours before the first and after the last filled hour are treated as one gap
					// across midnight and take the mean of those two ends. With hours 8, 12 and 18
					// filled at 600000, 1000000 and 1400000 ms, hours 0 to 7 and 19 to 23 become
					// 1000000 ms.
					long edgeDuration = (durations[first] + durations[last]) / 2L;
					double edgeDistance = (distances[first] + distances[last]) / 2d;
					java.util.Arrays.fill(durations, offset, first, edgeDuration);
					java.util.Arrays.fill(distances, offset, first, edgeDistance);
					java.util.Arrays.fill(durations, last + 1, offset + 24, edgeDuration);
					java.util.Arrays.fill(distances, last + 1, offset + 24, edgeDistance);
				}
			}
			// Only the filled durations and distances go into the profile, together with the
			// indexer that maps matchers to buckets; the counts are not passed on.
			return new com.draravan.jopt.member.unit.nodeedge.BucketedProfile(indexer, durations, distances);
		}
		
		/// <summary>
		/// Adds a sample to the first group, in list order, whose matcher accepts its timestamp. A
		/// sample that no group accepts is dropped, and one that several groups accept lands only
		/// in the earliest of them, so group order settles overlaps.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static void AssignEventToGroup(java.util.List groups, com.draravan.jopt.member.unit.nodeedge.DistanceSample result)
		{
			((java.util.Collection) groups).stream().filter((java.util.function.Predicate) new com.draravan.jopt.member.unit.nodeedge.NodeEdge.EventGroupMatcher(result)).findFirst().ifPresent((java.util.function.Consumer) new com.draravan.jopt.member.unit.nodeedge.NodeEdge.EventGroupHandler(result));
		}
		
		/// <summary>
		/// Creates one empty group per matcher, in matcher order, then routes every event through
		/// AssignEventToGroup; groups that receive nothing stay in the returned list with no edges.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/framework/body/event/OptimizationEvents$a;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/a/b;>;)Ljava/util/List<Lcom/draravan/jopt/framework/b/a/f;>;")]
		private static java.util.List GroupEvents(java.util.List events, java.util.List matchers)
		{
			java.util.List groups = (java.util.List) (object) ((java.util.Collection) matchers).stream().map((java.util.function.Function) new com.draravan.jopt.member.unit.nodeedge.NodeEdge.NodeGroupMapper()).collect(java.util.stream.Collectors.toList());
			((java.lang.Iterable) events).forEach((java.util.function.Consumer) new com.draravan.jopt.member.unit.nodeedge.NodeEdge.EventListCollector(groups));
			return groups;
		}
		
		/// <summary>
		/// flatMap source for ApplyEdges and ApplyGroups; it does the same as StreamEdges.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static java.util.stream.Stream FlattenEdges(com.draravan.jopt.framework.Checks.OptimizationValidator group)
		{
			return ((java.util.Collection) group.GetEdges()).stream();
		}
		
		/// <summary>
		/// Tests the full timestamp, date included, against the group's matcher, whereas the edge
		/// created from the sample keeps only its time of day.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static bool Matches(com.draravan.jopt.member.unit.nodeedge.DistanceSample result, com.draravan.jopt.framework.Checks.OptimizationValidator group)
		{
			return group.GetGraph().MatchesDate(result.GetTimestamp());
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static long GetDurationMillis(com.draravan.jopt.member.unit.nodeedge.ITravelMeasure measure)
		{
			return measure.GetDuration().toMillis();
		}
		
		/// <summary>
		/// Mean duration in milliseconds, with each element read through ITravelMeasure. The long
		/// division truncates, and an empty list divides by zero and throws DivideByZeroException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<+Lcom/draravan/jopt/member/unit/nodeedge/d;>;)J")]
		private static long AverageDuration(java.util.List measures)
		{
			long total = ((java.util.Collection) measures).stream().mapToLong((java.util.function.ToLongFunction) new com.draravan.jopt.member.unit.nodeedge.NodeEdge.DurationMillisSelector()).sum();
			return total / measures.size();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static double GetDistanceValue(com.draravan.jopt.member.unit.nodeedge.ITravelMeasure measure)
		{
			return measure.GetDistance().to(tec.units.ri.unit.Units.METRE).getValue().doubleValue();
		}

		/// <summary>
		/// Mean distance in metres. The division is done in double, so an empty list gives 0.0 / 0,
		/// which is NaN, instead of throwing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<+Lcom/draravan/jopt/member/unit/nodeedge/d;>;)D")]
		private static double AverageDistance(java.util.List measures)
		{
			return ((java.util.Collection) measures).stream().mapToDouble((java.util.function.ToDoubleFunction) new com.draravan.jopt.member.unit.nodeedge.NodeEdge.DistanceValueSelector()).sum() / measures.size();
		}

		/// <summary>
		/// Puts the events into a single group built from AlwaysMatchRule.Create(), then applies
		/// them. The flat averages are taken from the full event list, not from the group's edges.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;Ljava/util/List<Lcom/draravan/jopt/framework/body/event/OptimizationEvents$a;>;)V")]
		private static void ApplyEvents(com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem item, java.util.List events)
		{
			com.google.common.collect.ImmutableList matchers = com.google.common.collect.ImmutableList.of((object) com.draravan.jopt.member.unit.nodeedge.TimeIndexing.AlwaysMatchRule.Create());
			java.util.List groups = (java.util.List) (object) ((java.util.Collection) matchers).stream().map((java.util.function.Function) new com.draravan.jopt.member.unit.nodeedge.NodeEdge.NodeGroupFactory()).collect(java.util.stream.Collectors.toList());
			((java.lang.Iterable) events).forEach((java.util.function.Consumer) new com.draravan.jopt.member.unit.nodeedge.NodeEdge.EventCollector(groups));
			com.draravan.jopt.member.unit.nodeedge.NodeEdge.ApplyToConnection(item, groups, com.draravan.jopt.member.unit.nodeedge.NodeEdge.AverageDuration(events), com.draravan.jopt.member.unit.nodeedge.NodeEdge.AverageDistance(events));
		}
		
		/// <summary>
		/// Routes events into one group per supplied matcher. The flat averages still use every
		/// event, including any that no matcher accepted, while the profile uses only the edges
		/// that reached a group.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;Ljava/util/List<Lcom/draravan/jopt/framework/body/event/OptimizationEvents$a;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/a/b;>;)V")]
		private static void ApplyGroupedEvents(INodeConnectorItem item, java.util.List events, java.util.List matchers)
		{
			com.draravan.jopt.member.unit.nodeedge.NodeEdge.ApplyToConnection(item, com.draravan.jopt.member.unit.nodeedge.NodeEdge.GroupEvents(events, matchers), com.draravan.jopt.member.unit.nodeedge.NodeEdge.AverageDuration(events), com.draravan.jopt.member.unit.nodeedge.NodeEdge.AverageDistance(events));
		}
		
		/// <summary>
		/// Wraps the given edges in one group under AlwaysMatchRule.Create(), so all of them are
		/// accumulated under that single matcher; the averages are taken over the flattened edge
		/// list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/h;>;)V")]
		private static void ApplyEdges(INodeConnectorItem item, java.util.List edges)
		{
			com.google.common.collect.ImmutableList groups = com.google.common.collect.ImmutableList.of((object) new com.draravan.jopt.framework.Checks.OptimizationValidator((com.draravan.jopt.member.unit.nodeedge.TimeIndexing.IDateMatcher) com.draravan.jopt.member.unit.nodeedge.TimeIndexing.AlwaysMatchRule.Create(), edges));
			java.util.List allEdges = (java.util.List) (object) ((java.util.Collection) groups).stream().flatMap((java.util.function.Function) new com.draravan.jopt.member.unit.nodeedge.NodeEdge.GroupStreamMapper()).collect(java.util.stream.Collectors.toList());
			com.draravan.jopt.member.unit.nodeedge.NodeEdge.ApplyToConnection(item, (java.util.List) groups, com.draravan.jopt.member.unit.nodeedge.NodeEdge.AverageDuration(allEdges), com.draravan.jopt.member.unit.nodeedge.NodeEdge.AverageDistance(allEdges));
		}
		
		/// <summary>
		/// Uses groups built by the caller as they are; the averages cover the edges of all groups
		/// together, so groups with no edges at all make AverageDuration divide by zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;Ljava/util/List<Lcom/draravan/jopt/framework/b/a/f;>;)V")]
		private static void ApplyGroups(INodeConnectorItem item, java.util.List groups)
		{
			java.util.List allEdges = (java.util.List) (object) ((java.util.Collection) groups).stream().flatMap((java.util.function.Function) new com.draravan.jopt.member.unit.nodeedge.NodeEdge.GroupStreamFlattener()).collect(java.util.stream.Collectors.toList());
			com.draravan.jopt.member.unit.nodeedge.NodeEdge.ApplyToConnection(item, groups, com.draravan.jopt.member.unit.nodeedge.NodeEdge.AverageDuration(allEdges), com.draravan.jopt.member.unit.nodeedge.NodeEdge.AverageDistance(allEdges));
		}
		
		/// <summary>
		/// Maps each matcher to a new empty group through CreateGroup, for ApplyEvents.
		/// </summary>
		private sealed class NodeGroupFactory : java.util.function.Function
		{
			internal NodeGroupFactory()
			{
			}
			
			public object apply(object i)
			{
				return com.draravan.jopt.member.unit.nodeedge.NodeEdge.CreateGroup((com.draravan.jopt.member.unit.nodeedge.TimeIndexing.IDateMatcher) i);
			}

			public java.util.function.Function compose(java.util.function.Function i)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, i);
			}
			
			public java.util.function.Function andThen(java.util.function.Function i)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, i);
			}
		}
		
		/// <summary>
		/// Routes each event into the groups list captured at construction, for ApplyEvents; that
		/// list is shared and changed in place.
		/// </summary>
		private sealed class EventCollector : java.util.function.Consumer
		{
			private readonly java.util.List groups;
			internal EventCollector(java.util.List i)
			{
				groups = i;
			}
			
			public void accept(object i)
			{
				com.draravan.jopt.member.unit.nodeedge.NodeEdge.AssignEventToGroup(groups, (com.draravan.jopt.member.unit.nodeedge.DistanceSample) i);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer i)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, i);
			}
		}
		
		/// <summary>
		/// Maps a group to the stream of its edges through FlattenEdges, for ApplyEdges.
		/// </summary>
		private sealed class GroupStreamMapper : java.util.function.Function
		{
			internal GroupStreamMapper()
			{
			}
			
			public object apply(object i)
			{
				return com.draravan.jopt.member.unit.nodeedge.NodeEdge.FlattenEdges((com.draravan.jopt.framework.Checks.OptimizationValidator) i);
			}
			
			public java.util.function.Function compose(java.util.function.Function i)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, i);
			}
			
			public java.util.function.Function andThen(java.util.function.Function i)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, i);
			}
		}
		
		/// <summary>
		/// Maps a group to the stream of its edges through FlattenEdges, for ApplyGroups.
		/// </summary>
		private sealed class GroupStreamFlattener : java.util.function.Function
		{
			internal GroupStreamFlattener()
			{
			}
			
			public object apply(object i)
			{
				return com.draravan.jopt.member.unit.nodeedge.NodeEdge.FlattenEdges((com.draravan.jopt.framework.Checks.OptimizationValidator) i);
			}
			
			public java.util.function.Function compose(java.util.function.Function i)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, i);
			}
			
			public java.util.function.Function andThen(java.util.function.Function i)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, i);
			}
		}
		
		/// <summary>
		/// Maps a group to the stream of its edges through StreamEdges, for the edge count in
		/// ApplyToConnection.
		/// </summary>
		private sealed class GroupStreamSource : java.util.function.Function
		{
			internal GroupStreamSource()
			{
			}
			
			public object apply(object i)
			{
				return com.draravan.jopt.member.unit.nodeedge.NodeEdge.StreamEdges((com.draravan.jopt.framework.Checks.OptimizationValidator) i);
			}
			
			public java.util.function.Function compose(java.util.function.Function i)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, i);
			}
			
			public java.util.function.Function andThen(java.util.function.Function i)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, i);
			}
		}
		
		/// <summary>
		/// Picks out each group's matcher so BuildTimeStore can build its TimeIndexer from them.
		/// </summary>
		private sealed class GroupItemsSelector : java.util.function.Function
		{
			internal GroupItemsSelector()
			{
			}
			
			public object apply(object i)
			{
				return ((com.draravan.jopt.framework.Checks.OptimizationValidator) i).GetGraph();
			}
			
			public java.util.function.Function compose(java.util.function.Function i)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, i);
			}
			
			public java.util.function.Function andThen(java.util.function.Function i)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, i);
			}
		}
		
		/// <summary>
		/// Holds the indexer and the three arrays BuildTimeStore allocated, so every group
		/// accumulates into the same arrays.
		/// </summary>
		private sealed class GroupAccumulator : java.util.function.Consumer
		{
			private readonly com.draravan.jopt.member.unit.nodeedge.TimeIndexing.TimeIndexer indexer;
			private readonly int[] counts;
			private readonly double[] distances;
			private readonly long[] durations;
			internal GroupAccumulator(com.draravan.jopt.member.unit.nodeedge.TimeIndexing.TimeIndexer i, int[] j, double[] k, long[] l)
			{
				indexer = i;
				counts = j;
				distances = k;
				durations = l;
			}
			
			public void accept(object i)
			{
				com.draravan.jopt.member.unit.nodeedge.NodeEdge.AccumulateIntoBuckets(indexer, counts, distances, durations, (com.draravan.jopt.framework.Checks.OptimizationValidator) i);
			}
			
			public java.util.function.Consumer andThen(java.util.function.Consumer i)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, i);
			}
		}
		
		/// <summary>
		/// Maps each matcher to a new empty group through CreateGroup, for GroupEvents.
		/// </summary>
		private sealed class NodeGroupMapper : java.util.function.Function
		{
			internal NodeGroupMapper()
			{
			}
			
			public object apply(object i)
			{
				return com.draravan.jopt.member.unit.nodeedge.NodeEdge.CreateGroup((com.draravan.jopt.member.unit.nodeedge.TimeIndexing.IDateMatcher) i);
			}
			
			public java.util.function.Function compose(java.util.function.Function i)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, i);
			}
			
			public java.util.function.Function andThen(java.util.function.Function i)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, i);
			}
		}
		
		/// <summary>
		/// Routes each event into the groups list captured at construction, for GroupEvents.
		/// </summary>
		private sealed class EventListCollector : java.util.function.Consumer
		{
			private readonly java.util.List groups;
			internal EventListCollector(java.util.List i)
			{
				groups = i;
			}
			
			public void accept(object i)
			{
				com.draravan.jopt.member.unit.nodeedge.NodeEdge.AssignEventToGroup(groups, (com.draravan.jopt.member.unit.nodeedge.DistanceSample) i);
			}
			
			public java.util.function.Consumer andThen(java.util.function.Consumer i)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, i);
			}
		}
		
		/// <summary>
		/// Reads an element's duration in milliseconds for AverageDuration.
		/// </summary>
		private sealed class DurationMillisSelector : java.util.function.ToLongFunction
		{
			internal DurationMillisSelector()
			{
			}
			
			public long applyAsLong(object i)
			{
				return com.draravan.jopt.member.unit.nodeedge.NodeEdge.GetDurationMillis((com.draravan.jopt.member.unit.nodeedge.ITravelMeasure) i);
			}
		}
		
		/// <summary>
		/// Reads an element's distance in metres for AverageDistance.
		/// </summary>
		private sealed class DistanceValueSelector : java.util.function.ToDoubleFunction
		{
			internal DistanceValueSelector()
			{
			}
			
			public double applyAsDouble(object i)
			{
				return com.draravan.jopt.member.unit.nodeedge.NodeEdge.GetDistanceValue((com.draravan.jopt.member.unit.nodeedge.ITravelMeasure) i);
			}
		}
		
		/// <summary>
		/// Captures one sample and tests groups against its timestamp; it is the filter before
		/// findFirst in AssignEventToGroup.
		/// </summary>
		private sealed class EventGroupMatcher : java.util.function.Predicate
		{
			private readonly com.draravan.jopt.member.unit.nodeedge.DistanceSample result;
			internal EventGroupMatcher(com.draravan.jopt.member.unit.nodeedge.DistanceSample i)
			{
				result = i;
			}
			
			public bool test(object i)
			{
				return com.draravan.jopt.member.unit.nodeedge.NodeEdge.Matches(result, (com.draravan.jopt.framework.Checks.OptimizationValidator) i);
			}

			public java.util.function.Predicate and(java.util.function.Predicate i)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, i);
			}
			
			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			public java.util.function.Predicate or(java.util.function.Predicate i)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, i);
			}
		}
		
		/// <summary>
		/// Adds the captured sample to the group that findFirst returned.
		/// </summary>
		private sealed class EventGroupHandler : java.util.function.Consumer
		{
			private readonly com.draravan.jopt.member.unit.nodeedge.DistanceSample result;
			internal EventGroupHandler(com.draravan.jopt.member.unit.nodeedge.DistanceSample i)
			{
				result = i;
			}
			
			public void accept(object i)
			{
				com.draravan.jopt.member.unit.nodeedge.NodeEdge.AddEventToGroup(result, (com.draravan.jopt.framework.Checks.OptimizationValidator) i);
			}
			
			public java.util.function.Consumer andThen(java.util.function.Consumer i)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, i);
			}
		}
		
		/// <summary>
		/// Receives the bucket index from IndexOfBucket and passes it on, with the captured group
		/// and arrays, to AccumulateGroup.
		/// </summary>
		private sealed class IndexedAccumulator : java.util.function.IntConsumer
		{
			private readonly com.draravan.jopt.framework.Checks.OptimizationValidator group;
			private readonly int[] counts;
			private readonly double[] distances;
			private readonly long[] durations;
			internal IndexedAccumulator(com.draravan.jopt.framework.Checks.OptimizationValidator i, int[] j, double[] k, long[] l)
			{
				group = i;
				counts = j;
				distances = k;
				durations = l;
			}
			
			public void accept(int i)
			{
				com.draravan.jopt.member.unit.nodeedge.NodeEdge.AccumulateGroup(group, counts, distances, durations, i);
			}
			
			public java.util.function.IntConsumer andThen(java.util.function.IntConsumer i)
			{
				return java.util.function.IntConsumer.__DefaultMethods.andThen(this, i);
			}
		}
		
		/// <summary>
		/// Carries one bucket index into AddEdgeToHours for every edge of a group; the cast to
		/// NodeEdge fails for any other element type.
		/// </summary>
		private sealed class HourAccumulator : java.util.function.Consumer
		{
			private readonly int bucketIndex;
			private readonly int[] counts;
			private readonly double[] distances;
			private readonly long[] durations;
			internal HourAccumulator(int i, int[] j, double[] k, long[] l)
			{
				bucketIndex = i;
				counts = j;
				distances = k;
				durations = l;
			}
			
			public void accept(object i)
			{
				com.draravan.jopt.member.unit.nodeedge.NodeEdge.AddEdgeToHours(bucketIndex, counts, distances, durations, (com.draravan.jopt.member.unit.nodeedge.NodeEdge) i);
			}
			
			public java.util.function.Consumer andThen(java.util.function.Consumer i)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, i);
			}
		}

		/// <summary>
		/// Assigns no fields and runs none of the checks, so timeWindow, distance and duration stay
		/// null on an instance built this way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeEdge()
		{
		}
	}
}
