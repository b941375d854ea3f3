/*
 * Accumulates productive time for a joined route and tracks an optional end-anchor departure time.
 * Each call to addCurProductiveTime updates three things at once: a running total, a list with one
 * entry per call, and per-colour sums keyed by the node's colour code. reset clears the colour
 * sums and the total and zeroes the inherited clock, idle, distance, transit and flex values. It
 * leaves the per-call list and the end-anchor time unchanged. copy clones the base object and then
 * gives the clone its own map and list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit.color;
using com.draravan.jopt.member.unit.node;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace com.draravan.jopt.member.bucket.route.controller.detail
{
	#region Types

	[Implements(new string[] {
		"com.draravan.jopt.member.bucket.route.controller.detail.IJoinedRouteDetailController"})]
	[Serializable]
	[SourceFile((string) null)]
	public class JoinedRouteDetailController : AbstractJoinedDetailController, IJoinedRouteDetailController, IJoinedDetailController, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		#region Fields

		// Sum of every amount passed to addCurProductiveTime since construction or the last reset,
		// including nodes with the default colour; getCurProductiveTime returns it.
		private long totalProductiveTime;

		private const long serialVersionUID = -4868059147017316915L;

		// Maps colour code to summed time, only for nodes whose colour differs from the default;
		// an empty map means no such node was added.
		[Signature("Ljava/util/Map<Ljava/lang/Integer;Ljava/lang/Long;>;")]
		private java.util.Map productiveColorMap;

		// Zero, the initial value, means no end anchor; any value above zero makes
		// getEndAnchorDepature non-empty.
		private long endAnchorDepatureMillis;

		// One entry per addCurProductiveTime call, in call order; reset does not clear it.
		[Signature("Ljava/util/List<Ljava/lang/Long;>;")]
		private java.util.List productiveTimes;

		#endregion

		#region Constructors

		[LineNumberTable(new byte[] {
			159, 191, 114, 103, 110, 107, 113, 142, 109, 127,
			1, 113, 129})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JoinedRouteDetailController()
		{
			totalProductiveTime = 0L;
			endAnchorDepatureMillis = 0L;
			// Forty only sets the starting capacity; the list grows past it as needed.
			productiveTimes = (java.util.List) new java.util.ArrayList(40);
			setProductiveTimeColorMap((java.util.Map) new java.util.HashMap());
		}

		#endregion

		#region Methods

		[LineNumberTable(new byte[] {
			159, 136, 233, 48, 104, 159, 2, 104, 104, 104,
			104, 104, 104, 104, 104, 127, 19, 175})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void reset()
		{
			// Clears the existing map in place, so a key set previously returned by
			// getPresentColorCodes is emptied as well.
			productiveColorMap.clear();
			setCurAbsoluteClockTime(0L);
			setCurIdleTime(0L);
			setCurWhiteSpaceIdleTime(0L);
			setCurInducedIdleTime(0L);
			setCurDistance(0.0f);
			setCurTransitTime(0L);
			setTerminationTransitDistance(0.0f);
			setTerminationTransitTime(0L);
			setCurFlexTimeUsage(0L);
			setCurPostFlexTimeUsage(0L);
			totalProductiveTime = 0L;
		}

		[LineNumberTable(new byte[] {
			159, 148, 104, 229, 62, 109, 106, 127})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addCurProductiveTime(INode @in, long l)
		{
			// Default-coloured nodes skip the colour map but still count toward the total and the
			// per-call list below.
			if (@in.getNodeColor().getNodeColorCode() != NodeColors.DefaultColor.getNodeColorCode())
			{
				// The order matters. For a new code 2 with l = 30, computeIfPresent does nothing
				// and putIfAbsent stores 30. A later l = 15 is turned into 45 by computeIfPresent
				// and putIfAbsent leaves it. Swapping the two calls would add a new key's time
				// twice, giving 60 instead of 30.
				productiveColorMap.computeIfPresent((object) java.lang.Integer.valueOf(@in.getNodeColor().getNodeColorCode()), (java.util.function.BiFunction) (object) new JoinedRouteDetailController.ProductiveTimeAdder(l));
				productiveColorMap.putIfAbsent((object) java.lang.Integer.valueOf(@in.getNodeColor().getNodeColorCode()), (object) java.lang.Long.valueOf(l));
			}
			totalProductiveTime += l;
			add2ProductiveTime(l);
		}

		[Modifiers(Modifiers.Public)]
		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		[LineNumberTable(new byte[] {
			159, 245, 103, 130, 125, 113, 127, 5})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Optional getEndAnchorDepature()
		{
			// Zero or a negative value both count as unset and give an empty Optional.
			if (endAnchorDepatureMillis > 0)
			{
				return java.util.Optional.of((object) java.lang.Long.valueOf(endAnchorDepatureMillis));
			}
			return java.util.Optional.empty();
		}

		[Signature("()Ljava/util/List<Ljava/lang/Long;>;")]
		[LineNumberTable(157)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getProductiveTimes()
		{
			// Returns the live list, not a copy, so changes made by the caller show up in this
			// controller.
			return productiveTimes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isNodeColorCodingInUse()
		{
			// True once a non-default-coloured node has been added since construction or the last
			// reset.
			return !productiveColorMap.isEmpty();
		}

		[Signature("()Ljava/util/Set<Ljava/lang/Integer;>;")]
		[Modifiers(Modifiers.Public)]
		[LineNumberTable(new byte[] {
			160, 45})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Set getPresentColorCodes()
		{
			// Java's keySet is a view backed by the map, so it reflects later additions and
			// clears.
			return productiveColorMap.keySet();
		}

		[Modifiers(Modifiers.Public)]
		[LineNumberTable(new byte[] {
			160, 54})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getProductiveTimeByColorCode(int i)
		{
			// A code never added gives 0 rather than null, so unboxing is always possible.
			return ((java.lang.Long) (object) productiveColorMap.getOrDefault((object) java.lang.Integer.valueOf(i), (object) java.lang.Long.valueOf(0L))).longValue();
		}

		[Modifiers(Modifiers.Public)]
		[LineNumberTable(160)]
		public override long getCurProductiveTime()
		{
			return totalProductiveTime;
		}

		// A shallow clone, except that the colour map gets its own copy so the two controllers
		// keep separate colour sums. The productiveTimes list also gets its own copy, so each
		// controller keeps its own per-addition history.
		[LineNumberTable(new byte[] {
			160, 72, 104, 233, 60, 105, 130, 114, 109, 127,
			1, 143})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IJoinedDetailController copy()
		{
			// If clone throws, _this stays null, the error is logged, and the caller receives
			// null.
			JoinedRouteDetailController _this = null;
			try
			{
				(_this) = (JoinedRouteDetailController) base.clone();
				((JoinedRouteDetailController) _this).setProductiveTimeColorMap((java.util.Map) new java.util.HashMap(productiveColorMap));
				_this.productiveTimes = (java.util.List) new java.util.ArrayList(productiveTimes);
			}
			catch (java.lang.CloneNotSupportedException jLCloneNotSupportedException)
			{
				java.lang.CloneNotSupportedException ex = ByteCodeHelper.MapException<java.lang.CloneNotSupportedException>(jLCloneNotSupportedException, ByteCodeHelper.MapFlags.NoRemapping);
				org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<JoinedRouteDetailController>.Value).error((object) "JoinedDetailController was not copied succesfully!", java.lang.Throwable.instancehelper_getCause((System.Exception) ex));
				return _this;
			}
			return _this;
		}

		[LineNumberTable(new byte[] {
			161, 0, 104, 114})]
		public virtual void setEndAnchorDeparture(long l)
		{
			// Stores the value as given; passing 0 or less makes getEndAnchorDepature empty again.
			endAnchorDepatureMillis = l;
		}

		[Signature("(Ljava/util/Map<Ljava/lang/Integer;Ljava/lang/Long;>;)V")]
		[LineNumberTable(153)]
		public virtual void setProductiveTimeColorMap(java.util.Map m)
		{
			// Keeps the map reference without copying it; copy relies on this to hand the clone a
			// separate HashMap.
			productiveColorMap = m;
		}

		[LineNumberTable(146)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void add2ProductiveTime(long b)
		{
			productiveTimes.@add((object) java.lang.Long.valueOf(b));
		}

		[Signature("(JLjava/lang/Integer;Ljava/lang/Long;)Ljava/lang/Long;")]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[LineNumberTable(new byte[] {
			160, 18})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static java.lang.Long sumProductiveTime(long addedTime, java.lang.Integer colorCode, java.lang.Long currentTime)
		{
			// The colour code is not used; only the stored sum and the added time matter, e.g. 45
			// + 15 gives 60.
			return java.lang.Long.valueOf(unchecked(((java.lang.Long) (object) currentTime).longValue() + addedTime));
		}

		#endregion

		#region Serialization
		[HideFromJava]
		protected JoinedRouteDetailController(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		#endregion

		#region Nested Types

		// Carries one amount of time into computeIfPresent, which calls apply with the colour key
		// and its current sum.
		[Signature("Ljava/lang/Object;Ljava/util/function/BiFunction<Ljava/lang/Integer;Ljava" +
			"/lang/Long;Ljava/lang/Long;>;")]
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		[SpecialName]
		[SourceFile((string) null)]
		private sealed class ProductiveTimeAdder : java.util.function.BiFunction
		{
			#region Fields

			private readonly long timeToAdd;

			#endregion

			#region Constructors

			[LineNumberTable(new byte[] { 51, 130 })]
			[Modifiers(Modifiers.Synthetic)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ProductiveTimeAdder(long b)
			{
				timeToAdd = b;
			}

			#endregion

			#region Methods

			[LineNumberTable(51)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public object apply(object b, object c)
			{
				// Never returns null, so computeIfPresent always keeps the entry instead of
				// removing it.
				return sumProductiveTime(timeToAdd, (java.lang.Integer) b, (java.lang.Long) c);
			}

			[SpecialName]
			[Modifiers(Modifiers.Public | Modifiers.Synthetic)]
			[LineNumberTable(51)]
			public java.util.function.BiFunction andThen(java.util.function.Function b)
			{
				// Uses the interface's default andThen, which passes apply's result to the given
				// function.
				return java.util.function.BiFunction.__DefaultMethods.andThen(this, b);
			}

			#endregion
		}

		#endregion
	}

	#endregion
}
