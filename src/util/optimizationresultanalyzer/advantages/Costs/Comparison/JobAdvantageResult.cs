/*
 * Holds one immutable comparison of two job costs: a base cost, a compare cost, an integer that
 * ItemCount reports, an immutable list of string labels, and five optional parts (three violation
 * summaries, a list of per-item results and a map from string keys to lists). Instances come from
 * the staged Builder2, which NewBuilder hands out as IBaseCostStep, so callers must set base cost,
 * compare cost and the integer in that order before the IResultBuilder setters and Build become
 * reachable. The With* methods never mutate: each returns this when the new value matches the
 * stored one and otherwise a new instance with one field replaced. Optional parts are kept as
 * nullable fields and handed out as java.util.Optional, and equals, EqualTo and hashCode cover all
 * nine fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using IKVM.Attributes;
using ikvm.extensions;
using ikvm.@internal;
using javax.annotation;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.Costs.Comparison
{
	[SourceFile(null)]
	[javax.annotation.ParametersAreNonnullByDefault(new object[]{(byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;"
})]
	[javax.annotation.CheckReturnValue(new object[]{(byte)64, "Ljavax/annotation/CheckReturnValue;"
})]
	public sealed partial class JobAdvantageResult : JobCostComparison
	{
		// First of the two costs; BaseCost returns it, and equality compares it by its IEEE bit
		// pattern rather than with ==.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private double baseCost;

		// Second cost, returned by CompareCost and compared by bit pattern in the same way as
		// baseCost.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private double compareCost;

		// Returned by ItemCount; CopyOf fills it from another comparison's ItemCount.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int unitIdent;

		// Every construction path stores an ImmutableList here: either a list copied from an
		// iterable or one produced by the builder. Labels and ItemNames both return this same
		// list.
		[Signature("Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private com.google.common.collect.ImmutableList labels;

		// Null means absent; BaseViolation wraps it with Optional.ofNullable, so callers get an
		// empty Optional instead of null.
		[Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"
})]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private com.draravan.jopt.member.unit.violation.IViolationMetrics joinedBaseRoutesSummary;

		// Nullable like the base summary; CompareViolation exposes it as an Optional.
		[Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"
})]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private com.draravan.jopt.member.unit.violation.IViolationMetrics joinedCompareRoutesSummary;

		// Nullable; ResultViolation exposes it as an Optional.
		[Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"
})]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private com.draravan.jopt.member.unit.violation.IViolationMetrics joinedDiffRoutesSummary;

		// Null when not supplied; the constructors store the reference they are given, not a copy.
		[Signature("Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/a/b;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"
})]
		private java.util.List routesSingleAdvantagesResults;

		// Null when not supplied; stored by reference as passed, like the list above.
		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/c/d;>;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"
})]
		private java.util.Map restrictionIdSingleAdvantagesMap;

		// Cached handle to the library's double hash function; it starts null, and the first
		// HashDouble call fills it.
		internal static IKVM.Runtime.MH<double, int> DoubleHashCodeHandle;

		// Created lazily by CallerIdInstance and handed to the member lookup in HashDouble.
		[SpecialName]
		private static ikvm.@internal.CallerID cachedCallerId;

		public override sealed double BaseCost()
		{
			return baseCost;
		}

		public override sealed double CompareCost()
		{
			return compareCost;
		}

		// The Optional is empty exactly when the stored summary is null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/a;>;")]
		public override sealed java.util.Optional BaseViolation()
		{
			return java.util.Optional.ofNullable((object)joinedBaseRoutesSummary);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/a;>;")]
		public override sealed java.util.Optional CompareViolation()
		{
			return java.util.Optional.ofNullable((object)joinedCompareRoutesSummary);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/a;>;")]
		public override sealed java.util.Optional ResultViolation()
		{
			return java.util.Optional.ofNullable((object)joinedDiffRoutesSummary);
		}

		// The Optional wraps the stored list reference itself, so the caller sees the same list
		// this instance holds.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/a/b;>;>;")]
		public override sealed java.util.Optional CostItems()
		{
			return java.util.Optional.ofNullable((object)routesSingleAdvantagesResults);
		}

		// Like CostItems, this wraps the stored map reference, or yields an empty Optional when it
		// is null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/c/d;>;>;>;")]
		public override sealed java.util.Optional GroupedCostItems()
		{
			return java.util.Optional.ofNullable((object)restrictionIdSingleAdvantagesMap);
		}

		[Signature("()Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;")]
		public com.google.common.collect.ImmutableList Labels()
		{
			return labels;
		}

		// Each call creates a fresh Builder2 whose three required attributes are all pending. The
		// returned type only offers SetBaseCost, that result only offers SetCompareCost, and the
		// next only SetUnitIdent; only then do the IResultBuilder methods and Build become
		// available.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static JobAdvantageResult.IBaseCostStep NewBuilder()
		{
			return new JobAdvantageResult.Builder2((byte)0);
		}

		// Stores every argument as given, and labels must already be an ImmutableList. The With*
		// methods reach it by passing the current fields with one replaced, and the builder
		// reaches it through the forwarding internal constructor.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(DDILcom/google/common/collect/ImmutableList<Ljava/lang/String;>;Lcom/draravan/jopt/member/unit/violation/a;Lcom/draravan/jopt/member/unit/violation/a;Lcom/draravan/jopt/member/unit/violation/a;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/a/b;>;Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/c/d;>;>;)V")]
		private JobAdvantageResult(double baseCost, double compareCost, int unitIdent, com.google.common.collect.ImmutableList labels, [Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"
})] com.draravan.jopt.member.unit.violation.IViolationMetrics joinedBaseRoutesSummary, [Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"
})] com.draravan.jopt.member.unit.violation.IViolationMetrics joinedCompareRoutesSummary, [Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"
})] com.draravan.jopt.member.unit.violation.IViolationMetrics joinedDiffRoutesSummary, [Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"
})] java.util.List routesSingleAdvantagesResults, [Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"
})] java.util.Map restrictionIdSingleAdvantagesMap)
		{
			this.baseCost = baseCost;
			this.compareCost = compareCost;
			this.unitIdent = unitIdent;
			this.labels = labels;
			this.joinedBaseRoutesSummary = joinedBaseRoutesSummary;
			this.joinedCompareRoutesSummary = joinedCompareRoutesSummary;
			this.joinedDiffRoutesSummary = joinedDiffRoutesSummary;
			this.routesSingleAdvantagesResults = routesSingleAdvantagesResults;
			this.restrictionIdSingleAdvantagesMap = restrictionIdSingleAdvantagesMap;
		}

		// Normalising constructor used by the Of factories. The labels are copied into a new
		// ImmutableList, which rejects null elements, and each Optional is unwrapped to its value
		// or null. The Optional arguments themselves must not be null, because orElse is called on
		// each of them.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(DDILjava/lang/Iterable<Ljava/lang/String;>;Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/a/b;>;>;Ljava/util/Optional<+Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/c/d;>;>;>;)V")]
		private JobAdvantageResult(double baseCost, double compareCost, int unitIdent, java.lang.Iterable labels, java.util.Optional joinedBaseRoutesSummary, java.util.Optional joinedCompareRoutesSummary, java.util.Optional joinedDiffRoutesSummary, java.util.Optional routesSingleAdvantagesResults, java.util.Optional restrictionIdSingleAdvantagesMap)
		{
			this.baseCost = baseCost;
			this.compareCost = compareCost;
			this.unitIdent = unitIdent;
			this.labels = com.google.common.collect.ImmutableList.copyOf(labels);
			this.joinedBaseRoutesSummary = (com.draravan.jopt.member.unit.violation.IViolationMetrics)joinedBaseRoutesSummary.orElse((object)null);
			this.joinedCompareRoutesSummary = (com.draravan.jopt.member.unit.violation.IViolationMetrics)joinedCompareRoutesSummary.orElse((object)null);
			this.joinedDiffRoutesSummary = (com.draravan.jopt.member.unit.violation.IViolationMetrics)joinedDiffRoutesSummary.orElse((object)null);
			this.routesSingleAdvantagesResults = (java.util.List)routesSingleAdvantagesResults.orElse((object)null);
			this.restrictionIdSingleAdvantagesMap = (java.util.Map)restrictionIdSingleAdvantagesMap.orElse((object)null);
		}

		// Returns the stored integer unchanged; CopyOf reads it back through this method when it
		// rebuilds from another comparison.
		public override sealed int ItemCount()
		{
			return unitIdent;
		}

		// The comparison uses doubleToLongBits, so NaN matches NaN and returns this, while 0.0 and
		// -0.0 differ and produce a new instance. Example: with baseCost 12.5, passing 12.5
		// returns this; passing 13.0 returns a new instance that shares every other field.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private JobAdvantageResult WithBaseCost(double value)
		{
			if (java.lang.Double.doubleToLongBits(baseCost) == java.lang.Double.doubleToLongBits(value))
			{
				return this;
			}
			return new JobAdvantageResult(value, compareCost, unitIdent, labels, joinedBaseRoutesSummary, joinedCompareRoutesSummary, joinedDiffRoutesSummary, routesSingleAdvantagesResults, restrictionIdSingleAdvantagesMap);
		}

		// Same bit-pattern shortcut as WithBaseCost, applied to the compare cost.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private JobAdvantageResult WithCompareCost(double value)
		{
			if (java.lang.Double.doubleToLongBits(compareCost) == java.lang.Double.doubleToLongBits(value))
			{
				return this;
			}
			return new JobAdvantageResult(baseCost, value, unitIdent, labels, joinedBaseRoutesSummary, joinedCompareRoutesSummary, joinedDiffRoutesSummary, routesSingleAdvantagesResults, restrictionIdSingleAdvantagesMap);
		}

		// Plain integer comparison: an equal value returns this, and anything else creates a new
		// instance.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private JobAdvantageResult WithUnitIdent(int value)
		{
			if (unitIdent == value)
			{
				return this;
			}
			return new JobAdvantageResult(baseCost, compareCost, value, labels, joinedBaseRoutesSummary, joinedCompareRoutesSummary, joinedDiffRoutesSummary, routesSingleAdvantagesResults, restrictionIdSingleAdvantagesMap);
		}

		// Unlike the iterable overload, this one has no identity shortcut. It always copies the
		// array into a new ImmutableList and returns a new instance, even when the labels are
		// equal.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private JobAdvantageResult WithLabels(params string[] elements)
		{
			com.google.common.collect.ImmutableList newValue = com.google.common.collect.ImmutableList.copyOf((object[])elements);
			return new JobAdvantageResult(baseCost, compareCost, unitIdent, newValue, joinedBaseRoutesSummary, joinedCompareRoutesSummary, joinedDiffRoutesSummary, routesSingleAdvantagesResults, restrictionIdSingleAdvantagesMap);
		}

		// Returns this only when the argument is the very same object as the stored list, for
		// example the result of Labels() passed back in. An equal but distinct list is still
		// copied into a new instance.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b;")]
		public JobAdvantageResult WithLabels(java.lang.Iterable elements)
		{
			if ((object)labels == (object)elements)
			{
				return this;
			}
			com.google.common.collect.ImmutableList newValue = com.google.common.collect.ImmutableList.copyOf(elements);
			return new JobAdvantageResult(baseCost, compareCost, unitIdent, newValue, joinedBaseRoutesSummary, joinedCompareRoutesSummary, joinedDiffRoutesSummary, routesSingleAdvantagesResults, restrictionIdSingleAdvantagesMap);
		}

		// Rejects null with a NullPointerException whose message names the field, so this public
		// path can never clear the summary; only the private Optional overload below can set it
		// back to null. The shortcut tests reference identity, so an equal but different metrics
		// object still yields a new instance.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JobAdvantageResult WithBaseRoutesSummary(com.draravan.jopt.member.unit.violation.IViolationMetrics value)
		{
			value = (com.draravan.jopt.member.unit.violation.IViolationMetrics)java.util.Objects.requireNonNull((object)value, "joinedBaseRoutesSummary");
			if ((object)joinedBaseRoutesSummary == (object)value)
			{
				return this;
			}
			return new JobAdvantageResult(baseCost, compareCost, unitIdent, labels, value, joinedCompareRoutesSummary, joinedDiffRoutesSummary, routesSingleAdvantagesResults, restrictionIdSingleAdvantagesMap);
		}

		// An empty Optional clears the field. When the field is already null and the Optional is
		// empty, both sides are null and this is returned.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b;")]
		private JobAdvantageResult WithBaseRoutesSummary(java.util.Optional optional)
		{
			com.draravan.jopt.member.unit.violation.IViolationMetrics value = (com.draravan.jopt.member.unit.violation.IViolationMetrics)optional.orElse((object)null);
			if ((object)joinedBaseRoutesSummary == (object)value)
			{
				return this;
			}
			return new JobAdvantageResult(baseCost, compareCost, unitIdent, labels, value, joinedCompareRoutesSummary, joinedDiffRoutesSummary, routesSingleAdvantagesResults, restrictionIdSingleAdvantagesMap);
		}

		// Same contract as WithBaseRoutesSummary: null is rejected, and an identical reference
		// returns this.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JobAdvantageResult WithCompareRoutesSummary(com.draravan.jopt.member.unit.violation.IViolationMetrics value)
		{
			value = (com.draravan.jopt.member.unit.violation.IViolationMetrics)java.util.Objects.requireNonNull((object)value, "joinedCompareRoutesSummary");
			if ((object)joinedCompareRoutesSummary == (object)value)
			{
				return this;
			}
			return new JobAdvantageResult(baseCost, compareCost, unitIdent, labels, joinedBaseRoutesSummary, value, joinedDiffRoutesSummary, routesSingleAdvantagesResults, restrictionIdSingleAdvantagesMap);
		}

		// An empty Optional clears the compare summary; the same reference, or null against null,
		// returns this.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b;")]
		private JobAdvantageResult WithCompareRoutesSummary(java.util.Optional optional)
		{
			com.draravan.jopt.member.unit.violation.IViolationMetrics value = (com.draravan.jopt.member.unit.violation.IViolationMetrics)optional.orElse((object)null);
			if ((object)joinedCompareRoutesSummary == (object)value)
			{
				return this;
			}
			return new JobAdvantageResult(baseCost, compareCost, unitIdent, labels, joinedBaseRoutesSummary, value, joinedDiffRoutesSummary, routesSingleAdvantagesResults, restrictionIdSingleAdvantagesMap);
		}

		// Null is rejected, an identical reference returns this, and any other value yields a new
		// instance.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JobAdvantageResult WithDiffRoutesSummary(com.draravan.jopt.member.unit.violation.IViolationMetrics value)
		{
			value = (com.draravan.jopt.member.unit.violation.IViolationMetrics)java.util.Objects.requireNonNull((object)value, "joinedDiffRoutesSummary");
			if ((object)joinedDiffRoutesSummary == (object)value)
			{
				return this;
			}
			return new JobAdvantageResult(baseCost, compareCost, unitIdent, labels, joinedBaseRoutesSummary, joinedCompareRoutesSummary, value, routesSingleAdvantagesResults, restrictionIdSingleAdvantagesMap);
		}

		// Empty Optional means null; the identity shortcut also covers the case where both sides
		// are null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b;")]
		private JobAdvantageResult WithDiffRoutesSummary(java.util.Optional optional)
		{
			com.draravan.jopt.member.unit.violation.IViolationMetrics value = (com.draravan.jopt.member.unit.violation.IViolationMetrics)optional.orElse((object)null);
			if ((object)joinedDiffRoutesSummary == (object)value)
			{
				return this;
			}
			return new JobAdvantageResult(baseCost, compareCost, unitIdent, labels, joinedBaseRoutesSummary, joinedCompareRoutesSummary, value, routesSingleAdvantagesResults, restrictionIdSingleAdvantagesMap);
		}

		// Null is rejected by name. The new instance keeps the caller's list reference as it is.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/a/b;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b;")]
		public JobAdvantageResult WithSingleAdvantagesResults(java.util.List value)
		{
			value = (java.util.List)java.util.Objects.requireNonNull((object)value, "routesSingleAdvantagesResults");
			if ((object)routesSingleAdvantagesResults == (object)value)
			{
				return this;
			}
			return new JobAdvantageResult(baseCost, compareCost, unitIdent, labels, joinedBaseRoutesSummary, joinedCompareRoutesSummary, joinedDiffRoutesSummary, value, restrictionIdSingleAdvantagesMap);
		}

		// Clears the list when the Optional is empty; otherwise it stores the contained reference.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/a/b;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b;")]
		private JobAdvantageResult WithSingleAdvantagesResults(java.util.Optional optional)
		{
			java.util.List value = (java.util.List)optional.orElse((object)null);
			if ((object)routesSingleAdvantagesResults == (object)value)
			{
				return this;
			}
			return new JobAdvantageResult(baseCost, compareCost, unitIdent, labels, joinedBaseRoutesSummary, joinedCompareRoutesSummary, joinedDiffRoutesSummary, value, restrictionIdSingleAdvantagesMap);
		}

		// Null is rejected by name. As with the list, the map reference is stored without a copy.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/c/d;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b;")]
		public JobAdvantageResult WithRestrictionIdSingleAdvantagesMap(java.util.Map value)
		{
			value = (java.util.Map)java.util.Objects.requireNonNull((object)value, "restrictionIdSingleAdvantagesMap");
			if ((object)restrictionIdSingleAdvantagesMap == (object)value)
			{
				return this;
			}
			return new JobAdvantageResult(baseCost, compareCost, unitIdent, labels, joinedBaseRoutesSummary, joinedCompareRoutesSummary, joinedDiffRoutesSummary, routesSingleAdvantagesResults, value);
		}

		// An empty Optional sets the map back to null; the same reference returns this.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<+Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/c/d;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b;")]
		private JobAdvantageResult WithRestrictionIdSingleAdvantagesMap(java.util.Optional optional)
		{
			java.util.Map value = (java.util.Map)optional.orElse((object)null);
			if ((object)restrictionIdSingleAdvantagesMap == (object)value)
			{
				return this;
			}
			return new JobAdvantageResult(baseCost, compareCost, unitIdent, labels, joinedBaseRoutesSummary, joinedCompareRoutesSummary, joinedDiffRoutesSummary, routesSingleAdvantagesResults, value);
		}

		// Equal only when obj is also a JobAdvantageResult and all nine fields match: costs by bit
		// pattern, the integer by value, labels by list equality, and the nullable parts through
		// Objects.equals, where two nulls count as equal. Any other implementation of the base
		// comparison gives false, even when all its values are the same.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override sealed bool equals([Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"
})] object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (obj is JobAdvantageResult)
			{
				JobAdvantageResult other = (JobAdvantageResult)obj;
				// The condition is negated. It turns true as soon as any field differs, so the
				// return true below is reached only when every comparison matched.
				if (!(java.lang.Double.doubleToLongBits(baseCost) != java.lang.Double.doubleToLongBits(other.baseCost) || java.lang.Double.doubleToLongBits(compareCost) != java.lang.Double.doubleToLongBits(other.compareCost) || unitIdent != other.unitIdent || !labels.equals((object)other.labels) || !java.util.Objects.equals((object)joinedBaseRoutesSummary, (object)other.joinedBaseRoutesSummary) || !java.util.Objects.equals((object)joinedCompareRoutesSummary, (object)other.joinedCompareRoutesSummary) || !java.util.Objects.equals((object)joinedDiffRoutesSummary, (object)other.joinedDiffRoutesSummary) || !java.util.Objects.equals((object)routesSingleAdvantagesResults, (object)other.routesSingleAdvantagesResults) || !java.util.Objects.equals((object)restrictionIdSingleAdvantagesMap, (object)other.restrictionIdSingleAdvantagesMap)))
				{
					return true;
				}
			}
			return false;
		}

		// Performs the same field-by-field test as equals but skips the identity and type checks;
		// another must not be null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool EqualTo(JobAdvantageResult another)
		{
			if (java.lang.Double.doubleToLongBits(baseCost) == java.lang.Double.doubleToLongBits(another.baseCost) && java.lang.Double.doubleToLongBits(compareCost) == java.lang.Double.doubleToLongBits(another.compareCost) && unitIdent == another.unitIdent && labels.equals((object)another.labels) && java.util.Objects.equals((object)joinedBaseRoutesSummary, (object)another.joinedBaseRoutesSummary) && java.util.Objects.equals((object)joinedCompareRoutesSummary, (object)another.joinedCompareRoutesSummary) && java.util.Objects.equals((object)joinedDiffRoutesSummary, (object)another.joinedDiffRoutesSummary) && java.util.Objects.equals((object)routesSingleAdvantagesResults, (object)another.routesSingleAdvantagesResults) && java.util.Objects.equals((object)restrictionIdSingleAdvantagesMap, (object)another.restrictionIdSingleAdvantagesMap))
			{
				return true;
			}
			return false;
		}

		// Mixes the nine field hashes in field order with h = h + (h << 5) + fieldHash, which is
		// h*33 + fieldHash, starting from 5381. The arithmetic wraps silently on overflow in C#'s
		// default unchecked context, and null parts add 0 through Objects.hashCode.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override sealed int hashCode()
		{
			// 172192 is 5381 << 5, so this line applies the first mixing step to the seed: 5381 +
			// 172192 + hash(baseCost). Example: if that hash were 10, num would be 177583.
			int num = 5381 + (172192 + HashDouble(baseCost));
			int num2 = num;
			// num2 holds the running value before it is shifted, and each following pair of lines
			// repeats the step for the next field. Reordering the fields changes every hash value,
			// although equality stays the same.
			int num3 = num + ((num2 << 5) + HashDouble(compareCost));
			num2 = num3;
			int num4 = num3 + ((num2 << 5) + unitIdent);
			num2 = num4;
			// labels is never null for instances made by the builder, the With* methods or the Of
			// factories, so calling hashCode on it directly does not fail there.
			int num5 = num4 + ((num2 << 5) + labels.hashCode());
			num2 = num5;
			int num6 = num5 + ((num2 << 5) + java.util.Objects.hashCode((object)joinedBaseRoutesSummary));
			num2 = num6;
			int num7 = num6 + ((num2 << 5) + java.util.Objects.hashCode((object)joinedCompareRoutesSummary));
			num2 = num7;
			int num8 = num7 + ((num2 << 5) + java.util.Objects.hashCode((object)joinedDiffRoutesSummary));
			num2 = num8;
			int num9 = num8 + ((num2 << 5) + java.util.Objects.hashCode((object)routesSingleAdvantagesResults));
			num2 = num9;
			return num9 + ((num2 << 5) + java.util.Objects.hashCode((object)restrictionIdSingleAdvantagesMap));
		}

		// Sends a List through the Iterable constructor, so the labels are copied into a new
		// ImmutableList and each Optional is unwrapped.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(DDILjava/util/List<Ljava/lang/String;>;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/a/b;>;>;Ljava/util/Optional<Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/c/d;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b;")]
		private static JobAdvantageResult Of(double baseCost, double compareCost, int unitIdent, java.util.List labels, java.util.Optional joinedBaseRoutesSummary, java.util.Optional joinedCompareRoutesSummary, java.util.Optional joinedDiffRoutesSummary, java.util.Optional routesSingleAdvantagesResults, java.util.Optional restrictionIdSingleAdvantagesMap)
		{
			return new JobAdvantageResult(baseCost, compareCost, unitIdent, (java.lang.Iterable)labels, joinedBaseRoutesSummary, joinedCompareRoutesSummary, joinedDiffRoutesSummary, routesSingleAdvantagesResults, restrictionIdSingleAdvantagesMap);
		}

		// Delegates to the normalising constructor unchanged; the Optional arguments must not be
		// null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(DDILjava/lang/Iterable<Ljava/lang/String;>;Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/a/b;>;>;Ljava/util/Optional<+Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/c/d;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b;")]
		private static JobAdvantageResult Of(double baseCost, double compareCost, int unitIdent, java.lang.Iterable labels, java.util.Optional joinedBaseRoutesSummary, java.util.Optional joinedCompareRoutesSummary, java.util.Optional joinedDiffRoutesSummary, java.util.Optional routesSingleAdvantagesResults, java.util.Optional restrictionIdSingleAdvantagesMap)
		{
			return new JobAdvantageResult(baseCost, compareCost, unitIdent, labels, joinedBaseRoutesSummary, joinedCompareRoutesSummary, joinedDiffRoutesSummary, routesSingleAdvantagesResults, restrictionIdSingleAdvantagesMap);
		}

		// Returns the argument itself when it already is a JobAdvantageResult. Otherwise it
		// rebuilds one through the staged builder, reading each accessor of the source once: the
		// integer comes from ItemCount, the labels from ItemNames, and each optional part from the
		// Optional the source returns, where an empty Optional becomes null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static JobAdvantageResult CopyOf(JobCostComparison instance)
		{
			if ((object)instance is JobAdvantageResult)
			{
				return (JobAdvantageResult)(object)instance;
			}
			// The cast to Builder2 exposes its concrete setters, which all return Builder2, so the
			// chain is not bound to the stage interfaces. Build would throw IllegalStateException
			// if a required attribute were missing, and a null Optional from the source would fail
			// inside orElse.
			return ((JobAdvantageResult.Builder2)(object)NewBuilder()).SetBaseCost2(instance.BaseCost()).SetCompareCost3(instance.CompareCost()).SetUnitIdent2(instance.ItemCount()).AddLabels2((java.lang.Iterable)instance.ItemNames()).SetBaseRoutesSummary2(instance.BaseViolation()).SetCompareRoutesSummary2(instance.CompareViolation()).SetDiffRoutesSummary2(instance.ResultViolation()).SetSingleAdvantagesResults2(instance.CostItems()).SetRestrictionIdSingleAdvantagesMap2(instance.GroupedCostItems()).Build();
		}

		// Returns the same list as Labels, typed as java.util.List to satisfy the base comparison
		// contract.
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override sealed java.util.List ItemNames()
		{
			return labels;
		}

		// The leading parameter is ignored, and Build passes null for it. It only gives this
		// constructor a separate signature the nested builder can call; the arguments then go
		// unchanged to the storing constructor.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic)]
		internal JobAdvantageResult(JobAdvantageResult unused, double baseCost, double compareCost, int unitIdent, com.google.common.collect.ImmutableList labels, com.draravan.jopt.member.unit.violation.IViolationMetrics joinedBaseRoutesSummary, com.draravan.jopt.member.unit.violation.IViolationMetrics joinedCompareRoutesSummary, com.draravan.jopt.member.unit.violation.IViolationMetrics joinedDiffRoutesSummary, java.util.List routesSingleAdvantagesResults, java.util.Map restrictionIdSingleAdvantagesMap)
			: this(baseCost, compareCost, unitIdent, labels, joinedBaseRoutesSummary, joinedCompareRoutesSummary, joinedDiffRoutesSummary, routesSingleAdvantagesResults, restrictionIdSingleAdvantagesMap)
		{
		}

		// On first use, looks up com.google.common.primitives.Doubles.hashCode(double) through the
		// runtime's dynamic member lookup and keeps the handle in DoubleHashCodeHandle. Later
		// calls skip the lookup and invoke the stored handle directly. hashCode uses it for both
		// costs.
		internal static int HashDouble(double value)
		{
			if ((object)DoubleHashCodeHandle == null)
			{
				DoubleHashCodeHandle = IKVM.Runtime.ByteCodeHelper.DynamicBinderMemberLookup<IKVM.Runtime.MH<double, int>>(6, "com.google.common.primitives.Doubles", "hashCode", "(D)I", CallerIdInstance());
			}
			return DoubleHashCodeHandle.Invoke(value);
		}

		// Creates a single CallerIdHolder on first call and returns it on every later call;
		// HashDouble uses it as the caller identity for the lookup.
		internal static ikvm.@internal.CallerID CallerIdInstance()
		{
			if ((object)cachedCallerId == null)
			{
				cachedCallerId = new CallerIdHolder();
			}
			return cachedCallerId;
		}

		[Implements(new string[]{"com.draravan.jopt.util.optimizationresultanalyzer.advantages.a.b.b$a", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.a.b.b$b", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.a.b.b$d", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.a.b.b$e"
})]
		[SourceFile(null)]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public partial class Builder2 : java.lang.Object, JobAdvantageResult.IBaseCostStep, JobAdvantageResult.IResultBuilder, JobAdvantageResult.ICompareCostStep, JobAdvantageResult.IUnitIdentStep
		{
			// Collects labels from AddLabel, AddLabels and AddLabels2, and Build turns them into
			// the ImmutableList. Unlike the other attributes, labels accumulate and are never
			// checked for being set twice; the library builder rejects null elements.
			private com.google.common.collect.ImmutableList.Builder n;

			// Required-attribute flags live in initBits and start all set (7 = 1 | 2 | 4). Each
			// required setter clears its own flag, so an initBits of zero means all three have
			// been given.
			private const long InitBitBaseCost = 1L;

			private const long InitBitCompareCost = 2L;

			private const long InitBitUnitIdent = 4L;

			// Optional-attribute flags live in optBits and start clear. Setting an attribute ORs
			// in its flag, which serves only to block a second set, because Build accepts any of
			// these left unset.
			private const long OptBitJoinedBaseRoutesSummary = 1L;

			private const long OptBitJoinedCompareRoutesSummary = 2L;

			private const long OptBitJoinedDiffRoutesSummary = 4L;

			private const long OptBitRoutesSingleAdvantagesResults = 8L;

			private const long OptBitRestrictionIdSingleAdvantagesMap = 16L;

			private long initBits;

			private long optBits;

			// Builder-side copies of the attributes. The required ones hold 0 until they are set,
			// but Build refuses to use them while their flag is still pending.
			private double baseCost;

			private double compareCost;

			private int unitIdent;

			// Stays null unless set. An empty Optional passed to the setter also leaves null here,
			// yet still marks the summary as set.
			[Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"
})]
			private com.draravan.jopt.member.unit.violation.IViolationMetrics joinedBaseRoutesSummary;

			[Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"
})]
			private com.draravan.jopt.member.unit.violation.IViolationMetrics joinedCompareRoutesSummary;

			[Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"
})]
			private com.draravan.jopt.member.unit.violation.IViolationMetrics joinedDiffRoutesSummary;

			[Signature("Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/a/b;>;")]
			[Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"
})]
			private java.util.List routesSingleAdvantagesResults;

			[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/c/d;>;>;")]
			[Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"
})]
			private java.util.Map restrictionIdSingleAdvantagesMap;

			// NewBuilder calls this with 0; the byte is ignored, and the private constructor does
			// the setup.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			internal Builder2(byte unused)
				: this()
			{
			}

			// Throws IllegalStateException listing the missing required attributes while any
			// initBits remain; otherwise it passes the collected values to a new result, with
			// unset optional parts arriving as null. The builder is not reset, so a second Build
			// uses the same values plus any labels added since.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public JobAdvantageResult Build()
			{
				if (initBits != 0)
				{
					string message = FormatRequiredAttributesMessage();
					throw new java.lang.IllegalStateException(message);
				}
				return new JobAdvantageResult((JobAdvantageResult)null, baseCost, compareCost, unitIdent, n.build(), joinedBaseRoutesSummary, joinedCompareRoutesSummary, joinedDiffRoutesSummary, routesSingleAdvantagesResults, restrictionIdSingleAdvantagesMap);
			}

			// -5 is ~4, so the AND clears only the unitIdent flag; for example, initBits 4 becomes
			// 0. A second call throws, because IsUnitIdentSet then reports true.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public JobAdvantageResult.Builder2 SetUnitIdent2(int value)
			{
				CheckNotIsSet(IsUnitIdentSet(), "unitIdent");
				unitIdent = value;
				initBits &= -5;
				return this;
			}

			// -2 is ~1. Starting from 7, initBits becomes 6, which leaves compareCost and
			// unitIdent pending.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public JobAdvantageResult.Builder2 SetBaseCost2(double value)
			{
				CheckNotIsSet(IsBaseCostSet(), "baseCost");
				baseCost = value;
				initBits &= -2;
				return this;
			}

			// Appends every element in iteration order. It may be called any number of times and
			// keeps the labels added earlier.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b$c;")]
			public JobAdvantageResult.Builder2 AddLabels2(java.lang.Iterable elements)
			{
				n.addAll(elements);
				return this;
			}

			// -3 is ~2, which clears only the compareCost flag; from 6 this leaves 4.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public JobAdvantageResult.Builder2 SetCompareCost3(double value)
			{
				CheckNotIsSet(IsCompareCostSet(), "compareCost");
				compareCost = value;
				initBits &= -3;
				return this;
			}

			// Accepts an empty Optional, which stores null but still sets flag 1. Any later
			// attempt to set this summary, whether by Optional or by value, then throws.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b$c;")]
			public JobAdvantageResult.Builder2 SetBaseRoutesSummary2(java.util.Optional optional)
			{
				CheckNotIsSet(IsBaseRoutesSummarySet(), "joinedBaseRoutesSummary");
				joinedBaseRoutesSummary = (com.draravan.jopt.member.unit.violation.IViolationMetrics)optional.orElse((object)null);
				optBits |= 1;
				return this;
			}

			// Same pattern with flag 2: an empty Optional stores null and the summary still counts
			// as set.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b$c;")]
			public JobAdvantageResult.Builder2 SetCompareRoutesSummary2(java.util.Optional optional)
			{
				CheckNotIsSet(IsCompareRoutesSummarySet(), "joinedCompareRoutesSummary");
				joinedCompareRoutesSummary = (com.draravan.jopt.member.unit.violation.IViolationMetrics)optional.orElse((object)null);
				optBits |= 2;
				return this;
			}

			// Same pattern with flag 4 for the diff summary.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b$c;")]
			public JobAdvantageResult.Builder2 SetDiffRoutesSummary2(java.util.Optional optional)
			{
				CheckNotIsSet(IsDiffRoutesSummarySet(), "joinedDiffRoutesSummary");
				joinedDiffRoutesSummary = (com.draravan.jopt.member.unit.violation.IViolationMetrics)optional.orElse((object)null);
				optBits |= 4;
				return this;
			}

			// Flag 8; the list reference inside the Optional is kept as it is.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/a/b;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b$c;")]
			public JobAdvantageResult.Builder2 SetSingleAdvantagesResults2(java.util.Optional optional)
			{
				CheckNotIsSet(IsSingleAdvantagesResultsSet(), "routesSingleAdvantagesResults");
				routesSingleAdvantagesResults = (java.util.List)optional.orElse((object)null);
				optBits |= 8;
				return this;
			}

			// Flag 16; the map reference inside the Optional is kept as it is, and an empty
			// Optional leaves null.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Optional<+Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/c/d;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b$c;")]
			public JobAdvantageResult.Builder2 SetRestrictionIdSingleAdvantagesMap2(java.util.Optional optional)
			{
				CheckNotIsSet(IsRestrictionIdSingleAdvantagesMapSet(), "restrictionIdSingleAdvantagesMap");
				restrictionIdSingleAdvantagesMap = (java.util.Map)optional.orElse((object)null);
				optBits |= 16;
				return this;
			}

			// initBits of 7 marks all three required attributes pending, and optBits keeps its
			// default of 0.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder2()
			{
				initBits = 7;
				n = com.google.common.collect.ImmutableList.builder();
			}

			// Makes the builder strict: every attribute except labels may be set at most once, and
			// a second set throws IllegalStateException naming the attribute.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void CheckNotIsSet(bool isSet, string name)
			{
				if (isSet)
				{
					string message = string.Concat("Builder of JobAdvantageResult is strict, attribute is already set: ", name);
					throw new java.lang.IllegalStateException(message);
				}
			}

			// Optional flags read as set when the bit is 1, the opposite sense from the required
			// flags below.
			private bool IsBaseRoutesSummarySet()
			{
				if ((optBits & 1) != 0)
				{
					return true;
				}
				return false;
			}

			private bool IsCompareRoutesSummarySet()
			{
				if ((optBits & 2) != 0)
				{
					return true;
				}
				return false;
			}

			private bool IsDiffRoutesSummarySet()
			{
				if ((optBits & 4) != 0)
				{
					return true;
				}
				return false;
			}

			private bool IsSingleAdvantagesResultsSet()
			{
				if ((optBits & 8) != 0)
				{
					return true;
				}
				return false;
			}

			private bool IsRestrictionIdSingleAdvantagesMapSet()
			{
				if ((optBits & 16) != 0)
				{
					return true;
				}
				return false;
			}

			// Required flags read as set once the bit has been cleared to 0; a fresh builder
			// therefore reports false for all three.
			private bool IsBaseCostSet()
			{
				if ((initBits & 1) == 0)
				{
					return true;
				}
				return false;
			}

			private bool IsCompareCostSet()
			{
				if ((initBits & 2) == 0)
				{
					return true;
				}
				return false;
			}

			private bool IsUnitIdentSet()
			{
				if ((initBits & 4) == 0)
				{
					return true;
				}
				return false;
			}

			// Lists the missing required attributes in a fixed order. Example: after only
			// SetBaseCost, initBits is 6, so compareCost and unitIdent are added and the message
			// ends with the list's string form, [compareCost, unitIdent].
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string FormatRequiredAttributesMessage()
			{
				java.util.ArrayList attributes = new java.util.ArrayList();
				if (!IsBaseCostSet())
				{
					((java.util.List)attributes).add((object)"baseCost");
				}
				if (!IsCompareCostSet())
				{
					((java.util.List)attributes).add((object)"compareCost");
				}
				if (!IsUnitIdentSet())
				{
					((java.util.List)attributes).add((object)"unitIdent");
				}
				return new java.lang.StringBuilder("Cannot build JobAdvantageResult, some of required attributes are not set ").append((object)attributes).toString();
			}

			// Adds a single label; like all label additions, it is allowed at any point before
			// Build.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private JobAdvantageResult.Builder2 AppendLabel(string element)
			{
				n.add((object)element);
				return this;
			}

			// Adds each array element in order through the library builder's varargs add.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private JobAdvantageResult.Builder2 AppendLabels(params string[] elements)
			{
				n.add((object[])elements);
				return this;
			}

			// Value form of the optional setter. It checks strictness first, so an already-set
			// summary throws IllegalStateException even for a null argument; otherwise null fails
			// with a NullPointerException that names the field.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private JobAdvantageResult.Builder2 StoreBaseRoutesSummary(com.draravan.jopt.member.unit.violation.IViolationMetrics value)
			{
				CheckNotIsSet(IsBaseRoutesSummarySet(), "joinedBaseRoutesSummary");
				joinedBaseRoutesSummary = (com.draravan.jopt.member.unit.violation.IViolationMetrics)java.util.Objects.requireNonNull((object)value, "joinedBaseRoutesSummary");
				optBits |= 1;
				return this;
			}

			// Same order of checks as StoreBaseRoutesSummary: strictness first, then the non-null
			// requirement.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private JobAdvantageResult.Builder2 StoreCompareRoutesSummary(com.draravan.jopt.member.unit.violation.IViolationMetrics value)
			{
				CheckNotIsSet(IsCompareRoutesSummarySet(), "joinedCompareRoutesSummary");
				joinedCompareRoutesSummary = (com.draravan.jopt.member.unit.violation.IViolationMetrics)java.util.Objects.requireNonNull((object)value, "joinedCompareRoutesSummary");
				optBits |= 2;
				return this;
			}

			// Same order of checks as StoreBaseRoutesSummary, applied to the diff summary with
			// flag 4.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private JobAdvantageResult.Builder2 StoreDiffRoutesSummary(com.draravan.jopt.member.unit.violation.IViolationMetrics value)
			{
				CheckNotIsSet(IsDiffRoutesSummarySet(), "joinedDiffRoutesSummary");
				joinedDiffRoutesSummary = (com.draravan.jopt.member.unit.violation.IViolationMetrics)java.util.Objects.requireNonNull((object)value, "joinedDiffRoutesSummary");
				optBits |= 4;
				return this;
			}

			// Checks strictness, rejects null by name, then stores the list reference and sets
			// flag 8.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/a/b;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b$c;")]
			private JobAdvantageResult.Builder2 StoreSingleAdvantagesResults(java.util.List value)
			{
				CheckNotIsSet(IsSingleAdvantagesResultsSet(), "routesSingleAdvantagesResults");
				routesSingleAdvantagesResults = (java.util.List)java.util.Objects.requireNonNull((object)value, "routesSingleAdvantagesResults");
				optBits |= 8;
				return this;
			}

			// Checks strictness, rejects null by name, then stores the map reference and sets flag
			// 16.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/c/d;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b$c;")]
			private JobAdvantageResult.Builder2 StoreRestrictionIdSingleAdvantagesMap(java.util.Map value)
			{
				CheckNotIsSet(IsRestrictionIdSingleAdvantagesMapSet(), "restrictionIdSingleAdvantagesMap");
				restrictionIdSingleAdvantagesMap = (java.util.Map)java.util.Objects.requireNonNull((object)value, "restrictionIdSingleAdvantagesMap");
				optBits |= 16;
				return this;
			}

			// Performs the same test Build does inline and throws the same message while any
			// required flag is still pending.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void CheckRequiredAttributes()
			{
				if (initBits != 0)
				{
					string message = FormatRequiredAttributesMessage();
					throw new java.lang.IllegalStateException(message);
				}
			}

			// Entry point for the first stage. It forwards to SetBaseCost2 and returns the same
			// builder typed as ICompareCostStep, which exposes only the next required setter.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public JobAdvantageResult.ICompareCostStep SetBaseCost(double value)
			{
				return this.SetBaseCost2(value);
			}

			// Second stage: forwards to SetCompareCost3 and narrows the builder to IUnitIdentStep.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public JobAdvantageResult.IUnitIdentStep SetCompareCost(double value)
			{
				return this.SetCompareCost3(value);
			}

			// Last required stage: forwards to SetUnitIdent2 and opens IResultBuilder, where Build
			// becomes callable.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public JobAdvantageResult.IResultBuilder SetUnitIdent(int value)
			{
				return this.SetUnitIdent2(value);
			}

			// The interface forms of the optional setters forward in pairs: Optional arguments go
			// to the *2 methods, and plain values go to the Store* methods, which also reject
			// null.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public JobAdvantageResult.IResultBuilder SetRestrictionIdSingleAdvantagesMap(java.util.Optional optional)
			{
				return SetRestrictionIdSingleAdvantagesMap2(optional);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public JobAdvantageResult.IResultBuilder SetRestrictionIdSingleAdvantagesMap(java.util.Map value)
			{
				return StoreRestrictionIdSingleAdvantagesMap(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public JobAdvantageResult.IResultBuilder SetSingleAdvantagesResults(java.util.Optional optional)
			{
				return SetSingleAdvantagesResults2(optional);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public JobAdvantageResult.IResultBuilder SetSingleAdvantagesResults(java.util.List value)
			{
				return StoreSingleAdvantagesResults(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public JobAdvantageResult.IResultBuilder SetDiffRoutesSummary(java.util.Optional optional)
			{
				return SetDiffRoutesSummary2(optional);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public JobAdvantageResult.IResultBuilder SetDiffRoutesSummary(com.draravan.jopt.member.unit.violation.IViolationMetrics value)
			{
				return StoreDiffRoutesSummary(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public JobAdvantageResult.IResultBuilder SetCompareRoutesSummary(java.util.Optional optional)
			{
				return SetCompareRoutesSummary2(optional);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public JobAdvantageResult.IResultBuilder SetCompareRoutesSummary(com.draravan.jopt.member.unit.violation.IViolationMetrics value)
			{
				return StoreCompareRoutesSummary(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public JobAdvantageResult.IResultBuilder SetBaseRoutesSummary(java.util.Optional optional)
			{
				return SetBaseRoutesSummary2(optional);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public JobAdvantageResult.IResultBuilder SetBaseRoutesSummary(com.draravan.jopt.member.unit.violation.IViolationMetrics value)
			{
				return StoreBaseRoutesSummary(value);
			}

			// Forwards to AddLabels2, so the iterable's elements are appended after any existing
			// labels.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public JobAdvantageResult.IResultBuilder AddLabels(java.lang.Iterable elements)
			{
				return this.AddLabels2(elements);
			}

			// Forwards the array to AppendLabels; the elements are added in array order.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public JobAdvantageResult.IResultBuilder AddLabels(string[] elements)
			{
				return AppendLabels(elements);
			}

			// Forwards to AppendLabel and returns the same builder as IResultBuilder.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public JobAdvantageResult.IResultBuilder AddLabel(string element)
			{
				return AppendLabel(element);
			}
		}

		// Concrete caller identity with no members of its own; only CallerIdInstance creates it.
		private sealed class CallerIdHolder : CallerID
		{
			internal CallerIdHolder()
			{
			}
		}

		// First stage of the staged builder; its only method leads on to ICompareCostStep.
		[SourceFile(null)]
		public interface IBaseCostStep
		{
			JobAdvantageResult.ICompareCostStep SetBaseCost(double value);
		}

		// Final stage, reached only after the three required setters. Every method here returns
		// the same stage, so labels and optional parts can be set in any order before Build.
		[SourceFile(null)]
		public interface IResultBuilder
		{
			JobAdvantageResult Build();

			JobAdvantageResult.IResultBuilder AddLabel(string element);

			JobAdvantageResult.IResultBuilder AddLabels(params string[] elements);

			[Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b$b;")]
			JobAdvantageResult.IResultBuilder AddLabels(java.lang.Iterable elements);

			JobAdvantageResult.IResultBuilder SetBaseRoutesSummary(com.draravan.jopt.member.unit.violation.IViolationMetrics value);

			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b$b;")]
			JobAdvantageResult.IResultBuilder SetBaseRoutesSummary(java.util.Optional optional);

			JobAdvantageResult.IResultBuilder SetCompareRoutesSummary(com.draravan.jopt.member.unit.violation.IViolationMetrics value);

			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b$b;")]
			JobAdvantageResult.IResultBuilder SetCompareRoutesSummary(java.util.Optional optional);

			JobAdvantageResult.IResultBuilder SetDiffRoutesSummary(com.draravan.jopt.member.unit.violation.IViolationMetrics value);

			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b$b;")]
			JobAdvantageResult.IResultBuilder SetDiffRoutesSummary(java.util.Optional optional);

			[Signature("(Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/a/b;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b$b;")]
			JobAdvantageResult.IResultBuilder SetSingleAdvantagesResults(java.util.List value);

			[Signature("(Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/a/b;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b$b;")]
			JobAdvantageResult.IResultBuilder SetSingleAdvantagesResults(java.util.Optional optional);

			[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/c/d;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b$b;")]
			JobAdvantageResult.IResultBuilder SetRestrictionIdSingleAdvantagesMap(java.util.Map value);

			[Signature("(Ljava/util/Optional<+Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/c/d;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/a/b/b$b;")]
			JobAdvantageResult.IResultBuilder SetRestrictionIdSingleAdvantagesMap(java.util.Optional optional);
		}

		// Second stage; setting the compare cost leads on to IUnitIdentStep.
		[SourceFile(null)]
		public interface ICompareCostStep
		{
			JobAdvantageResult.IUnitIdentStep SetCompareCost(double value);
		}

		// Third stage; setting the integer opens IResultBuilder.
		[SourceFile(null)]
		public interface IUnitIdentStep
		{
			JobAdvantageResult.IResultBuilder SetUnitIdent(int value);
		}
	}
}
