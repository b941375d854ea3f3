/*
 * Base for setups: it holds the optimization, property provider, entity arranger, four streamers
 * and an uncaught-exception handler, and a subclass's create fills them in. Each streamer getter
 * first binds the current optimization onto its streamer. A getter therefore needs both the
 * optimization and that streamer set, or it throws IllegalStateException or dereferences null. The
 * property-provider and arranger setters reject null, while the streamer setters accept it.
 */
using System;
using System.Runtime.CompilerServices;

using com.draravan.jopt.framework.exception.uncaught;
using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.framework.stream.info;
using com.draravan.jopt.framework.stream.info.autofilter;
using IKVM.Attributes;
using java.lang;

namespace com.draravan.jopt.framework.body.setup
{
    [SourceFile(null)]
    public abstract class OptimizationSetupBase : java.lang.Object, IOptimizationSetup
    {
        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract void create();

        /// <summary>
        /// Throws IllegalStateException rather than return null, so any streamer getter called
        /// before an optimization is set fails here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IOptimization getOptimization()
        {
            return optimization != null ? optimization : throw new IllegalStateException("Optimization can not be null.");
        }

        /// <summary>
        /// Accepts null; the no-argument constructor relies on this to start without an
        /// optimization.
        /// </summary>
        public virtual void setOptimization(IOptimization io)
        {
            optimization = io;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OptimizationSetupBase()
        {
            // Each setup starts with its own new handler. Either handler setter below replaces it.
            exch = new JOptUncaughtExceptionHandler();
            setOptimization(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OptimizationSetupBase(IOptimization io)
        {
            exch = new JOptUncaughtExceptionHandler();
            setOptimization(io);
        }

        private IPropertyProvider propertyProvider;
        private IEntityArranger arranger;
        private IErrorStreamer errorStreamer;
        private IWarningStreamer warningStreamer;
        private IStatusStreamer statusStreamer;
        private IAutoFilterStreamer autoFilterStreamer;
        private IOptimization optimization;
        private IJOptUncaughtExceptionHandler exch;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setPropertyProvider(IPropertyProvider ipp)
        {
            // Rejects null with IllegalStateException, unlike the streamer setters.
            propertyProvider = ipp != null ? ipp : throw new IllegalStateException("PropertyProvider can not be null.");
        }

        public virtual IPropertyProvider getPropertyProvider()
        {
            return propertyProvider;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setEntityArranger(IEntityArranger iea)
        {
            arranger = iea != null ? iea : throw new IllegalStateException("EntityArranger can not be null.");
        }

        public virtual IEntityArranger getEntityArranger()
        {
            return arranger;
        }

        /// <summary>
        /// Accepts null; a null error streamer makes getErrorStreamer fail on its setOptimization
        /// call.
        /// </summary>
        public virtual void setErrorStreamer(IErrorStreamer ies)
        {
            errorStreamer = ies;
        }

        public virtual void setWarningStreamer(IWarningStreamer iws)
        {
            warningStreamer = iws;
        }

        public virtual void setStatusStreamer(IStatusStreamer iss)
        {
            statusStreamer = iss;
        }

        public virtual void setAutoFilterStreamer(IAutoFilterStreamer iafs)
        {
            autoFilterStreamer = iafs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IErrorStreamer getErrorStreamer()
        {
            // Rebinding on every call keeps the streamer tied to whatever optimization is current,
            // even after setOptimization replaced it.
            this.errorStreamer.setOptimization(this.getOptimization());
            return errorStreamer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IWarningStreamer getWarningStreamer()
        {
            warningStreamer.setOptimization(this.getOptimization());
            return warningStreamer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IStatusStreamer getStatusStreamer()
        {
            statusStreamer.setOptimization(this.getOptimization());
            return statusStreamer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IAutoFilterStreamer getAutoFilterStreamer()
        {
            autoFilterStreamer.setOptimization(this.getOptimization());
            return autoFilterStreamer;
        }

        public virtual IJOptUncaughtExceptionHandler getUncaughtExceptionHandler()
        {
            return exch;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setSlaveUncaughtExceptionHandler(IJOptUncaughtExceptionHandler ijoueh)
        {
            // The given handler is not stored directly; it is passed to a new
            // JOptUncaughtExceptionHandler, which replaces the current one.
            exch = new JOptUncaughtExceptionHandler(ijoueh);
        }

        [Obsolete]
        [Deprecated]
        public virtual void setUncaughtExceptionHandler(IJOptUncaughtExceptionHandler ijoueh)
        {
            // Stores the given handler as is, without the wrapping that
            // setSlaveUncaughtExceptionHandler applies.
            exch = ijoueh;
        }
    }
}
