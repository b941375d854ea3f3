/*
 * Checked Java exception that carries only a message string. A second, protected constructor
 * rebuilds it through .NET serialization.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.lang;
using java.util;
using System.Runtime.CompilerServices;


namespace com.draravan.jopt.util.optimizationresultanalyzer.exceptions
{
    [global::System.Serializable]
    [global::IKVM.Attributes.SourceFile(null)]
    public class ResultStructureNotMatchingException : global::java.lang.Exception
    {
        /// <summary>
        /// This fixed id keeps serialized instances compatible for as long as the value is left
        /// unchanged.
        /// </summary>
        private const long serialVersionUID = -1021793375111320273L;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ResultStructureNotMatchingException(string str) : base(str) { }

        /// <summary>
        /// Needed to deserialize this Serializable type on .NET. It is hidden from Java, so Java
        /// code sees only the message constructor.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        protected ResultStructureNotMatchingException(global::System.Runtime.Serialization.SerializationInfo a, global::System.Runtime.Serialization.StreamingContext b) : base(a, b) { }
    }


}
