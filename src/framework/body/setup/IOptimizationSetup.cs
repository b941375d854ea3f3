/*
 * Declares the setup side of an optimization. It holds the entity arranger, property provider,
 * error, warning, status and auto-filter streamers, and uncaught exception handlers, and links
 * back to its IOptimization. Each part has a setter and a getter, with two exceptions: the
 * uncaught handler's setter is obsolete, and the slave handler has only a setter.
 */
using System;

namespace com.draravan.jopt.framework.body.setup
{
	public interface IOptimizationSetup
	{
		global::com.draravan.jopt.framework.firstentitycreation.IEntityArranger getEntityArranger();

		/// <summary>
		/// Takes no arguments and returns nothing.
		/// </summary>
		void create();

		global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider getPropertyProvider();

		global::com.draravan.jopt.framework.exception.uncaught.IJOptUncaughtExceptionHandler getUncaughtExceptionHandler();

		void setOptimization(global::com.draravan.jopt.framework.body.IOptimization io);

		void setPropertyProvider(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp);

		global::com.draravan.jopt.framework.body.IOptimization getOptimization();

		void setEntityArranger(global::com.draravan.jopt.framework.firstentitycreation.IEntityArranger iea);

		void setErrorStreamer(global::com.draravan.jopt.framework.stream.info.IErrorStreamer ies);

		void setWarningStreamer(global::com.draravan.jopt.framework.stream.info.IWarningStreamer iws);

		void setStatusStreamer(global::com.draravan.jopt.framework.stream.info.IStatusStreamer iss);

		global::com.draravan.jopt.framework.stream.info.IErrorStreamer getErrorStreamer();

		global::com.draravan.jopt.framework.stream.info.IWarningStreamer getWarningStreamer();

		global::com.draravan.jopt.framework.stream.info.IStatusStreamer getStatusStreamer();

		/// <summary>
		/// Obsolete on both the .NET and Java side, while getUncaughtExceptionHandler remains
		/// current.
		/// </summary>
		[global::System.Obsolete]
		[global::java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void setUncaughtExceptionHandler(global::com.draravan.jopt.framework.exception.uncaught.IJOptUncaughtExceptionHandler ijoueh);

		global::com.draravan.jopt.framework.stream.info.autofilter.IAutoFilterStreamer getAutoFilterStreamer();

		void setAutoFilterStreamer(global::com.draravan.jopt.framework.stream.info.autofilter.IAutoFilterStreamer iafs);

		/// <summary>
		/// No matching getter is declared, so the slave handler cannot be read back through this
		/// interface.
		/// </summary>
		void setSlaveUncaughtExceptionHandler(global::com.draravan.jopt.framework.exception.uncaught.IJOptUncaughtExceptionHandler ijoueh);
	}
}
