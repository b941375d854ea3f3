/*
 * Holds an immutable pair of a hard/soft flag and a ConstraintType. An instance can be made in
 * four ways: of(...) with direct values, a Builder that tracks which of the two required fields
 * were set, with-methods that copy with one field changed, or a JSON path. On the JSON path,
 * Jackson fills a mutable ConstraintJson holder, and fromJson hands its values to the Builder.
 * Every route that ends in of() or build() rejects a null type. equals and hashCode use both
 * fields, and the boolean hash comes from Guava's Booleans.hashCode through a handle resolved once
 * and cached.
 */
namespace com.draravan.jopt.config.types {
    
    
    [global::IKVM.Attributes.SourceFileAttribute(null)]
    [javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] {
        ((byte)(64)),
        "Ljavax/annotation/ParametersAreNonnullByDefault;"})]
    [javax.annotation.CheckReturnValueAttribute(new object[] {
        ((byte)(64)),
        "Ljavax/annotation/CheckReturnValue;"})]
    public sealed partial class Constraint : OptimizationConfigBase.ConstraintBase {
        
        // Whether the constraint is hard. isHard() reads it, equalTo compares it and HashBoolean
        // hashes it. It is set once in a constructor and never changed afterwards.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private bool hardFlag;
        
        // The constraint's type. It is non-null for every instance made by the shown factories,
        // because of, withType and the Builder each pass it through requireNonNull first, and
        // withIsHard copies an already checked value.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private global::com.draravan.jopt.config.types.ConstraintType constraintType;
        
        // Filled lazily by HashBoolean on first use with a handle to Guava's Booleans.hashCode. It
        // stays null until then, and later calls reuse the same handle.
        internal static global::IKVM.Runtime.MH<bool, int> BooleanHashHandle;
        
        // Caller identity passed to the member lookup in HashBoolean. GetCallerId creates it on
        // demand.
        [global::System.Runtime.CompilerServices.SpecialName()]
        private static global::ikvm.@internal.CallerID callerId;
        
        // Serialized under the JSON name isHard and returns the stored flag unchanged.
        [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
            ((byte)(64)),
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "isHard"})]
        public sealed override bool isHard() {
            return hardFlag;
        }
        
        [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
            ((byte)(64)),
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "type"})]
        public sealed override global::com.draravan.jopt.config.types.ConstraintType type() {
            return constraintType;
        }
        
        // Creates an instance directly from both values without the Builder. A null ct makes the
        // two-argument constructor throw NullPointerException with the message "type".
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.Constraint of(bool b, global::com.draravan.jopt.config.types.ConstraintType ct) {
            return new com.draravan.jopt.config.types.Constraint(b, ct);
        }
        
        // Value equality. A reference match returns early, another Constraint is compared field by
        // field, and null or any other type yields false.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override bool equals([global::javax.annotation.NullableAttribute(new object[] {
                ((byte)(64)),
                "Ljavax/annotation/Nullable;"})] object obj) {
            if (((object)this == obj)) {
                return true;
            }
            if ((obj is global::com.draravan.jopt.config.types.Constraint) && equalTo((global::com.draravan.jopt.config.types.Constraint)(obj))) {
                return true;
            }
            return false;
        }
        
        // Mixes both fields so that constraints equal under equalTo hash alike. For isHard = true,
        // Booleans.hashCode gives 1231, so hash = 5381 + (172192 + 1231) = 178804. The result is
        // 178804 + (178804 << 5) = 178804 + 5721728 = 5900532, plus the type's hashCode. With
        // false, 1237 gives hash 178810 and 5900730 before the type is added.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override int hashCode() {
            int hash = 5381 + (172192 + global::com.draravan.jopt.config.types.Constraint.HashBoolean(hardFlag));
            return hash + ((hash << 5) + java.lang.Object.instancehelper_hashCode(constraintType));
        }
        
        // Builder access: forwards to the copying constructor; the tag only opens it to the builder.
        internal Constraint(global::com.draravan.jopt.config.types.Constraint original, bool hard, global::com.draravan.jopt.config.types.ConstraintType constraintType, BindingResourceConstraint.BuilderAccessTag accessTag) : this(original, hard, constraintType) {
        }

        // Copying constructor used by withIsHard, withType and, through the tag overload,
        // Builder.build. It stores the given values as they are and does no null check, so each
        // caller passes an already checked type.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Constraint(global::com.draravan.jopt.config.types.Constraint original, bool hard, global::com.draravan.jopt.config.types.ConstraintType constraintType) {
            this.hardFlag = hard;
            this.constraintType = constraintType;
        }
        
        // Used by of(). Unlike the copying constructor, it checks the type for null itself.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Constraint(bool hard, global::com.draravan.jopt.config.types.ConstraintType constraintType) {
            this.hardFlag = hard;
            this.constraintType = ((global::com.draravan.jopt.config.types.ConstraintType)(java.util.Objects.requireNonNull(constraintType, "type")));
        }
        
        // Starts an empty Builder with both required bits set. The null tag only selects the
        // accessible constructor.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.Constraint.Builder builder() {
            return new com.draravan.jopt.config.types.Constraint.Builder(((BindingResourceConstraint.BuilderAccessTag)(null)));
        }
        
        // Compares the flag by value and the type with Java-style equals. It is called only from
        // equals after the type test, so other is never null here.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool equalTo(global::com.draravan.jopt.config.types.Constraint other) {
            if (((hardFlag == other.hardFlag) 
                        && java.lang.Object.instancehelper_equals(constraintType, other.constraintType))) {
                return true;
            }
            return false;
        }
        
        // Returns this when the flag already matches, so repeated calls with the same value
        // allocate nothing. Otherwise it copies with the new flag and the current type.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Constraint withIsHard(bool b) {
            if ((hardFlag == b)) {
                return this;
            }
            return new com.draravan.jopt.config.types.Constraint(this, b, constraintType);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Constraint withType(global::com.draravan.jopt.config.types.ConstraintType ct) {
            // Reference comparison. Passing the same ConstraintType object returns this without a
            // null check. Any different object, null included, goes on to the check below.
            if ((constraintType == ct)) {
                return this;
            }
            // Rejects null with a NullPointerException naming "type" before any copy is made,
            // which keeps the non-null type rule.
            ct = ((global::com.draravan.jopt.config.types.ConstraintType)(java.util.Objects.requireNonNull(ct, "type")));
            return new com.draravan.jopt.config.types.Constraint(this, hardFlag, ct);
        }
        
        // Builds the text with Guava's ToStringHelper, for example Constraint{isHard=true,
        // type=X}, where X is the type's own toString.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override string toString() {
            global::com.google.common.@base.MoreObjects.ToStringHelper toStringHelper = global::com.google.common.@base.MoreObjects.toStringHelper("Constraint");
            global::com.google.common.@base.MoreObjects.ToStringHelper omitNullValues = toStringHelper.omitNullValues();
            global::com.google.common.@base.MoreObjects.ToStringHelper toStringHelper2 = omitNullValues.add("isHard", hardFlag);
            global::com.google.common.@base.MoreObjects.ToStringHelper toStringHelper3 = toStringHelper2.add("type", constraintType);
            return toStringHelper3.toString();
        }
        
        // Jackson's delegating creator. Jackson first binds the JSON object to a ConstraintJson,
        // then this method converts it through the Builder. A field missing from the JSON leaves
        // its Builder bit set, so build() then throws IllegalStateException naming that field.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Obsolete()]
        [global::java.lang.DeprecatedAttribute(new object[] {
            ((byte)(64)),
            "Ljava/lang/Deprecated;"})]
        [global::com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[] {
            ((byte)(64)),
            "Lcom/fasterxml/jackson/annotation/JsonCreator;",
            "mode",
            new object[] {
                ((byte)(101)),
                "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                "DELEGATING"}})]
        internal static global::com.draravan.jopt.config.types.Constraint fromJson(global::com.draravan.jopt.config.types.Constraint.ConstraintJson json) {
            global::com.draravan.jopt.config.types.Constraint.Builder constraintBuilder = com.draravan.jopt.config.types.Constraint.builder();
            // IsHardSet decides this rather than the value, because a missing isHard and an
            // explicit false both leave IsHardValue false.
            if (json.IsHardSet) {
                constraintBuilder.isHard(json.IsHardValue);
            }
            // A null TypeValue covers both a missing type and an explicit JSON null. Either way
            // the type bit stays set and build() fails.
            if ((json.TypeValue != null)) {
                constraintBuilder.type(json.TypeValue);
            }
            return constraintBuilder.build();
        }
        
        // Returns the argument itself when it is already a Constraint. Any other ConstraintBase is
        // read through isHard() and type() into a new instance, so a ConstraintJson passed here
        // throws UnsupportedOperationException from those getters.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::com.draravan.jopt.config.types.Constraint copyOf(OptimizationConfigBase.ConstraintBase instance) {
            if ((instance is global::com.draravan.jopt.config.types.Constraint)) {
                return ((global::com.draravan.jopt.config.types.Constraint)(instance));
            }
            return com.draravan.jopt.config.types.Constraint.builder().@from(instance).build();
        }
        
        // Calls Guava's Booleans.hashCode through a handle looked up by class name, method name
        // and the JVM descriptor (Z)I, meaning boolean to int. The handle is resolved only on the
        // first call.
        internal static int HashBoolean(bool value) {
            if ((global::com.draravan.jopt.config.types.Constraint.BooleanHashHandle == null)) {
                global::com.draravan.jopt.config.types.Constraint.BooleanHashHandle = global::IKVM.Runtime.ByteCodeHelper.DynamicBinderMemberLookup<global::IKVM.Runtime.MH<bool, int>>(6, "com.google.common.primitives.Booleans", "hashCode", "(Z)I", com.draravan.jopt.config.types.Constraint.GetCallerId());
            }
            return BooleanHashHandle.Invoke(value);
        }
        
        // Creates the CallerIdImpl on the first request and returns that same object afterwards.
        internal static global::ikvm.@internal.CallerID GetCallerId() {
            if ((com.draravan.jopt.config.types.Constraint.callerId == null)) {
                com.draravan.jopt.config.types.Constraint.callerId = new com.draravan.jopt.config.types.Constraint.CallerIdImpl();
            }
            return com.draravan.jopt.config.types.Constraint.callerId;
        }
        
        // Mutable builder that collects both fields and records in initBits which ones are still
        // missing. build() succeeds only once both are set, and each setter may be called again to
        // overwrite its value.
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        public sealed class Builder : java.lang.Object {
            
            private const long INIT_BIT_IS_HARD = 1L;
            
            private const long INIT_BIT_TYPE = 2L;
            
            /// <summary>
            /// Starts at 3, which is INIT_BIT_IS_HARD (1) OR INIT_BIT_TYPE (2), meaning both fields
            /// are missing. Setting isHard clears bit 1 and leaves 2. Setting type as well leaves
            /// 0, which build() requires.
            /// </summary>
            private long initBits = 3L;
            
            private bool hardValue;
            
            [javax.annotation.NullableAttribute(new object[] {
                ((byte)(64)),
                "Ljavax/annotation/Nullable;"})]
            private global::com.draravan.jopt.config.types.ConstraintType typeValue;
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Builder() {
            }
            
            /// <summary>
            /// Lists the names whose bits are still set, isHard before type. With only isHard set,
            /// initBits is 2 and the message ends in [type]. With nothing set, it ends in [isHard,
            /// type].
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private global::System.String formatRequiredAttributesMessage() {
                global::java.util.ArrayList attributes = new global::java.util.ArrayList();
                if (((initBits & INIT_BIT_IS_HARD) 
                            != 0L)) {
                    ((global::java.util.List)(attributes)).@add(((global::System.Object)("isHard")));
                }
                if (((initBits & INIT_BIT_TYPE) 
                            != 0L)) {
                    ((global::java.util.List)(attributes)).@add(((global::System.Object)("type")));
                }
                return new java.lang.StringBuilder("Cannot build Constraint, some of required attributes are not set ").append((global::System.Object)(attributes)).toString();
            }
            
            /// <summary>
            /// Copies both values from any ConstraintBase through its getters, overwriting earlier
            /// values and clearing both bits. A null instance throws NullPointerException naming
            /// "instance".
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::com.draravan.jopt.config.types.Constraint.Builder @from(OptimizationConfigBase.ConstraintBase instance) {
                java.util.Objects.requireNonNull(instance, "instance");
                isHard(instance.isHard());
                type(instance.type());
                return this;
            }
            
            /// <summary>
            /// Accepts any value, false included, and clears the isHard bit so build() counts the
            /// field as set.
            /// </summary>
            [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
                ((byte)(64)),
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "isHard"})]
            public Constraint.Builder isHard(bool b) {
                hardValue = b;
                initBits &= ~INIT_BIT_IS_HARD;
                return this;
            }
            
            /// <summary>
            /// Rejects null with NullPointerException before touching state, so a failed call
            /// leaves typeValue and its bit unchanged.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
                ((byte)(64)),
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "type"})]
            public Constraint.Builder type(global::com.draravan.jopt.config.types.ConstraintType ct) {
                typeValue = ((global::com.draravan.jopt.config.types.ConstraintType)(java.util.Objects.requireNonNull(ct, "type")));
                initBits &= ~INIT_BIT_TYPE;
                return this;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public com.draravan.jopt.config.types.Constraint.Builder @from(global::com.draravan.jopt.config.types.Constraint c) {
                // The cast selects the ConstraintBase overload. Without it, this call would
                // resolve to itself and recurse.
                return @from(((OptimizationConfigBase.ConstraintBase)(c)));
            }
            
            /// <summary>
            /// Throws IllegalStateException naming the missing fields unless both bits are cleared.
            /// Otherwise it creates a new Constraint on each call, so one Builder can build several
            /// equal instances.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Constraint build() {
                if ((initBits != 0L)) {
                    global::System.String message = formatRequiredAttributesMessage();
                    throw new java.lang.IllegalStateException(message);
                }
                // Goes through the tag constructor to the copying one, which skips the null check.
                // typeValue is already non-null here because only type() clears the type bit, and
                // type() checks its argument.
                return new com.draravan.jopt.config.types.Constraint((global::com.draravan.jopt.config.types.Constraint)(null), hardValue, typeValue, ((BindingResourceConstraint.BuilderAccessTag)(null)));
            }
            
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag tag) : 
                    this() {
            }
        }
        
        // Holder that Jackson fills through its setters before fromJson reads it. Its
        // ConstraintBase getters throw, so only its fields carry the values.
        [global::System.Obsolete()]
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        [global::java.lang.DeprecatedAttribute(new object[] {
            ((byte)(64)),
            "Ljava/lang/Deprecated;"})]
        [global::com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute(new object[] {
            ((byte)(64)),
            "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"})]
        [global::com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[] {
            ((byte)(64)),
            "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;",
            "fieldVisibility",
            new object[] {
                ((byte)(101)),
                "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                "NONE"}})]
        internal sealed class ConstraintJson : OptimizationConfigBase.ConstraintBase {
            internal bool IsHardValue;
            
            // Becomes true once Jackson calls SetIsHard, which tells fromJson that IsHardValue
            // came from the JSON and is not the default false.
            internal bool IsHardSet;
            
            [javax.annotation.NullableAttribute(new object[] {
                ((byte)(64)),
                "Ljavax/annotation/Nullable;"})]
            internal com.draravan.jopt.config.types.ConstraintType TypeValue;
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ConstraintJson() {
            }
            
            // Jackson setter for the isHard property. It stores the value and marks it present.
            [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
                ((byte)(64)),
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "isHard"})]
            private void SetIsHard(bool value) {
                IsHardValue = value;
                this.IsHardSet = true;
            }
            
            // Jackson setter for the type property. It stores the value as given, null included,
            // and needs no presence flag because fromJson already treats null as absent.
            [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
                ((byte)(64)),
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "type"})]
            private void SetType(global::com.draravan.jopt.config.types.ConstraintType value) {
                TypeValue = value;
            }
            
            // Throws UnsupportedOperationException, so passing this holder to copyOf or
            // Builder.from fails here.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sealed override bool isHard() {
                throw new global::java.lang.UnsupportedOperationException();
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sealed override global::com.draravan.jopt.config.types.ConstraintType type() {
                throw new global::java.lang.UnsupportedOperationException();
            }
        }
        
        // Empty CallerID subclass. Its single instance, kept in callerId, is what HashBoolean
        // passes to the member lookup.
        private sealed class CallerIdImpl : global::ikvm.@internal.CallerID {
            
            internal CallerIdImpl() {
            }
        }
    }
}
