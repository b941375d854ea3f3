/*
 * Declares an IKVM-bridged Java interface whose one method returns a Java Class object.
 */
using System;
using IKVM.Attributes;
using java.lang;

namespace com.fasterxml.jackson.annotation
{
    [Signature("<A::Ljava/lang/annotation/Annotation;>Ljava/lang/Object;")]
    public interface JacksonAnnotationValue
    {
        /// <summary>
        /// The Signature metadata types the returned Class as the interface's annotation parameter
        /// A.
        /// </summary>
        [Signature("()Ljava/lang/Class<TA;>;")]
        Class valueFor();
    }
}
