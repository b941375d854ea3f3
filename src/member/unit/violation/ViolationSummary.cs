/*
 * Holds one set of violation counts (ints) and penalty costs (doubles) and exposes them through
 * IViolationMetrics getters whose names differ from the fields, for example Position() returns
 * twvCount and Score() returns costDistance. Values come in through the setters, or arise from
 * Combine, which builds a fresh summary from two others, field by field, as first plus or minus
 * second. SumAll folds a list with Combine starting from an all-zero instance, and Subtract gives
 * the difference of two summaries. TotalCost and Describe read only through the interface, so they
 * work on any IViolationMetrics, and toString prints the summary through Describe with threshold
 * 0.
 */
using java.util;

namespace com.draravan.jopt.member.unit.violation {
    /// <summary>
    /// Mutable only through its setters; SumAll, Combine and Subtract never change their arguments
    /// and always return a newly allocated summary.
    /// </summary>
    public sealed class ViolationSummary : java.lang.Object, IViolationMetrics
    {
        /// <summary>
        /// Set by SetNumViolations, read by GetNumViolations, and printed first by Describe under
        /// the label NumViolations.
        /// </summary>
        private int numViolations;

        /// <summary>
        /// Read through ActorRouteCount() and printed as MTV; the count fields below are likewise
        /// reached only through interface getters with unrelated names.
        /// </summary>
        private int mtvCount;

        /// <summary>
        /// Read through Severity() and printed as MDV.
        /// </summary>
        private int mdvCount;

        /// <summary>
        /// Read through Duration() and printed as TYV.
        /// </summary>
        private int tyvCount;

        /// <summary>
        /// Read through Position() and printed as TWV.
        /// </summary>
        private int twvCount;

        /// <summary>
        /// Read through Index() and printed as EARLY.
        /// </summary>
        private int earlyCount;

        /// <summary>
        /// Read through Weight() and printed as LATE.
        /// </summary>
        private int lateCount;

        /// <summary>
        /// Read through Slot() and printed as CMS.
        /// </summary>
        private int cmsCount;

        /// <summary>
        /// Read through Priority() and printed as CAV.
        /// </summary>
        private int cavCount;

        /// <summary>
        /// Read through Penalty() and printed as REL.
        /// </summary>
        private int relCount;

        /// <summary>
        /// Read in this class only by LegacyCode().
        /// </summary>
        private int secondaryCount;

        /// <summary>
        /// Read through Level() and printed as CCC.
        /// </summary>
        private int cccCount;

        /// <summary>
        /// Read through Rank() and printed as CAA.
        /// </summary>
        private int caaCount;

        /// <summary>
        /// Read through Offset(); Describe prints it divided by 3600.0 under LATETIME.
        /// </summary>
        private int lateTimeCount;

        /// <summary>
        /// Read through Limit(); Describe prints it divided by 3600.0 under EARLYTIME.
        /// </summary>
        private int earlyTimeCount;

        /// <summary>
        /// From here down the doubles are costs; each is added into TotalCost and printed by
        /// Describe when nonzero. This one is read through Distance() and labelled Cost Early.
        /// </summary>
        private double costEarly;

        /// <summary>
        /// Read through Cost() and labelled Cost Late.
        /// </summary>
        private double costLate;

        /// <summary>
        /// Read through Time() and labelled Cost Capacity.
        /// </summary>
        private double costCapacity;

        /// <summary>
        /// Read through Amount() and labelled Cost Rel.
        /// </summary>
        private double costRel;

        /// <summary>
        /// Read through Score() and labelled Cost Distance.
        /// </summary>
        private double costDistance;

        private double costMaxRouteDistance;

        private double costMaxRouteTime;

        private double costNodeType;

        private double costPreferredRes;

        private double costRouteTime;

        private double costResourceFixCost;

        private double costCompactInTime;

        private double costCompactInSpace;

        /// <summary>
        /// Read through LegacyCost(); no setter exists for it, so it changes only as the result of
        /// Combine.
        /// </summary>
        private double costIMove;

        private double costStayOut;

        private double costNodeFixCost;

        private double costMiscCost;

        private double costResourceOutOfWork;

        private double costStayOvertime;

        private double costInjectedRestriction;

        private double costUnPreferredRes;

        private double costBannedRes;

        private double costMandatoryRes;

        private double costColorCapacityUsage;

        private double costAfterEndAnchor;

        private double costMissedServiceHours;

        /// <summary>
        /// Read through Minimum() and labelled Cost Pattern Distance.
        /// </summary>
        private double costPatternDistance;


        /// <summary>
        /// Folds the list left to right with Combine in add mode, so the result holds the
        /// field-by-field sums; an empty list yields the all-zero summary from the constructor.
        /// </summary>
        public static IViolationMetrics SumAll(List list) {
            var result = (IViolationMetrics) new ViolationSummary();
            Iterator iterator = list.iterator();
            while (iterator.hasNext())
                result = ViolationSummary.Combine(result, (IViolationMetrics)iterator.next(), true);
            return result;
        }

        /// <summary>
        /// The all-zero state makes a fresh instance the neutral start for SumAll, since adding it
        /// changes nothing; the float literals widen to 0.0 in the double fields.
        /// </summary>
        public ViolationSummary()
        {
            numViolations = 0;
            mtvCount = 0;
            mdvCount = 0;
            tyvCount = 0;
            twvCount = 0;
            earlyCount = 0;
            lateCount = 0;
            cmsCount = 0;
            cavCount = 0;
            relCount = 0;
            secondaryCount = 0;
            cccCount = 0;
            caaCount = 0;
            lateTimeCount = 0;
            earlyTimeCount = 0;
            costEarly = 0f;
            costLate = 0f;
            costCapacity = 0f;
            costRel = 0f;
            costDistance = 0f;
            costMaxRouteDistance = 0f;
            costMaxRouteTime = 0f;
            costNodeType = 0f;
            costPreferredRes = 0f;
            costRouteTime = 0f;
            costResourceFixCost = 0f;
            costCompactInTime = 0f;
            costCompactInSpace = 0f;
            costIMove = 0f;
            costStayOut = 0f;
            costNodeFixCost = 0f;
            costMiscCost = 0f;
            costResourceOutOfWork = 0f;
            costStayOvertime = 0f;
            costInjectedRestriction = 0f;
            costUnPreferredRes = 0f;
            costBannedRes = 0f;
            costMandatoryRes = 0f;
            costColorCapacityUsage = 0f;
            costAfterEndAnchor = 0f;
            costMissedServiceHours = 0f;
            costPatternDistance = 0f;
        }

        /// <summary>
        /// The setters replace the stored value and check nothing, so negative or NaN values pass
        /// straight into TotalCost, Combine and Describe.
        /// </summary>
        public void SetCostRel(double d)
        {
            costRel = d;
        }

        public void SetNumViolations(int i)
        {
            numViolations = i;
        }

        public void SetRelCount(int i)
        {
            relCount = i;
        }

        public void SetCostEarly(double d)
        {
            costEarly = d;
        }

        public void SetMtvCount(int i)
        {
            mtvCount = i;
        }

        public void SetCostLate(double d)
        {
            costLate = d;
        }

        public void SetMdvCount(int i)
        {
            mdvCount = i;
        }

        public void SetCostCapacity(double d)
        {
            costCapacity = d;
        }

        public void SetTyvCount(int i)
        {
            tyvCount = i;
        }

        public void SetTwvCount(int i)
        {
            twvCount = i;
        }

        public void SetCostPatternDistance(double d)
        {
            costPatternDistance = d;
        }

        public void SetCavCount(int i)
        {
            cavCount = i;
        }

        public void SetCostDistance(double d)
        {
            costDistance = d;
        }

        public void SetCostMaxRouteDistance(double d)
        {
            costMaxRouteDistance = d;
        }

        public void SetEarlyCount(int i)
        {
            earlyCount = i;
        }

        public void SetCostMaxRouteTime(double d)
        {
            costMaxRouteTime = d;
        }

        public void SetLateCount(int i)
        {
            lateCount = i;
        }

        public void SetCostNodeType(double d)
        {
            costNodeType = d;
        }

        public void SetCostPreferredRes(double d)
        {
            costPreferredRes = d;
        }

        public void SetSecondaryCount(int i)
        {
            secondaryCount = i;
        }

        public void SetCostRouteTime(double d)
        {
            costRouteTime = d;
        }

        public void SetLateTimeCount(int i)
        {
            lateTimeCount = i;
        }

        public void SetCostResourceFixCost(double d)
        {
            costResourceFixCost = d;
        }

        public void SetEarlyTimeCount(int i)
        {
            earlyTimeCount = i;
        }

        public void SetCostColorCapacityUsage(double d)
        {
            costColorCapacityUsage = d;
        }

        public void SetCccCount(int i)
        {
            cccCount = i;
        }

        public void SetCostAfterEndAnchor(double d)
        {
            costAfterEndAnchor = d;
        }

        public void SetCaaCount(int i)
        {
            caaCount = i;
        }

        public void SetCostMissedServiceHours(double d)
        {
            costMissedServiceHours = d;
        }

        public void SetCmsCount(int i)
        {
            cmsCount = i;
        }

        public void SetCostCompactInTime(double d)
        {
            costCompactInTime = d;
        }

        public void SetCostCompactInSpace(double d)
        {
            costCompactInSpace = d;
        }

        public void SetCostStayOut(double d)
        {
            costStayOut = d;
        }

        public void SetCostNodeFixCost(double d)
        {
            costNodeFixCost = d;
        }

        public void SetCostMiscCost(double d)
        {
            costMiscCost = d;
        }

        public void SetCostResourceOutOfWork(double d)
        {
            costResourceOutOfWork = d;
        }

        public void SetCostStayOvertime(double d)
        {
            costStayOvertime = d;
        }

        public void SetCostInjectedRestriction(double d)
        {
            costInjectedRestriction = d;
        }

        public void SetCostUnPreferredRes(double d)
        {
            costUnPreferredRes = d;
        }

        public void SetCostBannedRes(double d)
        {
            costBannedRes = d;
        }

        public void SetCostMandatoryRes(double d)
        {
            costMandatoryRes = d;
        }

        /// <summary>
        /// Adds the 27 cost getters and leaves out every count; for example costLate 4.0 plus
        /// costEarly 1.5 with all other costs zero gives 5.5.
        /// </summary>
        private static double TotalCost(IViolationMetrics metrics)
        {
            return metrics.Score() + metrics.Minimum() + metrics.Margin() + metrics.Time() + metrics.Amount() + metrics.Cost() + metrics.Distance() + metrics.Quality() + metrics.Load() + metrics.Tolerance() + metrics.Delta() + metrics.Span() + metrics.Extent() + metrics.Volume() + metrics.LegacyDistance() + metrics.Rate() + metrics.LegacyTime() + metrics.LegacyCost() + metrics.Fraction() + metrics.Excess() + metrics.Deficit() + metrics.Gap() + metrics.Surplus() + metrics.Average() + metrics.Total() + metrics.Maximum() + metrics.Ratio();
        }

        /// <summary>
        /// Builds two text lines: counts are included only when strictly above threshold, while
        /// costs are included whenever they are nonzero, regardless of threshold.
        /// </summary>
        private static string Describe(IViolationMetrics metrics, double threshold)
        {
            string text = "";
            // Only the NumViolations entry has no leading comma, so when it is omitted the line
            // starts with the next entry's comma; the line ends with a newline either way.
            text = "" + (!(metrics.GetNumViolations() > threshold) ? "" : new java.lang.StringBuilder("NumViolations: ").append(metrics.GetNumViolations()).toString()) + (!(metrics.Position() > threshold) ? "" : new java.lang.StringBuilder(",TWV: ").append(metrics.Position()).toString()) + (!(metrics.Index() > threshold) ? "" : new java.lang.StringBuilder(",EARLY: ").append(metrics.Index()).toString()) +
                (!(metrics.Limit() > threshold) ? "" : new java.lang.StringBuilder(",EARLYTIME: ").append(metrics.Limit() / 3600.0).toString()) + (!(metrics.Weight() > threshold) ? "" : new java.lang.StringBuilder(",LATE: ").append(metrics.Weight()).toString()) + (!(metrics.Offset() > threshold) ? "" : new java.lang.StringBuilder(",LATETIME: ").append(metrics.Offset() / 3600.0).toString()) +
                (!(metrics.Duration() > threshold) ? "" : new java.lang.StringBuilder(",TYV: ").append(metrics.Duration()).toString()) + (!(metrics.Priority() > threshold) ? "" : new java.lang.StringBuilder(",CAV: ").append(metrics.Priority()).toString()) + (!(metrics.Severity() > threshold) ? "" : new java.lang.StringBuilder(",MDV: ").append(metrics.Severity()).toString()) +
                (!(metrics.ActorRouteCount() > threshold) ? "" : new java.lang.StringBuilder(",MTV: ").append(metrics.ActorRouteCount()).toString()) + (!(metrics.Penalty() > threshold) ? "" : new java.lang.StringBuilder(",REL: ").append(metrics.Penalty()).toString()) + (!(metrics.Level() > threshold) ? "" : new java.lang.StringBuilder(",CCC: ").append(metrics.Level()).toString()) +
                (!(metrics.Rank() > threshold) ? "" : new java.lang.StringBuilder(",CAA: ").append(metrics.Rank()).toString()) + (!(metrics.Slot() > threshold) ? "" : new java.lang.StringBuilder(",CMS: ").append(metrics.Slot()).toString()) + "\n";
            // The total is computed separately and shown only when nonzero, so costs of 2.0 and
            // -2.0 give a total of 0 and hide TotalSum while both parts still print.
            double totalCost = TotalCost(metrics);
            // The labels here follow getter order, not field order, for example Score() prints as
            // Cost Distance and Minimum() as Cost Pattern Distance.
            text = new java.lang.StringBuilder().append(text).append(totalCost == 0f ? "" : new java.lang.StringBuilder("Cost TotalSum: ").append(totalCost).toString()).toString() +
                (metrics.Score() == 0f ? "" : new java.lang.StringBuilder(",Cost Distance: ").append(metrics.Score()).toString()) + (metrics.Minimum() == 0f ? "" : new java.lang.StringBuilder(",Cost Pattern Distance: ").append(metrics.Minimum()).toString()) +
                (metrics.Margin() == 0f ? "" : new java.lang.StringBuilder(",Cost RouteTime: ").append(metrics.Margin()).toString()) + (metrics.Time() == 0f ? "" : new java.lang.StringBuilder(",Cost Capacity: ").append(metrics.Time()).toString()) + (metrics.Amount() == 0f ? "" : new java.lang.StringBuilder(",Cost Rel.: ").append(metrics.Amount()).toString()) + (metrics.Cost() == 0f ? "" : new java.lang.StringBuilder(",Cost Late: ").append(metrics.Cost()).toString()) +
                (metrics.Distance() == 0f ? "" : new java.lang.StringBuilder(",Cost Early: ").append(metrics.Distance()).toString()) + (metrics.Quality() == 0f ? "" : new java.lang.StringBuilder(",Cost MaxRouteDistance: ").append(metrics.Quality()).toString()) +
                (metrics.Load() == 0f ? "" : new java.lang.StringBuilder(",Cost MaxRouteTime: ").append(metrics.Load()).toString()) + (metrics.Tolerance() == 0f ? "" : new java.lang.StringBuilder(",Cost NodeType: ").append(metrics.Tolerance()).toString()) + (metrics.Delta() == 0f ? "" : new java.lang.StringBuilder(",Cost PreferredRes: ").append(metrics.Delta()).toString()) +
                (metrics.Span() == 0f ? "" : new java.lang.StringBuilder(",Cost UnPreferredRes: ").append(metrics.Span()).toString()) + (metrics.Extent() == 0f ? "" : new java.lang.StringBuilder(",Cost MandatoryRes: ").append(metrics.Extent()).toString()) + (metrics.Volume() == 0f ? "" : new java.lang.StringBuilder(",Cost BannedRes: ").append(metrics.Volume()).toString()) +
                (metrics.LegacyDistance() == 0f ? "" : new java.lang.StringBuilder(",Cost ResourceFixCost: ").append(metrics.LegacyDistance()).toString()) + (metrics.Rate() == 0f ? "" : new java.lang.StringBuilder(",Cost CompactInTime: ").append(metrics.Rate()).toString()) + (metrics.LegacyTime() == 0f ? "" : new java.lang.StringBuilder(",Cost CompactInSpace: ").append(metrics.LegacyTime()).toString()) +
                (metrics.LegacyCost() == 0f ? "" : new java.lang.StringBuilder(",Cost IMove: ").append(metrics.LegacyCost()).toString()) + (metrics.Fraction() == 0f ? "" : new java.lang.StringBuilder(",Cost StayOut: ").append(metrics.Fraction()).toString()) + (metrics.Excess() == 0f ? "" : new java.lang.StringBuilder(",Cost NodeFixCost: ").append(metrics.Excess()).toString()) +
                (metrics.Deficit() == 0f ? "" : new java.lang.StringBuilder(",Cost ResourceOutOfWork: ").append(metrics.Deficit()).toString()) + (metrics.Gap() == 0f ? "" : new java.lang.StringBuilder(",Cost StayOvertime: ").append(metrics.Gap()).toString()) + (metrics.Surplus() == 0f ? "" : new java.lang.StringBuilder(",Cost InjectedRestriction: ").append(metrics.Surplus()).toString()) +
                (metrics.Average() == 0f ? "" : new java.lang.StringBuilder(",Cost MiscCost: ").append(metrics.Average()).toString()) + (metrics.Total() == 0f ? "" : new java.lang.StringBuilder(",Cost ColorCapacityUsage: ").append(metrics.Total()).toString()) + (metrics.Maximum() == 0f ? "" : new java.lang.StringBuilder(",Cost AfterEndAnchor: ").append(metrics.Maximum()).toString()) +
                (metrics.Ratio() == 0f ? "" : new java.lang.StringBuilder(",Cost MissedServiceHours: ").append(metrics.Ratio()).toString());
            return text;
        }

        /// <summary>
        /// Computes each carried field as first + sign * second with sign 1 for add and -1
        /// otherwise, writing into a new summary so neither argument changes.
        /// </summary>
        private static IViolationMetrics Combine(IViolationMetrics first, IViolationMetrics second, bool add)
        {
            int sign = 1;
            if (!add)
            {
                sign = -1;
            }
            ViolationSummary result = new ViolationSummary();
            // For example, a NumViolations of 5 in first and 2 in second gives 7 when adding and 3
            // when subtracting; subtracting can produce negative counts.
            result.numViolations = first.GetNumViolations() + sign * second.GetNumViolations();
            result.twvCount = first.Position() + sign * second.Position();
            result.earlyCount = first.Index() + sign * second.Index();
            result.earlyTimeCount = first.Limit() + sign * second.Limit();
            result.lateCount = first.Weight() + sign * second.Weight();
            result.lateTimeCount = first.Offset() + sign * second.Offset();
            result.tyvCount = first.Duration() + sign * second.Duration();
            result.cavCount = first.Priority() + sign * second.Priority();
            result.mdvCount = first.Severity() + sign * second.Severity();
            result.mtvCount = first.ActorRouteCount() + sign * second.ActorRouteCount();
            result.relCount = first.Penalty() + sign * second.Penalty();
            result.cmsCount = first.Slot() + sign * second.Slot();
            result.cccCount = first.Level() + sign * second.Level();
            result.caaCount = first.Rank() + sign * second.Rank();
            // The cost fields use the same formula, with the int sign widened to double, so 10.0
            // minus 2.5 gives 7.5.
            result.costDistance = first.Score() + sign * second.Score();
            result.costPatternDistance = first.Minimum() + sign * second.Minimum();
            result.costRouteTime = first.Margin() + sign * second.Margin();
            result.costCapacity = first.Time() + sign * second.Time();
            result.costRel = first.Amount() + sign * second.Amount();
            result.costLate = first.Cost() + sign * second.Cost();
            result.costEarly = first.Distance() + sign * second.Distance();
            result.costMaxRouteDistance = first.Quality() + sign * second.Quality();
            result.costMaxRouteTime = first.Load() + sign * second.Load();
            result.costNodeType = first.Tolerance() + sign * second.Tolerance();
            result.costPreferredRes = first.Delta() + sign * second.Delta();
            result.costUnPreferredRes = first.Span() + sign * second.Span();
            result.costMandatoryRes = first.Extent() + sign * second.Extent();
            result.costBannedRes = first.Volume() + sign * second.Volume();
            result.costResourceFixCost = first.LegacyDistance() + sign * second.LegacyDistance();
            result.costCompactInTime = first.Rate() + sign * second.Rate();
            result.costCompactInSpace = first.LegacyTime() + sign * second.LegacyTime();
            result.costIMove = first.LegacyCost() + sign * second.LegacyCost();
            result.costStayOut = first.Fraction() + sign * second.Fraction();
            result.costNodeFixCost = first.Excess() + sign * second.Excess();
            result.costResourceOutOfWork = first.Deficit() + sign * second.Deficit();
            result.costStayOvertime = first.Gap() + sign * second.Gap();
            result.costInjectedRestriction = first.Surplus() + sign * second.Surplus();
            result.costMiscCost = first.Average() + sign * second.Average();
            result.costColorCapacityUsage = first.Total() + sign * second.Total();
            result.costAfterEndAnchor = first.Maximum() + sign * second.Maximum();
            result.costMissedServiceHours = first.Ratio() + sign * second.Ratio();
            return result;
        }

        /// <summary>
        /// These getters implement IViolationMetrics and return the stored fields unchanged; the
        /// mapping from getter to field is the one Combine and Describe rely on.
        /// </summary>
        public int ActorRouteCount() 
            => mtvCount;

        public int Severity()
            => mdvCount;

        public int Duration()
            => tyvCount;

        public int Position()
            => twvCount;

        public int Priority()
            => cavCount;

        public int GetNumViolations()
            => numViolations;

        public int Index()
            => earlyCount;

        public int Weight()
            => lateCount;

        public int Penalty()
            => relCount;

        public int LegacyCode()
            => secondaryCount;

        public int Offset()
            => lateTimeCount;

        public int Limit()
            => earlyTimeCount;

        public double Distance()
            => costEarly;

        public double Cost()
            => costLate;

        public double Time()
            => costCapacity;

        public double Amount()
            => costRel;

        public double Minimum()
            => costPatternDistance;

        public double Score()
            => costDistance;

        public double Quality()
            => costMaxRouteDistance;

        public double Load()
            => costMaxRouteTime;

        public double Tolerance()
            => costNodeType;

        public double Delta()
            => costPreferredRes;

        public double Margin()
            => costRouteTime;

        public double LegacyDistance()
            => costResourceFixCost;

        public int Level() 
            => cccCount;

        public double Total()
            => costColorCapacityUsage;

        public int Rank()
            => caaCount;

        public double Maximum()
            => costAfterEndAnchor;

        public int Slot()
            => cmsCount;

        public double Ratio()
            => costMissedServiceHours;

        /// <summary>
        /// Uses threshold 0, so counts print only when positive and negative counts from Subtract
        /// are hidden, while negative costs still print because costs are tested against zero.
        /// </summary>
        public sealed override string toString() {
            return ViolationSummary.Describe(this, 0);
        }

        public double Rate()
            => costCompactInTime;

        public double LegacyTime()
            => costCompactInSpace;

        public double LegacyCost()
            => costIMove;

        public double Fraction()
            => costStayOut;

        public double Excess()
            => costNodeFixCost;

        public double Average()
            => costMiscCost;

        public double Deficit()
            => costResourceOutOfWork;

        public double Gap()
            => costStayOvertime;

        public double Surplus()
            => costInjectedRestriction;

        public double Span()
            => costUnPreferredRes;

        public double Volume()
            => costBannedRes;

        public double Extent()
            => costMandatoryRes;

        /// <summary>
        /// Returns a new summary holding first minus second for each field Combine carries; for
        /// example a first with LATE 3 and a second with LATE 5 gives LATE -2.
        /// </summary>
        public static IViolationMetrics Subtract(IViolationMetrics first, IViolationMetrics second)
        {
            return ViolationSummary.Combine(first, second, false);
        }
    }
}
