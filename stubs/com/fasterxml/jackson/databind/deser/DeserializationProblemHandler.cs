// Stand-in for com.fasterxml.jackson.databind.deser.DeserializationProblemHandler (Jackson), our own code on .NET.
using System;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.databind;

namespace com.fasterxml.jackson.databind.deser {
    // Asked by the mapper when a string cannot be read as its target type; NOT_HANDLED leaves the failure standing.
    public abstract partial class DeserializationProblemHandler : global::java.lang.Object {
        public static readonly object NOT_HANDLED = new object();
        protected DeserializationProblemHandler() { }
        public virtual object handleWeirdStringValue(DeserializationContext ctxt, global::java.lang.Class targetType, string valueToConvert, string failureMsg) => NOT_HANDLED;
        // IKVM's class-initialisation trigger, which the subclasses call from their static constructors.
        public static void __clinit() => RuntimeHelpers.RunClassConstructor(typeof(DeserializationProblemHandler).TypeHandle);
    }
}
