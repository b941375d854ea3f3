/*
 * Defines an event node: an optimization element with no real geographic location that is not a
 * pillar node. Its constructors set the id, a private copy of the given duty or opening hours, a
 * visit duration and an importance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.draravan.jopt.member.unit.hours;
using IKVM.Attributes;
using java.time;
using java.util;
namespace com.draravan.jopt.member.unit.node.@event
{
	[Serializable]
	[SourceFile(null)]
	public class EventNode : AbstractNode
	{
		private const long serialVersionUID = 5782848369268789444L;

		/// <summary>
		/// The body is empty; calling it from another class's static constructor makes this class's
		/// static constructor, and with it AbstractNode.InitializeDefaults, run first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		[Signature("(Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IOpeningHours;>;Ljava/time/Duration;I)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EventNode(string str, List l, Duration d, int i)
		{
			this.setId(str);
			// Copies the list so later changes to the caller's list do not alter the node's duty
			// hours.
			this.setDutyHours(new ArrayList((Collection)l));
			// Only the whole-seconds part of the Duration is kept, cast to int; e.g. 90.5 seconds
			// becomes 90.
			this.setVisitDuration((int)d.getSeconds());
			this.setImportance(i);
		}

		[Signature("(Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;II)V")]
		[Obsolete]
		[java.lang.DeprecatedAttribute]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EventNode(string str, List l, int i1, int i2)
		{
			this.setId(str);
			this.setDutyHours(new ArrayList((Collection)l));
			// The int goes to setVisitDuration unchanged, unlike the Duration constructors, which
			// convert to seconds first.
			this.setVisitDuration(i1);
			this.setImportance(i2);
		}

		[Obsolete]
		[java.lang.DeprecatedAttribute]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EventNode(string str, IDutyHours idh, int i1, int i2)
		{
			this.setId(str);
			ArrayList arrayList = new ArrayList();
			((List)arrayList).add((object)idh);
			this.setDutyHours((List)arrayList);
			this.setVisitDuration(i1);
			this.setImportance(i2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EventNode(string str, IOpeningHours ioh, Duration d, int i)
		{
			this.setId(str);
			// Wrapped in a mutable ArrayList because Collections.singletonList cannot be modified.
			this.setDutyHours(new ArrayList((Collection)Collections.singletonList(ioh)));
			this.setVisitDuration((int)d.getSeconds());
			this.setImportance(i);
		}

		[Obsolete]
		[java.lang.DeprecatedAttribute]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EventNode(string str, IDutyHours[] idharr, int i1, int i2)
		{
			this.setId(str);
			ArrayList arrayList = new ArrayList();
			// Adds the array entries in their order; a null array throws here, after the id is
			// already set.
			foreach (IDutyHours dutyHours in idharr)
			{
				((List)arrayList).add((object)dutyHours);
			}
			this.setDutyHours((List)arrayList);
			this.setVisitDuration(i1);
			this.setImportance(i2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOptimizationElement.OptimizationElementFlavour getFlavour()
		{
			return IOptimizationElement.OptimizationElementFlavour.EventNodeInstance;
		}

		public override bool hasRealGeoLocation()
		{
			return false;
		}

		public override bool isPillarNode()
		{
			return false;
		}

		[HideFromJava]
		static EventNode()
		{
			AbstractNode.InitializeDefaults();
		}

		[HideFromJava]
		protected EventNode(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
