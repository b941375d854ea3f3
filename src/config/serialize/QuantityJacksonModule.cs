/*
 * Adds javax.measure Quantity support to Jackson. The module registers a serializer that writes
 * each quantity as the text of one shared QuantityFormat, plus a deserializer for the reverse
 * direction. ConfigSerializer registers this module on its mapper, so every Quantity in a config
 * passes through here. The nested serializer reaches the format through a static accessor on the
 * outer class, not through its owner reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.fasterxml.jackson.@core;
using com.fasterxml.jackson.databind;
using com.fasterxml.jackson.databind.@module;
using com.fasterxml.jackson.databind.ser.std;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.measure;
using tec.units.ri.format;

#pragma warning disable 109

namespace com.draravan.jopt.config.serialize {
	[Serializable]
    [SourceFile(null)]
    public partial class QuantityJacksonModule : SimpleModule {
        /// <summary>
        /// Constructor for .NET serialization of this [Serializable] type; it only forwards to the
        /// base class.
        /// </summary>
        [HideFromJava]
        protected QuantityJacksonModule(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Registers the quantity serializer and deserializer, so quantities are written and read
        /// as one string holding value and unit.
        /// </summary>
        public QuantityJacksonModule() {
            addSerializer(ikvm.@internal.ClassLiteral<Quantity>.Value, new QuantityJsonSerializer(this));
            addDeserializer(ikvm.@internal.ClassLiteral<Quantity>.Value, new QuantityJsonDeserializer());
        }
        
        const long serialVersionUID = 7601584599518016604L;

        /// <summary>
        /// One format instance for the whole process, created when the type is initialized and used
        /// by every serializer call.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static QuantityFormat quantityFormat = QuantityFormat.getInstance();

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void InitializeModule() { }

        [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
        internal static QuantityFormat GetQuantityFormat() {
            return quantityFormat;
        }
        
        [Serializable]
        [InnerClass(null, Modifiers.Private)]
        [SourceFile(null)]
        [Signature("Lcom/fasterxml/jackson/databind/ser/std/StdScalarSerializer<Ljavax/measure/Quantity;>;")]
        internal class QuantityJsonSerializer : StdScalarSerializer {
            [HideFromJava]
            protected QuantityJsonSerializer(SerializationInfo info, StreamingContext context) : base(info, context) { }

            /// <summary>
            /// Declares Quantity as the handled type, which Jackson uses to match values to this
            /// serializer.
            /// </summary>
            internal QuantityJsonSerializer(QuantityJacksonModule owner) : base(ikvm.@internal.ClassLiteral<Quantity>.Value) {
                this.owner = owner;
            }
        	
            const long serialVersionUID = 270159109157892544L;
            [Modifiers(Modifiers.Final | Modifiers.Synthetic)]
            internal QuantityJacksonModule owner;
            
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public static void InitializeSerializer() { }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Throws(new string[] { "java.io.IOException" })]
            public virtual void serialize(Quantity amount, JsonGenerator @out, SerializerProvider provider) {
                // A null quantity is written as JSON null and never reaches the formatter.
                if (amount == null) {
                    @out.writeNull();
                    return;
                }
                // Writes the text produced by the shared format as a single JSON string value.
                @out.writeString(QuantityJacksonModule.GetQuantityFormat().format(amount));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Throws(new string[] { "java.io.IOException" })]
            [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Volatile)]
            public override void serialize(object value, JsonGenerator generator, SerializerProvider provider)
            {
                // Entry point Jackson calls with an untyped value; the cast throws if anything
                // other than a Quantity reaches this serializer.
                this.serialize((Quantity)value, generator, provider);
            }
            
            [HideFromJava]
            static QuantityJsonSerializer() {
                StdScalarSerializer.__clinit();
            }
        }
    }
}
