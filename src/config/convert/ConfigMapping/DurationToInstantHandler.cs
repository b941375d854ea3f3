/*
 * Lets Jackson recover when a string value meant for a java.time.Instant cannot be parsed, by
 * reading it as a Duration and turning that span into an Instant measured from the epoch. Strings
 * bound for any other type get the default handling from the base class. Each conversion logs a
 * warning that shows the raw string.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.fasterxml.jackson.databind;
using com.fasterxml.jackson.databind.deser;
using com.fasterxml.jackson.datatype.jsr310.deser;
using ikvm.@internal;
using org.apache.logging.log4j;

namespace com.draravan.jopt.config.convert.ConfigMapping
{
	[SourceFile(null)]
	public class DurationToInstantHandler : DeserializationProblemHandler
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Logger logger;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void RunStaticInit()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DurationToInstantHandler()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException" })]
		[Signature("(Lcom/fasterxml/jackson/databind/DeserializationContext;Ljava/lang/Class<*>;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/Object;")]
		public override object handleWeirdStringValue(DeserializationContext dc, java.lang.Class c, string str1, string str2)
		{
			// Only an Instant target is rerouted. Any other class falls through to the base
			// handler, which in Jackson returns NOT_HANDLED, so the usual parsing error still
			// occurs.
			if ((object)c == (object)ClassLiteral<java.time.Instant>.Value)
			{
				logger.warn(new java.lang.StringBuilder("Consider re-saving json, as deprecated values are found. Transforming unckecked deprecated duration object into instant object. Value to convert: ").append(str1).toString());
				// The duration is read again from the parser's current token, so str1 is used only
				// in the log message. For example, "PT1M30S" is 90 seconds, toMillis gives 90000,
				// and the result is 1970-01-01T00:01:30Z.
				return java.time.Instant.ofEpochMilli(DurationDeserializer.INSTANCE.deserialize(dc.getParser(), dc).toMillis());
			}
			return base.handleWeirdStringValue(dc, c, str1, str2);
		}

		static DurationToInstantHandler()
		{
			DeserializationProblemHandler.__clinit();
			// The logger is set once, when the class is first initialized, before any handler call
			// can write a warning.
			logger = LogManager.getLogger(ClassLiteral<DurationToInstantHandler>.Value);
		}
	}
}
