/*
 * Models an idle event tied to a node-to-node relation: an event node with importance 1, an
 * opening-hours window and a duration. It also records the ids of the relation's master and
 * related nodes and the time it was created. Its id joins the relation-based name with the
 * creation timestamp, so idle events for the same relation created in different milliseconds get
 * different ids. getShrinkedCopy derives a new idle event with an earlier window end and an
 * adjusted duration, carrying over the node ids and constraints.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.relation.node2node;
using IKVM.Attributes;
using java.time;
using java.util;
using java.util.function;
namespace com.draravan.jopt.member.unit.node.@event
{
	[Serializable]
	[SourceFile(null)]
	public class InducedIdleEventNode : EventNode
	{
		private const string ID_STRING = "IDLE_EVENT_";

		/// <summary>
		/// An empty string means unset; getMasterNodeId and getRelatedNodeId turn it into an empty
		/// Optional.
		/// </summary>
		private string connectedMasterNodeId;

		private string connectedRelatedNodeId;

		/// <summary>
		/// Epoch milliseconds; 0 means unset and makes getCreationTimeStamp return an empty
		/// Optional.
		/// </summary>
		private long creationTimeStamp;

		private const long serialVersionUID = 5731835549799233883L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized2()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public InducedIdleEventNode(string str, IOpeningHours ioh, Duration d)
			: base(str, ioh, d, 1)
		{
			connectedMasterNodeId = "";
			connectedRelatedNodeId = "";
			creationTimeStamp = 0L;
			// Every construction, including copies made by getShrinkedCopy, stamps the current
			// time.
			creationTimeStamp = java.lang.System.currentTimeMillis();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getPartialNodeId(string str1, string str2)
		{
			// E.g. "A" and "B" give "IDLE_EVENT_RELATION_(A -> B)".
			return new java.lang.StringBuilder().append("IDLE_EVENT_RELATION_(").append(str1).append(" -> ")
				.append(str2)
				.append(")")
				.toString();
		}

		public virtual void setCreationTimeStamp(long l)
		{
			creationTimeStamp = l;
		}

		public virtual void setMasterNodeId(string str)
		{
			connectedMasterNodeId = str;
		}

		public virtual void setRelatedNodeId(string str)
		{
			connectedRelatedNodeId = str;
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getCreationTimeStamp()
		{
			if (creationTimeStamp == 0L)
			{
				return Optional.empty();
			}
			return Optional.of((object)java.lang.Long.valueOf(creationTimeStamp));
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getMasterNodeId()
		{
			if (java.lang.String.instancehelper_isEmpty(connectedMasterNodeId))
			{
				return Optional.empty();
			}
			return Optional.of((object)connectedMasterNodeId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public virtual Optional getRelatedNodeId()
		{
			if (java.lang.String.instancehelper_isEmpty(connectedRelatedNodeId))
			{
				return Optional.empty();
			}
			return Optional.of((object)connectedRelatedNodeId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void AddConstraintTo(InducedIdleEventNode node, IConstraint constraint)
		{
			node.addConstraint(constraint);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public InducedIdleEventNode(INode2NodeRelation innr, IOpeningHours ioh, Duration d)
			: this(getPartialNodeId(((IOptimizationElement)innr.getMasterNode()).getId(), ((IOptimizationElement)innr.getRelatedNode()).getId()), ioh, d)
		{
			// The ids are assigned after the chained constructor has reset them to empty strings.
			connectedMasterNodeId = ((IOptimizationElement)innr.getMasterNode()).getId();
			connectedRelatedNodeId = ((IOptimizationElement)innr.getRelatedNode()).getId();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getId()
		{
			// Appends the creation timestamp to the stored id, e.g. stored id X with timestamp 42
			// gives "X CREATED::42"; base.getId itself has no suffix.
			return new java.lang.StringBuilder().append(base.getId()).append(" CREATED::").append(creationTimeStamp).toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static InducedIdleEventNode getShrinkedCopy(InducedIdleEventNode iien, long l1, long l2)
		{
			// The base visit duration times 1000 is compared with l1 as milliseconds; when l1
			// covers it, the same instance is returned, not a copy.
			if (iien.getBaseVisitDuration() * 1000L <= l1)
			{
				return iien;
			}
			// Only the first duty-hours entry is used, and it is cast to IOpeningHours.
			IOpeningHours openingHours = (IOpeningHours)((AbstractNode)iien).getDutyHours().get(0);
			Instant begin = ((IDutyHours)openingHours).getTimeWindow().getBegin();
			// The new window keeps its begin and zone but ends l1 milliseconds earlier.
			Instant instant = ((IDutyHours)openingHours).getTimeWindow().getEnd().minusMillis(l1);
			// E.g. base duration 600, l1 120000 and l2 30000 give 600000 - 120000 + 30000 = 510000
			// ms, which the constructor stores as 510 whole seconds.
			long num = iien.getBaseVisitDuration() * 1000L - l1 + l2;
			OpeningHours.TouchStatics();
			OpeningHours shrinkedWindow = new OpeningHours(begin, instant, ((IDutyHours)openingHours).getTimeWindow().getZoneId());
			string text = "";
			string text2 = "";
			Optional masterNodeId = iien.getMasterNodeId();
			Optional relatedNodeId = iien.getRelatedNodeId();
			if (masterNodeId.isPresent())
			{
				text = (string)masterNodeId.get();
			}
			if (relatedNodeId.isPresent())
			{
				text2 = (string)relatedNodeId.get();
			}
			// Absent ids become empty strings, so the copy's id is rebuilt from the stored ids
			// rather than from the original's timestamped getId.
			string partialNodeId = getPartialNodeId(text, text2);
			InducedIdleEventNode inducedIdleEventNode = new InducedIdleEventNode(partialNodeId, (IOpeningHours)shrinkedWindow, Duration.ofMillis(num));
			inducedIdleEventNode.setMasterNodeId(text);
			inducedIdleEventNode.setRelatedNodeId(text2);
			// Each of the original's constraints is passed to the copy's addConstraint; the copy
			// keeps its own fresh timestamp rather than the original's.
			if (!iien.getConstraints().isEmpty())
			{
				((Collection)iien.getConstraints()).stream().forEach(new ConstraintCopier(inducedIdleEventNode));
			}
			return inducedIdleEventNode;
		}

		public override bool hasRouteDependentVisitDuration()
		{
			return false;
		}

		[HideFromJava]
		static InducedIdleEventNode()
		{
			// Runs EventNode's static initialization before this class's static members are used.
			EventNode.EnsureInitialized();
		}

		[HideFromJava]
		protected InducedIdleEventNode(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Consumer used by getShrinkedCopy to hand each constraint to the copy; andThen forwards
		/// to the interface's default implementation.
		/// </summary>
		private sealed class ConstraintCopier : Consumer
		{
			private readonly InducedIdleEventNode target;

			internal ConstraintCopier(InducedIdleEventNode target)
			{
				this.target = target;
			}

			public void accept(object constraint)
			{
				AddConstraintTo(target, (IConstraint)constraint);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
