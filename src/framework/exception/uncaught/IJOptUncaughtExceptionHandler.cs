/*
 * Extends Java's Thread.UncaughtExceptionHandler with an attachable IOptimization and an error
 * streamer. getAttachedOptimization returns a java.util.Optional, so a handler can exist with no
 * optimization attached.
 */
namespace com.draravan.jopt.framework.exception.uncaught
{
	[global::IKVM.Attributes.Implements(new string[] { "java.lang.Thread$UncaughtExceptionHandler" })]
	public interface IJOptUncaughtExceptionHandler : global::java.lang.Thread.UncaughtExceptionHandler
	{
		void attachOptimization(global::com.draravan.jopt.framework.body.IOptimization io);

		global::com.draravan.jopt.framework.stream.info.IErrorStreamer getErrorStreamer();

		void setErrorStreamer(global::com.draravan.jopt.framework.stream.info.IErrorStreamer ies);

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/framework/body/IOptimization;>;")]
		global::java.util.Optional getAttachedOptimization();
	}
}
