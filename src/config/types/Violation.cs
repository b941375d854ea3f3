/*
 * Defines an immutable value object holding five non-null strings and an integer code, a strict
 * step-by-step builder for it, and a JSON holder type that Jackson fills before the builder runs.
 * Instances come from the staged builder, from of(), from copyOf(), or from the with* methods,
 * which return this when nothing changes and otherwise a new object. The builder records which of
 * the six fields are set in one bit mask, rejects a second set of any field, and refuses to build
 * until every bit is cleared. For JSON input, Jackson fills a ViolationJson through its setters
 * and then hands it to fromJson, which feeds only the present fields into the builder, so a
 * missing field makes build() throw.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
    /// <summary>
    /// Every instance carries all six fields. The string fields are never null when built through
    /// the builder, of(), or the with* methods, because each of these paths rejects null before
    /// reaching a constructor. Equality and hashing use all six fields.
    /// </summary>
    [SourceFile("Violation.java")]
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed class Violation : OptimizationConfigBase.ViolationBase
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string valueText;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string descText;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string categoryText;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string attributeText;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string subAttributeText;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int codeValue;

        /// <summary>
        /// Entry point of the staged builder. The ValueBuildStage return type exposes only value(),
        /// and each later stage exposes only the next field, so callers using this type must supply
        /// value, desc, category, attribute, subAttribute, and code in that order before build()
        /// can be reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Violation.ValueBuildStage builder() =>
            new Violation.Builder((BindingResourceConstraint.BuilderAccessTag) null);

        /// <summary>
        /// Assigns the fields without null checks. The callers shown here, the with* methods and
        /// Builder.build(), already reject null for every string they pass, so the stored fields
        /// stay non-null on these paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Violation(Violation source, string value, string desc, string category, string attribute, string subAttribute, int code)
        {
            this.valueText = value;
            this.descText = desc;
            this.categoryText = category;
            this.attributeText = attribute;
            this.subAttributeText = subAttribute;
            this.codeValue = code;
        }

        /// <summary>
        /// Used only by of(). It checks each string with requireNonNull, which throws
        /// NullPointerException naming the field, for example "desc", before any field is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Violation(string value, string desc, string category, string attribute, string subAttribute, int code)
        {
            this.valueText = (string)(object) Objects.requireNonNull((object) value, "value");
            this.descText = (string)(object) Objects.requireNonNull((object) desc, "desc");
            this.categoryText = (string)(object) Objects.requireNonNull((object) category, "category");
            this.attributeText = (string)(object) Objects.requireNonNull((object) attribute, "attribute");
            this.subAttributeText = (string)(object) Objects.requireNonNull((object) subAttribute, "subAttribute");
            this.codeValue = code;
        }

        /// <summary>
        /// Compares field by field using string value equality, not reference identity. Code is
        /// compared last. Callers must pass a non-null Violation, and equals() guarantees this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(Violation other)
        {
            // The first string that differs ends the test with false. Because the strings on this
            // side are non-null, calling equals on them cannot throw.
            if (!java.lang.String.instancehelper_equals(this.valueText, (object) other.valueText) || !java.lang.String.instancehelper_equals(this.descText, (object) other.descText) || (!java.lang.String.instancehelper_equals(this.categoryText, (object) other.categoryText) || !java.lang.String.instancehelper_equals(this.attributeText, (object) other.attributeText)) || !java.lang.String.instancehelper_equals(this.subAttributeText, (object) other.subAttributeText))
                return false;
            return this.codeValue == other.codeValue;
        }

        /// <summary>
        /// The six accessors return the stored fields directly. Their JsonProperty names match the
        /// Builder setters and the ViolationJson setters, so an object written to JSON reads back
        /// under the same keys.
        /// </summary>
        [JsonProperty("value")]
        public override string value() => this.valueText;

        [JsonProperty("desc")]
        public override string desc() => this.descText;

        [JsonProperty("category")]
        public override string category() => this.categoryText;

        [JsonProperty("attribute")]
        public override string attribute() => this.attributeText;

        [JsonProperty("subAttribute")]
        public override string subAttribute() => this.subAttributeText;

        [JsonProperty("code")]
        public override int code() => this.codeValue;

        /// <summary>
        /// Copy-on-change: if the new value equals the current one by string equality, the same
        /// instance is returned. Otherwise a new Violation is made with only this field replaced.
        /// The remaining with* methods follow the same pattern for their own fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Violation withValue(string str)
        {
            // A null argument throws here, before any comparison, so a Violation can never be
            // given a null value through this path.
            str = (string)(object) Objects.requireNonNull((object) str, "value");
            return !java.lang.String.instancehelper_equals(this.valueText, (object) str) ? new Violation(this, str, this.descText, this.categoryText, this.attributeText, this.subAttributeText, this.codeValue, (BindingResourceConstraint.BuilderAccessTag) null) : this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Violation withDesc(string str)
        {
            str = (string)(object) Objects.requireNonNull((object) str, "desc");
            return !java.lang.String.instancehelper_equals(this.descText, (object) str) ? new Violation(this, this.valueText, str, this.categoryText, this.attributeText, this.subAttributeText, this.codeValue, (BindingResourceConstraint.BuilderAccessTag) null) : this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Violation withCategory(string str)
        {
            str = (string)(object) Objects.requireNonNull((object) str, "category");
            return !java.lang.String.instancehelper_equals(this.categoryText, (object) str) ? new Violation(this, this.valueText, this.descText, str, this.attributeText, this.subAttributeText, this.codeValue, (BindingResourceConstraint.BuilderAccessTag) null) : this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Violation withAttribute(string str)
        {
            str = (string)(object) Objects.requireNonNull((object) str, "attribute");
            return !java.lang.String.instancehelper_equals(this.attributeText, (object) str) ? new Violation(this, this.valueText, this.descText, this.categoryText, str, this.subAttributeText, this.codeValue, (BindingResourceConstraint.BuilderAccessTag) null) : this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Violation withSubAttribute(string str)
        {
            str = (string)(object) Objects.requireNonNull((object) str, "subAttribute");
            return !java.lang.String.instancehelper_equals(this.subAttributeText, (object) str) ? new Violation(this, this.valueText, this.descText, this.categoryText, this.attributeText, str, this.codeValue, (BindingResourceConstraint.BuilderAccessTag) null) : this;
        }

        /// <summary>
        /// Same copy-on-change rule as the string withers, using integer comparison. For example,
        /// withCode(5) on an object whose code is already 5 returns the same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Violation withCode(int i) =>
            this.codeValue != i ? new Violation(this, this.valueText, this.descText, this.categoryText, this.attributeText, this.subAttributeText, i, (BindingResourceConstraint.BuilderAccessTag) null) : this;

        /// <summary>
        /// Returns true at once for the same reference. A null or a non-Violation object fails the
        /// type test and gives false without reaching equalTo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([javax.annotation.Nullable] object obj)
        {
            return (object) this == obj || obj is Violation && this.equalTo((Violation) obj);
        }

        /// <summary>
        /// Each step computes hash = hash * 33 + next field, because adding hash &lt;&lt; 5 to hash
        /// multiplies it by 33. Integer overflow wraps silently, which is fine for a hash. Objects
        /// that are equal under equals() give the same result, since both methods read the same six
        /// fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // 172192 is 5381 << 5, so this line is the same multiply-by-33 step applied to the
            // seed 5381 with the value field's hash added.
            int hash = 5381 + (172192 + java.lang.String.instancehelper_hashCode(this.valueText));
            hash += (hash << 5) + java.lang.String.instancehelper_hashCode(this.descText);
            hash += (hash << 5) + java.lang.String.instancehelper_hashCode(this.categoryText);
            hash += (hash << 5) + java.lang.String.instancehelper_hashCode(this.attributeText);
            hash += (hash << 5) + java.lang.String.instancehelper_hashCode(this.subAttributeText);
            // The code field enters the chain last, as a raw int, in place of a string hash.
            return hash + ((hash << 5) + this.codeValue);
        }

        /// <summary>
        /// Builds text of the form Violation{value=..., desc=..., category=..., attribute=...,
        /// subAttribute=..., code=...} using Guava's MoreObjects helper. omitNullValues would drop
        /// any field that is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString() =>
            MoreObjects.toStringHelper("Violation").omitNullValues().add("value", (object) this.valueText).add("desc", (object) this.descText).add("category", (object) this.categoryText).add("attribute", (object) this.attributeText).add("subAttribute", (object) this.subAttributeText).add("code", this.codeValue).toString();

        /// <summary>
        /// Jackson's delegating creator: Jackson first binds the JSON object into a ViolationJson
        /// and then calls this method to convert it. A key that is absent is simply not passed to
        /// the builder, so build() reports it as missing instead of storing null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        [Deprecated]
        [JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
        internal static Violation fromJson(Violation.ViolationJson json)
        {
            // The cast gives access to the Builder's own setters, which accept fields in any
            // order. The JSON fields can therefore be applied one by one without following the
            // staged sequence.
            Violation.Builder builder = (Violation.Builder) Violation.builder();
            if (json.valueText != null)
                builder.value(json.valueText);
            if (json.descText != null)
                builder.desc(json.descText);
            if (json.categoryText != null)
                builder.category(json.categoryText);
            if (json.attributeText != null)
                builder.attribute(json.attributeText);
            if (json.subAttributeText != null)
                builder.subAttribute(json.subAttributeText);
            // The hasCode flag is needed because an absent "code" key and "code": 0 both leave
            // codeValue at 0. Only the flag shows whether the key was present.
            if (json.hasCode)
                builder.code(json.codeValue);
            // Throws IllegalStateException that lists every field absent from the JSON. For
            // example, input without "category" and "code" gives a message ending in [category,
            // code].
            return builder.build();
        }

        /// <summary>
        /// The arguments follow the field order: value, desc, category, attribute, subAttribute,
        /// code. Any null string throws NullPointerException in the checking constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Violation of(string str1, string str2, string str3, string str4, string str5, int i) =>
            new Violation(str1, str2, str3, str4, str5, i);

        /// <summary>
        /// An existing Violation is returned as it is, since it is immutable. Any other
        /// ViolationBase is read through its accessors and rebuilt, so a null from any accessor
        /// throws in the builder's null checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Violation copyOf(OptimizationConfigBase.ViolationBase other)
        {
            if (other is Violation)
                return (Violation) other;
            // This chain follows the staged order. Passing a ViolationJson here would throw
            // UnsupportedOperationException from its first accessor.
            return Violation.builder().value(other.value()).desc(other.desc()).category(other.category()).attribute(other.attribute()).subAttribute(other.subAttribute()).code(other.code()).build();
        }

        /// <summary>
        /// Constructor used by the with* methods and by Builder.build(). It forwards every field to
        /// the unchecked constructor, and the tag argument is not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal Violation(Violation source, string value, string desc, string category, string attribute, string subAttribute, int code, BindingResourceConstraint.BuilderAccessTag tag)
            : this(source, value, desc, category, attribute, subAttribute, code)
        {
        }

        /// <summary>
        /// A mutable, single-use builder that implements every stage interface itself. A staged
        /// chain therefore returns the same object each time, only typed as a narrower interface.
        /// </summary>
        [SourceFile("Violation.java")]
        [Implements(new string[] {
            "com.draravan.jopt.config.types.Violation$AttributeBuildStage",
            "com.draravan.jopt.config.types.Violation$BuildFinal",
            "com.draravan.jopt.config.types.Violation$CategoryBuildStage",
            "com.draravan.jopt.config.types.Violation$CodeBuildStage",
            "com.draravan.jopt.config.types.Violation$DescBuildStage",
            "com.draravan.jopt.config.types.Violation$SubAttributeBuildStage",
            "com.draravan.jopt.config.types.Violation$ValueBuildStage"
        })]
        public sealed class Builder : java.lang.Object, Violation.AttributeBuildStage, Violation.BuildFinal, Violation.CategoryBuildStage, Violation.CodeBuildStage, Violation.DescBuildStage, Violation.SubAttributeBuildStage, Violation.ValueBuildStage
        {
            // Each field owns one bit. An unset field has its bit set to 1, and a setter clears
            // the bit to 0.
            private const long INIT_BIT_VALUE = 1;
            private const long INIT_BIT_DESC = 2;
            private const long INIT_BIT_CATEGORY = 4;
            private const long INIT_BIT_ATTRIBUTE = 8;
            private const long INIT_BIT_SUB_ATTRIBUTE = 16;
            private const long INIT_BIT_CODE = 32;
            // Starts at 63, all six bits set. It reaches 0 only when every field has been given.
            // For example, after value() and desc() it is 63 & ~1 & ~2 = 60.
            private long initBits;
            [javax.annotation.Nullable]
            private string valueText;
            [javax.annotation.Nullable]
            private string descText;
            [javax.annotation.Nullable]
            private string categoryText;
            [javax.annotation.Nullable]
            private string attributeText;
            [javax.annotation.Nullable]
            private string subAttributeText;
            // An int cannot be null, so whether code has been set is tracked only by
            // INIT_BIT_CODE, not by this value.
            private int codeValue;

            // Delegates to the private constructor that fills initBits. The tag is not read; it
            // lets Violation.builder() create a Builder.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag tag)
                : this()
            {
            }

            // All six setters follow one pattern: reject a duplicate set, reject null, store the
            // value, clear the field's bit, and return this for chaining.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("attribute")]
            public Violation.Builder attribute(string str)
            {
                // Strict builder: calling attribute() a second time throws IllegalStateException,
                // even with the same value.
                checkNotIsSet(this.attributeIsSet(), "attribute");
                this.attributeText = (string) (object) Objects.requireNonNull((object) str, "attribute");
                // -9L is ~8, so this clears only INIT_BIT_ATTRIBUTE and leaves the other bits as
                // they were.
                this.initBits &= -9L;
                return this;
            }

            // Can be called only after all six setters. Because build() neither resets initBits
            // nor clears the fields, calling it again gives another equal Violation.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Violation build()
            {
                // Must run before construction. Otherwise unset strings would reach the unchecked
                // constructor as null, and an unset code would silently become 0.
                this.checkRequiredAttributes();
                return new Violation((Violation) null, this.valueText, this.descText, this.categoryText, this.attributeText, this.subAttributeText, this.codeValue, (BindingResourceConstraint.BuilderAccessTag) null);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("category")]
            public Violation.Builder category(string str)
            {
                checkNotIsSet(this.categoryIsSet(), "category");
                this.categoryText = (string) (object) Objects.requireNonNull((object) str, "category");
                this.initBits &= -5L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("code")]
            public Violation.Builder code(int i)
            {
                // -33L is ~32, so the line below this check clears only INIT_BIT_CODE.
                checkNotIsSet(this.codeIsSet(), "code");
                this.codeValue = i;
                this.initBits &= -33L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("desc")]
            public Violation.Builder desc(string str)
            {
                checkNotIsSet(this.descIsSet(), "desc");
                this.descText = (string) (object) Objects.requireNonNull((object) str, "desc");
                this.initBits &= -3L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("subAttribute")]
            public Violation.Builder subAttribute(string str)
            {
                checkNotIsSet(this.subAttributeIsSet(), "subAttribute");
                this.subAttributeText = (string) (object) Objects.requireNonNull((object) str, "subAttribute");
                this.initBits &= -17L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("value")]
            public Violation.Builder value(string str)
            {
                checkNotIsSet(this.valueIsSet(), "value");
                this.valueText = (string) (object) Objects.requireNonNull((object) str, "value");
                this.initBits &= -2L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                // 63 is binary 111111, which marks all six fields as unset.
                this.initBits = 63L;
            }

            // A field counts as set when its bit has been cleared. The other *IsSet helpers test
            // their own bits in the same way.
            private bool attributeIsSet() => (this.initBits & INIT_BIT_ATTRIBUTE) == 0L;

            private bool categoryIsSet() => (this.initBits & INIT_BIT_CATEGORY) == 0L;

            // Throws when isSet is true, which turns a second assignment of any field into an
            // IllegalStateException that names that field.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool isSet, string name)
            {
                if (!isSet)
                    return;
                string message = java.lang.String.instancehelper_concat("Builder of Violation is strict, attribute is already set: ", name);
                throw new IllegalStateException(message);
            }

            // Any bit still set in initBits means at least one field was never given, and the
            // exception message names all such fields.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void checkRequiredAttributes()
            {
                if (this.initBits == 0L)
                    return;
                string message = this.formatRequiredAttributesMessage();
                throw new IllegalStateException(message);
            }

            private bool codeIsSet() => (this.initBits & INIT_BIT_CODE) == 0L;

            private bool descIsSet() => (this.initBits & INIT_BIT_DESC) == 0L;

            // Collects the names of unset fields in declaration order: value, desc, category,
            // attribute, subAttribute, code.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                ArrayList arrayList = new ArrayList();
                if (!this.valueIsSet())
                    arrayList.add((object) "value");
                if (!this.descIsSet())
                    arrayList.add((object) "desc");
                if (!this.categoryIsSet())
                    arrayList.add((object) "category");
                if (!this.attributeIsSet())
                    arrayList.add((object) "attribute");
                if (!this.subAttributeIsSet())
                    arrayList.add((object) "subAttribute");
                if (!this.codeIsSet())
                    arrayList.add((object) "code");
                // The ArrayList prints as a bracketed list. For example, if only code is missing,
                // the message ends with "set [code]".
                return new StringBuilder().append("Cannot build Violation, some of required attributes are not set ").append((object) arrayList).toString();
            }

            private bool subAttributeIsSet() => (this.initBits & INIT_BIT_SUB_ATTRIBUTE) == 0L;

            private bool valueIsSet() => (this.initBits & INIT_BIT_VALUE) == 0L;

            // Each Provide* method calls the matching setter, so it has the same duplicate and
            // null checks, and returns this typed as the next stage. Here that is DescBuildStage,
            // which allows only desc() next.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JsonProperty("value")]
            public Violation.DescBuildStage ProvideValue(string str)
            {
                return this.value(str);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JsonProperty("desc")]
            public Violation.CategoryBuildStage ProvideDesc(string str)
            {
                return this.desc(str);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JsonProperty("category")]
            public Violation.AttributeBuildStage ProvideCategory(string str)
            {
                return this.category(str);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JsonProperty("attribute")]
            public Violation.SubAttributeBuildStage ProvideAttribute(string str)
            {
                return this.attribute(str);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JsonProperty("subAttribute")]
            public Violation.CodeBuildStage ProvideSubAttribute(string str)
            {
                return this.subAttribute(str);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Bridge | Modifiers.Synthetic)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JsonProperty("code")]
            public Violation.BuildFinal ProvideCode(int i)
            {
                return this.code(i);
            }

            // The explicit stage-interface implementations route through the Provide* methods.
            // Staged calls and direct Builder calls therefore change the same initBits and fields.
            Violation.DescBuildStage Violation.ValueBuildStage.value(string paramString)
            {
                return this.ProvideValue(paramString);
            }

            Violation.CategoryBuildStage Violation.DescBuildStage.desc(string paramString)
            {
                return this.ProvideDesc(paramString);
            }

            Violation.AttributeBuildStage Violation.CategoryBuildStage.category(string paramString)
            {
                return this.ProvideCategory(paramString);
            }

            Violation.SubAttributeBuildStage Violation.AttributeBuildStage.attribute(string paramString)
            {
                return this.ProvideAttribute(paramString);
            }

            Violation.CodeBuildStage Violation.SubAttributeBuildStage.subAttribute(string paramString)
            {
                return this.ProvideSubAttribute(paramString);
            }

            Violation.BuildFinal Violation.CodeBuildStage.code(int paramInt)
            {
                return this.ProvideCode(paramInt);
            }
        }

        /// <summary>
        /// A holder that Jackson fills through its private setters because automatic field
        /// detection is turned off. The setters store values without checks, including null, and
        /// fromJson later turns absent keys into builder errors.
        /// </summary>
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
        [JsonDeserialize]
        [Deprecated]
        [SourceFile("Violation.java")]
        [Obsolete]
        internal sealed class ViolationJson : OptimizationConfigBase.ViolationBase
        {
            [javax.annotation.Nullable]
            internal string valueText;
            [javax.annotation.Nullable]
            internal string descText;
            [javax.annotation.Nullable]
            internal string categoryText;
            [javax.annotation.Nullable]
            internal string attributeText;
            [javax.annotation.Nullable]
            internal string subAttributeText;
            /// <summary>
            /// Stays 0 when the JSON has no "code" key. hasCode is what tells fromJson whether to
            /// set it.
            /// </summary>
            internal int codeValue;
            internal bool hasCode;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ViolationJson()
            {
            }

            [JsonProperty("value")]
            private void setValue(string paramString)
            {
                this.valueText = paramString;
            }

            [JsonProperty("desc")]
            private void setDesc(string paramString)
            {
                this.descText = paramString;
            }

            [JsonProperty("category")]
            private void setCategory(string paramString)
            {
                this.categoryText = paramString;
            }

            [JsonProperty("attribute")]
            private void setAttribute(string paramString)
            {
                this.attributeText = paramString;
            }

            [JsonProperty("subAttribute")]
            private void setSubAttribute(string paramString)
            {
                this.subAttributeText = paramString;
            }

            /// <summary>
            /// The only setter that records presence separately, because an int field cannot show
            /// absence by being null.
            /// </summary>
            [JsonProperty("code")]
            private void setCode(int paramInt)
            {
                this.codeValue = paramInt;
                this.hasCode = true;
            }

            /// <summary>
            /// The six accessors of this holder all throw UnsupportedOperationException. The holder
            /// is meant to be read only through its fields by fromJson, never through the
            /// ViolationBase accessors.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string value()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string desc()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string category()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string attribute()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string subAttribute()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int code()
            {
                throw new UnsupportedOperationException();
            }
        }

        /// <summary>
        /// Each stage interface declares exactly one setter and returns the next stage. The full
        /// sequence is ValueBuildStage, DescBuildStage, CategoryBuildStage, AttributeBuildStage,
        /// SubAttributeBuildStage, CodeBuildStage, and finally BuildFinal.
        /// </summary>
        [SourceFile("Violation.java")]
        public interface AttributeBuildStage
        {
            Violation.SubAttributeBuildStage attribute(string paramString);
        }

        /// <summary>
        /// Reached only after code(), the sixth and last field, so at this point build() should
        /// find initBits at 0.
        /// </summary>
        [SourceFile("Violation.java")]
        public interface BuildFinal
        {
            Violation build();
        }

        [SourceFile("Violation.java")]
        public interface CategoryBuildStage
        {
            Violation.AttributeBuildStage category(string paramString);
        }

        [SourceFile("Violation.java")]
        public interface CodeBuildStage
        {
            Violation.BuildFinal code(int paramInt);
        }

        [SourceFile("Violation.java")]
        public interface DescBuildStage
        {
            Violation.CategoryBuildStage desc(string paramString);
        }

        [SourceFile("Violation.java")]
        public interface SubAttributeBuildStage
        {
            Violation.CodeBuildStage subAttribute(string paramString);
        }

        [SourceFile("Violation.java")]
        public interface ValueBuildStage
        {
            /// <summary>
            /// The first stage, returned by Violation.builder(). Its value() hands back
            /// DescBuildStage, which begins the fixed order.
            /// </summary>
            Violation.DescBuildStage value(string paramString);
        }
    }
}
