/*
 * Supplies the concrete steps that OptimizationRunner needs. Optimizations are read from a file
 * stream through BZip2JsonOptimizationIO, copied by a write-then-read round trip through
 * CoreOptimizationIO, and given an EmptyScheme. The base constructor gets false, so this runner
 * never subscribes the console printers.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.util.OptimizationLoading
{
    [SourceFile(null)]
    public sealed class JsonOptimizationRunner : OptimizationRunner
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JsonOptimizationRunner()
		: base(false)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException" })]
		public sealed override global::com.draravan.jopt.framework.body.IOptimization ReadOptimization(global::java.io.FileInputStream fis)
		{
			// The stream is passed on as a plain InputStream, and any ConvertException,
			// SerializationException or IOException from reading reaches the caller.
			return ((global::com.draravan.jopt.io.IOptimizationIO)new global::com.draravan.jopt.io.BZip2JsonOptimizationIO()).read((global::java.io.InputStream)fis);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException" })]
		public sealed override global::com.draravan.jopt.framework.body.IOptimization WrapOptimization(global::com.draravan.jopt.framework.body.IOptimization io)
		{
			global::com.draravan.jopt.io.CoreOptimizationIO optimizationIO = new global::com.draravan.jopt.io.CoreOptimizationIO();
			global::java.io.ByteArrayOutputStream output = new global::java.io.ByteArrayOutputStream();
			((global::com.draravan.jopt.io.IOptimizationIO)optimizationIO).write(output, global::com.draravan.jopt.config.convert.ExportTarget.of(io));
			// The same UTF-8 charset name is used for decoding here and for encoding on the next
			// read, so non-ASCII text in the serialized form survives the round trip.
			string json = output.toString(global::java.nio.charset.StandardCharsets.UTF_8.name());
			global::com.draravan.jopt.framework.body.Optimization copy = new global::com.draravan.jopt.framework.body.Optimization();
			global::java.io.ByteArrayInputStream input = new global::java.io.ByteArrayInputStream(global::java.lang.String.instancehelper_getBytes(json, global::java.nio.charset.StandardCharsets.UTF_8.name()));
			((global::com.draravan.jopt.io.IOptimizationIO)optimizationIO).read(input, copy);
			return copy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override global::com.draravan.jopt.framework.body.scheme.IOptimizationScheme CreateScheme(global::com.draravan.jopt.framework.body.IOptimization io)
		{
			return new global::com.draravan.jopt.framework.body.scheme.EmptyScheme(io);
		}
    }
}
