/*
 * Precomputes, for every duty-hours slot of an optimization element, how far its index lies from
 * the closest slot flagged as preferred, and returns those distances by index. init builds one
 * distance list per preferred slot with the nested stream adapters. It then takes the per-index
 * minimum across those lists and stores it in delta2PrefferdIndex. hasPreferredDay and
 * getDeltaPreferreIndex read only that list, so they reflect an element only after init has run on
 * it. Before that, or when init leaves the list empty, lookups return the index itself.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using com.draravan.jopt.member.unit.hours;
using IKVM.Attributes;
using java.util;
using java.util.function;
using java.util.stream;
namespace com.draravan.jopt.member.unit.node.controller
{
	[Serializable]
	[SourceFile(null)]
	[Implements(new string[] { "com.draravan.jopt.member.unit.node.controller.IPreferredHoursInteractionController" })]
	public class PreferredHoursInteractionController : java.lang.Object, IPreferredHoursInteractionController, java.io.Serializable.__Interface, ISerializable
	{
		// Holds, per duty-hours index, the distance to the nearest preferred slot; it starts
		// empty, and init only ever replaces it and never clears it.
		[Signature("Ljava/util/List<Ljava/lang/Integer;>;")]
		private List delta2PrefferdIndex;

		private const long serialVersionUID = 3378048475650841026L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PreferredHoursInteractionController()
		{
			delta2PrefferdIndex = new ArrayList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool IsPreferredHour(IOptimizationElement element, int index)
		{
			// Reads the preferred flag of the duty-hours entry at the given position; init uses it
			// as the stream filter that picks out the preferred indices.
			return ((IDutyHours)element.getDutyHours().get(index)).isPrefferedHour();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static List BuildDistanceList(IOptimizationElement element, int preferredIndex)
		{
			// Builds the absolute index distance from every slot to one preferred slot, e.g. four
			// slots and preferredIndex 1 give [1, 0, 1, 2].
			return (List)IntStream.range(0, element.getDutyHours().size()).mapToObj(new IndexDistanceCalculator(preferredIndex)).collect(Collectors.toList());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static java.lang.Integer GetNearestPreferredDistance(List distanceLists, java.lang.Integer index)
		{
			// Looks up the given slot in each per-preferred-slot distance list and returns the
			// smallest value, e.g. lists [1, 0, 1, 2] and [3, 2, 1, 0] give 1 for index 2; the
			// Optional get relies on init calling this only with a non-empty list of lists.
			return (java.lang.Integer)((Collection)distanceLists).stream().map(new ClosestIndexLookup(index)).min(Comparator.comparingInt(new IntValueSelector())).get();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static java.lang.Integer GetIndexDistance(int preferredIndex, int index)
		{
			return java.lang.Integer.valueOf(java.lang.Math.abs(index - preferredIndex));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static java.lang.Integer GetDistanceAt(java.lang.Integer index, List distances)
		{
			// Every distance list has one entry per duty-hours slot, so any index from init's
			// outer range is in bounds here.
			return (java.lang.Integer)distances.get(index.intValue());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int ToIntValue(java.lang.Integer value)
		{
			return value.intValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void init(IOptimizationElement ioe)
		{
			// Rejects a null element before any duty hours are read.
			if (ioe == null)
			{
				string message = "Element cannot be null";
				throw new java.lang.IllegalStateException(message);
			}
			// One distance list per preferred slot, in ascending slot order; the result is empty
			// when no slot is preferred.
			List list = (List)IntStream.range(0, ioe.getDutyHours().size()).filter(new PreferredHourPredicate(ioe)).mapToObj(new DistanceListMapper(ioe)).collect(Collectors.toList());
			// Each distance list has as many entries as the element has slots, so this skips two
			// cases: no preferred slot, and a single slot that is itself preferred. In both cases
			// the field keeps its current contents.
			if (!list.isEmpty() && (((List)list.get(0)).size() != 1 || !((IDutyHours)ioe.getDutyHours().get(0)).isPrefferedHour()))
			{
				// Reduces the lists to their per-index minimum, e.g. preferred slots 1 and 3 among
				// four slots give [1, 0, 1, 0].
				delta2PrefferdIndex = (List)IntStream.range(0, ioe.getDutyHours().size()).boxed().map(new NearestPreferredIndexMapper(list)).collect(Collectors.toList());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasPreferredDay()
		{
			// True only after init has stored distances, which needs at least one preferred slot
			// and more than one slot in total.
			if (!delta2PrefferdIndex.isEmpty())
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getDeltaPreferreIndex(int i)
		{
			// Without stored distances the index itself comes back, so callers receive the raw
			// position unchanged.
			if (delta2PrefferdIndex.isEmpty())
			{
				return i;
			}
			// Indices beyond the stored range also pass through unchanged instead of failing.
			if (i >= delta2PrefferdIndex.size())
			{
				return i;
			}
			return ((java.lang.Integer)delta2PrefferdIndex.get(i)).intValue();
		}

		[HideFromJava]
		public static implicit operator java.io.Serializable(PreferredHoursInteractionController value)
		{
			return java.io.Serializable.Cast(value);
		}

		[HideFromJava]
		[SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Hands the object to IKVM's Java serialization bridge to fill the .NET
			// SerializationInfo; the protected constructor below reads it back with the matching
			// readObject call.
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		[HideFromJava]
		protected PreferredHoursInteractionController(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.readObject(this, info);
		}

		// Stream adapter used by init to filter preferred slots; the and, negate and or members,
		// like compose and andThen in the mappers below, only forward to the interfaces' default
		// implementations.
		private sealed class PreferredHourPredicate : IntPredicate
		{
			private readonly IOptimizationElement element;

			internal PreferredHourPredicate(IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(int index)
			{
				return IsPreferredHour(element, index);
			}

			public IntPredicate and(IntPredicate other)
			{
				return IntPredicate.__DefaultMethods.and(this, other);
			}

			public IntPredicate negate()
			{
				return IntPredicate.__DefaultMethods.negate(this);
			}

			public IntPredicate or(IntPredicate other)
			{
				return IntPredicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class DistanceListMapper : IntFunction
		{
			private readonly IOptimizationElement element;

			internal DistanceListMapper(IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(int preferredIndex)
			{
				return BuildDistanceList(element, preferredIndex);
			}
		}

		private sealed class NearestPreferredIndexMapper : Function
		{
			private readonly List distanceLists;

			internal NearestPreferredIndexMapper(List distanceLists)
			{
				this.distanceLists = distanceLists;
			}

			public object apply(object index)
			{
				return GetNearestPreferredDistance(distanceLists, (java.lang.Integer)index);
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

		private sealed class ClosestIndexLookup : Function
		{
			private readonly java.lang.Integer index;

			internal ClosestIndexLookup(java.lang.Integer index)
			{
				this.index = index;
			}

			public object apply(object distances)
			{
				return GetDistanceAt(index, (List)distances);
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

		private sealed class IntValueSelector : ToIntFunction
		{
			internal IntValueSelector()
			{
			}

			public int applyAsInt(object value)
			{
				return ToIntValue((java.lang.Integer)value);
			}
		}

		private sealed class IndexDistanceCalculator : IntFunction
		{
			private readonly int preferredIndex;

			internal IndexDistanceCalculator(int preferredIndex)
			{
				this.preferredIndex = preferredIndex;
			}

			public object apply(int index)
			{
				return GetIndexDistance(preferredIndex, index);
			}
		}
	}
}
