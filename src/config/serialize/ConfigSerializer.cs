/*
 * Reads and writes OptimizationConfig objects as JSON through one shared Jackson ObjectMapper
 * built in the static constructor. Deserialize binds the generic extension parameter to a class
 * the caller supplies, and it turns both IllegalConfigException and IOException into
 * SerializationException. Serialize does the same for IOException. The string helpers wrap the
 * stream methods with UTF-8 byte conversion. GetMapper hands out the mapper itself, so any change
 * made through it affects every later call here.
 */
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.core;
using com.fasterxml.jackson.databind;
using com.fasterxml.jackson.datatype.guava;
using com.fasterxml.jackson.datatype.jdk8;
using com.fasterxml.jackson.datatype.jsr310;
using com.fasterxml.jackson.module.paramnames;
using com.draravan.jopt.config.convert.ConfigMapping;
using com.draravan.jopt.config.types;
using java.io;
using java.lang;
using java.nio.charset;
using IKVM.Attributes;
using IKVM.Runtime;
using System.Runtime.CompilerServices;
using Throwable = java.lang.Throwable;

#pragma warning disable 109

namespace com.draravan.jopt.config.serialize
{
	[SourceFile(null)]
	public sealed partial class ConfigSerializer : global::java.lang.Object
	{
		/// <summary>
		/// Created once by the static constructor and shared by every method of this class and by
		/// callers of GetMapper.
		/// </summary>
		internal static global::com.fasterxml.jackson.databind.ObjectMapper exl;

		[Signature("<E:Ljava/lang/Object;>(Ljava/io/InputStream;Ljava/lang/Class<TE;>;)Lcom/draravan/jopt/config/types/OptimizationConfig<TE;>;")]
		[Throws(new string[] { "com.draravan.jopt.config.serialize.SerializationException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OptimizationConfig Deserialize(InputStream @is, Class c)
		{
			// Builds the type OptimizationConfig<c> so Jackson has a concrete class to create for
			// the generic extension part; with the raw class it would have none.
			JavaType javaType = exl.getTypeFactory().constructParametricType(ikvm.@internal.ClassLiteral<global::com.draravan.jopt.config.types.OptimizationConfig>.Value, new Class[1] { c });
			try
			{
				return (OptimizationConfig)exl.readValue(@is, javaType);
			}
			catch (global::com.draravan.jopt.config.types.IllegalConfigException ex)
			{
				global::com.draravan.jopt.config.types.IllegalConfigException x = ByteCodeHelper.MapException<global::com.draravan.jopt.config.types.IllegalConfigException>((System.Exception)ex, ByteCodeHelper.MapFlags.NoRemapping);
				// With the prefix that SerializationException adds, a failure message m ends up as
				// "Serialization failed - Cannot deserialize Config: m".
				string message = new StringBuilder().append("Cannot deserialize Config: ").append(Throwable.instancehelper_getMessage((System.Exception)x)).toString();
				Throwable.__suppressFillInStackTrace();
				throw new global::com.draravan.jopt.config.serialize.SerializationException(message);
			}
			catch (global::java.io.IOException ex2)
			{
				global::java.io.IOException x2 = ByteCodeHelper.MapException<global::java.io.IOException>((System.Exception)ex2, ByteCodeHelper.MapFlags.NoRemapping);
				string message2 = new StringBuilder().append("Cannot deserialize Config: ").append(Throwable.instancehelper_getMessage((System.Exception)x2)).toString();
				Throwable.__suppressFillInStackTrace();
				throw new global::com.draravan.jopt.config.serialize.SerializationException(message2);
			}
		}

		[Throws(new string[] { "com.draravan.jopt.config.serialize.SerializationException" })]
		[Signature("(Ljava/io/OutputStream;Lcom/draravan/jopt/config/types/OptimizationConfig<*>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Serialize(OutputStream os, OptimizationConfig oc)
		{
			try
			{
				// Under the mapper's inclusion setting, null properties and empty Optional
				// properties of the config are left out of the written JSON.
				exl.writeValue(os, (object)oc);
			}
			catch (global::java.io.IOException ex)
			{
				global::java.io.IOException x = ByteCodeHelper.MapException<global::java.io.IOException>((System.Exception)ex, ByteCodeHelper.MapFlags.NoRemapping);
				string message = new StringBuilder().append("Cannot serialize Config: ").append(Throwable.instancehelper_getMessage((System.Exception)x)).toString();
				Throwable.__suppressFillInStackTrace();
				throw new global::com.draravan.jopt.config.serialize.SerializationException(message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ConfigSerializer()
		{
		}

		public static ObjectMapper GetMapper()
		{
			return exl;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.draravan.jopt.config.serialize.SerializationException" })]
		[Signature("(Lcom/draravan/jopt/config/types/OptimizationConfig<*>;)Ljava/lang/String;")]
		private static string SerializeToString(OptimizationConfig config)
		{
			global::java.io.ByteArrayOutputStream stream;
			// The buffer collects the whole JSON before it is turned into a string; a write
			// failure surfaces as SerializationException from Serialize.
			Serialize((OutputStream)(stream = new global::java.io.ByteArrayOutputStream()), config);
			// Decoded as UTF-8; because the mapper escapes every non-ASCII character, the bytes
			// are plain ASCII in any case.
			return String.newhelper(stream.toByteArray(), StandardCharsets.UTF_8);
		}

		[Signature("<E:Ljava/lang/Object;>(Ljava/lang/String;Ljava/lang/Class<TE;>;)Lcom/draravan/jopt/config/types/OptimizationConfig<TE;>;")]
		[Throws(new string[] { "com.draravan.jopt.config.serialize.SerializationException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static OptimizationConfig DeserializeFromString(string json, Class configClass)
		{
			// Converts the JSON text to UTF-8 bytes and reuses Deserialize, so bad input raises
			// the same SerializationException.
			return Deserialize((InputStream)new ByteArrayInputStream(String.instancehelper_getBytes(json, StandardCharsets.UTF_8)), configClass);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		static ConfigSerializer()
		{
			exl = new ObjectMapper()
				.registerModule(new GuavaModule())
				.registerModule(new ParameterNamesModule())
				.registerModule(new Jdk8Module())
				.registerModule(new JavaTimeModule())
				.registerModule(new QuantityJacksonModule())
				.addHandler(new DurationToInstantHandler())
				.configure(SerializationFeature.WRITE_DATES_AS_TIMESTAMPS, false)
				.setSerializationInclusion(JsonInclude.Include.NON_NULL)
				.setSerializationInclusion(JsonInclude.Include.NON_ABSENT)
				.configure(JsonGenerator.Feature.ESCAPE_NON_ASCII, true);
		}
	}
}
