/*
 * Immutable value that holds one double, individualMultiplier, and keeps a shared default
 * instance. The builder, withIndividualMultiplier, fromJson and the static initializer all end in
 * validate. validate swaps in INSTANCE when the new value's bits match it, so default-valued nodes
 * are shared. Equality and hashing compare the double by its bit pattern. The Guava hash function
 * is looked up lazily on first use.
 */
using System;
using System.Runtime;

using IKVM.Attributes;
using IKVM.Runtime;

namespace com.draravan.jopt.config.types
{
	public sealed partial class OfferedNode : OptimizationConfigBase.OfferedNodeBase
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private double individualMultiplierValue;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static OfferedNode INSTANCE;

		internal static MH<double, int> doublesHashCodeMethod;

		private static ikvm.@internal.CallerID callerId;

		/// <summary>
		/// The body is empty; calling it is enough to run the static constructor, which builds
		/// INSTANCE.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(45)]
		public static void ensureInitialized()
		{
		}

		[com.fasterxml.jackson.annotation.JsonProperty("individualMultiplier")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 40, 146, 105 })]
		public sealed override double individualMultiplier()
		{
			return individualMultiplierValue;
		}

		[LineNumberTable(new byte[] { 46, 153 })]
		public new static Builder builder()
		{
			return new Builder(null);
		}

		[LineNumberTable(new byte[] { 92, 140 })]
		public new static OfferedNode of()
		{
			return INSTANCE;
		}

		[LineNumberTable(new byte[] { 160, 67, 112, 159, 21 })]
		public OfferedNode withIndividualMultiplier(double d)
		{
			// Comparing by doubleToLongBits means a NaN input matches a NaN field and returns
			// this. 0.0 and -0.0 count as different and produce a new node.
			if (global::java.lang.Double.doubleToLongBits(individualMultiplierValue) == global::java.lang.Double.doubleToLongBits(d))
			{
				return this;
			}
			return validate(new OfferedNode(d));
		}

		[Modifiers(Modifiers.Synthetic)]
		internal OfferedNode(Builder builder, BindingResourceConstraint.BuilderAccessTag tag)
			: this(builder)
		{
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
		internal static OfferedNode accessValidate(OfferedNode obj)
		{
			return validate(obj);
		}

		[LineNumberTable(new byte[] { 48, 108 })]
		private OfferedNode()
		{
			individualMultiplierValue = baseIndividualMultiplier();
		}

		[LineNumberTable(new byte[] { 48, 114 })]
		private OfferedNode(double d)
		{
			individualMultiplierValue = d;
		}

		[LineNumberTable(new byte[] { 48, 133 })]
		private OfferedNode(Builder builder)
		{
			// An unset builder value falls back to the base default, so builder().build() holds
			// the same value as INSTANCE.
			individualMultiplierValue = ((!Builder.accessIndividualMultiplierIsSet(builder)) ? base.individualMultiplier() : Builder.accessIndividualMultiplier(builder));
		}

		[LineNumberTable(227)]
		private bool equalTo(OfferedNode that)
		{
			if (global::java.lang.Double.doubleToLongBits(individualMultiplierValue) == global::java.lang.Double.doubleToLongBits(that.individualMultiplierValue))
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[] { 161, 66, 103 })]
		private static OfferedNode validate(OfferedNode offeredNode)
		{
			// INSTANCE is null only while the static constructor runs, so the first node is kept
			// as built and becomes INSTANCE.
			if (INSTANCE != null && INSTANCE.equalTo(offeredNode))
			{
				return INSTANCE;
			}
			return offeredNode;
		}

		[LineNumberTable(new byte[] { 161, 137, 108, 106, 69 })]
		public sealed override bool equals([javax.annotation.Nullable] object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj is OfferedNode && equalTo((OfferedNode)obj))
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[] { 162, 5, 107, 102, 49, 108, 171 })]
		public sealed override int hashCode()
		{
			// The constant 172192 is 5381 shifted left by 5, so the result is 177573 plus the hash
			// of the value.
			int num = 5381 + (172192 + doublesHashCode(individualMultiplierValue));
			return num;
		}

		[LineNumberTable(new byte[] { 162, 14, 158 })]
		public sealed override string toString()
		{
			string s = global::com.google.common.@base.MoreObjects.toStringHelper("OfferedNode").omitNullValues().add("individualMultiplier", individualMultiplierValue)
				.toString();
			return s;
		}

		[System.Obsolete]
		[java.lang.Deprecated]
		[com.fasterxml.jackson.annotation.JsonCreator(mode = com.fasterxml.jackson.annotation.JsonCreator.Mode.__Enum.DELEGATING)]
		[LineNumberTable(new byte[] { 162, 246, 108, 52, 108, 177 })]
		internal static OfferedNode fromJson(Json json)
		{
			Builder jsonBuilder = builder();
			// Only fields that Jackson actually supplied are copied, so an absent
			// individualMultiplier keeps the base default instead of 0.0.
			if (json.individualMultiplierIsSet)
			{
				jsonBuilder.individualMultiplier(json.individualMultiplierValue);
			}
			OfferedNode result = jsonBuilder.build();
			return result;
		}

		[LineNumberTable(new byte[] { 163, 31, 130, 102, 103, 103, 105 })]
		internal static OfferedNode copyOf(OptimizationConfigBase.OfferedNodeBase instance)
		{
			// An existing OfferedNode is returned as is, because its value cannot change. Any
			// other implementation is copied through the builder, and that copy can come back as
			// INSTANCE.
			if (instance is OfferedNode)
			{
				return (OfferedNode)instance;
			}
			OfferedNode result = builder().individualMultiplier(instance.individualMultiplier()).build();
			return result;
		}

		[LineNumberTable(new byte[] { 39, 104, 127, 26, 169 })]
		static OfferedNode()
		{
			INSTANCE = validate(new OfferedNode());
		}

		internal double baseIndividualMultiplier()
		{
			return base.individualMultiplier();
		}

		internal static int doublesHashCode(double d)
		{
			// Resolved once through the dynamic binder and cached in the static field for later
			// calls.
			if (doublesHashCodeMethod == null)
			{
				doublesHashCodeMethod = ByteCodeHelper.DynamicBinderMemberLookup<MH<double, int>>(6, "com.google.common.primitives.Doubles", "hashCode", "(D)I", getCallerId());
			}
			return doublesHashCodeMethod.Invoke(d);
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 104, 105, 159, 0 })]
		internal static ikvm.@internal.CallerID getCallerId()
		{
			// Created on first request and reused for every later lookup.
			if (callerId == null)
			{
				callerId = new CallerIdImpl();
			}
			return callerId;
		}

		[HideFromJava]
		[NameSig("<accessstub>0|of", "(D)Lcom.draravan.jopt.config.types.OfferedNode;")]
		public new static OfferedNode of(double d)
		{
			// Delegates to the base type's factory instead of building a node here.
			return OptimizationConfigBase.OfferedNodeBase.of(d);
		}
	}
}
