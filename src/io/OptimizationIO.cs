/*
 * Reads and writes optimizations through a config object. Reading deserializes a stream into an
 * instance of the stored config class, then either builds a new optimization from it or applies it
 * to an existing one, both using the stored extension manifest. Writing goes the other way: it
 * turns an export target into a config with the manifest and serializes that config to the stream.
 * The manifest and class are set once in the constructor and shared by every call, so one instance
 * serves one config type.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.io
{
	[Signature("<O::Lcom/draravan/jopt/framework/body/IOptimization;EXT:Ljava/lang/Object;>Ljava/lang/Object;Lcom/draravan/jopt/io/IOptimizationIO<TO;>;")]
	public class OptimizationIO : java.lang.Object, IOptimizationIO
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Lcom/draravan/jopt/config/types/ext/IConfigExtensionManifest<TO;TEXT;>;")]
		private com.draravan.jopt.config.types.ext.IConfigExtensionManifest manifest;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/lang/Class<TEXT;>;")]
		private java.lang.Class configClass;

		/// <summary>
		/// Neither argument is checked here; both are kept and reused by every read and write.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/config/types/ext/IConfigExtensionManifest<TO;TEXT;>;Ljava/lang/Class<TEXT;>;)V")]
		public OptimizationIO(com.draravan.jopt.config.types.ext.IConfigExtensionManifest icem, java.lang.Class c)
		{
			manifest = icem;
			configClass = c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/io/InputStream;)TO;")]
		[Throws(new string[] { "com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException" })]
		public com.draravan.jopt.framework.body.IOptimization read(java.io.InputStream @is)
		{
			// Builds a fresh optimization from the stream, whereas the two-argument overload fills
			// one the caller already holds.
			return com.draravan.jopt.config.convert.RouteBudget.CreateOptimization((com.draravan.jopt.config.types.OptimizationConfig)com.draravan.jopt.config.serialize.ConfigSerializer.Deserialize(@is, configClass), manifest);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/io/InputStream;TO;)V")]
		[Throws(new string[] { "com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException" })]
		public void read(java.io.InputStream @is, com.draravan.jopt.framework.body.IOptimization io)
		{
			// Deserialization finishes before io is passed on, so a failure while reading the
			// stream happens before ApplyConfig runs.
			com.draravan.jopt.config.types.OptimizationConfig d = com.draravan.jopt.config.serialize.ConfigSerializer.Deserialize(@is, configClass);
			com.draravan.jopt.config.convert.RouteBudget.ApplyConfig(io, d, manifest);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/io/OutputStream;Lcom/draravan/jopt/config/convert/ExportTarget<TO;>;)V")]
		[Throws(new string[] { "com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException" })]
		public void write(java.io.OutputStream os, com.draravan.jopt.config.convert.ExportTarget et)
		{
			// Passes false for the flag that the three-argument overload lets the caller choose;
			// apart from that the two write overloads are identical.
			com.draravan.jopt.config.types.OptimizationConfig config = com.draravan.jopt.config.convert.RouteBudget.CreateConfig(et, manifest, false);
			com.draravan.jopt.config.serialize.ConfigSerializer.Serialize(os, config);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/io/OutputStream;Lcom/draravan/jopt/config/convert/ExportTarget<TO;>;Z)V")]
		[Throws(new string[] { "com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException" })]
		public void write(java.io.OutputStream os, com.draravan.jopt.config.convert.ExportTarget et, bool option)
		{
			// The caller's option goes straight to CreateConfig, and the result is serialized just
			// as in the two-argument overload.
			com.draravan.jopt.config.types.OptimizationConfig config = com.draravan.jopt.config.convert.RouteBudget.CreateConfig(et, manifest, option);
			com.draravan.jopt.config.serialize.ConfigSerializer.Serialize(os, config);
		}
	}
}
