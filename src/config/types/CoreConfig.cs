/*
 * Provides a configuration value with no fields, backed by one shared instance created in the
 * static constructor. of(), Builder.build() and fromJson always return that instance, and copyOf
 * does so for any input that is not already a CoreConfig. Since the shown code creates no other
 * instance, reference equality in equals matches value equality, and hashCode and toString are
 * constants. checkConfig passes the OptimizationConfig straight to the base class implementation.
 */
namespace com.draravan.jopt.config.types {
    
    
    [global::IKVM.Attributes.SourceFileAttribute(null)]
    [javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] {
        ((byte)(64)),
        "Ljavax/annotation/ParametersAreNonnullByDefault;"})]
    [javax.annotation.CheckReturnValueAttribute(new object[] {
        ((byte)(64)),
        "Ljavax/annotation/CheckReturnValue;"})]
    public sealed class CoreConfig : global::com.draravan.jopt.config.types.CheckConfigExtensionBase {
        
        // The single shared instance, assigned once in the static constructor.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static com.draravan.jopt.config.types.CoreConfig INSTANCE;
        
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeDefaults() {
        }
        
        // Returns a new Builder on each call, but each Builder yields the same shared instance.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static CoreConfig.Builder builder() {
            return new com.draravan.jopt.config.types.CoreConfig.Builder(((BindingResourceConstraint.BuilderAccessTag)(null)));
        }
        
        // Returns the shared instance without allocating.
        public static com.draravan.jopt.config.types.CoreConfig of() {
            return com.draravan.jopt.config.types.CoreConfig.INSTANCE;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private CoreConfig() {
        }
        
        // Only the same reference counts as equal. The shared instance is the only one the shown
        // code creates, so values from of, build, fromJson or copyOf always compare equal.
        public sealed override bool equals([global::javax.annotation.NullableAttribute(new object[] {
                ((byte)(64)),
                "Ljavax/annotation/Nullable;"})] object obj) {
            if (((object)this == obj)) {
                return true;
            }
            return false;
        }
        
        private bool equalTo(global::com.draravan.jopt.config.types.CoreConfig other) {
            return true;
        }
        
        // Constant 0, which agrees with equals because all equal values are the one instance.
        public sealed override int hashCode() {
            return 0;
        }
        
        public sealed override global::System.String toString() {
            return "CoreConfig{}";
        }
        
        // Jackson's delegating creator. The contents of the bound CoreConfigJson are ignored, and
        // the shared instance is returned for any JSON object.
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
        internal static com.draravan.jopt.config.types.CoreConfig fromJson(CoreConfig.CoreConfigJson json) {
            return com.draravan.jopt.config.types.CoreConfig.builder().build();
        }
        
        // Returns the argument when it is already a CoreConfig. Any other
        // CheckConfigExtensionBase, including a CoreConfigJson or null, maps to the shared
        // instance without being read.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static com.draravan.jopt.config.types.CoreConfig copyOf(global::com.draravan.jopt.config.types.CheckConfigExtensionBase instance) {
            if ((instance is global::com.draravan.jopt.config.types.CoreConfig)) {
                return ((global::com.draravan.jopt.config.types.CoreConfig)(instance));
            }
            return com.draravan.jopt.config.types.CoreConfig.builder().build();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        public sealed override void checkConfig(global::com.draravan.jopt.config.types.OptimizationConfig oc) {
            base.checkConfig(oc);
        }
        
        // Runs before the first access to any static member, so of() never returns null.
        static CoreConfig() {
            com.draravan.jopt.config.types.CoreConfig.INSTANCE = new com.draravan.jopt.config.types.CoreConfig();
        }
        
        // Holds no state. build() can be called any number of times and always returns the shared
        // instance.
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        public sealed class Builder : java.lang.Object {
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public CoreConfig build() {
                return com.draravan.jopt.config.types.CoreConfig.of();
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Builder() {
            }
            
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Builder(BindingResourceConstraint.BuilderAccessTag tag) : 
                    this() {
            }
        }
        
        // Empty holder that Jackson binds to before fromJson. Field auto-detection is off and it
        // has no fields, so no JSON content is kept.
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
        internal sealed class CoreConfigJson : global::com.draravan.jopt.config.types.CheckConfigExtensionBase {
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CoreConfigJson() {
            }
        }
    }
}
