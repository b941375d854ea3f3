/*
 * Keeps running per-route totals that are updated as a route is walked: absolute clock time, idle
 * time with separate white-space and induced idle counters, transit time and distance, termination
 * transit time and distance, flex and post-flex usage, and the current load and depot. Most
 * quantities have a set method that overwrites and an add method that accumulates. addCurDistance
 * also appends each leg to a distance list. Subclasses supply productive time, copy and reset, and
 * getTotalRouteTimeSeconds combines the totals. Serialization goes through
 * ikvm.internal.Serialization.
 */
namespace com.draravan.jopt.member.bucket.shared
{
    using com.draravan.jopt.member.unit.pnd.depot.resource;
    using com.draravan.jopt.member.unit.unassign;
    using IKVM.Attributes;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    [Serializable, SourceFile(null), Implements(new string[] { "com.draravan.jopt.member.bucket.shared.IJoinedDetailController" })]
    public abstract class AbstractJoinedDetailController : java.lang.Object, IJoinedDetailController, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface, System.Runtime.Serialization.ISerializable
    {
        // Stream version identifier used by Java serialization when reading a stored instance.
        private const long serialVersionUID = -5832243403156956632L;
        private long currentTime;
        private long idleTime;
        // Counted apart from idleTime: adding here does not change getCurIdleTime, and only
        // idleTime enters getTotalRouteTimeSeconds.
        private long whitSpaceIdleTime;
        private long inducedIdleTime;
        private double distance;
        private long transitTime;
        private double terminationDistance;
        private long terminationTime;
        // Null until setCurVisitorLoad is called; the getter returns this same array, so writes
        // through it change the stored load.
        private double[] curLoad;
        private INodeUnassigner unassignNodeManager;
        // May be negative; the no-argument getter clamps a negative value to 0, while the isLast
        // variant returns it unchanged.
        private long flexTimeUse;
        private long postFlexTimeUse;
        private IResourceDepot curDepot;
        [Signature("Ljava/util/List<Ljava/lang/Double;>;")]
        private java.util.List distances;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void add2Distances(double a)
        {
            this.distances.add(java.lang.Double.valueOf(a));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual long getCurFlexTimeUsage()
        {
            return this.getCurFlexTimeUsage(false);
        }

        // Example: with flexTimeUse at -500, getCurFlexTimeUsage(false) returns 0 and
        // getCurFlexTimeUsage(true) returns -500.
        public virtual long getCurFlexTimeUsage(bool isLast)
        {
            int num = isLast ? 1 : 0;
            if ((num == 0) && (this.flexTimeUse < 0L))
            {
                return 0L;
            }
            return this.flexTimeUse;
        }

        public virtual long getCurIdleTime()
        {
            return this.idleTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual long getCurPostFlexTimeUsage()
        {
            return this.getCurPostFlexTimeUsage(false);
        }

        // Same clamping rule as getCurFlexTimeUsage(bool), applied to postFlexTimeUse.
        public virtual long getCurPostFlexTimeUsage(bool isLast)
        {
            int num = isLast ? 1 : 0;
            if ((num == 0) && (this.postFlexTimeUse < 0L))
            {
                return 0L;
            }
            return this.postFlexTimeUse;
        }

        public virtual long getCurTransitTime()
        {
            return this.transitTime;
        }

        public virtual long getTerminationTransitTime()
        {
            return this.terminationTime;
        }

        // All counters start at zero and there is no depot; curLoad and unassignNodeManager stay
        // null until their setters run, and the distance list starts with room for 40 entries.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AbstractJoinedDetailController()
        {
            this.currentTime = 0L;
            this.idleTime = 0L;
            this.whitSpaceIdleTime = 0L;
            this.inducedIdleTime = 0L;
            this.distance = 0f;
            this.transitTime = 0L;
            this.terminationDistance = 0f;
            this.terminationTime = 0L;
            this.flexTimeUse = 0L;
            this.postFlexTimeUse = 0L;
            this.curDepot = null;
            this.distances = new java.util.ArrayList(40);
        }

        public virtual void addCurAbsoluteClockTime(long t)
        {
            this.currentTime += t;
        }

        public virtual void setCurAbsoluteClockTime(long t)
        {
            this.currentTime = t;
        }

        public virtual long getCurAbsoluteClockTime()
        {
            return this.currentTime;
        }

        public virtual void addCurIdleTime(long t)
        {
            this.idleTime += t;
        }

        public virtual void setCurIdleTime(long t)
        {
            this.idleTime = t;
        }

        public virtual void addCurWhiteSpaceIdleTime(long t)
        {
            this.whitSpaceIdleTime += t;
        }

        public virtual void setCurWhiteSpaceIdleTime(long t)
        {
            this.whitSpaceIdleTime = t;
        }

        public virtual long getCurWhitSpaceIdleTime()
        {
            return this.whitSpaceIdleTime;
        }

        public virtual void addCurInducedIdleTime(long t)
        {
            this.inducedIdleTime += t;
        }

        public virtual void setCurInducedIdleTime(long t)
        {
            this.inducedIdleTime = t;
        }

        public virtual long getCurInducedIdleTime()
        {
            return this.inducedIdleTime;
        }

        public virtual void addCurTransitTime(long t)
        {
            this.transitTime += t;
        }

        public virtual void setCurTransitTime(long t)
        {
            this.transitTime = t;
        }

        public virtual void setCurFlexTimeUsage(long t)
        {
            this.flexTimeUse = t;
        }

        // Stores t as the new value, the same as setCurFlexTimeUsage, so repeated calls do not
        // sum.
        public virtual void addCurFlexTimeUsage(long t)
        {
            this.flexTimeUse = t;
        }

        public virtual void setCurPostFlexTimeUsage(long t)
        {
            this.postFlexTimeUse = t;
        }

        // Stores t as the new value, the same as setCurPostFlexTimeUsage.
        public virtual void addCurPostFlexTimeUsage(long t)
        {
            this.postFlexTimeUse = t;
        }

        // Updates the total and the list together; example: calls with 3.5 and then 2.0 leave
        // distance at 5.5 and the list as [3.5, 2.0].
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addCurDistance(double d)
        {
            this.distance += d;
            this.add2Distances(d);
        }

        // Returns the stored list itself, so changes made by the caller show up in later calls.
        [Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
        public virtual java.util.List getDistances()
        {
            return this.distances;
        }

        // Replaces the total without touching the distance list, so the list's sum can then differ
        // from getCurDistance.
        public virtual void setCurDistance(double d)
        {
            this.distance = (double) d;
        }

        public virtual double getCurDistance()
        {
            return this.distance;
        }

        public virtual void setTerminationTransitDistance(double d)
        {
            this.terminationDistance = (double) d;
        }

        public virtual void setTerminationTransitTime(long t)
        {
            this.terminationTime = t;
        }

        public virtual double getTerminationTransitDistance()
        {
            return this.terminationDistance;
        }

        // Termination distance builds up apart from distance; addCurDistance never changes it.
        public virtual void addTerminationTransitDistance(double d)
        {
            this.terminationDistance += d;
        }

        public virtual void addTerminationTransitTime(long t)
        {
            this.terminationTime += t;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double getTotalRouteTimeSeconds()
        {
            // Times are in milliseconds and the result is in seconds. The transit time already
            // holds the termination transit. Flex usages use the clamped values and are
            // subtracted. Example: idle 2000, transit 5000, productive 3000, flex 1000 and
            // post-flex 0 give 9.
            return (this.getCurIdleTime() + this.getCurTransitTime() + this.getCurProductiveTime() - this.getCurFlexTimeUsage() - this.getCurPostFlexTimeUsage()) / 1000d;
        }

        public virtual double[] getCurVisitorLoad()
        {
            return this.curLoad;
        }

        public virtual void setCurVisitorLoad(double[] darr)
        {
            this.curLoad = darr;
        }

        [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;"), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.Optional getCurResourceDepot()
        {
            // Empty until setCurResourceDepot is given a non-null depot, including right after
            // construction.
            return java.util.Optional.ofNullable(this.curDepot);
        }

        public virtual void setCurResourceDepot(IResourceDepot ird)
        {
            this.curDepot = ird;
        }

        public virtual void setUnassignNodeManager(INodeUnassigner inu)
        {
            this.unassignNodeManager = inu;
        }

        public virtual INodeUnassigner getUnassignNodeManager()
        {
            return this.unassignNodeManager;
        }

        [HideFromJava, System.Security.SecurityCritical]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            ikvm.@internal.Serialization.writeObject(this, info);
        }

        void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
        }

        // Does not run the public constructor's initializations; field values come from
        // ikvm.internal.Serialization.readObject.
        [HideFromJava]
        protected AbstractJoinedDetailController(SerializationInfo info, StreamingContext context)
        {
            ikvm.@internal.Serialization.readObject(this, info);
        }

        // Read by getTotalRouteTimeSeconds and by the route efficiency comparator to get the
        // productive share of route time.
        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract long getCurProductiveTime();
        // Returns a separate controller; how deeply state is copied is up to the subclass.
        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract IJoinedDetailController copy();
        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract void reset();
    }
}
