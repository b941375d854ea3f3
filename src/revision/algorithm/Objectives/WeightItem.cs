/*
 * Holds a key string together with a getter Function and a setter BiConsumer, and hands them to
 * the objective framework through Key, GetValueFunction and GetApplier. Instances are immutable.
 * NewBuilder returns a staged builder typed as INameStep, so the typed chain requires the name,
 * then the getter, then the setter before Build can be reached. Builder2 keeps a bit mask of the
 * attributes it still lacks and refuses to build until the mask is zero. Equality and hashing
 * cover all three fields, and the With* methods return the same instance when nothing changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.google.common.@base;
using javax.annotation;

namespace com.draravan.jopt.revision.algorithm.Objectives
{
	[ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" }), CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	public sealed class WeightItem : PropertyObjective
	{
		private readonly string name;

		private readonly java.util.function.Function getterFunction;

		private readonly java.util.function.BiConsumer setterFunction;

		public sealed override string Key()
		{
			return name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals([Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (!(obj is WeightItem))
			{
				return false;
			}
			return EqualTo((WeightItem)obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			// Each step computes h = h * 33 + fieldHash, written as h += (h << 5) + fieldHash and
			// seeded with 5381; 172192 is 5381 << 5, so this line already folds in the name, e.g.
			// 5381 * 33 = 177573 plus the name's hash.
			int num = 5381 + (172192 + java.lang.String.instancehelper_hashCode(name));
			int num2 = num;
			// The getter and setter are mixed in the same way, so the hash covers the same three
			// fields that EqualTo compares.
			num += (num2 << 5) + getterFunction.GetHashCode();
			num2 = num;
			return num + ((num2 << 5) + setterFunction.GetHashCode());
		}

		// Only Build calls this, passing null for the first parameter, which is ignored; it skips
		// null checks because the builder has already run them.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal WeightItem(WeightItem unused, string name, java.util.function.Function getterFunction, java.util.function.BiConsumer setterFunction)
			: this(name, getterFunction, setterFunction, (byte)0)
		{
		}

		// This is the validating path, used by Of; any null argument throws with the field's name
		// as the message.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private WeightItem(string name, java.util.function.Function getterFunction, java.util.function.BiConsumer setterFunction)
		{
			this.name = (string)java.util.Objects.requireNonNull((object)name, "name");
			this.getterFunction = (java.util.function.Function)java.util.Objects.requireNonNull((object)getterFunction, "getterFunction");
			this.setterFunction = (java.util.function.BiConsumer)java.util.Objects.requireNonNull((object)setterFunction, "setterFunction");
		}

		// Assigns without checks, so callers (the builder and the With* methods) must already have
		// rejected null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private WeightItem(string name, java.util.function.Function getterFunction, java.util.function.BiConsumer setterFunction, byte unused)
		{
			this.name = name;
			this.getterFunction = getterFunction;
			this.setterFunction = setterFunction;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static INameStep NewBuilder()
		{
			return new Builder2((byte)0);
		}

		internal sealed override java.util.function.Function GetValueFunction()
		{
			return getterFunction;
		}

		internal sealed override java.util.function.BiConsumer GetApplier()
		{
			return setterFunction;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private WeightItem WithKey(string key)
		{
			// A null key throws here before the comparison, which would otherwise dereference it.
			key = (string)java.util.Objects.requireNonNull((object)key, "name");
			if (name.Equals(key))
			{
				return this;
			}
			return new WeightItem(key, getterFunction, setterFunction, (byte)0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private WeightItem WithValueFunction(java.util.function.Function function)
		{
			// The identity test runs before the null check; since the field is never null, a null
			// argument still reaches requireNonNull and throws.
			if ((object)getterFunction == (object)function)
			{
				return this;
			}
			function = (java.util.function.Function)java.util.Objects.requireNonNull((object)function, "getterFunction");
			return new WeightItem(name, function, setterFunction, (byte)0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private WeightItem WithApplier(java.util.function.BiConsumer applier)
		{
			if ((object)setterFunction == (object)applier)
			{
				return this;
			}
			applier = (java.util.function.BiConsumer)java.util.Objects.requireNonNull((object)applier, "setterFunction");
			return new WeightItem(name, getterFunction, applier, (byte)0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool EqualTo(WeightItem other)
		{
			// The functions are compared with their own Equals, so two items with the same name
			// are equal only if their getter and setter objects also report equality.
			if (name.Equals(other.name) && getterFunction.Equals(other.getterFunction) && setterFunction.Equals(other.setterFunction))
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			return MoreObjects.toStringHelper("WeightItem").omitNullValues().add("name", (object)name)
				.add("getterFunction", (object)getterFunction)
				.add("setterFunction", (object)setterFunction)
				.toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static WeightItem Of(string name, java.util.function.Function getterFunction, java.util.function.BiConsumer setterFunction)
		{
			return new WeightItem(name, getterFunction, setterFunction);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static WeightItem CopyOf(PropertyObjective source)
		{
			// An existing WeightItem is returned as is, with no copy; any other source is rebuilt
			// through the builder, which throws if the source reports a null key, getter or
			// applier.
			if (source is WeightItem)
			{
				return (WeightItem)source;
			}
			return ((Builder2)NewBuilder()).SetName(source.Key()).SetGetter(source.GetValueFunction()).SetSetter(source.GetApplier())
				.Build();
		}

		public sealed class Builder2 : IBuildStep, IGetterStep, INameStep, ISetterStep
		{
			/// <summary>
			/// Each required attribute owns one bit of initBits: name 1, getter 2, setter 4.
			/// </summary>
			private const long InitBitName = 1L;

			private const long InitBitGetterFunction = 2L;

			private const long InitBitSetterFunction = 4L;

			/// <summary>
			/// A set bit means the attribute is still missing; the constructor starts it at 7 so
			/// that all three are required.
			/// </summary>
			private long initBits;

			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private string name;

			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private java.util.function.Function getterFunction;

			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private java.util.function.BiConsumer setterFunction;

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder2()
			{
				this.initBits = 7L;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder2 SetName(string str)
			{
				// The builder is strict: calling any setter a second time throws
				// IllegalStateException, even when the value is the same.
				CheckNotIsSet(NameIsSet(), "name");
				this.name = (string)java.util.Objects.requireNonNull((object)str, "name");
				// -2L is ~1L, so only the name bit is cleared; from a fresh builder, 7 & -2 gives
				// 6.
				initBits &= -2L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder2 SetSetter(java.util.function.BiConsumer bc)
			{
				CheckNotIsSet(SetterIsSet(), "setterFunction");
				setterFunction = (java.util.function.BiConsumer)java.util.Objects.requireNonNull((object)bc, "setterFunction");
				// -5L is ~4L; for example, after the name and getter, 1 & -5 gives 0.
				initBits &= -5L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder2 SetGetter(java.util.function.Function f)
			{
				CheckNotIsSet(GetterIsSet(), "getterFunction");
				getterFunction = (java.util.function.Function)java.util.Objects.requireNonNull((object)f, "getterFunction");
				// -3L is ~2L; following a name call, 6 & -3 gives 4.
				initBits &= -3L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void CheckNotIsSet(bool isSet, string attribute)
			{
				if (isSet)
				{
					throw new java.lang.IllegalStateException("Builder of WeightItem is strict, attribute is already set: " + attribute);
				}
			}

			private bool NameIsSet()
			{
				// A cleared bit means the attribute has been supplied.
				if ((initBits & 1L) == 0)
				{
					return true;
				}
				return false;
			}

			private bool GetterIsSet()
			{
				if ((initBits & 2L) == 0)
				{
					return true;
				}
				return false;
			}

			private bool SetterIsSet()
			{
				if ((initBits & 4L) == 0)
				{
					return true;
				}
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string FormatRequiredAttributesMessage()
			{
				// Missing attributes are listed in the fixed order name, getterFunction,
				// setterFunction; with initBits 6 the message ends in [getterFunction,
				// setterFunction].
				java.util.ArrayList attributes = new java.util.ArrayList();
				if (!NameIsSet())
				{
					attributes.add((object)"name");
				}
				if (!GetterIsSet())
				{
					attributes.add((object)"getterFunction");
				}
				if (!SetterIsSet())
				{
					attributes.add((object)"setterFunction");
				}
				return new java.lang.StringBuilder().append("Cannot build WeightItem, some of required attributes are not set ").append((object)attributes)
					.toString();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public WeightItem Build()
			{
				// Any remaining bit means at least one of the three attributes was never supplied,
				// so no instance is created.
				if (initBits != 0L)
				{
					string message = FormatRequiredAttributesMessage();
					throw new java.lang.IllegalStateException(message);
				}
				return new WeightItem((WeightItem)null, name, getterFunction, setterFunction);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void CheckRequiredAttributes()
			{
				// Performs the same check as Build without constructing anything.
				if (initBits != 0L)
				{
					string message = FormatRequiredAttributesMessage();
					throw new java.lang.IllegalStateException(message);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IGetterStep WithName(string str)
			{
				// Each staged method delegates to its Set* counterpart and returns this same
				// builder, so the step interfaces are only narrowed views of one mutable object.
				return SetName(str);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public ISetterStep WithGetter(java.util.function.Function f)
			{
				return SetGetter(f);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IBuildStep WithSetter(java.util.function.BiConsumer bc)
			{
				return SetSetter(bc);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder2(byte unused)
				: this()
			{
			}
		}

		// The interfaces form the chain INameStep, IGetterStep, ISetterStep, IBuildStep; each
		// method returns the next step type.
		public interface IBuildStep
		{
			WeightItem Build();
		}

		public interface IGetterStep
		{
			ISetterStep WithGetter(java.util.function.Function f);
		}

		public interface INameStep
		{
			IGetterStep WithName(string str);
		}

		public interface ISetterStep
		{
			IBuildStep WithSetter(java.util.function.BiConsumer bc);
		}
	}
}
