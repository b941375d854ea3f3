/*
 * Fills the setup with a linear entity arranger, an input-plausibility property provider, and
 * error, status, warning and auto-filter streamers. Each streamer is bound to the optimization and
 * registered on the property provider. The uncaught-exception handler is wired to the error
 * streamer and the optimization only when it has no error streamer yet.
 */
using System.Runtime.CompilerServices;

using com.draravan.jopt.framework.exception.uncaught;
using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.framework.stream.info;
using com.draravan.jopt.framework.stream.info.autofilter;
using IKVM.Attributes;

namespace com.draravan.jopt.framework.body.setup
{
    [SourceFile(null)]
    public class DefaultOptimizationSetup : OptimizationSetupBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DefaultOptimizationSetup()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DefaultOptimizationSetup(IOptimization io) : base(io)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void create()
        {
            // create needs an optimization already set; otherwise getOptimization throws
            // IllegalStateException at the first streamer binding.
            setEntityArranger((IEntityArranger) new LinearEntityArranger());
            setPropertyProvider((IPropertyProvider) new InputPlausibilityPropertyProvider());
            setErrorStreamer((IErrorStreamer) new ErrorStreamer());
            getErrorStreamer().setOptimization(getOptimization());
            setStatusStreamer((IStatusStreamer) new StatusStreamer());
            getStatusStreamer().setOptimization(getOptimization());
            setWarningStreamer((IWarningStreamer) new WarningStreamer());
            getWarningStreamer().setOptimization(getOptimization());
            setAutoFilterStreamer((IAutoFilterStreamer) new AutoFilterStreamer());
            getAutoFilterStreamer().setOptimization(getOptimization());
            // The property provider must be assigned before these calls, because its getter
            // returns the field without a null check.
            getPropertyProvider().setErrorStreamer(getErrorStreamer());
            getPropertyProvider().setStatusStreamer(getStatusStreamer());
            getPropertyProvider().setWarningStreamer(getWarningStreamer());
            getPropertyProvider().setAutoFilterStreamer(getAutoFilterStreamer());
            // A handler that already holds an error streamer keeps it, and attachOptimization is
            // then skipped too.
            if (getUncaughtExceptionHandler().getErrorStreamer() != null)
            {
                return;
            }

            getUncaughtExceptionHandler().setErrorStreamer(getErrorStreamer());
            getUncaughtExceptionHandler().attachOptimization(getOptimization());
        }
    }
}
