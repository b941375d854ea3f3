/*
 * Handles exceptions that escape a thread. It logs each one, streams it to an optional error
 * streamer, and passes it to an optional inner handler. The optimization and error streamer set on
 * this handler are copied onto the inner handler just before each forward, so the inner handler
 * sees the current values. Calls to uncaughtException are serialized by locking this instance.
 */
using System;
using System.Threading;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.stream.info;
using IKVM.Attributes;
using ikvm.@internal;
using java.lang;
using java.util;
using org.apache.logging.log4j;

namespace com.draravan.jopt.framework.exception.uncaught
{
	public class JOptUncaughtExceptionHandler : java.lang.Object, IJOptUncaughtExceptionHandler, java.lang.Thread.UncaughtExceptionHandler
	{
		static JOptUncaughtExceptionHandler()
		{
			JOptUncaughtExceptionHandler.errorlogger = LogManager.getLogger(ClassLiteral<JOptUncaughtExceptionHandler>.Value);
		}

		public static void EnsureInitialized()
		{
		}

		[LineNumberTable(new byte[]
		{
			162,
			207,
			104,
			131,
			103
		})]
		public JOptUncaughtExceptionHandler() : this(null)
		{
		}

		[LineNumberTable(new byte[]
		{
			162,
			212,
			104,
			162,
			107,
			162
		})]
		public JOptUncaughtExceptionHandler(IJOptUncaughtExceptionHandler ijoueh)
		{
			// No optimization is attached until attachOptimization is called; a null inner handler
			// turns off forwarding.
			this.optionalOpti = Optional.empty();
			this.innerHandler = ijoueh;
		}

		[LineNumberTable(new byte[]
		{
			160,
			227,
			108
		})]
		public virtual void attachOptimization(IOptimization io)
		{
			// Optional.of throws NullPointerException on null, so a null optimization cannot be
			// attached.
			this.optionalOpti = Optional.of(io);
		}

		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/framework/body/IOptimization;>;")]
		[LineNumberTable(new byte[]
		{
			160,
			239,
			106
		})]
		public virtual Optional getAttachedOptimization()
		{
			return this.optionalOpti;
		}

		[LineNumberTable(new byte[]
		{
			161,
			11,
			106
		})]
		public virtual void setErrorStreamer(IErrorStreamer ies)
		{
			this.errorStreamer = ies;
		}

		[LineNumberTable(new byte[]
		{
			161,
			25,
			106
		})]
		public virtual IErrorStreamer getErrorStreamer()
		{
			return this.errorStreamer;
		}

		[LineNumberTable(new byte[]
		{
			161,
			64,
			105,
			103,
			199,
			118,
			112,
			97,
			107,
			130
		})]
		public virtual void uncaughtException(java.lang.Thread t1, System.Exception t2)
		{
			JOptUncaughtExceptionHandler joptUncaughtExceptionHandler;
			// Reports concurrent uncaught exceptions one at a time; the finally block releases the
			// lock even if logging or forwarding throws.
			Monitor.Enter(joptUncaughtExceptionHandler = this);
			try
			{
				// E.g. thread "worker-1" failing with message "boom" is logged as "Uncaught
				// exception in (worker-1): boom.".
				string msg = java.lang.String.format("Uncaught exception in (%s): %s.", new object[]
				{
					t1.getName(),
					Throwable.instancehelper_getMessage(t2)
				});
				JOptUncaughtExceptionHandler.errorlogger.error(msg, t2);
				if (this.errorStreamer != null)
				{
					// The same code is streamed for every exception, whatever thread or source it
					// came from.
					ErrorCode ec = ErrorCode.UncaughtExceptionInOptimizationCode;
					this.errorStreamer.stream(ec, t2);
				}
				// The inner handler runs while this lock is still held, after its streamer and
				// optimization are refreshed from this handler; a null streamer or missing
				// optimization here leaves the inner handler's own values in place.
				if (this.innerHandler != null)
				{
					JOptUncaughtExceptionHandler.errorlogger.debug("Sending error to slave uncaught exception handler.");
					if (this.errorStreamer != null)
					{
						JOptUncaughtExceptionHandler.errorlogger.debug("Attaching errorstreamer to slave uncaught exception handler.");
						this.innerHandler.setErrorStreamer(this.errorStreamer);
					}
					if (this.optionalOpti.isPresent())
					{
						JOptUncaughtExceptionHandler.errorlogger.debug("Attaching optimization object to slave uncaught exception handler.");
						IOptimization optimization = (IOptimization)this.optionalOpti.get();
						this.innerHandler.attachOptimization(optimization);
					}
					this.innerHandler.uncaughtException(t1, t2);
				}
			}
			finally
			{
				Monitor.Exit(joptUncaughtExceptionHandler);
			}
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Logger errorlogger;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IJOptUncaughtExceptionHandler innerHandler;

		private IErrorStreamer errorStreamer;

		[Signature("Ljava/util/Optional<Lcom/draravan/jopt/framework/body/IOptimization;>;")]
		private Optional optionalOpti;
	}
}
