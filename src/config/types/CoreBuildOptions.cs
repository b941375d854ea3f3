using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;


using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;

using com.google.common.@base;
using com.google.common.collect;

using java.lang;
using java.util;
using Map = java.util.Map;

namespace com.draravan.jopt.config.types
{
	/// <summary>
	/// Immutable implementation of <seealso cref="CoreBuildOptions"/>.
	/// <p>
	/// Use the builder to create immutable instances:
	/// {@code CoreBuildOptions.builder()}.
	/// </summary>
	[javax.annotation.ParametersAreNonnullByDefault, javax.annotation.CheckReturnValue]

	public sealed partial class CoreBuildOptions : OptimizationConfigBase.CoreBuildPropertiesBase
	{
        internal global::com.google.common.collect.ImmutableMap buildCorePropertiesMap;

        
        /// <summary>
		/// <p>
		/// An immutable map of custom properties to set when building core.
		/// 
		/// </summary>
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "buildCoreProperties" })]
		public override ImmutableMap buildCoreProperties()
		{
			return buildCorePropertiesMap;
		}

		/// <summary>
		/// Creates a builder for <seealso cref="CoreBuildOptions CoreBuildOptions"/>.
		/// <pre>
		/// CoreBuildOptions.builder()
		///    .putBuildCoreProperties|putAllBuildCoreProperties(K, V) // {@link CoreBuildOptions#buildCoreProperties() buildCoreProperties} mappings
		///    .build();
		/// </pre>
		/// </summary>
		/// <returns> A new CoreBuildOptions builder </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Builder builder()
		{
			return new Builder(null);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CoreBuildOptions(CoreBuildOptions al, ImmutableMap am, BindingResourceConstraint.BuilderAccessTag an)
			: this(al, am) { }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
		private CoreBuildOptions(CoreBuildOptions al, ImmutableMap am)
		{
			buildCorePropertiesMap = am;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private CoreBuildOptions(Map al)
		{
			buildCorePropertiesMap = ImmutableMap.copyOf(al);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(CoreBuildOptions al)
		{
			return buildCorePropertiesMap.equals(al.buildCorePropertiesMap);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public CoreBuildOptions withBuildCoreProperties(Map m)
		{
			// A reference check only. An equal map that is a different object is still copied.
			if (buildCorePropertiesMap == m)
			{
				return this;
			}
			ImmutableMap al = ImmutableMap.copyOf(m);
			// Unlike ConnectionByTime, this path and of() do not validate.
			return new CoreBuildOptions(this, al);
		}

        /// <summary>
		/// This instance is equal to all instances of {@code CoreBuildOptions} that have equal attribute values.
		/// </summary>
		/// <returns> {@code true} if {@code this} is equal to {@code another} instance </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals([javax.annotation.Nullable] object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj is CoreBuildOptions && equalTo((CoreBuildOptions)obj))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Computes a hash code from attributes: {@code buildCoreProperties}.
		/// </summary>
		/// <returns> hashCode value </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			// The djb2 seed step, with 172192 = 5381 << 5. For an empty map, whose hash is 0, the
			// result is 177573.
			return 5381 + (172192 + buildCorePropertiesMap.hashCode());
		}

		/// <summary>
		/// Prints the immutable value {@code CoreBuildOptions} with attribute values.
		/// </summary>
		/// <returns> A string representation of the value </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			return MoreObjects.toStringHelper("CoreBuildOptions").omitNullValues().add("buildCoreProperties", buildCorePropertiesMap)
				.toString();
		}

        [java.lang.Deprecated, ObsoleteAttribute, com.fasterxml.jackson.annotation.JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static CoreBuildOptions fromJson(CoreBuildOptionsJson al)
		{
			Builder am = builder();
			// The holder starts with an empty map, so the JSON value is null only when it is given
			// explicitly as null. That case yields an empty map.
			if (al.jsonBuildCoreProperties != null)
			{
				am.putAllBuildCoreProperties(al.jsonBuildCoreProperties);
			}
			return am.build();
		}

        /// <summary>
		/// Construct an immutable map from the distinct entry set of the supplied map. Iteration order
		/// will be the same as the iteration order of the provided map's entries.
		/// </summary>
		/// <param name="m"> a non-null mapping of string keys to string values to be included in the constructed map. </param>
		/// <returns> an immutable map containing the entries of {@code map} </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CoreBuildOptions of(Map m)
		{
			return new CoreBuildOptions(m);
		}

        /// <summary>
		/// Copy constructor. Not public, because it's not guaranteed to return a new instance.
		/// The purpose of this method is to be used in lazy initializers
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static CoreBuildOptions copyOf(OptimizationConfigBase.CoreBuildPropertiesBase al)
		{
			if (al is CoreBuildOptions)
			{
				// Returns the same instance when it is already immutable. Other implementations
				// are copied through the builder.
				return (CoreBuildOptions)al;
			}
			return builder().from(al).build();
		}

		[MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never)]
        [JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "buildCoreProperties" })]
        public Map BuildCorePropertiesAsMap()
		{
			return buildCoreProperties();
		}

		/// <summary>
		/// Builds instances of type <seealso cref="CoreBuildOptions CoreBuildOptions"/>.
		/// Initialize attributes and then invoke the <seealso cref="#build()"/> method to create an
		/// immutable instance.
		/// <p><em>{@code Builder} is not thread-safe and generally should not be stored in a field or collection,
		/// but instead used immediately to create instances.</em>
		/// </summary>
		public sealed partial class Builder : java.lang.Object
		{
            internal global::com.google.common.collect.ImmutableMap.Builder buildCorePropertiesBuilder = global::com.google.common.collect.ImmutableMap.builder();

			
            [MethodImpl(MethodImplOptions.NoInlining)]
			public CoreBuildOptions build()
			{
				// Guava's ImmutableMap.Builder.build() throws if the same key was put twice.
				// Duplicates are not overwritten.
				return new CoreBuildOptions(null, buildCorePropertiesBuilder.build(), null);
			}

            /// <summary>
			/// Puts all <seealso cref="CoreBuildOptions#buildCoreProperties() buildCoreProperties"/> to the builder map. Nulls are not permitted as keys
			/// or values.
			/// </summary>
			/// <param name="m"> The map of entries to be added to the map for <seealso cref="CoreBuildOptions#buildCoreProperties buildCoreProperties"/> </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder putAllBuildCoreProperties(Map m)
			{
				// Appends, so a key that is already present causes build() to fail.
				buildCorePropertiesBuilder.putAll(m);
				return this;
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				// CoreBuildOptions needs no required-field bits, so build() always succeeds unless
				// keys are duplicated.
				buildCorePropertiesBuilder = ImmutableMap.builder();
			}
			
            [MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder from(OptimizationConfigBase.CoreBuildPropertiesBase al)
			{
				java.util.Objects.requireNonNull(al, "instance");
				putAllBuildCoreProperties(al.buildCoreProperties());
				return this;
			}

			/// <summary>
			/// Fills the builder with the attribute values of an instance.
			/// </summary>
			/// <param name="cbo"> The instance to copy from, cannot be null. </param>
			/// <returns> A CoreBuildOptions builder </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder from(CoreBuildOptions cbo)
			{
				return from((OptimizationConfigBase.CoreBuildPropertiesBase)cbo);
			}

			/// <summary>
			/// Put one entry to the <seealso cref="CoreBuildOptions#buildCoreProperties() buildCoreProperties"/> map.
			/// </summary>
			/// <param name="str1"> The key in the buildCoreProperties map </param>
			/// <param name="str2"> The associated value in the buildCoreProperties map </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder putBuildCoreProperties(string str1, string str2)
			{
				buildCorePropertiesBuilder.put(str1, str2);
				return this;
			}

			/// <summary>
			/// Associates {@code key} with {@code value} in the <seealso cref="CoreBuildOptions#buildCoreProperties() buildCoreProperties"/> map.
			/// Prefer the <seealso cref="#putBuildCoreProperties(String, String)"/> method unless you need to access
			/// the key or value in the fluent chain.
			/// </summary>
			/// <param name="me"> The entry to be added to the map for <seealso cref="CoreBuildOptions#buildCoreProperties buildCoreProperties"/> </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder putBuildCoreProperties(Map.Entry me)
			{
				buildCorePropertiesBuilder.put(me);
				return this;
			}

			/// <summary>
			/// Sets or replaces all mappings from the specified map as entries for
			/// {@link CoreBuildOptions#buildCoreProperties() buildCoreProperties} map. Nulls are not permitted as keys or
			/// values.
			/// </summary>
			/// <param name="m"> The map of entries to be added to the map for <seealso cref="CoreBuildOptions#buildCoreProperties buildCoreProperties"/> </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining), JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "buildCoreProperties" })]
			public Builder buildCoreProperties(Map m)
			{
				// Starts a fresh map builder, so this replaces earlier entries and does not merge
				// them.
				buildCorePropertiesBuilder = ImmutableMap.builder();
				return putAllBuildCoreProperties(m);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(BindingResourceConstraint.BuilderAccessTag al)
				: this() { }
		}

        [Obsolete]
        [java.lang.Deprecated, com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
        [com.fasterxml.jackson.databind.annotation.JsonDeserialize]
        internal sealed partial class CoreBuildOptionsJson : OptimizationConfigBase.CoreBuildPropertiesBase
        {
            internal global::java.util.Map jsonBuildCoreProperties;

            [MethodImpl(MethodImplOptions.NoInlining)]
			internal CoreBuildOptionsJson()
            {
                // Default is empty, so a missing JSON property gives an empty map.
                jsonBuildCoreProperties = ImmutableMap.of();
            }
           

            [JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "buildCoreProperties" })]
			private void setBuildCoreProperties(Map al)
            {
                jsonBuildCoreProperties = al;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override Map buildCoreProperties()
            {
                // This type only carries deserialized values into fromJson. It is never read
                // through the base accessor.
                throw new UnsupportedOperationException();
            }
        }
    }
}
