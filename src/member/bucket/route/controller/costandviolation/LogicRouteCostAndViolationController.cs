/*
 * Holds cost and violation results. These cover an overall cost, many separate cost components and
 * violation counters, free-text constraint violations, IViolation lists keyed by node, and a
 * route-level violation list. Values are written through setters, addCost and the add methods.
 * They are read back one by one or as a ViolationSummary snapshot from getViolationSummary. copy
 * produces a shallow clone, and .NET serialization goes through IKVM's bridge to Java
 * serialization.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.draravan.jopt.member.unit.violation;
using ikvm.@internal;
using IKVM.Attributes;
using java.lang;
using java.util;
using org.apache.logging.log4j;

namespace com.draravan.jopt.member.bucket.route.controller.costandviolation
{
    [System.Serializable]
    [SourceFile(null)]
    [Implements(new string[] { "com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController" })]
    public class LogicRouteCostAndViolationController : Object, ILogicRouteCostAndViolationController, java.io.Serializable.__Interface, Cloneable.__Interface, ISerializable
    {
        // Identifies the serialized form for Java serialization. Changing it makes previously
        // serialized instances unreadable.
        private const long serialVersionUID = -4494796986676463986L;

        [Signature("Ljava/util/List<Ljava/lang/String;>;")]
        private List constraintViolations;
        // The overall cost, overwritten by setCost or summed by addCost. It is kept apart from the
        // component costs below, and no component setter changes it.
        private double cost;
        private int numConstraintViolations;
        // Stored and returned exactly as given. Nothing in this class derives it from the early
        // and late figures.
        private double totalTimeWindowDeviation;
        private int numViolationsRouteTime;
        private int numViolationsRouteDistance;
        private int numViolationsNodeType;
        private int numViolationsNodeTimewindow;
        private int numViolationsRouteCapacity;
        // The early and late fields count violations, while totalEarlyTime and totalLateTime hold
        // summed amounts as ints.
        private int numViolationsNodeTimewindowEarly;
        private int numViolationsNodeTimewindowLate;
        private int numViolationsMissedServiceHours;
        private int numViolationsColorNodeCapacity;
        // Read through getNumViolationsAfterEndAnchor and written through
        // setNumViolationsAterEndAnchor.
        private int numViolationsAterEndAnchor;
        private int numViolationsDailyBreak;
        // Left out of the violation summary, so only its own getter exposes it.
        private int numViolationsUselessUnloadAll;
        private int totalLateTime;
        private int totalEarlyTime;
        private double totalLoadViolationAmount;
        private double costEarly;
        private double costLate;
        private double costMissedServiceHour;
        private double costCapacity;
        private double costDistance;
        private double costRouteDistancePattern;
        private double costMaxRouteDistance;
        private double costMaxRouteTime;
        private double costNodeType;
        private double costPreferredResource;
        private double costBannedResource;
        private double costMandatoryResource;
        private double costTimeCompactness;
        private double costGeoUnclustered;
        private double stayOutFixCost;
        private double nodeFixCost;
        private double miscCost;
        private double costResourceOutOfWork;
        private double costStayOvertime;
        private double costInjectedRestriction;
        private double costRouteTime;
        private double costResourceFixCost;
        private double costUnPreferredResource;
        private double costColorCapacityUsage;
        private double costAfterEndAnchor;
        private int deltaPreferredDayViolations;

        // Maps a key string to that node's violation list. Lists are stored as passed in, not
        // copied.
        [Signature("Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;>;")]
        private Map nodeViolationMap;

        // Violations for the route as a whole. addRouteViolation appends to it, and
        // setRouteViolations replaces it wholesale.
        [Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
        private List routeViolations;

        // Every getter returns its field unchanged and is virtual. That is why getViolationSummary
        // picks up any override in a subclass.
        public virtual double getCostAfterEndAnchor()
        {
            return costAfterEndAnchor;
        }

        public virtual double getCostBannedResource()
        {
            return costBannedResource;
        }

        public virtual double getCostCapacity()
        {
            return costCapacity;
        }

        public virtual double getCostColorCapacityUsage()
        {
            return costColorCapacityUsage;
        }

        public virtual double getCostDistance()
        {
            return costDistance;
        }

        public virtual double getCostEarly()
        {
            return costEarly;
        }

        public virtual double getCostGeoUnclustered()
        {
            return costGeoUnclustered;
        }

        public virtual double getCostInjectedRestriction()
        {
            return costInjectedRestriction;
        }

        public virtual double getCostLate()
        {
            return costLate;
        }

        public virtual double getCostMandatoryResource()
        {
            return costMandatoryResource;
        }

        public virtual double getCostMaxRouteDistance()
        {
            return costMaxRouteDistance;
        }

        public virtual double getCostMaxRouteTime()
        {
            return costMaxRouteTime;
        }

        public virtual double getCostMisc()
        {
            return miscCost;
        }

        public virtual double getCostMissedServiceHour()
        {
            return costMissedServiceHour;
        }

        public virtual double getCostNodeType()
        {
            return costNodeType;
        }

        public virtual double getCostPreferredResource()
        {
            return costPreferredResource;
        }

        public virtual double getCostResourceOutOfWork()
        {
            return costResourceOutOfWork;
        }

        public virtual double getCostRouteDistancePattern()
        {
            return costRouteDistancePattern;
        }

        public virtual double getCostRouteTime()
        {
            return costRouteTime;
        }

        public virtual double getCostStayOvertime()
        {
            return costStayOvertime;
        }

        public virtual double getCostTimeCompactness()
        {
            return costTimeCompactness;
        }

        public virtual double getCostUnPreferredResource()
        {
            return costUnPreferredResource;
        }

        public virtual double getNodeFixCost()
        {
            return nodeFixCost;
        }

        // Set directly by setNumConstraintViolations and never computed from the per-type
        // counters, so it can differ from their sum.
        public virtual int getNumConstraintViolations()
        {
            return numConstraintViolations;
        }

        public virtual int getNumViolationsAfterEndAnchor()
        {
            return numViolationsAterEndAnchor;
        }

        public virtual int getNumViolationsColorNodeCapacity()
        {
            return numViolationsColorNodeCapacity;
        }

        public virtual int getNumViolationsDailyBreak()
        {
            return numViolationsDailyBreak;
        }

        public virtual int getNumViolationsMissedServiceHours()
        {
            return numViolationsMissedServiceHours;
        }

        public virtual int getNumViolationsNodeTimewindow()
        {
            return numViolationsNodeTimewindow;
        }

        public virtual int getNumViolationsNodeTimewindowEarly()
        {
            return numViolationsNodeTimewindowEarly;
        }

        public virtual int getNumViolationsNodeTimewindowLate()
        {
            return numViolationsNodeTimewindowLate;
        }

        public virtual int getNumViolationsNodeType()
        {
            return numViolationsNodeType;
        }

        public virtual int getNumViolationsRouteCapacity()
        {
            return numViolationsRouteCapacity;
        }

        public virtual int getNumViolationsRouteDistance()
        {
            return numViolationsRouteDistance;
        }

        public virtual int getNumViolationsRouteTime()
        {
            return numViolationsRouteTime;
        }

        // Backed by costResourceFixCost, which the summary receives through
        // SetCostResourceFixCost.
        public virtual double getResourceFixCost()
        {
            return costResourceFixCost;
        }

        public virtual double getStayOutFixCost()
        {
            return stayOutFixCost;
        }

        public virtual int getTotalEarlyTime()
        {
            return totalEarlyTime;
        }

        public virtual int getTotalLateTime()
        {
            return totalLateTime;
        }

        // Builds a new ViolationSummary on each call by copying current values through the virtual
        // getters. Later changes to this controller do not reach a summary already returned. The
        // overall cost, total time-window deviation, load violation amount, useless-unload
        // counter, node and route violation lists and constraint messages are not included.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IViolationMetrics getViolationSummary()
        {
            ViolationSummary summary;
            (summary = new ViolationSummary()).SetNumViolations(getNumConstraintViolations());
            summary.SetTwvCount(getNumViolationsNodeTimewindow());
            summary.SetEarlyTimeCount(getTotalEarlyTime());
            summary.SetLateTimeCount(getTotalLateTime());
            summary.SetEarlyCount(getNumViolationsNodeTimewindowEarly());
            summary.SetLateCount(getNumViolationsNodeTimewindowLate());
            summary.SetTyvCount(getNumViolationsNodeType());
            summary.SetCavCount(getNumViolationsRouteCapacity());
            summary.SetMtvCount(getNumViolationsRouteTime());
            summary.SetMdvCount(getNumViolationsRouteDistance());
            // Daily-break violations go into the summary's secondary count.
            summary.SetSecondaryCount(getNumViolationsDailyBreak());
            summary.SetCccCount(getNumViolationsColorNodeCapacity());
            summary.SetCaaCount(getNumViolationsAfterEndAnchor());
            summary.SetCmsCount(getNumViolationsMissedServiceHours());
            summary.SetCostDistance(getCostDistance());
            summary.SetCostPatternDistance(getCostRouteDistancePattern());
            summary.SetCostCapacity(getCostCapacity());
            summary.SetCostLate(getCostLate());
            summary.SetCostEarly(getCostEarly());
            summary.SetCostMaxRouteDistance(getCostMaxRouteDistance());
            summary.SetCostMaxRouteTime(getCostMaxRouteTime());
            summary.SetCostNodeType(getCostNodeType());
            summary.SetCostPreferredRes(getCostPreferredResource());
            summary.SetCostRouteTime(getCostRouteTime());
            summary.SetCostResourceFixCost(getResourceFixCost());
            // Time compactness and geo-unclustered costs map to the summary's compact-in-time and
            // compact-in-space setters.
            summary.SetCostCompactInTime(getCostTimeCompactness());
            summary.SetCostCompactInSpace(getCostGeoUnclustered());
            summary.SetCostStayOut(getStayOutFixCost());
            summary.SetCostNodeFixCost(getNodeFixCost());
            summary.SetCostMiscCost(getCostMisc());
            summary.SetCostResourceOutOfWork(getCostResourceOutOfWork());
            summary.SetCostStayOvertime(getCostStayOvertime());
            summary.SetCostInjectedRestriction(getCostInjectedRestriction());
            summary.SetCostUnPreferredRes(getCostUnPreferredResource());
            summary.SetCostBannedRes(getCostBannedResource());
            summary.SetCostMandatoryRes(getCostMandatoryResource());
            summary.SetCostColorCapacityUsage(getCostColorCapacityUsage());
            summary.SetCostAfterEndAnchor(getCostAfterEndAnchor());
            summary.SetCostMissedServiceHours(getCostMissedServiceHour());
            return summary;
        }

        // Zeroes every counter and component cost explicitly, and the float literals widen to
        // exact double zeros. The overall cost, constraint-violation count and time-window
        // deviation keep their default of 0, and the constraint-violation list stays null. Route
        // violations start in an empty list with initial capacity 10.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LogicRouteCostAndViolationController()
        {
            numViolationsRouteTime = 0;
            numViolationsRouteDistance = 0;
            numViolationsNodeType = 0;
            numViolationsNodeTimewindow = 0;
            numViolationsRouteCapacity = 0;
            numViolationsNodeTimewindowEarly = 0;
            numViolationsNodeTimewindowLate = 0;
            numViolationsMissedServiceHours = 0;
            numViolationsColorNodeCapacity = 0;
            numViolationsAterEndAnchor = 0;
            numViolationsDailyBreak = 0;
            numViolationsUselessUnloadAll = 0;
            totalLateTime = 0;
            totalEarlyTime = 0;
            totalLoadViolationAmount = 0f;
            costEarly = 0f;
            costLate = 0f;
            costMissedServiceHour = 0f;
            costCapacity = 0f;
            costDistance = 0f;
            costRouteDistancePattern = 0f;
            costMaxRouteDistance = 0f;
            costMaxRouteTime = 0f;
            costNodeType = 0f;
            costPreferredResource = 0f;
            costBannedResource = 0f;
            costMandatoryResource = 0f;
            costTimeCompactness = 0f;
            costGeoUnclustered = 0f;
            stayOutFixCost = 0f;
            nodeFixCost = 0f;
            miscCost = 0f;
            costResourceOutOfWork = 0f;
            costStayOvertime = 0f;
            costInjectedRestriction = 0f;
            costRouteTime = 0f;
            costResourceFixCost = 0f;
            costUnPreferredResource = 0f;
            costColorCapacityUsage = 0f;
            costAfterEndAnchor = 0f;
            deltaPreferredDayViolations = 0;
            nodeViolationMap = new HashMap();
            routeViolations = new ArrayList(10);
        }

        // HashMap.get returns null for a key with no entry, so callers get null rather than an
        // empty list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
        public virtual List getNodeViolations(string str)
        {
            return (List)nodeViolationMap.get(str);
        }

        [Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;>;")]
        public virtual Map getNodeViolationMap()
        {
            return nodeViolationMap;
        }

        // Replaces the map by reference, so the caller's map and this controller then share
        // entries. A null map makes later node lookups and puts throw.
        [Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;>;)V")]
        public virtual void setNodeViolationMap(Map m)
        {
            nodeViolationMap = m;
        }

        // put replaces any list already stored under the same key rather than merging the two.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;Ljava/lang/String;)V")]
        public virtual void setNodeViolations(List l, string str)
        {
            nodeViolationMap.put(str, l);
        }

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;)V")]
        public virtual void setRouteViolations(List l)
        {
            routeViolations = l;
        }

        // Appends to whichever list is current, so after setRouteViolations the caller's own list
        // receives the addition.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addRouteViolation(IViolation iv)
        {
            routeViolations.add((object)iv);
        }

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
        public virtual List getRouteViolations()
        {
            return routeViolations;
        }

        // setCost overwrites the total while addCost adds to it. For example, setCost(10) followed
        // by addCost(2.5) leaves 12.5.
        public virtual void setCost(double d)
        {
            cost = (double)d;
        }

        public virtual double getCost()
        {
            return cost;
        }

        public virtual void addCost(double d)
        {
            cost += (double)d;
        }

        // Stores the count as given, and nothing else here updates it.
        public virtual void setNumConstraintViolations(int i)
        {
            numConstraintViolations = i;
        }

        public virtual void setTotalTimeWindowDeviation(double d)
        {
            totalTimeWindowDeviation = (double)d;
        }

        public virtual double getTotalTimeWindowDeviation()
        {
            return totalTimeWindowDeviation;
        }

        // Creates the list on first use, so getConstraintViolations returns null until a message
        // is added or a list is set.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addConstraintViolation(string str)
        {
            if (constraintViolations == null)
            {
                constraintViolations = new ArrayList();
            }
            constraintViolations.add(str);
        }

        [Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
        public virtual void setConstraintViolations(List l)
        {
            constraintViolations = l;
        }

        [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        public virtual List getConstraintViolations()
        {
            return constraintViolations;
        }

        public virtual void setNumViolationsRouteTime(int i)
        {
            numViolationsRouteTime = i;
        }

        public virtual void setNumViolationsRouteDistance(int i)
        {
            numViolationsRouteDistance = i;
        }

        public virtual void setNumViolationsNodeType(int i)
        {
            numViolationsNodeType = i;
        }

        public virtual void setNumViolationsNodeTimewindow(int i)
        {
            numViolationsNodeTimewindow = i;
        }

        public virtual void setNumViolationsRouteCapacity(int i)
        {
            numViolationsRouteCapacity = i;
        }

        // This counter is cleared by resetViolationCounter but does not appear in the violation
        // summary.
        public virtual void setNumViolationsUselessUnloadAll(int i)
        {
            numViolationsUselessUnloadAll = i;
        }

        public virtual int getNumViolationsUselessUnloadAll()
        {
            return numViolationsUselessUnloadAll;
        }

        public virtual void setNumViolationsNodeTimewindowEarly(int i)
        {
            numViolationsNodeTimewindowEarly = i;
        }

        public virtual void setNumViolationsNodeTimewindowLate(int i)
        {
            numViolationsNodeTimewindowLate = i;
        }

        public virtual void setNumViolationsMissedServiceHours(int i)
        {
            numViolationsMissedServiceHours = i;
        }

        public virtual void setNumViolationsColorNodeCapacity(int i)
        {
            numViolationsColorNodeCapacity = i;
        }

        public virtual void setNumViolationsAterEndAnchor(int i)
        {
            numViolationsAterEndAnchor = i;
        }

        public virtual void setNumViolationsDailyBreak(int i)
        {
            numViolationsDailyBreak = i;
        }

        public virtual void setTotalLateTime(int i)
        {
            totalLateTime = i;
        }

        public virtual void setTotalEarlyTime(int i)
        {
            totalEarlyTime = i;
        }

        // Exposed only through its own getter and not copied into the summary.
        public virtual void setTotalLoadViolationAmount(double d)
        {
            totalLoadViolationAmount = (double)d;
        }

        public virtual double getTotalLoadViolationAmount()
        {
            return totalLoadViolationAmount;
        }

        // Each component setter only stores its value and leaves the overall cost untouched. The
        // figures reach callers individually or through getViolationSummary.
        public virtual void setCostEarly(double d)
        {
            costEarly = (double)d;
        }

        public virtual void setCostLate(double d)
        {
            costLate = (double)d;
        }

        public virtual void setCostMissedServiceHour(double d)
        {
            costMissedServiceHour = (double)d;
        }

        public virtual void setCostCapacity(double d)
        {
            costCapacity = (double)d;
        }

        public virtual void setCostDistance(double d)
        {
            costDistance = (double)d;
        }

        public virtual void setCostRouteDistancePattern(double d)
        {
            costRouteDistancePattern = (double)d;
        }

        public virtual void setCostRouteTime(double d)
        {
            costRouteTime = (double)d;
        }

        public virtual void setResourceFixCost(double d)
        {
            costResourceFixCost = (double)d;
        }

        public virtual void setCostMaxRouteDistance(double d)
        {
            costMaxRouteDistance = (double)d;
        }

        public virtual void setCostMaxRouteTime(double d)
        {
            costMaxRouteTime = (double)d;
        }

        public virtual void setCostNodeType(double d)
        {
            costNodeType = (double)d;
        }

        public virtual void setCostUnPreferredResource(double d)
        {
            costUnPreferredResource = (double)d;
        }

        public virtual void setCostPreferredResource(double d)
        {
            costPreferredResource = (double)d;
        }

        public virtual void setCostBannedResource(double d)
        {
            costBannedResource = (double)d;
        }

        public virtual void setCostMandatoryResource(double d)
        {
            costMandatoryResource = (double)d;
        }

        public virtual void setCostTimeCompactness(double d)
        {
            costTimeCompactness = (double)d;
        }

        public virtual void setCostGeoUnclustered(double d)
        {
            costGeoUnclustered = (double)d;
        }

        public virtual void setStayOutFixCost(double d)
        {
            stayOutFixCost = (double)d;
        }

        public virtual void setNodeFixCost(double d)
        {
            nodeFixCost = (double)d;
        }

        public virtual void setCostMisc(double d)
        {
            miscCost = (double)d;
        }

        public virtual void setCostResourceOutOfWork(double d)
        {
            costResourceOutOfWork = (double)d;
        }

        public virtual void setCostStayOvertime(double d)
        {
            costStayOvertime = (double)d;
        }

        public virtual void setCostInjectedRestriction(double d)
        {
            costInjectedRestriction = (double)d;
        }

        public virtual void setCostColorCapacityUsage(double d)
        {
            costColorCapacityUsage = (double)d;
        }

        public virtual void setCostAfterEndAnchor(double d)
        {
            costAfterEndAnchor = (double)d;
        }

        // Renders the ViolationSummary from getViolationSummary, so the text reflects only the
        // summarized fields.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return Object.instancehelper_toString(getViolationSummary());
        }

        // Zeroes only the route time, route distance, node type, node time window, route capacity,
        // useless-unload and missed-service-hour counters, plus deltaPreferredDayViolations. The
        // early, late, color-capacity, after-end-anchor and daily-break counters keep their
        // values. So do the total violation count, the early and late time totals, and every cost.
        public virtual void resetViolationCounter()
        {
            numViolationsRouteTime = 0;
            numViolationsRouteDistance = 0;
            numViolationsNodeType = 0;
            numViolationsNodeTimewindow = 0;
            numViolationsRouteCapacity = 0;
            numViolationsUselessUnloadAll = 0;
            numViolationsMissedServiceHours = 0;
            deltaPreferredDayViolations = 0;
        }

        public virtual void resetCosts()
        {
        }

        // Object.clone makes a shallow field-by-field copy. Numbers are duplicated, but the node
        // map, route list and constraint list are shared with the original, so adding a violation
        // through one shows up in the other. On CloneNotSupportedException it logs an error and
        // returns null.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ILogicRouteCostAndViolationController copy()
        {
            try
            {
                return (ILogicRouteCostAndViolationController)base.clone();
            }
            catch (CloneNotSupportedException e)
            {
                // Logs the exception's cause rather than the exception itself, so the logged
                // throwable may be null.
                LogManager.getLogger(ClassLiteral<LogicRouteCostAndViolationController>.Value).error("LogicRouteCostViolationController was not copied succesfully!", e.getCause());
                return null;
            }
        }

        // Hands the object to IKVM's serialization bridge, which writes its fields in Java
        // serialization form into the .NET SerializationInfo.
        [HideFromJava]
        [System.Security.SecurityCritical]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            Serialization.writeObject(this, info);
        }

        // Explicit interface implementation that forwards to the protected virtual method, so
        // subclasses can extend what is written.
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            GetObjectData(info, context);
        }

        // Deserialization constructor that restores fields through the same bridge. The regular
        // constructor's field setup does not run here, so every value comes from the stream.
        [HideFromJava]
        protected LogicRouteCostAndViolationController(SerializationInfo info, StreamingContext context)
        {
            Serialization.readObject(this, info);
        }
    }
}
