/*
 * Collects an optional individualMultiplier value and turns it into an OfferedNode. The setter
 * stores the value and sets a bit in optBits. build passes the builder to the OfferedNode
 * constructor, which reads the value back through the static access helpers or uses the base
 * default when the bit is clear. The result is then routed through validate.
 */
using System;
using System.Runtime;

using IKVM.Attributes;
using IKVM.Runtime;

namespace com.draravan.jopt.config.types
{
	public sealed partial class OfferedNode
	{
		public sealed class Builder : global::java.lang.Object
		{
			private const long OPT_BIT_INDIVIDUAL_MULTIPLIER = 1L;

			/// <summary>
			/// Bit 1 marks that individualMultiplier was given; zero means no value has been set.
			/// </summary>
			private long optBits;

			[Modifiers(Modifiers.Private)]
			private double individualMultiplierValue;

			[LineNumberTable(new byte[] { 56, 48, 135 })]
			public OfferedNode build()
			{
				// A result equal to the default comes back as the shared INSTANCE rather than the
				// newly built object.
				return accessValidate(new OfferedNode(this, null));
			}

			[com.fasterxml.jackson.annotation.JsonProperty("individualMultiplier")]
			[LineNumberTable(new byte[] { 58, 48, 120 })]
			public Builder individualMultiplier(double d)
			{
				// The builder is strict: a second call throws IllegalStateException instead of
				// overwriting the first value.
				checkNotIsSet(individualMultiplierIsSet(), "individualMultiplier");
				individualMultiplierValue = d;
				optBits |= 1L;
				return this;
			}

			[LineNumberTable(56)]
			private Builder()
			{
			}

			[LineNumberTable(new byte[] { 94, 114 })]
			private static void checkNotIsSet(bool flag, string s)
			{
				if (flag)
				{
					throw new global::java.lang.IllegalStateException(global::java.lang.String.instancehelper_concat("Builder of OfferedNode is strict, attribute is already set: ", s));
				}
			}

			private bool individualMultiplierIsSet()
			{
				if ((optBits & 1L) != 0L)
				{
					return true;
				}
				return false;
			}

			[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
			[IKVM.Attributes.LineNumberTable(new byte[] { 104, 160, 0 })]
			internal static bool accessIndividualMultiplierIsSet(Builder al)
			{
				return al.individualMultiplierIsSet();
			}

			[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
			[IKVM.Attributes.LineNumberTable(104)]
			internal static double accessIndividualMultiplier(Builder builder)
			{
				return builder.individualMultiplierValue;
			}

			[Modifiers(Modifiers.Synthetic)]
			[IKVM.Attributes.LineNumberTable(56)]
			internal Builder(BindingResourceConstraint.BuilderAccessTag tag)
				: this()
			{
			}
		}
	}
}
