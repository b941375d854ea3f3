/*
 * Holds an ordered, immutable list of ZoneNumber values as a configuration constraint, with
 * value-based equality, hashing and string form. Instances come from the static of factories, the
 * Builder, withZoneCodes copies, or Jackson: Jackson fills a JsonModel, and fromJson feeds that
 * model's list through the Builder. Every path ends by storing a Guava ImmutableList in the single
 * readonly field. So an instance never changes after construction, and the with methods return new
 * instances instead of mutating.
 */
namespace com.draravan.jopt.config.types
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime;
    using IKVM.Runtime;
    using IKVM.Attributes;

    [SourceFile(null)]
    [javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] {
        (byte)64,
        "Ljavax/annotation/ParametersAreNonnullByDefault;"})]
    [javax.annotation.CheckReturnValueAttribute(new object[] {
        (byte)64,
        "Ljavax/annotation/CheckReturnValue;"})]
    public sealed class ZoneNumberConstraint : OptimizationConfigBase.ZoneNumberConstraintBase
    {
        // The only state of the instance. It is always a Guava ImmutableList, built by copyOf or a
        // list builder, so null elements are rejected with a NullPointerException before an
        // instance exists.
        private readonly com.google.common.collect.ImmutableList zoneCodesValue;

        [Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/ZoneNumber;>;")]
        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "zoneCodes"})]
        public override com.google.common.collect.ImmutableList zoneCodes()
        {
            return this.zoneCodesValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneNumber;>;)Lcom/draravan/jopt/config/types/ZoneNumberConstraint;")]
        public static ZoneNumberConstraint of(java.util.List list)
        {
            // The cast picks the Iterable overload, so this call does not recurse into itself.
            // Both overloads produce the same defensive copy.
            return of((java.lang.Iterable)list);
        }

        // The tag is never read; builder() and build() pass null for it. Construction is simply
        // forwarded to the private two-argument constructor.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal ZoneNumberConstraint(ZoneNumberConstraint original, com.google.common.collect.ImmutableList codes, BindingResourceConstraint.BuilderAccessTag tag)
            : this(original, codes) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/config/types/ZoneNumberConstraint;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/ZoneNumber;>;)V")]
        private ZoneNumberConstraint(ZoneNumberConstraint original, com.google.common.collect.ImmutableList codes)
        {
            // Only codes is stored, without copying, so callers must pass a list that is already
            // immutable. original has no effect on the result.
            this.zoneCodesValue = codes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ZoneNumber;>;)V")]
        private ZoneNumberConstraint(java.lang.Iterable values)
        {
            // copyOf makes an immutable snapshot of any Iterable. Later changes to the source do
            // not leak in, an empty source gives an empty list, and a null element throws.
            this.zoneCodesValue = com.google.common.collect.ImmutableList.copyOf(values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ZoneNumberConstraint.Builder builder()
        {
            // The Builder starts with an empty list builder. The null tag is ignored.
            return new ZoneNumberConstraint.Builder((BindingResourceConstraint.BuilderAccessTag)null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(ZoneNumberConstraint other)
        {
            // Delegates to List equality, which is element by element and order-sensitive. For
            // example, codes [A, B] and [B, A] are not equal.
            return !this.zoneCodesValue.equals((object)other.zoneCodesValue) ? false : true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ZoneNumber;>;)Lcom/draravan/jopt/config/types/ZoneNumberConstraint;")]
        public static ZoneNumberConstraint of(java.lang.Iterable values)
        {
            return new ZoneNumberConstraint(values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZoneNumberConstraint withZoneCodes(params ZoneNumber[] values)
        {
            // A varargs call with no arguments yields an empty list. A new instance is returned
            // even if the contents equal the current ones.
            com.google.common.collect.ImmutableList codes = com.google.common.collect.ImmutableList.copyOf((object[])values);
            return new ZoneNumberConstraint(this, codes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ZoneNumber;>;)Lcom/draravan/jopt/config/types/ZoneNumberConstraint;")]
        public ZoneNumberConstraint withZoneCodes(java.lang.Iterable values)
        {
            // If the caller passes back the exact list this instance holds, the instance itself is
            // returned and no copy is made.
            if (object.ReferenceEquals((object)this.zoneCodesValue, (object)values))
            {
                return this;
            }
            else
            {
                com.google.common.collect.ImmutableList codes = com.google.common.collect.ImmutableList.copyOf(values);
                return new ZoneNumberConstraint(this, codes);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([javax.annotation.NullableAttribute(new object[] {
            (byte)64,
            "Ljavax/annotation/Nullable;"})] object other)
        {
            if (object.ReferenceEquals((object)this, other))
            {
                return true;
            }

            // The type test is also false for null, so equals(null) returns false without reaching
            // equalTo.
            if (other is ZoneNumberConstraint && this.equalTo((ZoneNumberConstraint)other))
            {
                return true;
            }

            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            int h = 5381;
            // Computes 5381 + (5381 << 5) + listHash, that is 5381 + 172192 + listHash = 177573 +
            // listHash, with int overflow wrapping. It agrees with equals because both depend only
            // on the list.
            return h + (h << 5) + this.zoneCodesValue.hashCode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // Produces the form Name{zoneCodes=[...]}, where the name comes from TYPE_NAME and the
            // list prints through its own toString.
            return com.google.common.@base.MoreObjects.toStringHelper(TYPE_NAME).omitNullValues().@add("zoneCodes", (object)this.zoneCodesValue).toString();
        }

        #region "Methods"

        [java.lang.DeprecatedAttribute(new object[] {
            (byte)64,
            "Ljava/lang/Deprecated;"})]
        [System.Obsolete]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonCreator;",
            "mode",
            new object[] {
                (byte)101,
                "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                "DELEGATING"}})]
        internal static ZoneNumberConstraint fromJson(ZoneNumberConstraint.JsonModel json)
        {
            // Jackson calls this in delegating mode: it first binds the whole JSON value into a
            // JsonModel, and this method turns that model into the immutable type.
            ZoneNumberConstraint.Builder result = builder();
            // The model starts with an empty list, so this is null only when the JSON sets
            // zoneCodes to null explicitly. That case also produces an empty constraint.
            if (json.zoneCodesList != null)
            {
                result.addAllZoneCodes(json.zoneCodesList);
            }

            return result.build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ZoneNumberConstraint copyOf(OptimizationConfigBase.ZoneNumberConstraintBase instance)
        {
            // An instance that is already this type is returned as is, since it is immutable. Any
            // other subtype is read through its zoneCodes() and copied via the Builder.
            return instance is ZoneNumberConstraint ? (ZoneNumberConstraint)instance : builder().from(instance).build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "zoneCodes"})]
        public java.util.List ZoneCodesJson()
        {
            // Exposes the same list under the java.util.List type, annotated with the JSON name
            // zoneCodes, so serialization writes it as an array.
            return this.zoneCodes();
        }

        #endregion

        #region "Inner classes"

        // A mutable holder used only during deserialization. Field auto-detection is off, so
        // Jackson fills zoneCodesList only through the annotated json setter.
        [System.Obsolete]
        [SourceFile(null)]
        [java.lang.DeprecatedAttribute(new object[] {
            (byte)64,
            "Ljava/lang/Deprecated;"})]
        [com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"})]
        [com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;",
            "use",
            new object[] {
                (byte)101,
                "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                "NONE"}})]
        [com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;",
            "fieldVisibility",
            new object[] {
                (byte)101,
                "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                "NONE"}})]
        internal sealed class JsonModel : OptimizationConfigBase.ZoneNumberConstraintBase
        {
            #region "Fields"

            // Holds whatever list Jackson bound, or the empty default if the JSON has no zoneCodes
            // property.
            internal java.util.List zoneCodesList;

            #endregion

            #region "Methods"

            [Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneNumber;>;)V")]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "zoneCodes"})]
            private void json(java.util.List list)
            {
                // Stores the bound list without copying. fromJson later copies it through the
                // Builder.
                this.zoneCodesList = list;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal JsonModel()
            {
                // The empty default means a JSON object with no zoneCodes property still yields a
                // valid, empty constraint.
                this.zoneCodesList = com.google.common.collect.ImmutableList.of();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneNumber;>;")]
            public sealed override java.util.List zoneCodes()
            {
                // The model is only a data carrier, so reading it through the base-class accessor
                // throws. copyOf and Builder.from must therefore not be given a JsonModel.
                throw new java.lang.UnsupportedOperationException();
            }

            #endregion
        }

        [SourceFile(null)]
        public sealed class Builder
        {
            /// <summary>
            /// Accumulates codes in insertion order, keeping duplicates. It is only replaced, never
            /// cleared, by zoneCodes(Iterable).
            /// </summary>
            private com.google.common.collect.ImmutableList.Builder zoneCodesBuilder;

            #region "Methods"

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag tag) : this() { }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ZoneNumber;>;)Lcom/draravan/jopt/config/types/ZoneNumberConstraint$Builder;")]
            public Builder addAllZoneCodes(java.lang.Iterable values)
            {
                // Appends to any codes already added, so repeated calls concatenate. A null
                // element throws.
                this.zoneCodesBuilder.addAll(values);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder from(OptimizationConfigBase.ZoneNumberConstraintBase instance)
            {
                java.util.Objects.requireNonNull((object)instance, "instance");
                // Appends rather than replaces, so calling from after other adds keeps the earlier
                // codes ahead of the copied ones.
                this.addAllZoneCodes(instance.zoneCodes());
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder from(ZoneNumberConstraint instance)
            {
                return this.from((OptimizationConfigBase.ZoneNumberConstraintBase)instance);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addZoneCodes(ZoneNumber value)
            {
                // Adds a single code at the end. A null value throws.
                this.zoneCodesBuilder.add((object)value);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addZoneCodes(params ZoneNumber[] values)
            {
                // Appends the array's elements in array order. An empty array adds nothing.
                this.zoneCodesBuilder.add((object[])values);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ZoneNumber;>;)Lcom/draravan/jopt/config/types/ZoneNumberConstraint$Builder;")]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "zoneCodes"})]
            public Builder zoneCodes(java.lang.Iterable values)
            {
                // Discards everything added so far and starts a fresh list builder. For example,
                // after addZoneCodes(A), calling zoneCodes([B, C]) leaves [B, C].
                this.zoneCodesBuilder = com.google.common.collect.ImmutableList.builder();
                return this.addAllZoneCodes((java.lang.Iterable)values);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ZoneNumberConstraint build()
            {
                // Snapshots the builder's current contents into an ImmutableList. The builder
                // stays usable, and later adds do not affect instances already built.
                return new ZoneNumberConstraint((ZoneNumberConstraint)null, this.zoneCodesBuilder.build(), (BindingResourceConstraint.BuilderAccessTag)null);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                // Every Builder starts from an empty list, so build() with no adds returns an
                // empty constraint.
                this.zoneCodesBuilder = com.google.common.collect.ImmutableList.builder();
            }

            #endregion
        }

        #endregion
    }
}
