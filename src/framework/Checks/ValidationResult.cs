/*
 * Holds the outcome of one check: an integer severity plus up to two text parts, kept in stored
 * form and decoded only when the result is turned into text. The constructors copy any present
 * Optional values into the fields through two small Function objects that call back into private
 * setters. Absent parts stay as the empty string. toString decodes each non-empty part through
 * Codec.DecodeString and joins them. Severity is fixed at construction and read back through
 * GetSeverity.
 */
namespace com.draravan.jopt.framework.Checks
{
    [global::IKVM.Attributes.SourceFileAttribute(((string)null))]
    public sealed class ValidationResult : java.lang.Object
    {
        /// <summary>
        /// First message part in stored form. An empty string means absent, and toString then skips
        /// decoding it.
        /// </summary>
        private string primaryText;
        
        /// <summary>
        /// Second message part, with the same rules as primaryText. LimitCheck fills it with the
        /// output of Codec.ShuffleEncode.
        /// </summary>
        private string secondaryText;
        
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private int severity;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute(("(Ljava/util/Optional<Ljava/lang/String;>;I)V"))]
        public ValidationResult(java.util.Optional primary, int severity) : 
                this(primary, global::java.util.Optional.empty(), severity)
        {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute(("(Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;I)" +
            "V"))]
        public ValidationResult(java.util.Optional primary, java.util.Optional secondary, int severity)
        {
            global::com.draravan.jopt.framework.Checks.ValidationResult result = this;
            // Both fields start empty before the mappers run. An absent Optional therefore leaves
            // "" rather than null, which the isEmpty checks in toString rely on.
            result.primaryText = "";
            result.secondaryText = "";
            // Optional.map runs the mapper only when a value is present. It is called here only
            // for the side effect of storing the value, and the Optional it returns is discarded.
            primary.map(((java.util.function.Function)(object)new global::com.draravan.jopt.framework.Checks.ValidationResult.PrimaryTextMapper(this)));
            secondary.map(((java.util.function.Function)(object)new global::com.draravan.jopt.framework.Checks.ValidationResult.SecondaryTextMapper(this)));
            // Severity is stored as given, with no range check.
            result.severity = severity;
        }
        
        public int GetSeverity()
        {
            return this.severity;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // Each part is decoded only if non-empty, and the parts are joined with no separator.
            // For example, primary "" and secondary X give just DecodeString(X).
            return new java.lang.StringBuilder().append(!java.lang.String.instancehelper_isEmpty(this.primaryText) ? global::com.draravan.jopt.framework.Checks.Codec.DecodeString(this.primaryText) : "").append(!java.lang.String.instancehelper_isEmpty(this.secondaryText) ? global::com.draravan.jopt.framework.Checks.Codec.DecodeString(this.secondaryText) : "").toString();
        }
        
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private string SetSecondaryText(string value)
        {
            global::com.draravan.jopt.framework.Checks.ValidationResult result = this;
            string text = value;
            string returned = text;
            result.secondaryText = text;
            return returned;
        }
        
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private string SetPrimaryText(string value)
        {
            global::com.draravan.jopt.framework.Checks.ValidationResult result = this;
            string text = value;
            string returned = text;
            result.primaryText = text;
            return returned;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class PrimaryTextMapper : java.util.function.Function
        {
            private readonly global::com.draravan.jopt.framework.Checks.ValidationResult owner;
            
            internal PrimaryTextMapper(global::com.draravan.jopt.framework.Checks.ValidationResult owner)
            {
                this.owner = owner;
            }
            
            public object apply(object value)
            {
                // The cast assumes the Optional holds a String, as the constructor's generic
                // signature declares.
                return this.owner.SetPrimaryText(((string)value));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                // compose and andThen just forward to the default implementations of the Function
                // interface.
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class SecondaryTextMapper : java.util.function.Function
        {
            private readonly global::com.draravan.jopt.framework.Checks.ValidationResult owner;
            
            internal SecondaryTextMapper(global::com.draravan.jopt.framework.Checks.ValidationResult owner)
            {
                this.owner = owner;
            }
            
            public object apply(object value)
            {
                return this.owner.SetSecondaryText(((string)value));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
    }
}
