namespace com.draravan.jopt.config.types
{
    [global::javax.annotation.CheckReturnValue]
    [global::javax.annotation.ParametersAreNonnullByDefault]
    public sealed partial class OptimizationOptions : global::com.draravan.jopt.config.types.OptimizationConfigBase.PropertiesBase
    {
        internal global::com.google.common.collect.ImmutableMap propertyMap;

        /// <returns>the properties map of this instance</returns>
        [global::IKVM.Attributes.SignatureAttribute("()Lcom/google/common/collect/ImmutableMap<Ljava/lang/String;Ljava/lang/String;>;")]
        [global::com.fasterxml.jackson.annotation.JsonProperty("properties")]
        public override global::com.google.common.collect.ImmutableMap properties()
        {
            return this.propertyMap;
        }

        /// <returns>A new OptimizationOptions builder</returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static OptimizationOptions.Builder builder()
        {
            // The null tag only picks the internal constructor, because the no-argument
            // constructor is private.
            return new OptimizationOptions.Builder((global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag)null);
        }

        /// <summary>
        /// This constructor lets Builder reach the private constructor. The tag argument is ignored
        /// and only makes the signature different.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal OptimizationOptions(global::com.draravan.jopt.config.types.OptimizationOptions instance, global::com.google.common.collect.ImmutableMap properties,
            global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag ignore) : this(instance, properties)
        {
        }

        /// <summary>
        /// Seal is the builder's entry point to the private validate step.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::com.draravan.jopt.config.types.OptimizationOptions Seal(global::com.draravan.jopt.config.types.OptimizationOptions instance)
        {
            return validate(instance);
        }

        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/config/types/OptimizationOptions;Lcom/google/common/collect/ImmutableMap<Ljava/lang/String;Ljava/lang/String;>;)V")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private OptimizationOptions(global::com.draravan.jopt.config.types.OptimizationOptions original, global::com.google.common.collect.ImmutableMap properties)
        {
            this.propertyMap = properties;
        }

        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;+Ljava/lang/String;>;)V")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private OptimizationOptions(java.util.Map properties)
        {
            // Guava copies the caller's map, so later changes to that map do not reach this
            // instance. A map that is already immutable may be reused as is.
            this.propertyMap = global::com.google.common.collect.ImmutableMap.copyOf(properties);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool equalTo(global::com.draravan.jopt.config.types.OptimizationOptions another)
        {
            // Equality depends only on the property map. Under the Map contract, entry order does
            // not matter, so two instances built with the same entries in a different order are
            // equal.
            return this.propertyMap.equals(another.propertyMap);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::com.draravan.jopt.config.types.OptimizationOptions validate(global::com.draravan.jopt.config.types.OptimizationOptions instance)
        {
            // check() comes from the base type. Every public way to create an instance ends here,
            // so an unchecked instance is never handed out.
            instance.check();
            return instance;
        }

        /// <summary>
        /// Construct an immutable copy of {@code OptimizationOptions} that uses the supplied map as its properties.
        /// If the supplied map is referentially the same as the current property map, this method returns
        /// {@code this} as-is.
        /// </summary>
        /// <param name="properties">The entries to use as properties.</param>
        /// <returns>
        /// A modified copy of {@code this} object
        /// </returns>
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/OptimizationOptions;")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.OptimizationOptions withProperties(java.util.Map properties)
        {
            // A reference check is the only shortcut here. An equal map in a different object is
            // still copied and validated again, so the result is a new instance even when its
            // contents match the current ones.
            if (this.propertyMap == properties)
                return this;
            global::com.google.common.collect.ImmutableMap newValue = global::com.google.common.collect.ImmutableMap.copyOf(properties);
            return global::com.draravan.jopt.config.types.OptimizationOptions.validate(new global::com.draravan.jopt.config.types.OptimizationOptions(this, newValue));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override bool equals([global::javax.annotation.Nullable] object another)
        {
            // This identity shortcut avoids comparing maps when an object is compared with itself.
            if (this == another)
                return true;
            // The type test also rejects null, because a null reference is never an
            // OptimizationOptions.
            return another is global::com.draravan.jopt.config.types.OptimizationOptions
                && this.equalTo((global::com.draravan.jopt.config.types.OptimizationOptions)another);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            int h = 5381;
            // This is a djb2-style mix over the single field. h = 5381 + 5381*32 + mapHash =
            // 177573 + mapHash, and int overflow wraps silently. An empty map hashes to 0, so an
            // instance with no properties hashes to 177573.
            h += (h << 5) + this.propertyMap.hashCode();
            return h;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // The only field is never null on any construction path shown, so omitNullValues never
            // drops it.
            return global::com.google.common.@base.MoreObjects.toStringHelper("OptimizationOptions")
                .omitNullValues()
                .add("properties", this.propertyMap)
                .toString();
        }

        /// <summary>
        /// Creates an instance from its JSON form.
        /// </summary>
        [global::System.Obsolete]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::com.fasterxml.jackson.annotation.JsonCreator(mode = global::com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING)]
        internal static global::com.draravan.jopt.config.types.OptimizationOptions fromJson(global::com.draravan.jopt.config.types.OptimizationOptions.OptionsDto json)
        {
            global::com.draravan.jopt.config.types.OptimizationOptions.Builder builder = global::com.draravan.jopt.config.types.OptimizationOptions.builder();
            // The setter stores whatever Jackson hands it, which includes null for an explicit
            // JSON null. That case is treated like a missing key.
            if (json.providedProperties != null)
            {
                builder.putAllProperties(json.providedProperties);
            }
            return builder.build();
        }

        /// <summary>
        /// Construct a new immutable {@code OptimizationOptions} instance.
        /// </summary>
        /// <param name="properties">The value for the properties attribute</param>
        /// <returns>
        /// A new OptimizationOptions instance
        /// </returns>
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/OptimizationOptions;")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.OptimizationOptions of(java.util.Map properties)
        {
            return global::com.draravan.jopt.config.types.OptimizationOptions.validate(new global::com.draravan.jopt.config.types.OptimizationOptions(properties));
        }

        /// <summary>
        /// Creates an immutable copy of a properties holder.
        /// If the instance is already an OptimizationOptions, it is returned as is.
        /// </summary>
        /// <param name="instance">The instance to copy</param>
        /// <returns>A copied immutable OptimizationOptions instance</returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::com.draravan.jopt.config.types.OptimizationOptions copyOf(global::com.draravan.jopt.config.types.OptimizationConfigBase.PropertiesBase instance)
        {
            // Instances are immutable, so an existing OptimizationOptions is shared instead of
            // copied. Any other PropertiesBase is rebuilt, and rebuilding validates it.
            if (instance is global::com.draravan.jopt.config.types.OptimizationOptions)
            {
                return (global::com.draravan.jopt.config.types.OptimizationOptions)(object)instance;
            }
            return global::com.draravan.jopt.config.types.OptimizationOptions.builder().from(instance).build();
        }

        public sealed partial class Builder : global::java.lang.Object
        {
            internal global::com.google.common.collect.ImmutableMap.Builder propertiesBuilder = global::com.google.common.collect.ImmutableMap.builder();

            /// <returns>
            /// An immutable instance of OptimizationOptions
            /// </returns>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public OptimizationOptions build()
            {
                // The null original and null tag only choose the internal constructor. Seal runs
                // the same check() every other creation path runs, so a built instance has always
                // been validated.
                return OptimizationOptions.Seal(new OptimizationOptions(null, this.propertiesBuilder.build(), (global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag)null));
            }

            /// <summary>
            /// Put all mappings from the specified map as entries to the properties map. Nulls are not permitted as keys or values.
            /// @param entries The entries that will be added to the properties map
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/OptimizationOptions$Builder;")]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.OptimizationOptions.Builder putAllProperties(java.util.Map entries)
            {
                // The Guava builder accepts duplicate keys at put time but rejects them when
                // build() runs. Putting the same key twice, even with the same value, therefore
                // fails later in build() rather than here.
                this.propertiesBuilder.putAll(entries);
                return this;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Builder()
            {
                this.propertiesBuilder = global::com.google.common.collect.ImmutableMap.builder();
            }

            /// <summary>
            /// Copy the values from an instance as set of builder invocations.
            /// @param instance instance to copy the values from
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::com.draravan.jopt.config.types.OptimizationOptions.Builder from(global::com.draravan.jopt.config.types.OptimizationConfigBase.PropertiesBase instance)
            {
                global::java.util.Objects.requireNonNull((object)instance, "instance");
                // Entries are added on top of anything already in the builder, not used as a
                // replacement. Calling this after a put of an overlapping key makes build() fail.
                putAllProperties(instance.properties());
                return this;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.OptimizationOptions.Builder from(global::com.draravan.jopt.config.types.OptimizationOptions instance)
            {
                // The cast sends the call to the PropertiesBase overload. Without it, the call
                // would resolve back to this method and recurse without end.
                return this.from((global::com.draravan.jopt.config.types.OptimizationConfigBase.PropertiesBase)instance);
            }

            /// <summary>
            /// Put one entry to the {@link OptimizationOptions#properties()} map.
            /// Nulls are not permitted
            /// @param key The key in the properties map
            /// @param value The associated value in the properties map
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.OptimizationOptions.Builder putProperties(string key, string value)
            {
                // Keys are not checked for repeats until build(), and Guava rejects null keys and
                // null values immediately.
                this.propertiesBuilder.put(key, value);
                return this;
            }

            /// <summary>
            /// Put one entry to the {@link OptimizationOptions#properties()} map.
            /// @param entry The key and value entry
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Map$Entry<Ljava/lang/String;+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/OptimizationOptions$Builder;")]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.OptimizationOptions.Builder putProperties(java.util.Map.Entry entry)
            {
                // The entry's key and value follow the same rules as the two-argument put, so a
                // repeated key fails in build().
                this.propertiesBuilder.put(entry);
                return this;
            }

            /// <summary>
            /// Sets or replaces all mappings from the specified map as entries for {@link OptimizationOptions#properties()} map.
            /// Nulls are not permitted
            /// @param entries The entries that will be used to replace the properties map.
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/OptimizationOptions$Builder;")]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonProperty("properties")]
            public global::com.draravan.jopt.config.types.OptimizationOptions.Builder properties(java.util.Map entries)
            {
                // This discards the current builder together with every entry put before it, so
                // only the given entries remain. It differs from putAllProperties, which adds to
                // the existing entries.
                this.propertiesBuilder = global::com.google.common.collect.ImmutableMap.builder();
                return this.putAllProperties(entries);
            }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Builder(global::com.draravan.jopt.config.types.BindingResourceConstraint.BuilderAccessTag ignore) : this()
            {
            }
        }

        [global::System.Obsolete]
        [global::com.fasterxml.jackson.databind.annotation.JsonDeserialize]
        [global::com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility = global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE)]
        internal sealed partial class OptionsDto : global::com.draravan.jopt.config.types.OptimizationConfigBase.PropertiesBase
        {
            internal global::java.util.Map providedProperties;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal OptionsDto() : base()
            {
                // The default is an empty map, so JSON without a "properties" key produces an
                // instance with no entries rather than a null field.
                this.providedProperties = global::com.google.common.collect.ImmutableMap.of();
            }

            /// <param name="value"> value for properties</param>
            [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty("properties")]
            private void setProperties(java.util.Map value)
            {
                // A null here is accepted and handled later in fromJson.
                this.providedProperties = value;
            }

            [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sealed override java.util.Map properties()
            {
                // The DTO exists only to carry parsed JSON and never answers properties(). Passing
                // an OptionsDto to copyOf or Builder.from throws at this point, so callers read
                // providedProperties directly instead.
                throw new global::java.lang.UnsupportedOperationException();
            }
        }
    }
}
