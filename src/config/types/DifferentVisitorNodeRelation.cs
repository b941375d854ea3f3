/*
 * Represents a different-visitor relation that carries no data, backed by one shared instance made
 * in the static constructor. of(), Builder.build() and fromJson always return that instance, and
 * copyOf does so for any input that is not already of this type. Because of that, reference
 * equality serves as value equality, and hashCode and toString are constants. The Builder and the
 * JSON holder keep the same construction and Jackson entry points as Constraint but hold no
 * values.
 */
namespace com.draravan.jopt.config.types {
    
    
    [global::IKVM.Attributes.SourceFileAttribute(null)]
    [javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] {
        ((byte)(64)),
        "Ljavax/annotation/ParametersAreNonnullByDefault;"})]
    [javax.annotation.CheckReturnValueAttribute(new object[] {
        ((byte)(64)),
        "Ljavax/annotation/CheckReturnValue;"})]
    public sealed class DifferentVisitorNodeRelation : OptimizationConfigBase.DifferentVisitorRelationBase {
        
        // The single shared instance, set in the static constructor.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static com.draravan.jopt.config.types.DifferentVisitorNodeRelation INSTANCE;
        
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeRelation() {
        }
        
        // Returns the shared instance without allocating.
        public static com.draravan.jopt.config.types.DifferentVisitorNodeRelation of() {
            return com.draravan.jopt.config.types.DifferentVisitorNodeRelation.INSTANCE;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private DifferentVisitorNodeRelation() {
        }
        
        // Creates a new stateless Builder. The null tag only selects the accessible constructor.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DifferentVisitorNodeRelation.Builder builder() {
            return new com.draravan.jopt.config.types.DifferentVisitorNodeRelation.Builder(((BindingResourceConstraint.BuilderAccessTag)(null)));
        }
        
        // True only for the identical reference, which every value from of, build, fromJson and
        // copyOf shares. An instance of any other DifferentVisitorRelationBase subclass compares
        // unequal.
        public sealed override bool equals([global::javax.annotation.NullableAttribute(new object[] {
                ((byte)(64)),
                "Ljavax/annotation/Nullable;"})] object obj) {
            if (((object)this == obj)) {
                return true;
            }
            return false;
        }
        
        private bool equalTo(global::com.draravan.jopt.config.types.DifferentVisitorNodeRelation other) {
            return true;
        }
        
        // Constant 0, which agrees with equals because all equal values are the one instance.
        public sealed override int hashCode() {
            return 0;
        }
        
        public sealed override global::System.String toString() {
            return "DifferentVisitorNodeRelation{}";
        }
        
        // Jackson's delegating creator. The bound NodeRelationJson is ignored and the shared
        // instance is returned, so any JSON object maps to the same value.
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
        internal static DifferentVisitorNodeRelation fromJson(DifferentVisitorNodeRelation.NodeRelationJson json) {
            return com.draravan.jopt.config.types.DifferentVisitorNodeRelation.builder().build();
        }
        
        // Returns the argument when it already has this type, otherwise the shared instance. The
        // argument's contents are never read, and null also yields the shared instance.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DifferentVisitorNodeRelation copyOf(OptimizationConfigBase.DifferentVisitorRelationBase instance) {
            if ((instance is global::com.draravan.jopt.config.types.DifferentVisitorNodeRelation)) {
                return ((global::com.draravan.jopt.config.types.DifferentVisitorNodeRelation)(instance));
            }
            return com.draravan.jopt.config.types.DifferentVisitorNodeRelation.builder().build();
        }
        
        // Runs before any static member is first accessed, so of() and build() never see a null
        // INSTANCE.
        static DifferentVisitorNodeRelation() {
            com.draravan.jopt.config.types.DifferentVisitorNodeRelation.INSTANCE = new com.draravan.jopt.config.types.DifferentVisitorNodeRelation();
        }
        
        // Holds nothing. build() may be called repeatedly and returns the same object each time.
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        public sealed class Builder : java.lang.Object {
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Builder() {
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public DifferentVisitorNodeRelation build() {
                return com.draravan.jopt.config.types.DifferentVisitorNodeRelation.of();
            }
            
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag tag) : 
                    this() {
            }
        }
        
        // Empty holder that Jackson binds to before fromJson. JsonTypeInfo with NONE means no type
        // id is read or written for it, and field auto-detection is off, so nothing from the JSON
        // is kept.
        [global::System.Obsolete()]
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        [global::java.lang.DeprecatedAttribute(new object[] {
            ((byte)(64)),
            "Ljava/lang/Deprecated;"})]
        [global::com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute(new object[] {
            ((byte)(64)),
            "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"})]
        [global::com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(new object[] {
            ((byte)(64)),
            "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;",
            "use",
            new object[] {
                ((byte)(101)),
                "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                "NONE"}})]
        [global::com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[] {
            ((byte)(64)),
            "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;",
            "fieldVisibility",
            new object[] {
                ((byte)(101)),
                "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                "NONE"}})]
        internal sealed class NodeRelationJson : OptimizationConfigBase.DifferentVisitorRelationBase {
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal NodeRelationJson() {
            }
        }
    }
}
