/*
 * Wraps conversion between export targets, optimization configs and optimizations, and tracks how
 * much duration and distance a single route has used against its limits. The static methods map
 * each conversion failure to a ConvertException. CreateOptimization asks the manifest for a fresh
 * optimization and then runs ApplyConfig on it. Each instance takes its limits from working hours,
 * or from the resource when the working hours give a negative value. TryAccept and Remove keep the
 * running totals in step as edges are added or taken away, and TryAccept checks the remaining
 * capacity, scaled by a tolerance percentage, before accepting.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.config.convert.ConfigMapping;
using com.draravan.jopt.config.types;
using com.draravan.jopt.config.types.ext;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.Elements;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using IKVM.Attributes;
using ikvm.lang;
using java.lang;
using java.util;
using java.util.function;

namespace com.draravan.jopt.config.convert
{
    [SourceFile(null)]
    public class RouteBudget : java.lang.Object
    {
        /// <summary>
        /// Read only in the constructor to derive the two limits.
        /// </summary>
        private IWorkingHours workingHours;
        private double maxDurationSeconds = 0.0;
        private double maxDistanceMeters = 0.0;
        /// <summary>
        /// Running totals, raised by TryAccept and lowered by Remove.
        /// </summary>
        private double usedDuration = 0.0;
        private double usedDistance = 0.0;
        /// <summary>
        /// Scale the remaining capacity before a check: 60 lets one visit use at most 60% of the
        /// seconds left, while 200 lets one leg be up to twice the metres left.
        /// </summary>
        private double durationTolerancePercent = 60.0;
        private double distanceTolerancePercent = 200.0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {"com.draravan.jopt.config.convert.ConvertException"})]
        [Signature("<O::Lcom/draravan/jopt/framework/body/IOptimization;E:Ljava/lang/Object;>(Lcom/draravan/jopt/config/convert/ExportTarget<TO;>;Lcom/draravan/jopt/config/types/ext/IConfigExtensionManifest<TO;TE;>;Z)Lcom/draravan/jopt/config/types/OptimizationConfig<TE;>;")]
        public static OptimizationConfig CreateConfig(ExportTarget et, IConfigExtensionManifest icem, bool b)
        {
            try
            {
                // The mapper turns the error list from a failed mapping into a ConvertException,
                // so orThrow only returns a valid config.
                return (OptimizationConfig) OptimizationConfigMapper.ToOptimizationConfig(et, icem, b).orThrow(new ConvertExceptionMapper());
            }
            catch (IllegalConfigException ex)
            {
                // An IllegalConfigException is rethrown as a ConvertException that carries only
                // its message, so callers handle the single declared exception type.
                ConvertException.ResetStatics();
                string str = Throwable.instancehelper_getMessage(ex);
                throw new ConvertException(str);
            }
        }

        /// <summary>
        /// Builds an initializer from the config and manifest, mapping failures to
        /// ConvertException, then runs it against the given optimization, which is changed in
        /// place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {"com.draravan.jopt.config.convert.ConvertException"})]
        [Signature("<O::Lcom/draravan/jopt/framework/body/IOptimization;E:Ljava/lang/Object;>(TO;Lcom/draravan/jopt/config/types/OptimizationConfig<TE;>;Lcom/draravan/jopt/config/types/ext/IConfigExtensionManifest<TO;TE;>;)V")]
        public static void ApplyConfig(IOptimization io, OptimizationConfig oc, IConfigExtensionManifest icem)
        {
            ((Consumer) ConfigConverter.ToOptimizationInitializer(oc, icem).orThrow(new ConvertExceptionMapper())).accept(io);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private RouteBudget() { }

        /// <summary>
        /// An empty Optional from the manifest ends in a ConvertException rather than a null
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {"com.draravan.jopt.config.convert.ConvertException"})]
        [Signature("<O::Lcom/draravan/jopt/framework/body/IOptimization;E:Ljava/lang/Object;>(Lcom/draravan/jopt/config/types/OptimizationConfig<TE;>;Lcom/draravan/jopt/config/types/ext/IConfigExtensionManifest<TO;TE;>;)TO;")]
        public static IOptimization CreateOptimization(OptimizationConfig oc, IConfigExtensionManifest icem)
        {
            Optional created = icem.newOptimization();
            if (created.isPresent())
            {
                IOptimization io = (IOptimization) created.get();
                ApplyConfig(io, oc, icem);
                return io;
            }
            throw new ConvertException("Cannot create new Optimization from Manifest, 'newOptimization' in Manifest returned Optional.empty.");
        }

        /// <summary>
        /// Same as the three-argument overload with the flag set to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {"com.draravan.jopt.config.convert.ConvertException"})]
        [Signature("<O::Lcom/draravan/jopt/framework/body/IOptimization;E:Ljava/lang/Object;>(Lcom/draravan/jopt/config/convert/ExportTarget<TO;>;Lcom/draravan/jopt/config/types/ext/IConfigExtensionManifest<TO;TE;>;)Lcom/draravan/jopt/config/types/OptimizationConfig<TE;>;")]
        public static OptimizationConfig CreateConfig(ExportTarget et, IConfigExtensionManifest icem)
        {
            return CreateConfig(et, icem, false);
        }

        /// <summary>
        /// Raw seconds left, with no tolerance applied; this goes negative after forced accepts
        /// push the total past the limit.
        /// </summary>
        public virtual double RemainingSeconds()
        {
            return maxDurationSeconds - usedDuration;
        }
        
        /// <summary>
        /// A negative working-hours value falls back to the resource, which must be an
        /// IBasicResource or the cast throws. Example: 8 hours gives 28800 s; -1 with a resource
        /// value of 10 gives 36000 s; 120 km gives 120000 m.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteBudget(IResource ir, IWorkingHours iwh)
        {
            workingHours = iwh;
            double digit = (double) workingHours.getMaxHours();
            double n = digit;
            if ((double) digit < 0.0)
            {
                n = (double) ((IBasicResource) ir).getMaxHours();
            }
            maxDurationSeconds = (double) (n * (double)3600);
            double digit2 = (double) workingHours.getMaxDistanceKm();
            double n2 = digit2;
            if ((double) digit2 < 0.0)
            {
                n2 = (double) ((IBasicResource) ir).getMaxDistance();
            }
            maxDistanceMeters = (double) (n2 * (double)1000);
        }

        /// <summary>
        /// Only the node's base visit duration counts toward the duration total; the edge
        /// contributes only its distance. Non-node elements are refused and leave the totals
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool TryAccept(ElementEdge edge, bool force)
        {
            if (!(edge.GetElement() is INode))
            {
                return false;
            }
            INode node = (INode) edge.GetElement();
            bool fitsDuration = FitsDuration(edge);
            bool fitsDistance = FitsDistance(edge);
            // && binds tighter than ||, so force alone is enough to accept the edge, even past
            // either limit.
            if (fitsDuration && fitsDistance || force)
            {
                usedDuration = (double) (usedDuration + node.getBaseVisitDuration());
                usedDistance = (double) (usedDistance + edge.GetDistance());
                return true;
            }
            return false;
        }

        /// <summary>
        /// Undoes TryAccept's additions without checking that this edge was ever accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Remove(ElementEdge edge)
        {
            if (!(edge.GetElement() is INode))
            {
                return false;
            }
            INode node = (INode) edge.GetElement();
            usedDuration = (double) (usedDuration - node.getBaseVisitDuration());
            usedDistance = (double) (usedDistance - edge.GetDistance());
            // Totals under 0.1 snap to zero. This absorbs floating-point drift after matched add
            // and remove pairs and keeps the totals from going slightly negative.
            if (usedDuration < 0.1)
            {
                usedDuration = 0.0;
            }
            if (usedDistance < 0.1)
            {
                usedDistance = 0.0;
            }
            return true;
        }

        /// <summary>
        /// Example: a limit of 28800 with 18800 used gives (10000 × 60) / 100 = 6000, so a 7000 s
        /// visit is refused. The cast relies on TryAccept having checked for INode first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool FitsDuration(ElementEdge edge)
        {
            INode node = (INode) edge.GetElement();
            double limit = (double) ((maxDurationSeconds - usedDuration) * durationTolerancePercent / 100.0);
            if (node.getBaseVisitDuration() > limit)
            {
                return false;
            }
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool FitsDistance(ElementEdge edge)
        {
            // Example: a limit of 100000 with 90000 used gives 20000, so a 15000 m leg fits
            // despite the 10000 m left. Once the total passes the limit, the bound goes negative
            // and any positive distance is refused.
            double limit = (double) ((maxDistanceMeters - usedDistance) * distanceTolerancePercent / 100.0);
            if (edge.GetDistance() > limit)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Function handed to orThrow, which turns the error list into the exception to throw.
        /// </summary>
        [SourceFile(null)]
        [Implements(new string[] {"java.util.function.Function"})]
        private sealed class ConvertExceptionMapper : java.lang.Object, Function
        {
            public object apply(object h)
            {
                return new ConvertException((List) h);
            }

            // compose and andThen use the interface's default behaviour.
            public Function compose(Function h)
            {
                return Function.__DefaultMethods.compose(this, h);
            }
            
            public Function andThen(Function h)
            {
                return Function.__DefaultMethods.andThen(this, h);
            }
        }
    }
}
