/*
 * Holds one immutable route value and builds it in one of four ways: a staged builder, the static
 * of factories, JSON read into a mutable holder, or a copy of another base instance. Header, the
 * three boolean states, the pillar offset map and flags may be supplied or left to defaults
 * inherited from the base type, and allElementsIds is always taken from the base. Every
 * constructor fills the plain fields first. It then resolves the defaultable attributes through a
 * temporary per-instance lazy table that detects initializer cycles, caches the results in fields
 * and discards the table. Each new instance passes the base type's check before it is returned.
 */
using System;

namespace com.draravan.jopt.config.types
{
	using InnerClassAttribute = IKVM.Attributes.InnerClassAttribute;
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	using Modifiers = IKVM.Attributes.Modifiers;
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;
	using SourceFileAttribute = IKVM.Attributes.SourceFileAttribute;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using CallerID = ikvm.@internal.CallerID;
	using MoreObjects = com.google.common.@base.MoreObjects;
	using Route_IdBuildStage = com.draravan.jopt.config.types.Route.IdBuildStage;
	using Visibility = com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility;
	using Mode = com.fasterxml.jackson.annotation.JsonCreator.Mode;
	using System.ComponentModel;
	using System.Threading;
	using IKVM.Runtime;
	using com.fasterxml.jackson.annotation;
	using com.fasterxml.jackson.databind.annotation;

	[SourceFile(null), javax.annotation.ParametersAreNonnullByDefault, javax.annotation.CheckReturnValue]
	public sealed partial class Route : OptimizationConfigBase.RouteBase
	{
		/// <summary>
		/// Result of the base type's allElementsIds, resolved once in each constructor after every
		/// other field is set. No constructor argument or builder setter supplies it, yet it takes
		/// part in equals, hashCode and toString like the supplied values.
		/// </summary>
		internal global::java.util.List allElementsIdsValue;
		/// <summary>
		/// Caller identity handed to the dynamic member lookup in BooleanHashCode. CallerIdSource
		/// creates it on first request, and every instance then shares the same object.
		/// </summary>
		internal static global::ikvm.@internal.CallerID callerIdCache;
		/// <summary>
		/// Handle to Guava's Booleans.hashCode(boolean). BooleanHashCode looks it up on first use,
		/// and all instances reuse it through this static field.
		/// </summary>
		internal static global::IKVM.Runtime.MH<bool, int> booleanHashCodeHandle;
		/// <summary>
		/// Element details in insertion order as a Guava immutable list, so null elements have
		/// already been rejected by copyOf or by the list builder before the value lands here.
		/// </summary>
		internal global::com.google.common.collect.ImmutableList elementDetailsValue;
		internal string endElementIdValue;
		internal global::java.util.List flagsValue;
		/// <summary>
		/// Never null once construction ends: the lazy table either takes an Optional that was
		/// already null-checked by the builder or a with method, or it null-checks the base
		/// default. An absent header is an empty Optional, not null.
		/// </summary>
		internal global::java.util.Optional headerValue;
		internal int idValue;
		/// <summary>
		/// Non-null only while a constructor runs. The defaultable accessors consult it first, so
		/// any call made during construction, including one from a base-type default, gets the
		/// supplied or computed value rather than an unfilled field.
		/// </summary>
		internal global::com.draravan.jopt.config.types.Route.RouteLazyValues initShim;
		internal bool isFinalizedValue;
		internal bool isInactiveValue;
		internal bool isLockedDownValue;
		/// <summary>
		/// The four id lists are held as separate immutable lists in the order supplied; duplicates
		/// within a list are kept as given.
		/// </summary>
		internal global::com.google.common.collect.ImmutableList nonOptimizableIds;
		internal global::com.google.common.collect.ImmutableList optimizableIds;
		internal global::com.google.common.collect.ImmutableList optionalOptimizableIds;
		internal global::com.google.common.collect.ImmutableList pillarIds;
		/// <summary>
		/// Offsets keyed by pillar element id, typed String to Long by its signature. A map passed
		/// through the builder or withPillarLatestEffectiveArrivalOffsetMap is stored by reference,
		/// so changes the caller makes to that map are visible here.
		/// </summary>
		internal global::java.util.Map pillarOffsetMapValue;
		internal string resourceIdValue;
		internal string startElementIdValue;
		internal global::java.time.Instant startTimeValue;

		/// <summary>
		/// Returns the stored list directly. The field is assigned before any lazy attribute is
		/// resolved, so a base default that reads it during construction already sees the final
		/// list.
		/// </summary>
		[SignatureAttribute("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/RouteElementDetail;>;"), JsonProperty("elementDetails")]
		public override com.google.common.collect.ImmutableList elementDetails()
		{
			return this.elementDetailsValue;
		}

		[JsonProperty("endElementId")]
		public sealed override string endElementId()
		{
			return this.endElementIdValue;
		}

		/// <summary>
		/// During construction this goes through the lazy table, so a base default that asks for
		/// flags triggers, or reuses, the one-time resolution. After the table is dropped it
		/// returns the cached field.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;"), JsonProperty("flags")]
		public sealed override java.util.List flags()
		{
			// Reads initShim once into a local so the null test and the following call use the
			// same reference, even if the constructor clears the field in between.
			Route.RouteLazyValues lazyValues;
			if ((lazyValues = this.initShim) != null)
			{
				return lazyValues.Flags();
			}
			return this.flagsValue;
		}

		[JsonProperty("id")]
		public sealed override int id()
		{
			return this.idValue;
		}

		/// <summary>
		/// Same two-path pattern as flags. With no value supplied, the result is the base type's
		/// default, resolved once and then cached.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), JsonProperty("isFinalized")]
		public sealed override bool isFinalized()
		{
			Route.RouteLazyValues lazyValues;
			if ((lazyValues = this.initShim) != null)
			{
				return lazyValues.IsFinalized();
			}
			return this.isFinalizedValue;
		}

		/// <summary>
		/// Resolved through the lazy table while constructing and read from the cached field
		/// afterwards; an unsupplied value comes from the base default.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), JsonProperty("isInactive")]
		public sealed override bool isInactive()
		{
			Route.RouteLazyValues lazyValues;
			if ((lazyValues = this.initShim) != null)
			{
				return lazyValues.IsInactive();
			}
			return this.isInactiveValue;
		}

		/// <summary>
		/// Same lazy-then-cached pattern; the builder or a with method may seed it, otherwise the
		/// base default decides.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), JsonProperty("isLockedDown")]
		public sealed override bool isLockedDown()
		{
			Route.RouteLazyValues lazyValues;
			if ((lazyValues = this.initShim) != null)
			{
				return lazyValues.IsLockedDown();
			}
			return this.isLockedDownValue;
		}

		/// <summary>
		/// Returns the stored ImmutableList itself. The list-typed alias further down exposes the
		/// same object under the same JSON name.
		/// </summary>
		[SignatureAttribute("()Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;"), JsonProperty("nonOptimizableElementIds")]
		public override com.google.common.collect.ImmutableList nonOptimizableElementIds()
		{
			return this.nonOptimizableIds;
		}

		[SignatureAttribute("()Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;"), JsonProperty("optimizableElementIds")]
		public override com.google.common.collect.ImmutableList optimizableElementIds()
		{
			return this.optimizableIds;
		}

		[SignatureAttribute("()Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;"), JsonProperty("optionalOptimizableElementIds")]
		public override com.google.common.collect.ImmutableList optionalOptimizableElementIds()
		{
			return this.optionalOptimizableIds;
		}

		[SignatureAttribute("()Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;"), JsonProperty("pillarElementIds")]
		public override com.google.common.collect.ImmutableList pillarElementIds()
		{
			return this.pillarIds;
		}

		/// <summary>
		/// Resolved through the lazy table while constructing, so a value taken from the base
		/// default is null-checked once there. Afterwards the field is returned, and it holds a
		/// supplied map as the same reference.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;"), JsonProperty("pillarLatestEffectiveArrivalOffsetMap")]
		public sealed override java.util.Map pillarLatestEffectiveArrivalOffsetMap()
		{
			Route.RouteLazyValues lazyValues;
			if ((lazyValues = this.initShim) != null)
			{
				return lazyValues.PillarOffsetMap();
			}
			return this.pillarOffsetMapValue;
		}

		[JsonProperty("resourceId")]
		public sealed override string resourceId()
		{
			return this.resourceIdValue;
		}

		[JsonProperty("startElementId")]
		public sealed override string startElementId()
		{
			return this.startElementIdValue;
		}

		[JsonProperty("startTime")]
		public sealed override java.time.Instant startTime()
		{
			return this.startTimeValue;
		}

		/// <summary>
		/// Starts a staged build. The returned view offers only id, and each required setter's view
		/// offers only the next required one: resourceId, then startTime, startElementId and
		/// endElementId. Only after that do the optional setters and build become reachable. The
		/// null tag only selects the tagged Builder constructor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Route_IdBuildStage builder()
		{
			return (new Route.Builder((BindingResourceConstraint.BuilderAccessTag) null));
		}

		/// <summary>
		/// Never supplied by callers; it always carries the one-time result of the base type's
		/// computation. During construction the value is read through the lazy table, and
		/// afterwards from the cached field.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;"), JsonProperty("allElementsIds"), JsonIgnore]
		public sealed override java.util.List allElementsIds()
		{
			Route.RouteLazyValues lazyValues;
			if ((lazyValues = this.initShim) != null)
			{
				return lazyValues.AllElementsIds();
			}
			return this.allElementsIdsValue;
		}

		/// <summary>
		/// Used by Builder.build. It only forwards to the private builder constructor and runs no
		/// validation itself; build adds that afterwards through Checked.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Synthetic)]
		internal Route(Route.Builder builder, BindingResourceConstraint.BuilderAccessTag tag) : this(builder)
		{
		}

		/// <summary>
		/// Static route from the nested builder to the private validate step, so a built instance
		/// gets the same check as every other creation path.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static Route Checked(Route instance)
		{
			return validate(instance);
		}

		/// <summary>
		/// Backs the of factories. Only the required scalars and the lists are given, so every
		/// defaultable attribute comes from the base type. Reference scalars are null-checked with
		/// their attribute name as the message. Guava's copyOf makes immutable copies of the
		/// iterables and throws on a null iterable or a null element.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(ILjava/lang/String;Ljava/time/Instant;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Iterable<Ljava/lang/String;>;Ljava/lang/Iterable<Ljava/lang/String;>;Ljava/lang/Iterable<Ljava/lang/String;>;Ljava/lang/Iterable<Ljava/lang/String;>;Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/RouteElementDetail;>;)V")]
		private Route(int id, string resourceId, java.time.Instant startTime, string startElementId, string endElementId, java.lang.Iterable optimizableElementIds, java.lang.Iterable nonOptimizableElementIds, java.lang.Iterable optionalOptimizableElementIds, java.lang.Iterable pillarElementIds, java.lang.Iterable elementDetails)
		{
			// The lazy table is installed before any field is filled, so that accessor calls made
			// while resolving defaults are answered by the table.
			initShim = new Route.RouteLazyValues(this, (byte) 0);
			// A full fence, so the table's installation is not reordered after the field writes
			// that follow.
			Thread.MemoryBarrier();
			this.idValue = id;
			// requireNonNull uses the attribute name as the message, so a null resourceId fails
			// with a NullPointerException whose message is resourceId.
			this.resourceIdValue = ((string) java.util.Objects.requireNonNull(resourceId, "resourceId"));
			this.startTimeValue = ((java.time.Instant) java.util.Objects.requireNonNull(startTime, "startTime"));
			this.startElementIdValue = ((string) java.util.Objects.requireNonNull(startElementId, "startElementId"));
			this.endElementIdValue = ((string) java.util.Objects.requireNonNull(endElementId, "endElementId"));
			// copyOf snapshots the iterable's current contents, so later changes to the caller's
			// collection do not reach this Route.
			this.optimizableIds = com.google.common.collect.ImmutableList.copyOf(optimizableElementIds);
			this.nonOptimizableIds = com.google.common.collect.ImmutableList.copyOf(nonOptimizableElementIds);
			this.optionalOptimizableIds = com.google.common.collect.ImmutableList.copyOf(optionalOptimizableElementIds);
			this.pillarIds = com.google.common.collect.ImmutableList.copyOf(pillarElementIds);
			this.elementDetailsValue = com.google.common.collect.ImmutableList.copyOf(elementDetails);
			// The lazy attributes are read only after all plain fields hold their values, because
			// a base default may read those fields. Header is read first. If a default needs
			// another lazy attribute, that attribute is resolved on demand and the later read
			// simply returns it.
			this.headerValue = initShim.Header();
			this.isFinalizedValue = initShim.IsFinalized();
			this.isInactiveValue = initShim.IsInactive();
			this.isLockedDownValue = initShim.IsLockedDown();
			this.pillarOffsetMapValue = initShim.PillarOffsetMap();
			this.flagsValue = initShim.Flags();
			// allElementsIds comes last, after every other attribute is settled. It has no setter,
			// so here it is always computed from the base.
			this.allElementsIdsValue = initShim.AllElementsIds();
			// Dropping the table switches every defaultable accessor to the cached fields. The
			// fence after it keeps the switch ordered after the field writes above.
			initShim = null;
			Thread.MemoryBarrier();
		}

		/// <summary>
		/// Copies the builder's five required scalars and takes an immutable snapshot of each of
		/// its five list builders. It hands over only those optional attributes whose optBits bit
		/// is on; unset ones fall back to base defaults during resolution. The required values are
		/// not checked again here, because build has already verified that initBits is zero.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Route(Route.Builder builder)
		{
			initShim = new Route.RouteLazyValues(this, (byte) 0);
			Thread.MemoryBarrier();
			this.idValue = Route.Builder.IdOf(builder);
			this.resourceIdValue = Route.Builder.ResourceIdOf(builder);
			this.startTimeValue = Route.Builder.StartTimeOf(builder);
			this.startElementIdValue = Route.Builder.StartElementIdOf(builder);
			this.endElementIdValue = Route.Builder.EndElementIdOf(builder);
			// Guava's Builder.build returns an immutable snapshot, so elements added to the same
			// builder afterwards do not change this Route.
			this.optimizableIds = Route.Builder.OptimizableIdsBuilderOf(builder).build();
			this.nonOptimizableIds = Route.Builder.NonOptimizableIdsBuilderOf(builder).build();
			this.optionalOptimizableIds = Route.Builder.OptionalOptimizableIdsBuilderOf(builder).build();
			this.pillarIds = Route.Builder.PillarIdsBuilderOf(builder).build();
			this.elementDetailsValue = Route.Builder.ElementDetailsBuilderOf(builder).build();
			// Explicitly set optionals are seeded into the table with state 1, so the reads below
			// return them without asking the base. For example, with isFinalized(true) set and
			// isInactive left alone, isFinalizedValue becomes true and isInactiveValue is whatever
			// the base default returns.
			if (Route.Builder.HeaderIsSetOf(builder))
			{
				initShim.SetHeader(Route.Builder.HeaderValueOf(builder));
			}
			if (Route.Builder.IsFinalizedIsSetOf(builder))
			{
				initShim.SetIsFinalized(Route.Builder.IsFinalizedValueOf(builder));
			}
			if (Route.Builder.IsInactiveIsSetOf(builder))
			{
				initShim.SetIsInactive(Route.Builder.IsInactiveValueOf(builder));
			}
			if (Route.Builder.IsLockedDownIsSetOf(builder))
			{
				initShim.SetIsLockedDown(Route.Builder.IsLockedDownValueOf(builder));
			}
			if (Route.Builder.PillarOffsetMapIsSetOf(builder))
			{
				initShim.SetPillarOffsetMap(Route.Builder.PillarOffsetMapValueOf(builder));
			}
			if (Route.Builder.FlagsIsSetOf(builder))
			{
				initShim.SetFlags(Route.Builder.FlagsValueOf(builder));
			}
			// Reads back every lazy attribute to fill the cached fields. Seeded ones return at
			// once, and the rest are computed from the base exactly once.
			this.headerValue = initShim.Header();
			this.isFinalizedValue = initShim.IsFinalized();
			this.isInactiveValue = initShim.IsInactive();
			this.isLockedDownValue = initShim.IsLockedDown();
			this.pillarOffsetMapValue = initShim.PillarOffsetMap();
			this.flagsValue = initShim.Flags();
			this.allElementsIdsValue = initShim.AllElementsIds();
			initShim = null;
			Thread.MemoryBarrier();
		}

		/// <summary>
		/// Used by every with method to rebuild a Route with one attribute replaced. Arguments are
		/// taken as given, with no null checks or list copying here, and all five defaultable
		/// values are seeded. Only allElementsIds is recomputed from the base, so it follows
		/// whatever the replacement changed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/RouteHeader;>;ILjava/lang/String;Ljava/time/Instant;Ljava/lang/String;Ljava/lang/String;Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/RouteElementDetail;>;ZZZLjava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;)V")]
		private Route(java.util.Optional header, int id, string resourceId, java.time.Instant startTime, string startElementId, string endElementId, com.google.common.collect.ImmutableList optimizableElementIds, com.google.common.collect.ImmutableList nonOptimizableElementIds, com.google.common.collect.ImmutableList optionalOptimizableElementIds, com.google.common.collect.ImmutableList pillarElementIds, com.google.common.collect.ImmutableList elementDetails, bool isFinalized, bool isInactive, bool isLockedDown, java.util.Map pillarLatestEffectiveArrivalOffsetMap, java.util.List flags)
		{
			int num = isFinalized ? 1 : 0;
			int num2 = isInactive ? 1 : 0;
			int num3 = isLockedDown ? 1 : 0;
			initShim = new Route.RouteLazyValues(this, (byte) 0);
			Thread.MemoryBarrier();
			// Seeding the header before the plain fields is fine because nothing reads the table
			// until the resolution block below.
			initShim.SetHeader(header);
			this.idValue = id;
			this.resourceIdValue = resourceId;
			this.startTimeValue = startTime;
			this.startElementIdValue = startElementId;
			this.endElementIdValue = endElementId;
			this.optimizableIds = optimizableElementIds;
			this.nonOptimizableIds = nonOptimizableElementIds;
			this.optionalOptimizableIds = optionalOptimizableElementIds;
			this.pillarIds = pillarElementIds;
			this.elementDetailsValue = elementDetails;
			// The remaining supplied values are seeded so the base defaults are not consulted for
			// them and the copy keeps the original's header, states, map and flags.
			initShim.SetIsFinalized(num != 0);
			initShim.SetIsInactive(num2 != 0);
			initShim.SetIsLockedDown(num3 != 0);
			initShim.SetPillarOffsetMap(pillarLatestEffectiveArrivalOffsetMap);
			initShim.SetFlags(flags);
			this.headerValue = initShim.Header();
			this.isFinalizedValue = initShim.IsFinalized();
			this.isInactiveValue = initShim.IsInactive();
			this.isLockedDownValue = initShim.IsLockedDown();
			this.pillarOffsetMapValue = initShim.PillarOffsetMap();
			this.flagsValue = initShim.Flags();
			// allElementsIds is the one value re-derived on every with call, so a Route made by
			// withOptimizableElementIds, for instance, gets a freshly computed allElementsIds.
			this.allElementsIdsValue = initShim.AllElementsIds();
			initShim = null;
			Thread.MemoryBarrier();
		}

		/// <summary>
		/// Compares all seventeen stored values in declaration order, including the derived
		/// allElementsIds, and stops at the first difference. Strings use value equality, id and
		/// the booleans use ==, and the rest use their own equals methods.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool equalTo(Route another)
		{
			if (!this.headerValue.equals(another.headerValue) || this.idValue != another.idValue || !this.resourceIdValue.Equals(another.resourceIdValue) || !this.startTimeValue.equals(another.startTimeValue) || !this.startElementIdValue.Equals(another.startElementIdValue) || !this.endElementIdValue.Equals(another.endElementIdValue) || !this.optimizableIds.equals(another.optimizableIds) || !this.nonOptimizableIds.equals(another.nonOptimizableIds) || !this.optionalOptimizableIds.equals(another.optionalOptimizableIds) || !this.pillarIds.equals(another.pillarIds) || !this.elementDetailsValue.equals(another.elementDetailsValue) || this.isFinalizedValue != another.isFinalizedValue || this.isInactiveValue != another.isInactiveValue || this.isLockedDownValue != another.isLockedDownValue || !this.pillarOffsetMapValue.equals(another.pillarOffsetMapValue) || !this.flagsValue.equals(another.flagsValue) || !this.allElementsIdsValue.equals(another.allElementsIdsValue))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds from raw arguments through the null-checking constructor, then runs the base
		/// check. If the check throws, no instance is returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(ILjava/lang/String;Ljava/time/Instant;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Iterable<Ljava/lang/String;>;Ljava/lang/Iterable<Ljava/lang/String;>;Ljava/lang/Iterable<Ljava/lang/String;>;Ljava/lang/Iterable<Ljava/lang/String;>;Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/RouteElementDetail;>;)Lcom/draravan/jopt/config/types/Route;")]
		public static Route of(int id, string resourceId, java.time.Instant startTime, string startElementId, string endElementId, java.lang.Iterable optimizableElementIds, java.lang.Iterable nonOptimizableElementIds, java.lang.Iterable optionalOptimizableElementIds, java.lang.Iterable pillarElementIds, java.lang.Iterable elementDetails)
		{
			return validate(new Route(id, resourceId, startTime, startElementId, endElementId, optimizableElementIds, nonOptimizableElementIds, optionalOptimizableElementIds, pillarElementIds, elementDetails));
		}

		/// <summary>
		/// Runs check(), inherited from the base type, and returns the same instance. of, build and
		/// every with method pass each new instance through here, and any exception from check
		/// propagates to their caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Route validate(Route instance)
		{
			instance.check();
			return instance;
		}

		/// <summary>
		/// The Optional route header. While constructing, the lazy table answers; afterwards the
		/// cached field does.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/RouteHeader;>;"), JsonProperty("header")]
		public sealed override java.util.Optional header()
		{
			Route.RouteLazyValues lazyValues;
			if ((lazyValues = this.initShim) != null)
			{
				return lazyValues.Header();
			}
			return this.headerValue;
		}

		/// <summary>
		/// Rejects null first. It returns this when the new Optional equals the current one, so
		/// passing an empty Optional to a Route with no header changes nothing. Otherwise it
		/// rebuilds with every other stored value carried over.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/RouteHeader;>;)Lcom/draravan/jopt/config/types/Route;")]
		public Route withHeader(java.util.Optional value)
		{
			value = ((java.util.Optional) java.util.Objects.requireNonNull(value, "header"));
			if (this.headerValue.equals(value))
			{
				return this;
			}
			return validate(new Route(value, this.idValue, this.resourceIdValue, this.startTimeValue, this.startElementIdValue, this.endElementIdValue, this.optimizableIds, this.nonOptimizableIds, this.optionalOptimizableIds, this.pillarIds, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// For example, on a Route with id 3, withId(3) returns the same reference. withId(7)
		/// returns a new validated Route with id 7, the current value of every other field, and a
		/// recomputed allElementsIds.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Route withId(int value)
		{
			if (this.idValue == value)
			{
				return this;
			}
			return validate(new Route(this.headerValue, value, this.resourceIdValue, this.startTimeValue, this.startElementIdValue, this.endElementIdValue, this.optimizableIds, this.nonOptimizableIds, this.optionalOptimizableIds, this.pillarIds, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// Null is rejected before the comparison, so Equals never sees null. An equal string
		/// returns this, and any other string rebuilds.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Route withResourceId(string value)
		{
			value = (string) java.util.Objects.requireNonNull(value, "resourceId");
			if (this.resourceIdValue.Equals(value))
			{
				return this;
			}
			return validate(new Route(this.headerValue, this.idValue, value, this.startTimeValue, this.startElementIdValue, this.endElementIdValue, this.optimizableIds, this.nonOptimizableIds, this.optionalOptimizableIds, this.pillarIds, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// Only the identical Instant reference returns this; an equal but distinct Instant still
		/// builds a new Route carrying the same value. Null gets past the reference test only when
		/// the stored value is not null, and is then rejected by requireNonNull.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Route withStartTime(java.time.Instant value)
		{
			if (this.startTimeValue == value)
			{
				return this;
			}
			value = (java.time.Instant) java.util.Objects.requireNonNull(value, "startTime");
			return validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, value, this.startElementIdValue, this.endElementIdValue, this.optimizableIds, this.nonOptimizableIds, this.optionalOptimizableIds, this.pillarIds, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// Same pattern as withResourceId: null check, value comparison, then a rebuild only when
		/// the id actually differs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Route withStartElementId(string value)
		{
			value = (string) java.util.Objects.requireNonNull(value, "startElementId");
			if (this.startElementIdValue.Equals(value))
			{
				return this;
			}
			return validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.startTimeValue, value, this.endElementIdValue, this.optimizableIds, this.nonOptimizableIds, this.optionalOptimizableIds, this.pillarIds, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// Rebuilds only for a different end element id; the null check comes first, with the
		/// attribute name as its message.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Route withEndElementId(string value)
		{
			value = (string) java.util.Objects.requireNonNull(value, "endElementId");
			if (this.endElementIdValue.Equals(value))
			{
				return this;
			}
			return validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.startTimeValue, this.startElementIdValue, value, this.optimizableIds, this.nonOptimizableIds, this.optionalOptimizableIds, this.pillarIds, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// The varargs form always builds a new Route, even when the contents match. Guava's copyOf
		/// throws on a null array or a null element.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Route withOptimizableElementIds(params string[] elements)
		{
			com.google.common.collect.ImmutableList value = com.google.common.collect.ImmutableList.copyOf(elements);
			return validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.startTimeValue, this.startElementIdValue, this.endElementIdValue, value, this.nonOptimizableIds, this.optionalOptimizableIds, this.pillarIds, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// Short-circuits only when handed the very list this Route holds, such as its own
		/// optimizableElementIds(). Any other iterable, even with equal contents, is copied into a
		/// new immutable list and a new Route is built.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Route;")]
		public Route withOptimizableElementIds(java.lang.Iterable elements)
		{
			if (this.optimizableIds == elements)
			{
				return this;
			}
			com.google.common.collect.ImmutableList value = com.google.common.collect.ImmutableList.copyOf(elements);
			return validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.startTimeValue, this.startElementIdValue, this.endElementIdValue, value, this.nonOptimizableIds, this.optionalOptimizableIds, this.pillarIds, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// Always rebuilds; the array is copied, so later changes to it do not affect the result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Route withNonOptimizableElementIds(params string[] elements)
		{
			com.google.common.collect.ImmutableList value = com.google.common.collect.ImmutableList.copyOf(elements);
			return validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.startTimeValue, this.startElementIdValue, this.endElementIdValue, this.optimizableIds, value, this.optionalOptimizableIds, this.pillarIds, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// The reference test matches only this Route's own stored list; any other iterable is
		/// snapshotted through copyOf and validated in a new instance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Route;")]
		public Route withNonOptimizableElementIds(java.lang.Iterable elements)
		{
			if (this.nonOptimizableIds == elements)
			{
				return this;
			}
			com.google.common.collect.ImmutableList value = com.google.common.collect.ImmutableList.copyOf(elements);
			return validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.startTimeValue, this.startElementIdValue, this.endElementIdValue, this.optimizableIds, value, this.optionalOptimizableIds, this.pillarIds, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// Varargs form with no unchanged-value shortcut; each call yields a new validated Route.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Route withOptionalOptimizableElementIds(params string[] elements)
		{
			com.google.common.collect.ImmutableList value = com.google.common.collect.ImmutableList.copyOf(elements);
			return validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.startTimeValue, this.startElementIdValue, this.endElementIdValue, this.optimizableIds, this.nonOptimizableIds, value, this.pillarIds, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// Returns this only for the identical stored list; otherwise copies the iterable and
		/// rebuilds, which also recomputes allElementsIds.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Route;")]
		public Route withOptionalOptimizableElementIds(java.lang.Iterable elements)
		{
			if (this.optionalOptimizableIds == elements)
			{
				return this;
			}
			com.google.common.collect.ImmutableList value = com.google.common.collect.ImmutableList.copyOf(elements);
			return validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.startTimeValue, this.startElementIdValue, this.endElementIdValue, this.optimizableIds, this.nonOptimizableIds, value, this.pillarIds, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// Always produces a new Route with the given pillar ids copied into an immutable list.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Route withPillarElementIds(params string[] elements)
		{
			com.google.common.collect.ImmutableList value = com.google.common.collect.ImmutableList.copyOf(elements);
			return validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.startTimeValue, this.startElementIdValue, this.endElementIdValue, this.optimizableIds, this.nonOptimizableIds, this.optionalOptimizableIds, value, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// Identity shortcut against the stored pillar list, then copy and rebuild for anything
		/// else.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Route;")]
		public Route withPillarElementIds(java.lang.Iterable elements)
		{
			if (this.pillarIds == elements)
			{
				return this;
			}
			com.google.common.collect.ImmutableList value = com.google.common.collect.ImmutableList.copyOf(elements);
			return validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.startTimeValue, this.startElementIdValue, this.endElementIdValue, this.optimizableIds, this.nonOptimizableIds, this.optionalOptimizableIds, value, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// Copies the detail array, with null elements rejected by copyOf, and builds a new Route
		/// in every case.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Route withElementDetails(params RouteElementDetail[] elements)
		{
			com.google.common.collect.ImmutableList value = com.google.common.collect.ImmutableList.copyOf(elements);
			return validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.startTimeValue, this.startElementIdValue, this.endElementIdValue, this.optimizableIds, this.nonOptimizableIds, this.optionalOptimizableIds, this.pillarIds, value, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// Same identity shortcut as the id-list overloads; any other iterable of details is copied
		/// and the result is validated.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/RouteElementDetail;>;)Lcom/draravan/jopt/config/types/Route;")]
		public Route withElementDetails(java.lang.Iterable elements)
		{
			if (this.elementDetailsValue == elements)
			{
				return this;
			}
			com.google.common.collect.ImmutableList value = com.google.common.collect.ImmutableList.copyOf(elements);
			return validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.startTimeValue, this.startElementIdValue, this.endElementIdValue, this.optimizableIds, this.nonOptimizableIds, this.optionalOptimizableIds, this.pillarIds, value, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// Comparing the two booleans as 0 or 1 ints is equivalent to comparing them directly. The
		/// method returns this when unchanged, and otherwise a copy in which only isFinalized
		/// differs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Route withIsFinalized(bool value)
		{
			int num = value? 1 : 0;
			if ((this.isFinalizedValue? 1 : 0) == num)
			{
				return this;
			}
			return validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.startTimeValue, this.startElementIdValue, this.endElementIdValue, this.optimizableIds, this.nonOptimizableIds, this.optionalOptimizableIds, this.pillarIds, this.elementDetailsValue, (num != 0), this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// Flips only isInactive in the copy; asking for the current value returns this.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Route withIsInactive(bool value)
		{
			int num = value? 1 : 0;
			if ((this.isInactiveValue? 1 : 0) == num)
			{
				return this;
			}
			return validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.startTimeValue, this.startElementIdValue, this.endElementIdValue, this.optimizableIds, this.nonOptimizableIds, this.optionalOptimizableIds, this.pillarIds, this.elementDetailsValue, this.isFinalizedValue, (num != 0), this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// Returns this for the current value, otherwise a validated copy with isLockedDown
		/// replaced and all seeded values carried over.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Route withIsLockedDown(bool value)
		{
			int num = value? 1 : 0;
			if ((this.isLockedDownValue? 1 : 0) == num)
			{
				return this;
			}
			return validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.startTimeValue, this.startElementIdValue, this.endElementIdValue, this.optimizableIds, this.nonOptimizableIds, this.optionalOptimizableIds, this.pillarIds, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, (num != 0), this.pillarOffsetMapValue, this.flagsValue));
		}

		/// <summary>
		/// Only the same map reference short-circuits. A different map, even with equal entries,
		/// produces a new Route that holds that map by reference. Null is rejected only after the
		/// reference test.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;)Lcom/draravan/jopt/config/types/Route;")]
		public Route withPillarLatestEffectiveArrivalOffsetMap(java.util.Map value)
		{
			if (this.pillarOffsetMapValue == value)
			{
				return this;
			}
			value = (java.util.Map) java.util.Objects.requireNonNull(value, "pillarLatestEffectiveArrivalOffsetMap");
			return validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.startTimeValue, this.startElementIdValue, this.endElementIdValue, this.optimizableIds, this.nonOptimizableIds, this.optionalOptimizableIds, this.pillarIds, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, value, this.flagsValue));
		}

		/// <summary>
		/// Checks reference, then null, then content equality. A distinct but equal list therefore
		/// still returns this, and only a list with different contents leads to a rebuild.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;)Lcom/draravan/jopt/config/types/Route;")]
		public Route withFlags(java.util.List value)
		{
			if (this.flagsValue == value)
			{
				return this;
			}
			value = (java.util.List) java.util.Objects.requireNonNull(value, "flags");
			if (this.flagsValue.equals(value))
			{
				return this;
			}
			return validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.startTimeValue, this.startElementIdValue, this.endElementIdValue, this.optimizableIds, this.nonOptimizableIds, this.optionalOptimizableIds, this.pillarIds, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, value));
		}

		/// <summary>
		/// Identity is tested first, then the type. Only another Route can be equal, so another
		/// implementation of the base type with the same values compares unequal.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override bool equals([javax.annotation.Nullable] object another)
		{
			if ((object) this == another)
			{
				return true;
			}
			if ((another is Route) && equalTo((Route) another))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Folds the same seventeen values as equalTo, in the same order, with a multiply-by-33
		/// step: h + (h &lt;&lt; 5) + x equals 33h + x. For example, a running total of 10 and a
		/// field hash of 4 give 10 + 320 + 4 = 334. Booleans hash through BooleanHashCode, and in
		/// the default unchecked context the sums wrap on overflow instead of throwing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			int num = 5381 + (172192 + this.headerValue.hashCode());
			// num2 always holds the running total so far, so each step shifts the accumulated hash
			// and not just the newest field's hash.
			int num2 = num;
			int num3 = num + ((num2 << 5) + this.idValue);
			num2 = num3;
			int num4 = num3 + ((num2 << 5) + java.lang.String.instancehelper_hashCode(this.resourceIdValue));
			num2 = num4;
			int num5 = num4 + ((num2 << 5) + this.startTimeValue.hashCode());
			num2 = num5;
			int num6 = num5 + ((num2 << 5) + java.lang.String.instancehelper_hashCode(this.startElementIdValue));
			num2 = num6;
			int num7 = num6 + ((num2 << 5) + java.lang.String.instancehelper_hashCode(this.endElementIdValue));
			num2 = num7;
			int num8 = num7 + ((num2 << 5) + this.optimizableIds.hashCode());
			num2 = num8;
			int num9 = num8 + ((num2 << 5) + this.nonOptimizableIds.hashCode());
			num2 = num9;
			int num10 = num9 + ((num2 << 5) + this.optionalOptimizableIds.hashCode());
			num2 = num10;
			int num11 = num10 + ((num2 << 5) + this.pillarIds.hashCode());
			num2 = num11;
			int num12 = num11 + ((num2 << 5) + this.elementDetailsValue.hashCode());
			num2 = num12;
			// The three booleans are hashed through Guava's Booleans.hashCode, reached
			// dynamically, rather than being added as 0 or 1.
			int num13 = num12 + ((num2 << 5) + BooleanHashCode(this.isFinalizedValue));
			num2 = num13;
			int num14 = num13 + ((num2 << 5) + BooleanHashCode(this.isInactiveValue));
			num2 = num14;
			int num15 = num14 + ((num2 << 5) + BooleanHashCode(this.isLockedDownValue));
			num2 = num15;
			int num16 = num15 + ((num2 << 5) + this.pillarOffsetMapValue.hashCode());
			num2 = num16;
			int num17 = num16 + ((num2 << 5) + this.flagsValue.hashCode());
			num2 = num17;
			// The derived allElementsIds is folded in last, matching the final comparison in
			// equalTo.
			return num17 + ((num2 << 5) + this.allElementsIdsValue.hashCode());
		}

		/// <summary>
		/// Lists every stored attribute by name, in equalTo's order, through Guava's
		/// toStringHelper; omitNullValues drops any attribute whose value is null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			return MoreObjects.toStringHelper("Route").omitNullValues().add("header", this.headerValue).add("id", this.idValue).add("resourceId", this.resourceIdValue).add("startTime", this.startTimeValue).add("startElementId", this.startElementIdValue).add("endElementId", this.endElementIdValue).add("optimizableElementIds", this.optimizableIds).add("nonOptimizableElementIds", this.nonOptimizableIds).add("optionalOptimizableElementIds", this.optionalOptimizableIds).add("pillarElementIds", this.pillarIds).add("elementDetails", this.elementDetailsValue).add("isFinalized", this.isFinalizedValue).add("isInactive", this.isInactiveValue).add("isLockedDown", this.isLockedDownValue).add("pillarLatestEffectiveArrivalOffsetMap", this.pillarOffsetMapValue).add("flags", this.flagsValue).add("allElementsIds", this.allElementsIdsValue).toString();
		}

		/// <summary>
		/// Jackson's delegating creator: the JSON object is first bound to RouteJsonModel and then
		/// copied here into a builder. Strings, the Instant and the lists are forwarded only when
		/// non-null, and the rest only when their setter ran. Missing optionals therefore fall back
		/// to base defaults, while missing required ones make build throw. For example, JSON
		/// without id and startTime fails with Cannot build Route, some of required attributes are
		/// not set [id, startTime].
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Obsolete, java.lang.Deprecated, JsonCreator(mode = Mode.DELEGATING)]
		internal static Route fromJson(Route.RouteJsonModel json)
		{
			// Casting to the concrete builder lets attributes be set in any order, outside the
			// staged interface sequence.
			Route.Builder builder = (Route.Builder) Route.builder();
			// The header is gated on its set flag rather than a null test, because the model
			// starts it as an empty Optional instead of null.
			if (json.jsonHeaderSet)
			{
				builder.header(json.jsonHeader);
			}
			// id is an int with no null state, so its separate set flag is what separates an
			// absent id from an explicit 0.
			if (json.jsonIdSet)
			{
				builder.id(json.jsonId);
			}
			// A null string means the property was absent; the required bit stays on, and build
			// names it in its error.
			if (json.jsonResourceId != null)
			{
				builder.resourceId(json.jsonResourceId);
			}
			if (json.jsonStartTime != null)
			{
				builder.startTime(json.jsonStartTime);
			}
			if (json.jsonStartElementId != null)
			{
				builder.startElementId(json.jsonStartElementId);
			}
			if (json.jsonEndElementId != null)
			{
				builder.endElementId(json.jsonEndElementId);
			}
			// The model's list fields start as empty immutable lists, so an omitted array adds
			// nothing; a list that reaches the model as null is skipped by this test.
			if (json.jsonOptimizableIds != null)
			{
				builder.addAllOptimizableElementIds(json.jsonOptimizableIds);
			}
			if (json.jsonNonOptimizableIds != null)
			{
				builder.addAllNonOptimizableElementIds(json.jsonNonOptimizableIds);
			}
			if (json.jsonOptionalOptimizableIds != null)
			{
				builder.addAllOptionalOptimizableElementIds(json.jsonOptionalOptimizableIds);
			}
			if (json.jsonPillarIds != null)
			{
				builder.addAllPillarElementIds(json.jsonPillarIds);
			}
			if (json.jsonElementDetails != null)
			{
				builder.addAllElementDetails(json.jsonElementDetails);
			}
			// Boolean states are forwarded only when present in the JSON, so an absent one keeps
			// the base default instead of becoming false.
			if (json.jsonIsFinalizedSet)
			{
				builder.isFinalized(json.jsonIsFinalized);
			}
			if (json.jsonIsInactiveSet)
			{
				builder.isInactive(json.jsonIsInactive);
			}
			if (json.jsonIsLockedDownSet)
			{
				builder.isLockedDown(json.jsonIsLockedDown);
			}
			// The offset map and flags are likewise passed on only when their JSON setter ran; the
			// builder then rejects a null value with a NullPointerException.
			if (json.jsonPillarOffsetMapSet)
			{
				builder.pillarLatestEffectiveArrivalOffsetMap(json.jsonPillarOffsetMap);
			}
			if (json.jsonFlagsSet)
			{
				builder.flags(json.jsonFlags);
			}
			// build checks the required attributes, constructs the Route and runs the base check,
			// so a JSON-born Route meets the same rules as a hand-built one.
			return builder.build();
		}

		/// <summary>
		/// List overload that forwards to the Iterable overload. The casts are what select that
		/// overload: without them the List arguments would bind back to this same method and
		/// recurse.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(ILjava/lang/String;Ljava/time/Instant;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<Ljava/lang/String;>;Ljava/util/List<Ljava/lang/String;>;Ljava/util/List<Ljava/lang/String;>;Ljava/util/List<Ljava/lang/String;>;Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;)Lcom/draravan/jopt/config/types/Route;")]
		public static Route of(int id, string resourceId, java.time.Instant startTime, string startElementId, string endElementId, java.util.List optimizableElementIds, java.util.List nonOptimizableElementIds, java.util.List optionalOptimizableElementIds, java.util.List pillarElementIds, java.util.List elementDetails)
		{
			return of(id, resourceId, startTime, startElementId, endElementId, (java.lang.Iterable) optimizableElementIds, (java.lang.Iterable) nonOptimizableElementIds, (java.lang.Iterable) optionalOptimizableElementIds, (java.lang.Iterable) pillarElementIds, (java.lang.Iterable) elementDetails);
		}

		/// <summary>
		/// Returns the argument itself when it is already a Route. Otherwise every accessor of the
		/// source, the defaultable ones included, is copied into a builder, so the copy keeps the
		/// source's header, states, offsets and flags instead of re-deriving them; only
		/// allElementsIds is recomputed. A null from any of the source's reference accessors makes
		/// the builder's null check throw.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Route copyOf(OptimizationConfigBase.RouteBase instance)
		{
			if (instance is Route)
			{
				return (Route) instance;
			}
			return ((Route.Builder) Route.builder()).header((java.util.Optional) instance.header()).id(instance.id()).resourceId((string) instance.resourceId()).startTime((java.time.Instant) instance.startTime()).startElementId((string) instance.startElementId()).endElementId((string) instance.endElementId()).addAllOptimizableElementIds((java.lang.Iterable) instance.optimizableElementIds()).addAllNonOptimizableElementIds((java.lang.Iterable) instance.nonOptimizableElementIds()).addAllOptionalOptimizableElementIds((java.lang.Iterable) instance.optionalOptimizableElementIds()).addAllPillarElementIds((java.lang.Iterable) instance.pillarElementIds()).addAllElementDetails((java.lang.Iterable) instance.elementDetails()).isFinalized((bool) instance.isFinalized()).isInactive((bool) instance.isInactive()).isLockedDown((bool) instance.isLockedDown()).pillarLatestEffectiveArrivalOffsetMap((java.util.Map) instance.pillarLatestEffectiveArrivalOffsetMap()).flags((java.util.List) instance.flags()).build();
		}

		/// <summary>
		/// Returns the same ImmutableList typed as java.util.List under the same JSON property
		/// name; EditorBrowsable hides it from code completion.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), JsonProperty("elementDetails")]
		public java.util.List ElementDetailsListAlias()
		{
			return this.elementDetails();
		}

		/// <summary>
		/// List-typed alias of pillarElementIds; it returns the identical list object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), JsonProperty("pillarElementIds")]
		public java.util.List PillarElementIdsListAlias()
		{
			return this.pillarElementIds();
		}

		/// <summary>
		/// List-typed alias returning the stored optional-optimizable id list unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), JsonProperty("optionalOptimizableElementIds")]
		public java.util.List OptionalOptimizableElementIdsListAlias()
		{
			return this.optionalOptimizableElementIds();
		}

		/// <summary>
		/// List-typed alias over nonOptimizableElementIds; no copy is made.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), JsonProperty("nonOptimizableElementIds")]
		public java.util.List NonOptimizableElementIdsListAlias()
		{
			return this.nonOptimizableElementIds();
		}

		/// <summary>
		/// List-typed alias for optimizableElementIds, sharing its JSON property name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), JsonProperty("optimizableElementIds")]
		public java.util.List OptimizableElementIdsListAlias()
		{
			return this.optimizableElementIds();
		}

		/// <summary>
		/// Gives the lazy table access to the base-type header default. Calling Route's own
		/// header() here would go back into the table and, while header is in progress, throw a
		/// cycle error.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static java.util.Optional HeaderOf(Route instance)
		{
			return instance.BaseHeader();
		}

		/// <summary>
		/// Static entry from the lazy table to the base isFinalized default, bypassing Route's
		/// override.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool IsFinalizedOf(Route instance)
		{
			return instance.BaseIsFinalized();
		}

		/// <summary>
		/// Reaches the base isInactive default without re-entering the lazy table.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool IsInactiveOf(Route instance)
		{
			return instance.BaseIsInactive();
		}

		/// <summary>
		/// Base isLockedDown default for the lazy table.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool IsLockedDownOf(Route instance)
		{
			return instance.BaseIsLockedDown();
		}

		/// <summary>
		/// Base offset-map default; the table null-checks whatever it returns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static java.util.Map PillarOffsetMapOf(Route instance)
		{
			return instance.BasePillarOffsetMap();
		}

		/// <summary>
		/// Base flags default; the table null-checks the result with the message flags.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static java.util.List FlagsOf(Route instance)
		{
			return instance.BaseFlags();
		}

		/// <summary>
		/// Base allElementsIds computation. It is the only source of that value on every
		/// construction path.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static java.util.List AllElementsIdsOf(Route instance)
		{
			return instance.BaseAllElementsIds();
		}

		/// <summary>
		/// Resolves Guava's Booleans.hashCode through the IKVM dynamic binder on first use and
		/// caches the handle in a static field; later calls only invoke it. Guava returns 1231 for
		/// true and 1237 for false.
		/// </summary>
		internal static int BooleanHashCode(bool value)
		{
			if (booleanHashCodeHandle == null)
			{
				booleanHashCodeHandle = ByteCodeHelper.DynamicBinderMemberLookup<MH<bool, int>>(6, "com.google.common.primitives.Booleans", "hashCode", "(Z)I", CallerIdSource());
			}
			return booleanHashCodeHandle.Invoke(value);
		}

		/// <summary>
		/// Creates the caller identity on the first request and returns that same object on every
		/// later call.
		/// </summary>
		internal static CallerID CallerIdSource()
		{
			if (callerIdCache == null)
			{
				callerIdCache = new Route.CallerIdHolder();
			}
			return callerIdCache;
		}

		/// <summary>
		/// Calls the base-class header() directly, skipping Route's override; this is how the
		/// default is obtained without touching initShim.
		/// </summary>
		internal java.util.Optional BaseHeader()
		{
			return base.header();
		}

		/// <summary>
		/// Base isFinalized, called without Route's lazy-table redirect.
		/// </summary>
		internal bool BaseIsFinalized()
		{
			return base.isFinalized();
		}

		internal bool BaseIsInactive()
		{
			return base.isInactive();
		}

		/// <summary>
		/// Base isLockedDown, called without Route's lazy-table redirect.
		/// </summary>
		internal bool BaseIsLockedDown()
		{
			return base.isLockedDown();
		}

		/// <summary>
		/// Base offset-map default, read directly from the parent implementation.
		/// </summary>
		internal java.util.Map BasePillarOffsetMap()
		{
			return base.pillarLatestEffectiveArrivalOffsetMap();
		}

		/// <summary>
		/// Base flags default, called past Route's override.
		/// </summary>
		internal java.util.List BaseFlags()
		{
			return base.flags();
		}

		/// <summary>
		/// Base computation of allElementsIds. Any call it makes back into Route's defaultable
		/// accessors during construction is answered by the lazy table, which is also where a cycle
		/// would be detected.
		/// </summary>
		internal java.util.List BaseAllElementsIds()
		{
			return base.allElementsIds();
		}

		[SourceFile(null), Implements(new string[] {"com.draravan.jopt.config.types.Route$BuildFinal", "com.draravan.jopt.config.types.Route$EndElementIdBuildStage", "com.draravan.jopt.config.types.Route$IdBuildStage", "com.draravan.jopt.config.types.Route$ResourceIdBuildStage", "com.draravan.jopt.config.types.Route$StartElementIdBuildStage", "com.draravan.jopt.config.types.Route$StartTimeBuildStage"})]
		public sealed partial class Builder : java.lang.Object, Route.BuildFinal, Route.EndElementIdBuildStage, Route.IdBuildStage, Route.ResourceIdBuildStage, Route.StartElementIdBuildStage, Route.StartTimeBuildStage
		{
			// Bit in optBits recording that flags was set. The other optional bits are written as
			// literals: 1 header, 2 isFinalized, 4 isInactive, 8 isLockedDown, 16
			// pillarLatestEffectiveArrivalOffsetMap.
			private const long OPT_BIT_FLAGS = 32L;
			// Collection attributes accumulate through Guava list builders, so their add methods
			// may be called any number of times and are outside the set-once rule that applies to
			// single values.
			internal global::com.google.common.collect.ImmutableList.Builder elementDetails = global::com.google.common.collect.ImmutableList.builder();
			internal string endElementIdValue;
			internal global::java.util.List flagsValue;
			internal global::java.util.Optional headerValue;
			internal int idValue;
			// One bit per required attribute still missing: 1 id, 2 resourceId, 4 startTime, 8
			// startElementId, 16 endElementId. Setting an attribute clears its bit, and build
			// requires the value to be zero.
			internal long initBits;
			internal bool isFinalizedValue;
			internal bool isInactiveValue;
			internal bool isLockedDownValue;
			internal global::com.google.common.collect.ImmutableList.Builder nonOptimizableElementIds = global::com.google.common.collect.ImmutableList.builder();
			// One bit per optional attribute that has been given. Unlike initBits, a bit here is
			// turned on, not cleared, when the attribute is set.
			internal long optBits;
			internal global::com.google.common.collect.ImmutableList.Builder optimizableElementIds = global::com.google.common.collect.ImmutableList.builder();
			internal global::com.google.common.collect.ImmutableList.Builder optionalOptimizableElementIds = global::com.google.common.collect.ImmutableList.builder();
			internal global::com.google.common.collect.ImmutableList.Builder pillarElementIds = global::com.google.common.collect.ImmutableList.builder();
			internal global::java.util.Map pillarOffsetMapValue;
			internal string resourceIdValue;
			internal string startElementIdValue;
			internal global::java.time.Instant startTimeValue;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Builder()
			{
				// 31 = 1 + 2 + 4 + 8 + 16 marks all five required attributes as missing.
				this.initBits = 31L;
				// The five list builders are created again here, replacing those from the field
				// initializers, so a fresh Builder starts with empty lists.
				this.optimizableElementIds = com.google.common.collect.ImmutableList.builder();
				this.nonOptimizableElementIds = com.google.common.collect.ImmutableList.builder();
				this.optionalOptimizableElementIds = com.google.common.collect.ImmutableList.builder();
				this.pillarElementIds = com.google.common.collect.ImmutableList.builder();
				this.elementDetails = com.google.common.collect.ImmutableList.builder();
			}

			// Appends in iteration order; Guava's builder throws on a null iterable or a null
			// element.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/RouteElementDetail;>;)Lcom/draravan/jopt/config/types/Route$Builder;")]
			public Route.Builder addAllElementDetails(java.lang.Iterable elements)
			{
				this.elementDetails.addAll(elements);
				return this;
			}

			// Adds every element to the non-optimizable id list, after any already added.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Route$Builder;")]
			public Route.Builder addAllNonOptimizableElementIds(java.lang.Iterable elements)
			{
				this.nonOptimizableElementIds.addAll(elements);
				return this;
			}

			// Appends all given ids; calling it repeatedly concatenates rather than replaces.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Route$Builder;")]
			public Route.Builder addAllOptimizableElementIds(java.lang.Iterable elements)
			{
				this.optimizableElementIds.addAll(elements);
				return this;
			}

			// Accumulates optional-optimizable ids in the order given.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Route$Builder;")]
			public Route.Builder addAllOptionalOptimizableElementIds(java.lang.Iterable elements)
			{
				this.optionalOptimizableElementIds.addAll(elements);
				return this;
			}

			// Accumulates pillar ids; the Route receives an immutable snapshot at build time.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Route$Builder;")]
			public Route.Builder addAllPillarElementIds(java.lang.Iterable elements)
			{
				this.pillarElementIds.addAll(elements);
				return this;
			}

			// Adds one detail; a null element makes Guava's builder throw.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Route.Builder addElementDetails(RouteElementDetail element)
			{
				this.elementDetails.add(element);
				return this;
			}

			// The cast to object[] selects the array overload of the Guava builder's add, so each
			// array element is added on its own.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Route.Builder addElementDetails(params RouteElementDetail[] elements)
			{
				this.elementDetails.add((object[]) elements);
				return this;
			}

			// Adds a single non-optimizable id to the end of the list.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Route.Builder addNonOptimizableElementIds(string element)
			{
				this.nonOptimizableElementIds.add(element);
				return this;
			}

			// Adds each string of the array in order through the builder's array add.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Route.Builder addNonOptimizableElementIds(params string[] elements)
			{
				this.nonOptimizableElementIds.add((object[]) elements);
				return this;
			}

			// Appends one optimizable id.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Route.Builder addOptimizableElementIds(string element)
			{
				this.optimizableElementIds.add(element);
				return this;
			}

			// Appends every string in the array, in array order.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Route.Builder addOptimizableElementIds(params string[] elements)
			{
				this.optimizableElementIds.add((object[]) elements);
				return this;
			}

			// Appends one optional-optimizable id.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Route.Builder addOptionalOptimizableElementIds(string element)
			{
				this.optionalOptimizableElementIds.add(element);
				return this;
			}

			// Appends the array's ids in order.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Route.Builder addOptionalOptimizableElementIds(params string[] elements)
			{
				this.optionalOptimizableElementIds.add((object[]) elements);
				return this;
			}

			// Appends one pillar id.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Route.Builder addPillarElementIds(string element)
			{
				this.pillarElementIds.add(element);
				return this;
			}

			// Appends each pillar id in the array.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Route.Builder addPillarElementIds(params string[] elements)
			{
				this.pillarElementIds.add((object[]) elements);
				return this;
			}

			// Enforces that each single-valued attribute is set at most once. For example, calling
			// id(1) and then id(2) on the same builder throws IllegalStateException with the
			// message Builder of Route is strict, attribute is already set: id.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool isSet, string name)
			{
				int num = isSet? 1 : 0;
				if (num != 0)
				{
					string text = new java.lang.StringBuilder("Builder of Route is strict, attribute is already set: ").append(name).toString();
					throw new java.lang.IllegalStateException(text);
				}
			}

			// Any leftover bit in initBits means a required attribute is missing; the message then
			// names every missing one, not just the first.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private void checkRequiredAttributes()
			{
				if (this.initBits != 0L)
				{
					string text = this.formatRequiredAttributesMessage();
					throw new java.lang.IllegalStateException(text);
				}
			}

			// Throws on a second call and rejects null before storing the value and clearing the
			// bit.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), JsonProperty("endElementId")]
			public Route.Builder endElementId(string endElementId)
			{
				checkNotIsSet(this.endElementIdIsSet(), "endElementId");
				this.endElementIdValue = ((string) java.util.Objects.requireNonNull(endElementId, "endElementId"));
				// -17L is the bitwise complement of 16L, so the AND clears only the endElementId
				// bit and leaves the others as they were.
				this.initBits &= -17L;
				return this;
			}

			// Required bits are cleared when set, so a zero bit here means the attribute is
			// present; the optional tests below use the opposite sense.
			private bool endElementIdIsSet()
			{
				if ((this.initBits & 16L) == 0L)
				{
					return true;
				}
				return false;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;)Lcom/draravan/jopt/config/types/Route$Builder;"), JsonProperty("flags")]
			public Route.Builder flags(java.util.List value)
			{
				// Set-once check before the null check, so a second call fails as strict even if
				// its argument is null.
				checkNotIsSet(this.flagsIsSet(), "flags");
				this.flagsValue = ((java.util.List) java.util.Objects.requireNonNull(value, "flags"));
				// Flags the attribute as given so the Route constructor seeds it instead of asking
				// the base default.
				this.optBits |= OPT_BIT_FLAGS;
				return this;
			}

			private bool flagsIsSet()
			{
				if ((this.optBits & OPT_BIT_FLAGS) != 0L)
				{
					return true;
				}
				return false;
			}

			// For example, after only id and resourceId were set, initBits is 4 + 8 + 16 = 28, and
			// the message ends with [startTime, startElementId, endElementId].
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				java.util.ArrayList attributes = new java.util.ArrayList();
				if (!this.idIsSet())
				{
					((java.util.List) attributes).add("id");
				}
				if (!this.resourceIdIsSet())
				{
					((java.util.List) attributes).add("resourceId");
				}
				if (!this.startTimeIsSet())
				{
					((java.util.List) attributes).add("startTime");
				}
				if (!this.startElementIdIsSet())
				{
					((java.util.List) attributes).add("startElementId");
				}
				if (!this.endElementIdIsSet())
				{
					((java.util.List) attributes).add("endElementId");
				}
				// Appending the ArrayList uses its own text form, so the names appear in square
				// brackets separated by commas.
				return new java.lang.StringBuilder("Cannot build Route, some of required attributes are not set ").append((object) attributes).toString();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/RouteHeader;>;)Lcom/draravan/jopt/config/types/Route$Builder;"), JsonProperty("header")]
			public Route.Builder header(java.util.Optional header)
			{
				// An empty Optional is a legal value and still counts as set, which stops the base
				// default from being consulted.
				checkNotIsSet(this.headerIsSet(), "header");
				this.headerValue = ((java.util.Optional) java.util.Objects.requireNonNull(header, "header"));
				this.optBits |= 1L;
				return this;
			}

			private bool headerIsSet()
			{
				if ((this.optBits & 1L) != 0L)
				{
					return true;
				}
				return false;
			}

			// An int needs no null check; -2L clears bit 1, marking id as present.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), JsonProperty("id")]
			public Route.Builder id(int id)
			{
				checkNotIsSet(this.idIsSet(), "id");
				this.idValue = id;
				this.initBits &= -2L;
				return this;
			}

			private bool idIsSet()
			{
				if ((this.initBits & 1L) == 0L)
				{
					return true;
				}
				return false;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), JsonProperty("isFinalized")]
			public Route.Builder isFinalized(bool isFinalized)
			{
				// Boolean optionals use the same set-once rule; the int round trip leaves the
				// value unchanged.
				int num = isFinalized? 1 : 0;
				checkNotIsSet(this.isFinalizedIsSet(), "isFinalized");
				this.isFinalizedValue = (num != 0);
				// Bit 2 tells the Route constructor to use this value rather than the base
				// default.
				this.optBits |= 2L;
				return this;
			}

			private bool isFinalizedIsSet()
			{
				if ((this.optBits & 2L) != 0L)
				{
					return true;
				}
				return false;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), JsonProperty("isInactive")]
			public Route.Builder isInactive(bool isInactive)
			{
				int num = isInactive? 1 : 0;
				checkNotIsSet(this.isInactiveIsSet(), "isInactive");
				this.isInactiveValue = (num != 0);
				// Bit 4 records that isInactive was supplied.
				this.optBits |= 4L;
				return this;
			}

			private bool isInactiveIsSet()
			{
				if ((this.optBits & 4L) != 0L)
				{
					return true;
				}
				return false;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), JsonProperty("isLockedDown")]
			public Route.Builder isLockedDown(bool isLockedDown)
			{
				int num = isLockedDown? 1 : 0;
				checkNotIsSet(this.isLockedDownIsSet(), "isLockedDown");
				this.isLockedDownValue = (num != 0);
				// Bit 8 records that isLockedDown was supplied.
				this.optBits |= 8L;
				return this;
			}

			private bool isLockedDownIsSet()
			{
				if ((this.optBits & 8L) != 0L)
				{
					return true;
				}
				return false;
			}

			// The map is stored by reference without copying, and the Route built from this
			// builder holds that same map.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;)Lcom/draravan/jopt/config/types/Route$Builder;"), JsonProperty("pillarLatestEffectiveArrivalOffsetMap")]
			public Route.Builder pillarLatestEffectiveArrivalOffsetMap(java.util.Map map)
			{
				checkNotIsSet(this.pillarLatestEffectiveArrivalOffsetMapIsSet(), "pillarLatestEffectiveArrivalOffsetMap");
				this.pillarOffsetMapValue = ((java.util.Map) java.util.Objects.requireNonNull(map, "pillarLatestEffectiveArrivalOffsetMap"));
				// Bit 16 of optBits; its value matches endElementId's bit in initBits, but the two
				// bit sets are separate fields.
				this.optBits |= 16L;
				return this;
			}

			private bool pillarLatestEffectiveArrivalOffsetMapIsSet()
			{
				if ((this.optBits & 16L) != 0L)
				{
					return true;
				}
				return false;
			}

			// Set-once and non-null, then -3L clears bit 2.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), JsonProperty("resourceId")]
			public Route.Builder resourceId(string resourceId)
			{
				checkNotIsSet(this.resourceIdIsSet(), "resourceId");
				this.resourceIdValue = ((string) java.util.Objects.requireNonNull(resourceId, "resourceId"));
				this.initBits &= -3L;
				return this;
			}

			private bool resourceIdIsSet()
			{
				if ((this.initBits & 2L) == 0L)
				{
					return true;
				}
				return false;
			}

			// -9L clears bit 8, marking startElementId as present.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), JsonProperty("startElementId")]
			public Route.Builder startElementId(string startElementId)
			{
				checkNotIsSet(this.startElementIdIsSet(), "startElementId");
				this.startElementIdValue = ((string) java.util.Objects.requireNonNull(startElementId, "startElementId"));
				this.initBits &= -9L;
				return this;
			}

			private bool startElementIdIsSet()
			{
				if ((this.initBits & 8L) == 0L)
				{
					return true;
				}
				return false;
			}

			// -5L clears bit 4, marking startTime as present.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), JsonProperty("startTime")]
			public Route.Builder startTime(java.time.Instant startTime)
			{
				checkNotIsSet(this.startTimeIsSet(), "startTime");
				this.startTimeValue = ((java.time.Instant) java.util.Objects.requireNonNull(startTime, "startTime"));
				this.initBits &= -5L;
				return this;
			}

			private bool startTimeIsSet()
			{
				if ((this.initBits & 4L) == 0L)
				{
					return true;
				}
				return false;
			}

			// Fails fast with the list of missing required attributes before any construction.
			// Otherwise it constructs from the builder state and runs the base check through
			// Checked. The builder is not reset, so a second call reads the same state, including
			// lists that may have grown since.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Route build()
			{
				this.checkRequiredAttributes();
				return Route.Checked(new Route(this, (BindingResourceConstraint.BuilderAccessTag) null));
			}

			// Typed wrapper over id used by the IdBuildStage view; returning this as
			// ResourceIdBuildStage is what limits the next call to resourceId.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), JsonProperty("id")]
			public Route.ResourceIdBuildStage IdStage(int id)
			{
				return this.id(id);
			}

			// Returns the same builder as the startTime stage.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), JsonProperty("resourceId")]
			public Route.StartTimeBuildStage ResourceIdStage(string resourceId)
			{
				return this.resourceId(resourceId);
			}

			// Returns the same builder typed so that only startElementId is offered next.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), JsonProperty("startTime")]
			public Route.StartElementIdBuildStage StartTimeStage(java.time.Instant startTime)
			{
				return this.startTime(startTime);
			}

			// Narrows the next step to endElementId.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), JsonProperty("startElementId")]
			public Route.EndElementIdBuildStage StartElementIdStage(string startElementId)
			{
				return this.startElementId(startElementId);
			}

			// Completes the required chain; the BuildFinal view exposes the optional setters and
			// build.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), JsonProperty("endElementId")]
			public Route.BuildFinal EndElementIdStage(string endElementId)
			{
				return this.endElementId(endElementId);
			}

			// Optional setters all return the BuildFinal view, so once the required chain is done
			// they can be chained in any order before build.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), JsonProperty("flags")]
			public Route.BuildFinal FlagsStage(java.util.List flags)
			{
				return this.flags(flags);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), JsonProperty("pillarLatestEffectiveArrivalOffsetMap")]
			public Route.BuildFinal PillarOffsetMapStage(java.util.Map map)
			{
				return this.pillarLatestEffectiveArrivalOffsetMap(map);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), JsonProperty("isLockedDown")]
			public Route.BuildFinal IsLockedDownStage(bool isLockedDown)
			{
				int num = isLockedDown? 1 : 0;
				return this.isLockedDown(num != 0);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), JsonProperty("isInactive")]
			public Route.BuildFinal IsInactiveStage(bool isInactive)
			{
				int num = isInactive? 1 : 0;
				return this.isInactive(num != 0);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), JsonProperty("isFinalized")]
			public Route.BuildFinal IsFinalizedStage(bool isFinalized)
			{
				int num = isFinalized? 1 : 0;
				return this.isFinalized(num != 0);
			}

			// List adders on the final stage keep returning BuildFinal, so collections can be
			// filled any number of times before build.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never)]
			public Route.BuildFinal AddAllElementDetailsStage(java.lang.Iterable elements)
			{
				return this.addAllElementDetails(elements);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never)]
			public Route.BuildFinal AddElementDetailsArrayStage(params RouteElementDetail[] elements)
			{
				return this.addElementDetails(elements);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never)]
			public Route.BuildFinal AddElementDetailStage(RouteElementDetail element)
			{
				return this.addElementDetails(element);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never)]
			public Route.BuildFinal AddAllPillarElementIdsStage(java.lang.Iterable elements)
			{
				return this.addAllPillarElementIds(elements);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never)]
			public Route.BuildFinal AddPillarElementIdsArrayStage(params string[] elements)
			{
				return this.addPillarElementIds(elements);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never)]
			public Route.BuildFinal AddPillarElementIdStage(string element)
			{
				return this.addPillarElementIds(element);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never)]
			public Route.BuildFinal AddAllOptionalOptimizableElementIdsStage(java.lang.Iterable elements)
			{
				return this.addAllOptionalOptimizableElementIds(elements);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never)]
			public Route.BuildFinal AddOptionalOptimizableElementIdsArrayStage(params string[] elements)
			{
				return this.addOptionalOptimizableElementIds(elements);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never)]
			public Route.BuildFinal AddOptionalOptimizableElementIdStage(string element)
			{
				return this.addOptionalOptimizableElementIds(element);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never)]
			public Route.BuildFinal AddAllNonOptimizableElementIdsStage(java.lang.Iterable elements)
			{
				return this.addAllNonOptimizableElementIds(elements);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never)]
			public Route.BuildFinal AddNonOptimizableElementIdsArrayStage(params string[] elements)
			{
				return this.addNonOptimizableElementIds(elements);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never)]
			public Route.BuildFinal AddNonOptimizableElementIdStage(string element)
			{
				return this.addNonOptimizableElementIds(element);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never)]
			public Route.BuildFinal AddAllOptimizableElementIdsStage(java.lang.Iterable elements)
			{
				return this.addAllOptimizableElementIds(elements);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never)]
			public Route.BuildFinal AddOptimizableElementIdsArrayStage(params string[] elements)
			{
				return this.addOptimizableElementIds(elements);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never)]
			public Route.BuildFinal AddOptimizableElementIdStage(string element)
			{
				return this.addOptimizableElementIds(element);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), JsonProperty("header")]
			public Route.BuildFinal HeaderStage(java.util.Optional header)
			{
				return this.header(header);
			}

			// Static readers that give the Route constructor direct access to the builder's stored
			// required values.
			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static int IdOf(Route.Builder instance)
			{
				return instance.idValue;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static string ResourceIdOf(Route.Builder instance)
			{
				return instance.resourceIdValue;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static java.time.Instant StartTimeOf(Route.Builder instance)
			{
				return instance.startTimeValue;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static string StartElementIdOf(Route.Builder instance)
			{
				return instance.startElementIdValue;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static string EndElementIdOf(Route.Builder instance)
			{
				return instance.endElementIdValue;
			}

			// Returns the live Guava builder; the Route constructor calls build on it to take an
			// immutable snapshot.
			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static com.google.common.collect.ImmutableList.Builder OptimizableIdsBuilderOf(Route.Builder instance)
			{
				return instance.optimizableElementIds;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static com.google.common.collect.ImmutableList.Builder NonOptimizableIdsBuilderOf(Route.Builder instance)
			{
				return instance.nonOptimizableElementIds;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static com.google.common.collect.ImmutableList.Builder OptionalOptimizableIdsBuilderOf(Route.Builder instance)
			{
				return instance.optionalOptimizableElementIds;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static com.google.common.collect.ImmutableList.Builder PillarIdsBuilderOf(Route.Builder instance)
			{
				return instance.pillarElementIds;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static com.google.common.collect.ImmutableList.Builder ElementDetailsBuilderOf(Route.Builder instance)
			{
				return instance.elementDetails;
			}

			// Paired set-test and value readers for each optional: the Route constructor reads the
			// value only when the matching optBits bit is on, so an unset value field is never
			// used.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool HeaderIsSetOf(Route.Builder instance)
			{
				return instance.headerIsSet();
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static java.util.Optional HeaderValueOf(Route.Builder instance)
			{
				return instance.headerValue;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool IsFinalizedIsSetOf(Route.Builder instance)
			{
				return instance.isFinalizedIsSet();
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool IsFinalizedValueOf(Route.Builder instance)
			{
				return instance.isFinalizedValue;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool IsInactiveIsSetOf(Route.Builder instance)
			{
				return instance.isInactiveIsSet();
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool IsInactiveValueOf(Route.Builder instance)
			{
				return instance.isInactiveValue;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool IsLockedDownIsSetOf(Route.Builder instance)
			{
				return instance.isLockedDownIsSet();
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool IsLockedDownValueOf(Route.Builder instance)
			{
				return instance.isLockedDownValue;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool PillarOffsetMapIsSetOf(Route.Builder instance)
			{
				return instance.pillarLatestEffectiveArrivalOffsetMapIsSet();
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static java.util.Map PillarOffsetMapValueOf(Route.Builder instance)
			{
				return instance.pillarOffsetMapValue;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool FlagsIsSetOf(Route.Builder instance)
			{
				return instance.flagsIsSet();
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static java.util.List FlagsValueOf(Route.Builder instance)
			{
				return instance.flagsValue;
			}

			// Constructor reached through Route.builder(); the tag argument only selects this
			// overload, and it starts with all required bits set.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Synthetic)]
			internal Builder(BindingResourceConstraint.BuilderAccessTag tag) : this()
			{
			}

			// The explicit interface members send each staged-interface call to the matching Stage
			// method, which calls the ordinary setter on this same object; every stage view is
			// therefore the one mutable builder.
			Route.BuildFinal Route.BuildFinal.header(java.util.Optional arg0)
			{
				return this.HeaderStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.addOptimizableElementIds(string arg0)
			{
				return this.AddOptimizableElementIdStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.addOptimizableElementIds(params string[] arg0)
			{
				return this.AddOptimizableElementIdsArrayStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.addAllOptimizableElementIds(java.lang.Iterable arg0)
			{
				return this.AddAllOptimizableElementIdsStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.addNonOptimizableElementIds(string arg0)
			{
				return this.AddNonOptimizableElementIdStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.addNonOptimizableElementIds(params string[] arg0)
			{
				return this.AddNonOptimizableElementIdsArrayStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.addAllNonOptimizableElementIds(java.lang.Iterable arg0)
			{
				return this.AddAllNonOptimizableElementIdsStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.addOptionalOptimizableElementIds(string arg0)
			{
				return this.AddOptionalOptimizableElementIdStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.addOptionalOptimizableElementIds(params string[] arg0)
			{
				return this.AddOptionalOptimizableElementIdsArrayStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.addAllOptionalOptimizableElementIds(java.lang.Iterable arg0)
			{
				return this.AddAllOptionalOptimizableElementIdsStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.addPillarElementIds(string arg0)
			{
				return this.AddPillarElementIdStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.addPillarElementIds(params string[] arg0)
			{
				return this.AddPillarElementIdsArrayStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.addAllPillarElementIds(java.lang.Iterable arg0)
			{
				return this.AddAllPillarElementIdsStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.addElementDetails(RouteElementDetail arg0)
			{
				return this.AddElementDetailStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.addElementDetails(params RouteElementDetail[] arg0)
			{
				return this.AddElementDetailsArrayStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.addAllElementDetails(java.lang.Iterable arg0)
			{
				return this.AddAllElementDetailsStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.isFinalized(bool arg0)
			{
				return this.IsFinalizedStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.isInactive(bool arg0)
			{
				return this.IsInactiveStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.isLockedDown(bool arg0)
			{
				return this.IsLockedDownStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.pillarLatestEffectiveArrivalOffsetMap(java.util.Map arg0)
			{
				return this.PillarOffsetMapStage(arg0);
			}

			Route.BuildFinal Route.BuildFinal.flags(java.util.List arg0)
			{
				return this.FlagsStage(arg0);
			}

			// Last required step; returning the BuildFinal view unlocks the optional setters and
			// build.
			Route.BuildFinal Route.EndElementIdBuildStage.endElementId(string arg0)
			{
				return this.EndElementIdStage(arg0);
			}

			// First required step; the chain continues with resourceId, then startTime,
			// startElementId and endElementId.
			Route.ResourceIdBuildStage Route.IdBuildStage.id(int arg0)
			{
				return this.IdStage(arg0);
			}

			Route.StartTimeBuildStage Route.ResourceIdBuildStage.resourceId(string arg0)
			{
				return this.ResourceIdStage(arg0);
			}

			Route.EndElementIdBuildStage Route.StartElementIdBuildStage.startElementId(string arg0)
			{
				return this.StartElementIdStage(arg0);
			}

			Route.StartElementIdBuildStage Route.StartTimeBuildStage.startTime(java.time.Instant arg0)
			{
				return this.StartTimeStage(arg0);
			}
		}

		[InnerClass(null, Modifiers.Final), SourceFile(null)]
		internal sealed partial class RouteLazyValues : java.lang.Object
		{
			/// <summary>
			/// Each attribute has a state: 0 means not yet resolved, -1 (stored as byte 255) means
			/// resolution is in progress, and 1 means resolved or supplied. The states live in int
			/// fields written through byte casts, so reads cast back through sbyte, which turns 255
			/// into -1.
			/// </summary>
			internal int allElementsIdsState;
			internal global::java.util.List allElementsIdsValue;
			internal int flagsState;
			internal global::java.util.List flagsValue;
			internal int headerState;
			internal global::java.util.Optional headerValue;
			internal int isFinalizedState;
			internal bool isFinalizedValue;
			internal int isInactiveState;
			internal bool isInactiveValue;
			internal int isLockedDownState;
			internal bool isLockedDownValue;
			/// <summary>
			/// The Route under construction, whose base-type defaults are consulted for anything
			/// not seeded.
			/// </summary>
			internal global::com.draravan.jopt.config.types.Route owner;
			internal int pillarOffsetMapState;
			internal global::java.util.Map pillarOffsetMapValue;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Modifiers(Modifiers.Synthetic)]
			internal RouteLazyValues(Route reference, byte __unused) : this(reference)
			{
			}

			/// <summary>
			/// Throws if header's resolution is already in progress, which means a base default
			/// reached header again through itself or another attribute. Otherwise it resolves
			/// once: it marks the state -1, asks the base, null-checks the result and marks 1. A
			/// header seeded through SetHeader skips the base call entirely.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/RouteHeader;>;")]
			internal java.util.Optional Header()
			{
				if ((sbyte) this.headerState == -1)
				{
					string text = this.FormatInitCycleMessage();
					throw new java.lang.IllegalStateException(text);
				}
				if ((sbyte) this.headerState == 0)
				{
					// Marking the state in progress before calling out is what lets a re-entrant
					// call report a cycle instead of recursing without end.
					this.headerState = unchecked((byte) -1);
					// If the base call throws, the state stays -1; the Route constructor then
					// fails, and the table is discarded with it.
					this.headerValue = ((java.util.Optional) java.util.Objects.requireNonNull(Route.HeaderOf(this.owner), "header"));
					this.headerState = 1;
				}
				return this.headerValue;
			}

			/// <summary>
			/// Seeds a supplied value and marks it resolved, so Flags() returns it without calling
			/// the base default. There is no null check here; the builder has already checked the
			/// value, or it comes from an existing Route.
			/// </summary>
			[SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;)V")]
			internal void SetFlags(java.util.List P_0)
			{
				this.flagsValue = P_0;
				this.flagsState = 1;
			}

			/// <summary>
			/// Seeds the offset map by reference and marks it resolved.
			/// </summary>
			[SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;)V")]
			internal void SetPillarOffsetMap(java.util.Map P_0)
			{
				this.pillarOffsetMapValue = P_0;
				this.pillarOffsetMapState = 1;
			}

			/// <summary>
			/// Seeds the header and marks it resolved; the header constructor calls this before any
			/// other table use.
			/// </summary>
			[SignatureAttribute("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/RouteHeader;>;)V")]
			internal void SetHeader(java.util.Optional P_0)
			{
				this.headerValue = P_0;
				this.headerState = 1;
			}

			/// <summary>
			/// Seeds isFinalized with state 1 so IsFinalized() returns it directly.
			/// </summary>
			internal void SetIsFinalized(bool P_0)
			{
				int num = P_0? 1 : 0;
				this.isFinalizedValue = (num != 0);
				this.isFinalizedState = 1;
			}

			/// <summary>
			/// Same in-progress, resolve, done sequence as Header, but a boolean result needs no
			/// null check.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool IsFinalized()
			{
				if ((sbyte) this.isFinalizedState == -1)
				{
					string text = this.FormatInitCycleMessage();
					throw new java.lang.IllegalStateException(text);
				}
				if ((sbyte) this.isFinalizedState == 0)
				{
					this.isFinalizedState = unchecked((byte) -1);
					this.isFinalizedValue = Route.IsFinalizedOf(this.owner);
					this.isFinalizedState = 1;
				}
				return this.isFinalizedValue;
			}

			/// <summary>
			/// Seeds isInactive and marks it resolved.
			/// </summary>
			internal void SetIsInactive(bool P_0)
			{
				int num = P_0? 1 : 0;
				this.isInactiveValue = (num != 0);
				this.isInactiveState = 1;
			}

			/// <summary>
			/// Returns the seeded value, or resolves the base default once, with the same cycle
			/// guard as the other attributes.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool IsInactive()
			{
				if ((sbyte) this.isInactiveState == -1)
				{
					string text = this.FormatInitCycleMessage();
					throw new java.lang.IllegalStateException(text);
				}
				if ((sbyte) this.isInactiveState == 0)
				{
					this.isInactiveState = unchecked((byte) -1);
					this.isInactiveValue = Route.IsInactiveOf(this.owner);
					this.isInactiveState = 1;
				}
				return this.isInactiveValue;
			}

			/// <summary>
			/// Seeds isLockedDown and marks it resolved.
			/// </summary>
			internal void SetIsLockedDown(bool P_0)
			{
				int num = P_0? 1 : 0;
				this.isLockedDownValue = (num != 0);
				this.isLockedDownState = 1;
			}

			/// <summary>
			/// One-time resolution of isLockedDown with cycle detection.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool IsLockedDown()
			{
				if ((sbyte) this.isLockedDownState == -1)
				{
					string text = this.FormatInitCycleMessage();
					throw new java.lang.IllegalStateException(text);
				}
				if ((sbyte) this.isLockedDownState == 0)
				{
					this.isLockedDownState = unchecked((byte) -1);
					this.isLockedDownValue = Route.IsLockedDownOf(this.owner);
					this.isLockedDownState = 1;
				}
				return this.isLockedDownValue;
			}

			/// <summary>
			/// Resolves the base map once and null-checks it with the attribute's full name as the
			/// message; a seeded map returns as is.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;")]
			internal java.util.Map PillarOffsetMap()
			{
				if ((sbyte) this.pillarOffsetMapState == -1)
				{
					string text = this.FormatInitCycleMessage();
					throw new java.lang.IllegalStateException(text);
				}
				if ((sbyte) this.pillarOffsetMapState == 0)
				{
					this.pillarOffsetMapState = unchecked((byte) -1);
					this.pillarOffsetMapValue = ((java.util.Map) java.util.Objects.requireNonNull(Route.PillarOffsetMapOf(this.owner), "pillarLatestEffectiveArrivalOffsetMap"));
					this.pillarOffsetMapState = 1;
				}
				return this.pillarOffsetMapValue;
			}

			/// <summary>
			/// Resolves flags once from the base, rejecting null, unless SetFlags already seeded a
			/// value.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;")]
			internal java.util.List Flags()
			{
				if ((sbyte) this.flagsState == -1)
				{
					string text = this.FormatInitCycleMessage();
					throw new java.lang.IllegalStateException(text);
				}
				if ((sbyte) this.flagsState == 0)
				{
					this.flagsState = unchecked((byte) -1);
					this.flagsValue = ((java.util.List) java.util.Objects.requireNonNull(Route.FlagsOf(this.owner), "flags"));
					this.flagsState = 1;
				}
				return this.flagsValue;
			}

			/// <summary>
			/// Has no setter, so on every construction path this calls the base computation once
			/// and rejects a null result.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;")]
			internal java.util.List AllElementsIds()
			{
				if ((sbyte) this.allElementsIdsState == -1)
				{
					string text = this.FormatInitCycleMessage();
					throw new java.lang.IllegalStateException(text);
				}
				if ((sbyte) this.allElementsIdsState == 0)
				{
					this.allElementsIdsState = unchecked((byte) -1);
					this.allElementsIdsValue = ((java.util.List) java.util.Objects.requireNonNull(Route.AllElementsIdsOf(this.owner), "allElementsIds"));
					this.allElementsIdsState = 1;
				}
				return this.allElementsIdsValue;
			}

			/// <summary>
			/// All states start at 0, meaning unresolved; the explicit assignments restate the
			/// default field values.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private RouteLazyValues(Route reference)
			{
				this.owner = reference;
				this.headerState = 0;
				this.isFinalizedState = 0;
				this.isInactiveState = 0;
				this.isLockedDownState = 0;
				this.pillarOffsetMapState = 0;
				this.flagsState = 0;
				this.allElementsIdsState = 0;
			}

			/// <summary>
			/// Lists every attribute currently marked in progress, which is the whole open chain.
			/// For example, if the base default for flags called header() and header's default
			/// called flags(), the second Flags() call would find flagsState -1 with headerState
			/// also -1 and throw Cannot build Route, attribute initializers form cycle [header,
			/// flags].
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string FormatInitCycleMessage()
			{
				java.util.ArrayList builder = new java.util.ArrayList();
				if ((sbyte) this.headerState == -1)
				{
					((java.util.List) builder).add("header");
				}
				if ((sbyte) this.isFinalizedState == -1)
				{
					((java.util.List) builder).add("isFinalized");
				}
				if ((sbyte) this.isInactiveState == -1)
				{
					((java.util.List) builder).add("isInactive");
				}
				if ((sbyte) this.isLockedDownState == -1)
				{
					((java.util.List) builder).add("isLockedDown");
				}
				if ((sbyte) this.pillarOffsetMapState == -1)
				{
					((java.util.List) builder).add("pillarLatestEffectiveArrivalOffsetMap");
				}
				if ((sbyte) this.flagsState == -1)
				{
					((java.util.List) builder).add("flags");
				}
				if ((sbyte) this.allElementsIdsState == -1)
				{
					((java.util.List) builder).add("allElementsIds");
				}
				return new java.lang.StringBuilder("Cannot build Route, attribute initializers form cycle ").append((object) builder).toString();
			}
		}

		[Obsolete, SourceFile(null), java.lang.Deprecated, JsonDeserialize, JsonAutoDetect(fieldVisibility = Visibility.NONE)]
		internal sealed partial class RouteJsonModel : OptimizationConfigBase.RouteBase
		{
			/// <summary>
			/// Raw values bound by Jackson before fromJson copies them into a builder; field
			/// auto-detection is off, so only the annotated setters fill these fields.
			/// </summary>
			internal global::java.util.List jsonElementDetails;
			internal string jsonEndElementId;
			internal global::java.util.List jsonFlags;
			/// <summary>
			/// Set flags tell an attribute that was present in the JSON from one left at its
			/// initial value, for types where null cannot mark absence.
			/// </summary>
			internal bool jsonFlagsSet;
			/// <summary>
			/// Starts empty rather than null; fromJson uses jsonHeaderSet, not this value, to
			/// decide whether a header was given.
			/// </summary>
			internal global::java.util.Optional jsonHeader = global::java.util.Optional.empty();
			internal bool jsonHeaderSet;
			internal int jsonId;
			internal bool jsonIdSet;
			internal bool jsonIsFinalized;
			internal bool jsonIsFinalizedSet;
			internal bool jsonIsInactive;
			internal bool jsonIsInactiveSet;
			internal bool jsonIsLockedDown;
			internal bool jsonIsLockedDownSet;
			internal global::java.util.List jsonNonOptimizableIds;
			internal global::java.util.List jsonOptimizableIds;
			internal global::java.util.List jsonOptionalOptimizableIds;
			internal global::java.util.List jsonPillarIds;
			internal global::java.util.Map jsonPillarOffsetMap;
			internal bool jsonPillarOffsetMapSet;
			/// <summary>
			/// The required strings and the Instant have no set flag. A null here means absent, and
			/// fromJson then leaves the builder bit unset so build reports the attribute as
			/// missing.
			/// </summary>
			internal string jsonResourceId;
			internal string jsonStartElementId;
			internal global::java.time.Instant jsonStartTime;

			/// <summary>
			/// The lists start as empty immutable lists, so omitted JSON arrays add nothing in
			/// fromJson.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal RouteJsonModel()
			{
				this.jsonOptimizableIds = com.google.common.collect.ImmutableList.of();
				this.jsonNonOptimizableIds = com.google.common.collect.ImmutableList.of();
				this.jsonOptionalOptimizableIds = com.google.common.collect.ImmutableList.of();
				this.jsonPillarIds = com.google.common.collect.ImmutableList.of();
				this.jsonElementDetails = com.google.common.collect.ImmutableList.of();
			}

			/// <summary>
			/// Private setter that Jackson calls for the header property; it records both the value
			/// and the fact that the property appeared.
			/// </summary>
			[SignatureAttribute("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/RouteHeader;>;)V"), JsonProperty("header")]
			private void SetHeader(java.util.Optional header)
			{
				this.jsonHeader = header;
				this.jsonHeaderSet = true;
			}

			/// <summary>
			/// Stores the id and marks it present, since 0 alone could not show whether the
			/// property was given.
			/// </summary>
			[JsonProperty("id")]
			private void SetId(int id)
			{
				this.jsonId = id;
				this.jsonIdSet = true;
			}

			/// <summary>
			/// No presence flag; fromJson infers presence from a non-null value.
			/// </summary>
			[JsonProperty("resourceId")]
			private void SetResourceId(string resourceId)
			{
				this.jsonResourceId = resourceId;
			}

			[JsonProperty("startTime")]
			private void SetStartTime(java.time.Instant startTime)
			{
				this.jsonStartTime = startTime;
			}

			[JsonProperty("startElementId")]
			private void SetStartElementId(string startElementId)
			{
				this.jsonStartElementId = startElementId;
			}

			[JsonProperty("endElementId")]
			private void SetEndElementId(string endElementId)
			{
				this.jsonEndElementId = endElementId;
			}

			/// <summary>
			/// Replaces the empty default with the list Jackson produced; fromJson appends its
			/// elements to the builder.
			/// </summary>
			[SignatureAttribute("(Ljava/util/List<Ljava/lang/String;>;)V"), JsonProperty("optimizableElementIds")]
			private void SetOptimizableElementIds(java.util.List optimizableElementIds)
			{
				this.jsonOptimizableIds = optimizableElementIds;
			}

			[SignatureAttribute("(Ljava/util/List<Ljava/lang/String;>;)V"), JsonProperty("nonOptimizableElementIds")]
			private void SetNonOptimizableElementIds(java.util.List nonOptimizableElementIds)
			{
				this.jsonNonOptimizableIds = nonOptimizableElementIds;
			}

			[SignatureAttribute("(Ljava/util/List<Ljava/lang/String;>;)V"), JsonProperty("optionalOptimizableElementIds")]
			private void SetOptionalOptimizableElementIds(java.util.List optionalOptimizableElementIds)
			{
				this.jsonOptionalOptimizableIds = optionalOptimizableElementIds;
			}

			[SignatureAttribute("(Ljava/util/List<Ljava/lang/String;>;)V"), JsonProperty("pillarElementIds")]
			private void SetPillarElementIds(java.util.List pillarElementIds)
			{
				this.jsonPillarIds = pillarElementIds;
			}

			[SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;)V"), JsonProperty("elementDetails")]
			private void SetElementDetails(java.util.List elementDetails)
			{
				this.jsonElementDetails = elementDetails;
			}

			/// <summary>
			/// Records the value and that the property appeared, so an absent flag keeps the base
			/// default rather than becoming false.
			/// </summary>
			[JsonProperty("isFinalized")]
			private void SetIsFinalized(bool isFinalized)
			{
				int num = isFinalized? 1 : 0;
				this.jsonIsFinalized = (num != 0);
				this.jsonIsFinalizedSet = true;
			}

			[JsonProperty("isInactive")]
			private void SetIsInactive(bool isInactive)
			{
				int num = isInactive? 1 : 0;
				this.jsonIsInactive = (num != 0);
				this.jsonIsInactiveSet = true;
			}

			[JsonProperty("isLockedDown")]
			private void SetIsLockedDown(bool isLockedDown)
			{
				int num = isLockedDown? 1 : 0;
				this.jsonIsLockedDown = (num != 0);
				this.jsonIsLockedDownSet = true;
			}

			/// <summary>
			/// Records the map and its presence; fromJson passes it to the builder, which rejects
			/// null.
			/// </summary>
			[SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;)V"), JsonProperty("pillarLatestEffectiveArrivalOffsetMap")]
			private void SetPillarLatestEffectiveArrivalOffsetMap(java.util.Map pillarLatestEffectiveArrivalOffsetMap)
			{
				this.jsonPillarOffsetMap = pillarLatestEffectiveArrivalOffsetMap;
				this.jsonPillarOffsetMapSet = true;
			}

			/// <summary>
			/// Records the flags list and its presence for fromJson.
			/// </summary>
			[SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;)V"), JsonProperty("flags")]
			private void SetFlags(java.util.List flags)
			{
				this.jsonFlags = flags;
				this.jsonFlagsSet = true;
			}

			/// <summary>
			/// The accessors exist only to satisfy the base type; the model is a write-only holder
			/// for Jackson, and each accessor throws UnsupportedOperationException.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/RouteHeader;>;")]
			public override sealed java.util.Optional header()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override sealed int id()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override sealed string resourceId()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override sealed java.time.Instant startTime()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override sealed string startElementId()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override sealed string endElementId()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;")]
			public override sealed java.util.List optimizableElementIds()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;")]
			public override sealed java.util.List nonOptimizableElementIds()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;")]
			public override sealed java.util.List optionalOptimizableElementIds()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;")]
			public override sealed java.util.List pillarElementIds()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;")]
			public override sealed java.util.List elementDetails()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override sealed bool isFinalized()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override sealed bool isInactive()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override sealed bool isLockedDown()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;")]
			public override sealed java.util.Map pillarLatestEffectiveArrivalOffsetMap()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;")]
			public override sealed java.util.List flags()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			/// <summary>
			/// Also marked JsonIgnore, like Route's own allElementsIds.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;"), JsonIgnore]
			public override sealed java.util.List allElementsIds()
			{
				throw new java.lang.UnsupportedOperationException();
			}
		}

		/// <summary>
		/// Concrete CallerID with no members of its own; its single instance, created by
		/// CallerIdSource, identifies Route to the dynamic member lookup.
		/// </summary>
		private sealed class CallerIdHolder : CallerID
		{
			internal CallerIdHolder()
			{
			}
		}
	}
}
