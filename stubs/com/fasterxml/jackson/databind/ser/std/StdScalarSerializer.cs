// Stand-in for com.fasterxml.jackson.databind.ser.std.StdScalarSerializer (Jackson), our own code on .NET.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.fasterxml.jackson.databind;

namespace com.fasterxml.jackson.databind.ser.std {
    public abstract partial class StdScalarSerializer : JsonSerializer {
        protected StdScalarSerializer(global::java.lang.Class t) { }
        protected StdScalarSerializer(SerializationInfo info, StreamingContext context) { }
        // IKVM's class-initialisation trigger, which the subclasses call from their static constructors.
        public static void __clinit() => RuntimeHelpers.RunClassConstructor(typeof(StdScalarSerializer).TypeHandle);
    }
}
