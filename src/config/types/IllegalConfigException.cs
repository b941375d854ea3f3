/*
 * Builds an IllegalStateException whose message is a fixed header followed by the given
 * configuration errors.
 */
namespace com.draravan.jopt.config.types {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using System.Runtime.Serialization;
    using java.lang;
    using java.util;
    using com.google.common.collect;

    [Serializable]
    public partial class IllegalConfigException : IllegalStateException
    {
        private const long serialVersionUID = 6896103532101009375L;

        /// <summary>
        /// Set once by the static constructor: the platform line separator, two spaces, a dash and
        /// a space.
        /// </summary>
        private static string SEPERATOR;

        /// <summary>
        /// Wraps the message in a one-element immutable list so both constructors go through
        /// Describe.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IllegalConfigException(string message) : this((List)ImmutableList.of((object)message))
        {
        }

        /// <summary>
        /// The message lists every problem, each on its own line as an indented dash item.
        /// </summary>
        public IllegalConfigException(List errors) : base(Describe(errors))
        {
        }

        private static string Describe(List errors)
        {
            // With errors "a" and "b" and a "\n" line separator, the result is "Illegal config:\n
            // - a\n  - b". An empty list leaves just "Illegal config:".
            StringBuilder message = new StringBuilder().append("Illegal config:");
            for (Iterator it = errors.iterator(); it.hasNext();)
                message.append(SEPERATOR).append(it.next());
            return message.toString();
        }

        static IllegalConfigException()
        {
            SEPERATOR = new StringBuilder().append(java.lang.System.lineSeparator()).append("  - ").toString();
        }

        [HideFromJavaAttribute]
        protected IllegalConfigException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
