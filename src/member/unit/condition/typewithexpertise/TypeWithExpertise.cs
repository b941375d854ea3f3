/*
 * Describes a skill as a type name, a non-negative level and a flag saying whether that level is a
 * minimum or a maximum. Two static helpers compare a list of candidate skills with one required
 * skill. getPenalizableAvgLevelDelta keeps entries of the same type and averages a clamped level
 * difference that a cost model picks. hasViolation keeps entries the same way and checks each one
 * against the level bound. Small nested classes carry the required skill into the stream filter
 * and map steps, and instances serialize through the IKVM runtime.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using com.draravan.jopt.member.unit.condition.typewithexpertise;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
namespace com.draravan.jopt.member.unit.condition.typewithexpertise
{
	[Implements(new string[] {"java.io.Serializable"})]
	[System.Serializable]
	[SourceFile(null)]
	public class TypeWithExpertise : java.lang.Object, Serializable.__Interface, ISerializable
	{
		// Fixed identifier for Java serialization; changing it makes previously serialized
		// instances unreadable.
		private const long serialVersionUID = -6467962403322099264L;
		private string type;
		private double level;
		// True when level is a lower bound a candidate must reach, false when it is an upper bound
		// a candidate must not exceed; violatesLevel reads it from the required skill.
		private bool isMinLevel;
		public virtual double getLevel()
		{
			return level;
		}

		public virtual string getType()
		{
			return this.type;
		}

		public virtual bool isMin()
		{
			return isMinLevel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool matchesType(TypeWithExpertise required, TypeWithExpertise candidate)
		{
			// Exact, case-sensitive comparison of the two type names, reached from the averaging
			// path through TypeEqualityPredicate.
			return java.lang.String.instancehelper_equals(candidate.getType(), (object) required.getType());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static double levelDelta(TypeWithExpertiseConstraint.SkillWithExpertiseCostModel costModel, double defaultDelta, TypeWithExpertise required, TypeWithExpertise candidate)
		{
			// Cost models other than the two checked below leave delta at zero. Under
			// PenalizeLowDeltaModel the required level is not used: with defaultDelta 10 and a
			// candidate at 4 the result is 6. Under PenalizeHighDeltaModel a required 3 and a
			// candidate 5 give 2.
			double delta = 0.0f;
			if (costModel.equals((object) TypeWithExpertiseConstraint.SkillWithExpertiseCostModel.PenalizeLowDeltaModel))
			{
				delta = (double) ((double) defaultDelta - candidate.getLevel());
			}

			if (costModel.equals((object) TypeWithExpertiseConstraint.SkillWithExpertiseCostModel.PenalizeHighDeltaModel))
			{
				delta = (double) (candidate.getLevel() - required.getLevel());
			}

			// Negative differences are clamped to zero, so a candidate at 2 against a required 3
			// under the high-delta model adds no cost instead of lowering the average.
			if (delta < 0.0f)
			{
				delta = 0.0f;
			}

			return delta;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool hasSameType(TypeWithExpertise required, TypeWithExpertise candidate)
		{
			// Same comparison as matchesType, reached from hasViolation through SameTypeFilter.
			return java.lang.String.instancehelper_equals(candidate.getType(), (object) required.getType());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool violatesLevel(TypeWithExpertise required, TypeWithExpertise candidate)
		{
			// Equal levels never violate under either bound. A minimum of 3 is violated by 2.5 but
			// not by 3, and a maximum of 3 is violated by 4.
			if (required.isMin())
			{
				if (candidate.getLevel() < required.getLevel())
				{
					return true;
				}

				return false;
			}

			if (candidate.getLevel() > required.getLevel())
			{
				return true;
			}

			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TypeWithExpertise(string type, double level, bool isMin)
		{
			this.type = "";
			this.level = 0.0f;
			isMinLevel = true;
			// Negative levels abort construction, so every instance holds a level of zero or more;
			// zero itself is accepted.
			if ((double) level < 0.0f)
			{
				string message = "Level need to be positive or zero.";
				throw new IllegalStateException(message);
			}

			this.type = type;
			this.level = (double) level;
			isMinLevel = isMin;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;>;Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertiseConstraint$SkillWithExpertiseCostModel;D)D")]
		public static double getPenalizableAvgLevelDelta(List list, TypeWithExpertise expertise, TypeWithExpertiseConstraint.SkillWithExpertiseCostModel costModel, double defaultDelta)
		{
			// NoPenalizeModel returns before any filtering, so even an empty or non-matching list
			// yields zero.
			if (costModel.equals((object) TypeWithExpertiseConstraint.SkillWithExpertiseCostModel.NoPenalizeModel))
			{
				return 0.0f;
			}

			// The parameter is reassigned to a new filtered list and the caller's list is left
			// unchanged. When no candidate shares the required type, the full defaultDelta is
			// charged.
			if ((list = (List) (object) ((Collection) list).stream().filter((Predicate) (object) new TypeWithExpertise.TypeEqualityPredicate(expertise)).collect(Collectors.toList())).isEmpty())
			{
				return (double) defaultDelta;
			}

			// The list is non-empty here, so average() has a value and getAsDouble does not throw.
			// Under the high-delta model with a required level of 3, candidates at 5 and 2 give
			// deltas 2 and 0, which average to 1.
			return ((Collection) list).stream().mapToDouble((ToDoubleFunction) (object) new TypeWithExpertise.LevelDeltaFunction(costModel, (double) defaultDelta, expertise)).average().getAsDouble();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;>;Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;)Z")]
		public static bool hasViolation(List list, TypeWithExpertise expertise)
		{
			// A list with no entry of the required type counts as a violation, so an empty list
			// returns true.
			if ((list = (List) (object) ((Collection) list).stream().filter((Predicate) (object) new TypeWithExpertise.SameTypeFilter(expertise)).collect(Collectors.toList())).isEmpty())
			{
				return true;
			}

			// One out-of-bound match is enough to report a violation, even if the other matches
			// are within the bound.
			return ((Collection) list).stream().anyMatch((Predicate) (object) new TypeWithExpertise.LevelViolationPredicate(expertise));
		}

		[SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Hands field writing to the IKVM runtime's serialization helper; the protected
			// constructor below reads the fields back through the matching helper.
			ikvm.@internal.Serialization.writeObject((object) this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
		{
			 // Forwards the interface call to the virtual method so a subclass override is used.
			 this.GetObjectData(p0, p1);
		}

		[HideFromJava]
		protected TypeWithExpertise(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.readObject((object) this, info);
		}

		[SpecialName]
		private sealed class TypeEqualityPredicate : Predicate
		{
			private readonly TypeWithExpertise expertise;
			internal TypeEqualityPredicate(TypeWithExpertise expertise)
			{
				this.expertise = expertise;
			}

			public bool test(object a)
			{
				return TypeWithExpertise.matchesType(expertise, (TypeWithExpertise) a);
			}

			[SpecialName]
			Predicate Predicate.and(Predicate other)
			{
				return Predicate.__DefaultMethods.and((Predicate) this, other);
			}

			[SpecialName]
			Predicate Predicate.negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate) this);
			}

			[SpecialName]
			Predicate Predicate.or(Predicate other)
			{
				return Predicate.__DefaultMethods.or((Predicate) this, other);
			}
		}

		[SpecialName]
		private sealed class LevelDeltaFunction : ToDoubleFunction
		{
			private readonly TypeWithExpertiseConstraint.SkillWithExpertiseCostModel costModel;
			private readonly double defaultDelta;
			private readonly TypeWithExpertise expertise;
			internal LevelDeltaFunction(TypeWithExpertiseConstraint.SkillWithExpertiseCostModel costModel, double defaultDelta, TypeWithExpertise expertise)
			{
				this.costModel = costModel;
				this.defaultDelta = defaultDelta;
				this.expertise = expertise;
			}

			public double applyAsDouble(object a)
			{
				return TypeWithExpertise.levelDelta(costModel, defaultDelta, expertise, (TypeWithExpertise) a);
			}
		}

		[SpecialName]
		private sealed class SameTypeFilter : Predicate
		{
			private readonly TypeWithExpertise expertise;
			internal SameTypeFilter(TypeWithExpertise expertise)
			{
				this.expertise = expertise;
			}

			public bool test(object a)
			{
				return TypeWithExpertise.hasSameType(expertise, (TypeWithExpertise) a);
			}

			[SpecialName]
			Predicate Predicate.and(Predicate other)
			{
				return Predicate.__DefaultMethods.and((Predicate) this, other);
			}

			[SpecialName]
			Predicate Predicate.negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate) this);
			}

			[SpecialName]
			Predicate Predicate.or(Predicate other)
			{
				return Predicate.__DefaultMethods.or((Predicate) this, other);
			}
		}

		[SpecialName]
		private sealed class LevelViolationPredicate : Predicate
		{
			private readonly TypeWithExpertise expertise;
			internal LevelViolationPredicate(TypeWithExpertise expertise)
			{
				this.expertise = expertise;
			}

			public bool test(object a)
			{
				return TypeWithExpertise.violatesLevel(expertise, (TypeWithExpertise) a);
			}

			[SpecialName]
			Predicate Predicate.and(Predicate other)
			{
				return Predicate.__DefaultMethods.and((Predicate) this, other);
			}

			[SpecialName]
			Predicate Predicate.negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate) this);
			}

			[SpecialName]
			Predicate Predicate.or(Predicate other)
			{
				return Predicate.__DefaultMethods.or((Predicate) this, other);
			}
		}
	}
}
