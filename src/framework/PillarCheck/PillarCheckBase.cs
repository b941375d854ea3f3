/*
 * Counts the pillars of an optimization and turns that count into a ValidationResult.
 * MapOptimization chooses where the count comes from. When the user has set an entity, it filters
 * that entity's elements through PillarNodeFilter, which keeps those implementing IPillarNode.
 * Otherwise it takes the size of the entity arranger's pillar list. A null optimization, a zero
 * count and a positive count each produce a result with its own numeric code.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.framework.PillarCheck
{
	[global::com.fasterxml.jackson.annotation.JsonTypeInfo(use = global::com.fasterxml.jackson.annotation.JsonTypeInfo.Id.__Enum.CLASS, include = global::com.fasterxml.jackson.annotation.JsonTypeInfo.As.__Enum.WRAPPER_ARRAY)]
	public abstract class PillarCheckBase : object, global::com.draravan.jopt.framework.Checks.IOptimizationMapper
	{
		private static bool IsPillarNode(global::com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			return element is global::com.draravan.jopt.member.unit.node.IPillarNode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PillarCheckBase()
			: base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.framework.Checks.ValidationResult MapOptimization(global::com.draravan.jopt.framework.body.IOptimization io)
		{
			// Null input returns code 4 before any member of io is read.
			if (io == null)
			{
				return new global::com.draravan.jopt.framework.Checks.ValidationResult(global::java.util.Optional.empty(), 4);
			}
			int length;
			if (io.hasEntitySetByUser())
			{
				// For example, a work entity with five elements, two of them IPillarNode, yields
				// length 2. The filtered list is collected only so its size can be read.
				length = ((global::java.util.List)((global::java.util.Collection)io.getWorkEntity().getAllEntityElements()).stream().filter(new PillarCheckBase.PillarNodeFilter()).collect(global::java.util.stream.Collectors.toList())).size();
			}
			else
			{
				length = io.getOptimizationSetup().getEntityArranger().getPillars().size();
			}
			// Zero pillars gives code 1 with no message. Any positive count falls through to code
			// 3, which carries the fixed string.
			if (length == 0)
			{
				return new global::com.draravan.jopt.framework.Checks.ValidationResult(global::java.util.Optional.empty(), 1);
			}
			return new global::com.draravan.jopt.framework.Checks.ValidationResult(global::java.util.Optional.of("ZnNuaG9wcyBzICBZZXQgdSBydXRwb2llIGEgZWVjZHJ0UHJsLmxvdWVzb2xvaXNuIA=="), global::java.util.Optional.empty(), 3);
		}

		private sealed class PillarNodeFilter : global::java.util.function.Predicate
		{
			internal PillarNodeFilter()
				: base()
			{
			}

			public bool Test(object element)
			{
				// The cast requires each element to be an IOptimizationElement. Any other type
				// throws InvalidCastException instead of giving false.
				return global::com.draravan.jopt.framework.PillarCheck.PillarCheckBase.IsPillarNode((global::com.draravan.jopt.member.unit.IOptimizationElement)element);
			}

			/// <summary>
			/// The explicit interface members forward to the public ones, so calls through
			/// Predicate and direct calls share one implementation.
			/// </summary>
			bool global::java.util.function.Predicate.test(object element)
			{
				return Test(element);
			}

			/// <summary>
			/// Composition goes through the interface's default helpers, with this filter as the
			/// first operand.
			/// </summary>
			public global::java.util.function.Predicate And(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			global::java.util.function.Predicate global::java.util.function.Predicate.@and(global::java.util.function.Predicate other)
			{
				return And(other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate Or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}

			global::java.util.function.Predicate global::java.util.function.Predicate.@or(global::java.util.function.Predicate other)
			{
				return Or(other);
			}
		}
	}
}
