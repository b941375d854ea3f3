using com.draravan.jopt.member.unit.pnd.depot.node;
using com.fasterxml.jackson.annotation;
using com.google.common.@base;
using com.google.common.collect;
using IKVM.Attributes;
using java.lang;
using java.time;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
	/// <summary>
	/// Immutable node of the config document: id, kind (Geo, Event, IdleEvent), visit duration and
	/// opening hours are required; the other attributes fall back to the defaults of NodeBase.
	/// </summary>
	[SourceFile("Node.java")]
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	public sealed class Node : OptimizationConfigBase.NodeBase
	{
		/// <summary>
		/// Every field is readonly and the lists are Guava ImmutableLists, so a node never changes
		/// once it is constructed.
		/// </summary>
		private readonly string idValue;
		private readonly NodeType typeValue;
		private readonly Duration visitDurationValue;
		private readonly ImmutableList openingHoursValue;
		private readonly ImmutableList constraintsValue;
		private readonly ImmutableList loadValue;
		private readonly ImmutableList qualificationsValue;
		/// <summary>
		/// The constructor always assigns these four Optionals, so they are never null. An
		/// attribute that was not given is an empty Optional.
		/// </summary>
		private readonly Optional loadDimensionValue;
		private readonly Optional lockdownTimeValue;
		private readonly Optional offeredNodeValue;
		private readonly Optional nodeDepotValue;
		private readonly java.lang.Double fixCostValue;
		private readonly bool isCausingIdleTimeCostValue;
		private readonly bool isOpeningHoursIncludesDurationValue;
		private readonly bool isOptimizableValue;
		private readonly bool isOptionalValue;
		private readonly bool isStayNodeValue;
		private readonly bool isUnassignedValue;
		private readonly bool isWaitOnEarlyArrivalValue;
		private readonly bool isWaitOnEarlyArrivalFirstNodeValue;
		private readonly bool isWorkNodeValue;
		private readonly Duration jointVisitDurationValue;
		private readonly int minAutoFilterProtectedExecutionsValue;
		private readonly Duration minVisitDurationValue;
		private readonly NodeColor nodeColorValue;
		private readonly int priorityValue;
		private readonly int priorityFirstValue;
		private readonly int priorityLastValue;
		private readonly bool routeDependentVisitDurationValue;

		private Node(Builder builder)
		{
			idValue = builder.idValue;
			typeValue = builder.typeValue;
			visitDurationValue = builder.visitDurationValue;
			// build() takes a snapshot of each list builder. Elements added to the builder
			// afterwards do not reach this node.
			openingHoursValue = builder.openingHoursValue.build();
			constraintsValue = builder.constraintsValue.build();
			loadValue = builder.loadValue.build();
			qualificationsValue = builder.qualificationsValue.build();
			// ofNullable turns a builder field left null into an empty Optional instead of storing
			// null.
			loadDimensionValue = Optional.ofNullable(builder.loadDimensionValue);
			lockdownTimeValue = Optional.ofNullable(builder.lockdownTimeValue);
			offeredNodeValue = Optional.ofNullable(builder.offeredNodeValue);
			nodeDepotValue = Optional.ofNullable(builder.nodeDepotValue);
			// base. calls NodeBase's default directly. Calling this class's own sealed override
			// here would read a field not yet assigned, and would return null, zero or false
			// instead of the default.
			fixCostValue = builder.fixCostValue ?? base.fixCost();
			isCausingIdleTimeCostValue = builder.isCausingIdleTimeCostValue ?? base.isCausingIdleTimeCost();
			isOpeningHoursIncludesDurationValue = builder.isOpeningHoursIncludesDurationValue ?? base.isOpeningHoursIncludesDuration();
			isOptimizableValue = builder.isOptimizableValue ?? base.isOptimizable();
			isOptionalValue = builder.isOptionalValue ?? base.isOptional();
			isStayNodeValue = builder.isStayNodeValue ?? base.isStayNode();
			isUnassignedValue = builder.isUnassignedValue ?? base.isUnassigned();
			isWaitOnEarlyArrivalValue = builder.isWaitOnEarlyArrivalValue ?? base.isWaitOnEarlyArrival();
			isWaitOnEarlyArrivalFirstNodeValue = builder.isWaitOnEarlyArrivalFirstNodeValue ?? base.isWaitOnEarlyArrivalFirstNode();
			isWorkNodeValue = builder.isWorkNodeValue ?? base.isWorkNode();
			jointVisitDurationValue = builder.jointVisitDurationValue ?? base.jointVisitDuration();
			minAutoFilterProtectedExecutionsValue = builder.minAutoFilterProtectedExecutionsValue ?? base.minAutoFilterProtectedExecutions();
			minVisitDurationValue = builder.minVisitDurationValue ?? base.minVisitDuration();
			nodeColorValue = builder.nodeColorValue ?? base.nodeColor();
			priorityValue = builder.priorityValue ?? base.priority();
			priorityFirstValue = builder.priorityFirstValue ?? base.priorityFirst();
			priorityLastValue = builder.priorityLastValue ?? base.priorityLast();
			routeDependentVisitDurationValue = builder.routeDependentVisitDurationValue ?? base.routeDependentVisitDuration();
		}

		[JsonProperty("id")]
		public override string id() => idValue;

		[JsonProperty("type")]
		public override NodeType type() => typeValue;

		/// <summary>
		/// With the STRING shape the duration is written as text, for example PT30M, rather than as
		/// a number.
		/// </summary>
		[JsonProperty("visitDuration")][JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
		public override Duration visitDuration() => visitDurationValue;

		[JsonProperty("openingHours")][Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/OpeningHours;>;")]
		public override ImmutableList openingHours() => openingHoursValue;

		[JsonProperty("constraints")][Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/Constraint;>;")]
		public override ImmutableList constraints() => constraintsValue;

		[JsonProperty("load")][Signature("()Lcom/google/common/collect/ImmutableList<Ljava/lang/Double;>;")]
		public override ImmutableList load() => loadValue;

		[JsonProperty("qualifications")][Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/Qualification;>;")]
		public override ImmutableList qualifications() => qualificationsValue;

		[JsonProperty("loadDimension")][Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/LoadDimension;>;")]
		public override Optional loadDimension() => loadDimensionValue;

		[JsonProperty("lockdownTime")][Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		public override Optional lockdownTime() => lockdownTimeValue;

		[JsonProperty("offeredNode")][Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/OfferedNode;>;")]
		public override Optional offeredNode() => offeredNodeValue;

		[JsonProperty("nodeDepot")][Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
		public override Optional nodeDepot() => nodeDepotValue;

		[JsonProperty("fixCost")]
		public sealed override java.lang.Double fixCost() => fixCostValue;

		[JsonProperty("isCausingIdleTimeCost")]
		public sealed override bool isCausingIdleTimeCost() => isCausingIdleTimeCostValue;

		[JsonProperty("isOpeningHoursIncludesDuration")]
		public sealed override bool isOpeningHoursIncludesDuration() => isOpeningHoursIncludesDurationValue;

		[JsonProperty("isOptimizable")]
		public sealed override bool isOptimizable() => isOptimizableValue;

		[JsonProperty("isOptional")]
		public sealed override bool isOptional() => isOptionalValue;

		[JsonProperty("isStayNode")]
		public sealed override bool isStayNode() => isStayNodeValue;

		[JsonProperty("isUnassigned")]
		public sealed override bool isUnassigned() => isUnassignedValue;

		[JsonProperty("isWaitOnEarlyArrival")]
		public sealed override bool isWaitOnEarlyArrival() => isWaitOnEarlyArrivalValue;

		[JsonProperty("isWaitOnEarlyArrivalFirstNode")]
		public sealed override bool isWaitOnEarlyArrivalFirstNode() => isWaitOnEarlyArrivalFirstNodeValue;

		[JsonProperty("isWorkNode")]
		public sealed override bool isWorkNode() => isWorkNodeValue;

		[JsonProperty("jointVisitDuration")][JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
		public sealed override Duration jointVisitDuration() => jointVisitDurationValue;

		[JsonProperty("minAutoFilterProtectedExecutions")]
		public sealed override int minAutoFilterProtectedExecutions() => minAutoFilterProtectedExecutionsValue;

		[JsonProperty("minVisitDuration")][JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
		public sealed override Duration minVisitDuration() => minVisitDurationValue;

		[JsonProperty("nodeColor")]
		public sealed override NodeColor nodeColor() => nodeColorValue;

		[JsonProperty("priority")]
		public sealed override int priority() => priorityValue;

		[JsonProperty("priorityFirst")]
		public sealed override int priorityFirst() => priorityFirstValue;

		[JsonProperty("priorityLast")]
		public sealed override int priorityLast() => priorityLastValue;

		[JsonProperty("routeDependentVisitDuration")]
		public sealed override bool routeDependentVisitDuration() => routeDependentVisitDurationValue;

		public static Builder builder()
		{
			return new Builder();
		}

		/// <summary>
		/// Jackson reads the JSON into a builder, so absent keys keep the builder's defaults.
		/// </summary>
		[JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
		internal static Node fromJson(Builder json)
		{
			return json.build();
		}

		/// <summary>
		/// The order here must match Names exactly. equals and hashCode work by index, and toString
		/// labels value i with Names[i]. A field added to one array but not the other shifts every
		/// later label or makes toString index past the end.
		/// </summary>
		private object[] values()
		{
			return new object[] { idValue, typeValue, visitDurationValue, openingHoursValue, constraintsValue, loadValue, qualificationsValue, loadDimensionValue, lockdownTimeValue, offeredNodeValue, nodeDepotValue, fixCostValue, isCausingIdleTimeCostValue, isOpeningHoursIncludesDurationValue, isOptimizableValue, isOptionalValue, isStayNodeValue, isUnassignedValue, isWaitOnEarlyArrivalValue, isWaitOnEarlyArrivalFirstNodeValue, isWorkNodeValue, jointVisitDurationValue, minAutoFilterProtectedExecutionsValue, minVisitDurationValue, nodeColorValue, priorityValue, priorityFirstValue, priorityLastValue, routeDependentVisitDurationValue };
		}

		/// <summary>
		/// Same length and order as values(): 29 entries each.
		/// </summary>
		private static readonly string[] Names = { "id", "type", "visitDuration", "openingHours", "constraints", "load", "qualifications", "loadDimension", "lockdownTime", "offeredNode", "nodeDepot", "fixCost", "isCausingIdleTimeCost", "isOpeningHoursIncludesDuration", "isOptimizable", "isOptional", "isStayNode", "isUnassigned", "isWaitOnEarlyArrival", "isWaitOnEarlyArrivalFirstNode", "isWorkNode", "jointVisitDuration", "minAutoFilterProtectedExecutions", "minVisitDuration", "nodeColor", "priority", "priorityFirst", "priorityLast", "routeDependentVisitDuration" };

		public sealed override bool equals([Nullable] object another)
		{
			if (this == another)
				return true;
			// Node is sealed, so this test admits only another Node. Equality then depends on all
			// 29 values, not on identity.
			if (!(another is Node))
				return false;
			object[] mine = values(), theirs = ((Node)another).values();
			for (int i = 0; i < mine.Length; i++)
				if (!Objects.equals(mine[i], theirs[i]))
					return false;
			return true;
		}

		public sealed override int hashCode()
		{
			// Each step computes h * 33 + hash(value), because h + (h << 5) is 33h. With a single
			// value hashing to 1: 5381 * 33 + 1 = 177574. Overflow wraps around in an unchecked
			// context.
			int h = 5381;
			foreach (object value in values())
				h += (h << 5) + Objects.hashCode(value);
			return h;
		}

		public sealed override string toString()
		{
			// omitNullValues drops entries whose value is null.
			var helper = MoreObjects.toStringHelper("Node").omitNullValues();
			object[] all = values();
			for (int i = 0; i < all.Length; i++)
				helper.add(Names[i], all[i]);
			return helper.toString();
		}

		[SourceFile("Node.java")]
		public sealed class Builder : java.lang.Object
		{
			/// <summary>
			/// The required id, type and visitDuration start null. build() relies on that null to
			/// detect that they were never set.
			/// </summary>
			internal string idValue;
			internal NodeType typeValue;
			internal Duration visitDurationValue;
			/// <summary>
			/// List builders start empty, so a node built without list values gets empty lists,
			/// never null.
			/// </summary>
			internal ImmutableList.Builder openingHoursValue = ImmutableList.builder();
			internal ImmutableList.Builder constraintsValue = ImmutableList.builder();
			internal ImmutableList.Builder loadValue = ImmutableList.builder();
			internal ImmutableList.Builder qualificationsValue = ImmutableList.builder();
			internal LoadDimension loadDimensionValue;
			internal java.lang.Long lockdownTimeValue;
			internal OfferedNode offeredNodeValue;
			internal INodeDepot nodeDepotValue;
			internal java.lang.Double fixCostValue;
			/// <summary>
			/// Nullable wrappers keep "not given" apart from an explicit false or 0. Null here
			/// means the NodeBase default is used at construction.
			/// </summary>
			internal bool? isCausingIdleTimeCostValue;
			internal bool? isOpeningHoursIncludesDurationValue;
			internal bool? isOptimizableValue;
			internal bool? isOptionalValue;
			internal bool? isStayNodeValue;
			internal bool? isUnassignedValue;
			internal bool? isWaitOnEarlyArrivalValue;
			internal bool? isWaitOnEarlyArrivalFirstNodeValue;
			internal bool? isWorkNodeValue;
			internal Duration jointVisitDurationValue;
			internal int? minAutoFilterProtectedExecutionsValue;
			internal Duration minVisitDurationValue;
			internal NodeColor nodeColorValue;
			internal int? priorityValue;
			internal int? priorityFirstValue;
			internal int? priorityLastValue;
			internal bool? routeDependentVisitDurationValue;

			/// <summary>
			/// The constructor is internal, so code outside the assembly gets a builder through
			/// builder().
			/// </summary>
			internal Builder()
			{
			}

			[JsonProperty("id")]
			public Builder id(string value)
			{
				// A null id fails at once with a NullPointerException naming "id". It does not
				// surface later as a missing attribute in build().
				idValue = (string)Objects.requireNonNull(value, "id");
				return this;
			}

			[JsonProperty("type")]
			public Builder type(NodeType value)
			{
				typeValue = (NodeType)Objects.requireNonNull(value, "type");
				return this;
			}

			[JsonProperty("visitDuration")][JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
			public Builder visitDuration(Duration value)
			{
				visitDurationValue = (Duration)Objects.requireNonNull(value, "visitDuration");
				return this;
			}

			public Builder addOpeningHours(OpeningHours element)
			{
				openingHoursValue.add(Objects.requireNonNull(element, "openingHours element"));
				return this;
			}

			[JsonProperty("openingHours")]
			[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/OpeningHours;>;)Lcom/draravan/jopt/config/types/Node$Builder;")]
			public Builder addAllOpeningHours(java.lang.Iterable elements)
			{
				// This method is bound to the JSON "openingHours" array, and it appends. Entries
				// already added stay, and a second call adds more. Guava's builder rejects null
				// elements, just as addOpeningHours does.
				openingHoursValue.addAll(elements);
				return this;
			}

			public Builder addConstraints(Constraint element)
			{
				constraintsValue.add(Objects.requireNonNull(element, "constraints element"));
				return this;
			}

			[JsonProperty("constraints")]
			[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/Constraint;>;)Lcom/draravan/jopt/config/types/Node$Builder;")]
			public Builder addAllConstraints(java.lang.Iterable elements)
			{
				constraintsValue.addAll(elements);
				return this;
			}

			public Builder addLoad(java.lang.Double element)
			{
				loadValue.add(Objects.requireNonNull(element, "load element"));
				return this;
			}

			[JsonProperty("load")]
			[Signature("(Ljava/lang/Iterable<+Ljava/lang/Double;>;)Lcom/draravan/jopt/config/types/Node$Builder;")]
			public Builder addAllLoad(java.lang.Iterable elements)
			{
				loadValue.addAll(elements);
				return this;
			}

			public Builder addQualifications(Qualification element)
			{
				qualificationsValue.add(Objects.requireNonNull(element, "qualifications element"));
				return this;
			}

			[JsonProperty("qualifications")]
			[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/Qualification;>;)Lcom/draravan/jopt/config/types/Node$Builder;")]
			public Builder addAllQualifications(java.lang.Iterable elements)
			{
				qualificationsValue.addAll(elements);
				return this;
			}

			public Builder loadDimension(LoadDimension value)
			{
				loadDimensionValue = (LoadDimension)Objects.requireNonNull(value, "loadDimension");
				return this;
			}

			[JsonProperty("loadDimension")]
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/LoadDimension;>;)Lcom/draravan/jopt/config/types/Node$Builder;")]
			public Builder loadDimension(Optional value)
			{
				// An empty Optional sets the field back to null, which clears any earlier value.
				// The built node then reports the attribute as absent.
				loadDimensionValue = (LoadDimension)value.orElse(null);
				return this;
			}

			/// <summary>
			/// Unlike the Optional overload, this one rejects null, so the only way to clear the
			/// value is an empty Optional.
			/// </summary>
			public Builder lockdownTime(java.lang.Long value)
			{
				lockdownTimeValue = (java.lang.Long)Objects.requireNonNull(value, "lockdownTime");
				return this;
			}

			[JsonProperty("lockdownTime")]
			[Signature("(Ljava/util/Optional<+Ljava/lang/Long;>;)Lcom/draravan/jopt/config/types/Node$Builder;")]
			public Builder lockdownTime(Optional value)
			{
				lockdownTimeValue = (java.lang.Long)value.orElse(null);
				return this;
			}

			public Builder offeredNode(OfferedNode value)
			{
				offeredNodeValue = (OfferedNode)Objects.requireNonNull(value, "offeredNode");
				return this;
			}

			[JsonProperty("offeredNode")]
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/OfferedNode;>;)Lcom/draravan/jopt/config/types/Node$Builder;")]
			public Builder offeredNode(Optional value)
			{
				offeredNodeValue = (OfferedNode)value.orElse(null);
				return this;
			}

			public Builder nodeDepot(INodeDepot value)
			{
				nodeDepotValue = (INodeDepot)Objects.requireNonNull(value, "nodeDepot");
				return this;
			}

			[JsonProperty("nodeDepot")]
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;)Lcom/draravan/jopt/config/types/Node$Builder;")]
			public Builder nodeDepot(Optional value)
			{
				nodeDepotValue = (INodeDepot)value.orElse(null);
				return this;
			}

			[JsonProperty("fixCost")]
			public Builder fixCost(java.lang.Double value)
			{
				fixCostValue = (java.lang.Double)Objects.requireNonNull(value, "fixCost");
				return this;
			}

			[JsonProperty("isCausingIdleTimeCost")]
			public Builder isCausingIdleTimeCost(bool value)
			{
				// Once this is called, even with false, the value overrides the NodeBase default.
				// The same builder has no way back to the default.
				isCausingIdleTimeCostValue = value;
				return this;
			}

			[JsonProperty("isOpeningHoursIncludesDuration")]
			public Builder isOpeningHoursIncludesDuration(bool value)
			{
				isOpeningHoursIncludesDurationValue = value;
				return this;
			}

			[JsonProperty("isOptimizable")]
			public Builder isOptimizable(bool value)
			{
				isOptimizableValue = value;
				return this;
			}

			[JsonProperty("isOptional")]
			public Builder isOptional(bool value)
			{
				isOptionalValue = value;
				return this;
			}

			[JsonProperty("isStayNode")]
			public Builder isStayNode(bool value)
			{
				isStayNodeValue = value;
				return this;
			}

			[JsonProperty("isUnassigned")]
			public Builder isUnassigned(bool value)
			{
				isUnassignedValue = value;
				return this;
			}

			[JsonProperty("isWaitOnEarlyArrival")]
			public Builder isWaitOnEarlyArrival(bool value)
			{
				isWaitOnEarlyArrivalValue = value;
				return this;
			}

			[JsonProperty("isWaitOnEarlyArrivalFirstNode")]
			public Builder isWaitOnEarlyArrivalFirstNode(bool value)
			{
				isWaitOnEarlyArrivalFirstNodeValue = value;
				return this;
			}

			[JsonProperty("isWorkNode")]
			public Builder isWorkNode(bool value)
			{
				isWorkNodeValue = value;
				return this;
			}

			[JsonProperty("jointVisitDuration")][JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
			public Builder jointVisitDuration(Duration value)
			{
				jointVisitDurationValue = (Duration)Objects.requireNonNull(value, "jointVisitDuration");
				return this;
			}

			[JsonProperty("minAutoFilterProtectedExecutions")]
			public Builder minAutoFilterProtectedExecutions(int value)
			{
				minAutoFilterProtectedExecutionsValue = value;
				return this;
			}

			[JsonProperty("minVisitDuration")][JsonFormat(shape = JsonFormat.Shape.__Enum.STRING)]
			public Builder minVisitDuration(Duration value)
			{
				minVisitDurationValue = (Duration)Objects.requireNonNull(value, "minVisitDuration");
				return this;
			}

			[JsonProperty("nodeColor")]
			public Builder nodeColor(NodeColor value)
			{
				nodeColorValue = (NodeColor)Objects.requireNonNull(value, "nodeColor");
				return this;
			}

			[JsonProperty("priority")]
			public Builder priority(int value)
			{
				priorityValue = value;
				return this;
			}

			[JsonProperty("priorityFirst")]
			public Builder priorityFirst(int value)
			{
				priorityFirstValue = value;
				return this;
			}

			[JsonProperty("priorityLast")]
			public Builder priorityLast(int value)
			{
				priorityLastValue = value;
				return this;
			}

			[JsonProperty("routeDependentVisitDuration")]
			public Builder routeDependentVisitDuration(bool value)
			{
				routeDependentVisitDurationValue = value;
				return this;
			}

			/// <summary>
			/// Throws IllegalStateException naming the required attributes that were not set, and
			/// IllegalConfigException when the node fails its own check (no opening hours).
			/// </summary>
			public Node build()
			{
				// All missing required attributes are gathered before throwing, so one message
				// lists them together, for example "[id, visitDuration]".
				ArrayList missing = new ArrayList();
				if (idValue == null)
					missing.add("id");
				if (typeValue == null)
					missing.add("type");
				if (visitDurationValue == null)
					missing.add("visitDuration");
				if (!missing.isEmpty())
					throw new IllegalStateException(new StringBuilder().append("Cannot build Node, some of required attributes are not set ").append(missing).toString());
				// build() only reads the builder. After a failed check the same builder can be
				// corrected and built again, and each successful call returns a new node.
				Node node = new Node(this);
				node.check();
				return node;
			}
		}
	}
}
