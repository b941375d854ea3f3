/*
 * Reworks the routes of an entity in two ways. The first ily overload applies a ReversalOperator
 * to every route through ImproveAllRoutes, round after round, until a round reports no success or
 * 10000 rounds have run. The second overload runs ten rounds of b, snapshots the entity after each
 * round and returns the cheapest snapshot. Each round of b scores the routes with RouteScore,
 * strips the tail nodes of the routes at or above the average score, and hands the freed nodes to
 * the third overload, which places them again through a ReassignPointFinder. The nested classes
 * wrap the static helpers as java.util.function objects for the stream calls.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.firstentitycreation.reassign;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.revision.@operator.a;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.logging.log4j;

namespace com.draravan.jopt.revision.algorithm.TwoOpt
{
    public partial class RouteImprover : Object
    {
        /// <summary>
        /// Shared debug logger, set in the static constructor before any method can run.
        /// </summary>
        private static global::org.apache.logging.log4j.Logger logger;

        /// <summary>
        /// Orders RouteScore objects by score, lowest first; created once in the static
        /// constructor.
        /// </summary>
        private static global::java.util.Comparator ascendingScoreOrder;

        /// <summary>
        /// Orders RouteScore objects highest score first; b sorts with it so that the routes it
        /// strips are visited worst-first.
        /// </summary>
        private static global::java.util.Comparator descendingScoreOrder;

        /// <summary>
        /// Runs reversal rounds over all routes until a round has no success. The ReversalOperator
        /// is built once from the cost assessor and reused for every round. Each round passes a
        /// limit of 100 to ImproveAllRoutes. Because the loop stops after 10000 rounds, a rule that
        /// keeps returning true for some route ends at that point rather than running on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ily(
            global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca,
            global::com.draravan.jopt.member.bucket.entity.IEntity ie,
            int i)
        {
            global::com.draravan.jopt.revision.@operator.a.ReversalOperator reversalOperator = new global::com.draravan.jopt.revision.@operator.a.ReversalOperator(ieca);
            RouteImprover.logger.debug((object)"Performing 2Opt to improve constructed routes (Post fast injection).");
            // The log text below repeats the bound of 10000, so the loop bound and the message
            // must be changed together.
            for (int index = 0; index < 10000; ++index)
            {
                RouteImprover.logger.debug((object)new StringBuilder("Improving routes: Step ").append(index).append(" from 10000").toString());
                // num is the number of route indices for which the rule's CanRemove returned true
                // in this round; an entity with no routes gives 0.
                int num = RouteImprover.ImproveAllRoutes(ie, (global::com.draravan.jopt.revision.@operator.a.IOperatorRule)reversalOperator, 100);
                RouteImprover.logger.debug((object)new StringBuilder("Improved routes ").append(num).toString());
                // A round with zero successes ends the loop early; rounds returning 3, 1 and then
                // 0 stop the loop on the third.
                if (num == 0)
                    break;
            }
        }

        /// <summary>
        /// Runs ten reassignment rounds on ie itself and returns the best of eleven candidates. The
        /// candidates are the copy() taken before any round plus the copy() taken after each round,
        /// and every one is assessed. The input entity is changed in place by b and is left as it
        /// stands after the tenth round, which is not necessarily the entity returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.member.bucket.entity.IEntity ily(
            global::com.draravan.jopt.member.bucket.entity.IEntity ie,
            global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca,
            global::com.draravan.jopt.member.unit.unassign.INodeUnassigner inu,
            global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder reassignPointFinder)
        {
            ArrayList arrayList = new ArrayList();
            // The starting state is captured and assessed before b changes ie, so the input state
            // stays among the candidates.
            global::com.draravan.jopt.member.bucket.entity.IEntity ie1 = ie.copy();
            ieca.assess(ie1, true);
            ((List)arrayList).add((object)ie1);
            global::com.draravan.jopt.member.bucket.entity.IEntity ie2 = ie;
            // Each round works on the result of the previous one, because ie2 stays the same
            // object throughout.
            for (int index = 0; index < 10; ++index)
            {
                RouteImprover.b(ie2, ieca, inu, reassignPointFinder);
                // The snapshot is taken and assessed after each round, so its cost reflects that
                // round's reassignment.
                global::com.draravan.jopt.member.bucket.entity.IEntity ie3 = ie2.copy();
                ((List)arrayList).add((object)ie3);
                ieca.assess(ie3, true);
            }
            // Collections.sort is stable, so among candidates that compare equal the earliest one
            // ends up first, and that may be the pre-round snapshot.
            Collections.sort((List)arrayList, global::com.draravan.jopt.member.bucket.entity.EntityComparers.AscendingJoinedCost);
            // The list always holds eleven entries here, so get(0) has an element to return.
            return (global::com.draravan.jopt.member.bucket.entity.IEntity)((List)arrayList).get(0);
        }

        /// <summary>
        /// Places every INode in nodes into ie through the finder, one at a time in the set's
        /// iteration order; members that are not INode are skipped. forceAssign only selects which
        /// flag ReassignNode receives: true through ForceAssignNodeConsumer, false through
        /// AssignNodeConsumer. Each member is cast to IOptimizationElement before the type test, so
        /// the set must hold only such elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ily(
            global::com.draravan.jopt.member.bucket.entity.IEntity ie,
            global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca,
            global::com.draravan.jopt.member.unit.unassign.INodeUnassigner inu,
            global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder reassignPointFinder,
            Set nodes,
            bool forceAssign)
        {
            // The flag is turned into 1 or 0 and tested against 0 below, which acts the same as
            // branching on forceAssign.
            int num = forceAssign ? 1 : 0;
            // The logged count covers the whole set, including any non-node members that are
            // filtered out afterwards.
            RouteImprover.logger.debug((object)new StringBuilder("Trying to assign ").append(nodes.size()).append(" nodes.").toString());
            if (num != 0)
                ((Collection)nodes).stream().filter((Predicate)new RouteImprover.IsNodeElementB()).forEach((Consumer)new RouteImprover.ForceAssignNodeConsumer(reassignPointFinder, ie, ieca, inu));
            else
                ((Collection)nodes).stream().filter((Predicate)new RouteImprover.IsNodeElementC()).forEach((Consumer)new RouteImprover.AssignNodeConsumer(reassignPointFinder, ie, ieca, inu));
        }

        /// <summary>
        /// One reassignment round: the routes are scored by average cost per element, and every
        /// route scoring at or above the average gives up its tail elements (worst route first);
        /// the freed nodes are then placed again through the finder.
        /// </summary>
        private static void b(
            global::com.draravan.jopt.member.bucket.entity.IEntity ie,
            global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca,
            global::com.draravan.jopt.member.unit.unassign.INodeUnassigner inu,
            global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder reassignPointFinder)
        {
            // Costs must be current before the RouteScore objects are built, because each score
            // reads the route cost once, in its constructor.
            ieca.assess(ie, true);
            List scores = (List)((Collection)ie.getRoutes()).stream().map((Function)new RouteImprover.RouteToScore()).collect(Collectors.toList());
            // Descending order makes the loop below visit the highest-scoring route first, so that
            // route's tail nodes are added to freed first and placed again first.
            Collections.sort(scores, RouteImprover.descendingScoreOrder);
            // Average of the scores, or 0.0 when the entity has no routes. For example, scores 30,
            // 20 and 10 give 20, so the routes scoring 30 and 20 are stripped. With finite scores
            // the highest is not below the mean, so at least one route qualifies whenever there
            // are routes.
            double average = ((Collection)scores).stream().mapToDouble((ToDoubleFunction)new RouteImprover.ScoreToDouble()).average().orElse(0.0);
            // LinkedHashSet keeps insertion order for the placement pass, and a node offered twice
            // is kept once.
            LinkedHashSet freed = new LinkedHashSet();
            // The qualifying routes are collected into a list first, so the threshold applies to
            // the scores computed above and not to costs changed by the removals.
            for (Iterator iterator = ((List)((Collection)scores).stream().filter((Predicate)new RouteImprover.ScoreAtLeast(average)).collect(Collectors.toList())).iterator(); iterator.hasNext();)
            {
                RouteScore score = (RouteScore)iterator.next();
                // GetTailElements yields the last two to four optimizable elements, or none for
                // short routes. Only INode elements are kept, and they are collected into a
                // separate list rather than passed on as the tail view itself.
                List tail = (List)((Collection)score.GetTailElements()).stream().filter((Predicate)new RouteImprover.IsNodeElementA()).collect(Collectors.toList());
                // A route whose tail is empty or holds no nodes is left untouched and is not
                // flagged.
                if (!tail.isEmpty())
                {
                    score.GetRoute().removeAllFromOptimizableElements(tail);
                    // The route and, after the loop, the entity are flagged as unassessed before
                    // the next assess call.
                    score.GetRoute().setIsUnassessed(true);
                    freed.addAll(tail);
                }
            }
            ie.setIsUnassessed(true);
            // Reassessing after the removals gives the finder costs for the shortened routes
            // before any node is placed back.
            ieca.assess(ie, true);
            // forceAssign is false here, so each freed node goes through AssignNode.
            RouteImprover.ily(ie, ieca, inu, reassignPointFinder, (Set)freed, false);
        }

        /// <summary>
        /// The test is inclusive: a route scoring exactly the average qualifies, so when every
        /// route has the same score all of them are stripped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasScoreAtLeast(double threshold, RouteScore score) => score.GetScore() >= threshold;

        /// <summary>
        /// Places one element through the finder with the force flag false; the element must be an
        /// INode or the cast fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AssignNode(
            global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder reassignPointFinder,
            global::com.draravan.jopt.member.bucket.entity.IEntity entity,
            global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor,
            global::com.draravan.jopt.member.unit.unassign.INodeUnassigner nodeUnassigner,
            IOptimizationElement element)
        {
            reassignPointFinder.ReassignNode(entity, (global::com.draravan.jopt.member.unit.node.INode)element, costAssessor, nodeUnassigner, false);
        }

        /// <summary>
        /// Applies the rule to each route index from 0 to getRouteCount() minus 1, in order, and
        /// returns how many CanRemove calls returned true. An entity with zero routes returns 0
        /// without calling the rule. The limit is passed unchanged to every call, and the stream is
        /// sequential, so each route index is handled after all lower ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ImproveAllRoutes(
            global::com.draravan.jopt.member.bucket.entity.IEntity ie,
            global::com.draravan.jopt.revision.@operator.a.IOperatorRule rule,
            int limit)
        {
            int routeCount = ie.getRouteCount();
            // The true results are collected into a list only to count them; results true, false,
            // true for three routes give 2.
            return routeCount > 0 ? ((List)IntStream.range(0, routeCount).mapToObj((IntFunction)new RouteImprover.RouteMoveFunction(rule, ie, limit)).filter((Predicate)new RouteImprover.IsTruePredicate()).collect(Collectors.toList())).size() : 0;
        }

        /// <summary>
        /// Builds a score from the route's current cost; RouteScore fixes the value at
        /// construction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static RouteScore ToScore(ILogicEntityRoute route) => new RouteScore(route);

        /// <summary>
        /// Same INode test as IsNodeA and IsNodeB; this one backs the non-forced path.
        /// </summary>
        private static bool IsNodeC(IOptimizationElement element) => element is global::com.draravan.jopt.member.unit.node.INode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double GetScore(RouteScore score) => score.GetScore();

        /// <summary>
        /// The arguments are swapped relative to CompareAscending, so higher scores sort first;
        /// Double.compare also gives a total order for NaN and signed zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CompareDescending(RouteScore first, RouteScore second) => Double.compare(second.GetScore(), first.GetScore());

        /// <summary>
        /// Wraps the rule's boolean result in a Boolean so the int stream can map to objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Boolean ApplyRule(
            global::com.draravan.jopt.revision.@operator.a.IOperatorRule rule,
            global::com.draravan.jopt.member.bucket.entity.IEntity entity,
            int limit,
            int routeIndex)
        {
            return Boolean.valueOf(rule.CanRemove(entity, routeIndex, limit));
        }

        /// <summary>
        /// Unboxes the result for the filter in ImproveAllRoutes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsTrue(Boolean value) => value.booleanValue();

        /// <summary>
        /// Same as AssignNode, but passes true as the last argument to ReassignNode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ForceAssignNode(
            global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder reassignPointFinder,
            global::com.draravan.jopt.member.bucket.entity.IEntity entity,
            global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor,
            global::com.draravan.jopt.member.unit.unassign.INodeUnassigner nodeUnassigner,
            IOptimizationElement element)
        {
            reassignPointFinder.ReassignNode(entity, (global::com.draravan.jopt.member.unit.node.INode)element, costAssessor, nodeUnassigner, true);
        }

        /// <summary>
        /// Backs the forced path in the third ily overload.
        /// </summary>
        private static bool IsNodeB(IOptimizationElement element) => element is global::com.draravan.jopt.member.unit.node.INode;

        /// <summary>
        /// Boxed form of the score, for Function-based mapping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Double GetBoxedScore(RouteScore score) => Double.valueOf(score.GetScore());

        /// <summary>
        /// Lower score first; Double.compare places NaN after every number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CompareAscending(RouteScore first, RouteScore second) => Double.compare(first.GetScore(), second.GetScore());

        /// <summary>
        /// Backs the tail filter in b.
        /// </summary>
        private static bool IsNodeA(IOptimizationElement element) => element is global::com.draravan.jopt.member.unit.node.INode;

        /// <summary>
        /// The private constructor allows no instances; the class is used only through its static
        /// members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RouteImprover()
        {
        }

        /// <summary>
        /// Runs before the class is first used, so the logger and both comparers are set before any
        /// static method reads them.
        /// </summary>
        static RouteImprover()
        {
            RouteImprover.logger = (global::org.apache.logging.log4j.Logger)LogManager.getLogger(global::ikvm.@internal.ClassLiteral<RouteImprover>.Value);
            RouteImprover.ascendingScoreOrder = (global::java.util.Comparator)new RouteImprover.AscendingScoreComparer();
            RouteImprover.descendingScoreOrder = (global::java.util.Comparator)new RouteImprover.DescendingScoreComparer();
        }

        /// <summary>
        /// Stream filter for the tail elements in b. The and, negate and or methods forward to the
        /// interface's default implementations, so composed predicates behave as usual.
        /// </summary>
        private sealed class IsNodeElementA : Predicate
        {
            internal IsNodeElementA()
            {
            }

            public bool test(object d) => RouteImprover.IsNodeA((IOptimizationElement)d);

            [SpecialName]
            public global::java.util.function.Predicate and(
              global::java.util.function.Predicate d)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, d);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate() => Predicate.__DefaultMethods.negate((Predicate)this);

            [SpecialName]
            public global::java.util.function.Predicate or(
              global::java.util.function.Predicate d)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, d);
            }
        }

        /// <summary>
        /// Maps each route from getRoutes() to a new RouteScore in b.
        /// </summary>
        private sealed class RouteToScore : Function
        {
            internal RouteToScore()
            {
            }

            public object apply(object d) => (object)RouteImprover.ToScore((ILogicEntityRoute)d);

            [SpecialName]
            public global::java.util.function.Function compose(
              global::java.util.function.Function d)
            {
                return Function.__DefaultMethods.compose((Function)this, d);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(
              global::java.util.function.Function d)
            {
                return Function.__DefaultMethods.andThen((Function)this, d);
            }
        }

        /// <summary>
        /// Maps a RouteScore to its boxed score.
        /// </summary>
        private sealed class ScoreToBoxedDouble : Function
        {
            internal ScoreToBoxedDouble()
            {
            }

            public object apply(object d) => (object)RouteImprover.GetBoxedScore((RouteScore)d);

            [SpecialName]
            public global::java.util.function.Function compose(
              global::java.util.function.Function d)
            {
                return Function.__DefaultMethods.compose((Function)this, d);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(
              global::java.util.function.Function d)
            {
                return Function.__DefaultMethods.andThen((Function)this, d);
            }
        }

        /// <summary>
        /// Feeds mapToDouble when b averages the scores.
        /// </summary>
        private sealed class ScoreToDouble : ToDoubleFunction
        {
            internal ScoreToDouble()
            {
            }

            public double applyAsDouble(object d) => RouteImprover.GetScore((RouteScore)d);
        }

        /// <summary>
        /// Predicate with the threshold fixed at construction; b builds it once with the average,
        /// so every route is tested against the same value.
        /// </summary>
        private sealed class ScoreAtLeast : Predicate
        {
            private readonly double threshold;

            internal ScoreAtLeast(double d) => this.threshold = d;

            public bool test(object d) => RouteImprover.HasScoreAtLeast(this.threshold, (RouteScore)d);

            [SpecialName]
            public global::java.util.function.Predicate and(
              global::java.util.function.Predicate d)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, d);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate() => Predicate.__DefaultMethods.negate((Predicate)this);

            [SpecialName]
            public global::java.util.function.Predicate or(
              global::java.util.function.Predicate d)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, d);
            }
        }

        /// <summary>
        /// Node filter for the forced path of the third ily overload.
        /// </summary>
        private sealed class IsNodeElementB : Predicate
        {
            internal IsNodeElementB()
            {
            }

            public bool test(object d) => RouteImprover.IsNodeB((IOptimizationElement)d);

            [SpecialName]
            public global::java.util.function.Predicate and(
              global::java.util.function.Predicate d)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, d);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate() => Predicate.__DefaultMethods.negate((Predicate)this);

            [SpecialName]
            public global::java.util.function.Predicate or(
              global::java.util.function.Predicate d)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, d);
            }
        }

        /// <summary>
        /// Consumer for the forced path. It holds the four collaborators, so each streamed element
        /// is placed into the same entity with the same assessor and unassigner.
        /// </summary>
        private sealed class ForceAssignNodeConsumer : Consumer
        {
            private readonly global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder reassignPointFinder;
            private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;
            private readonly global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;
            private readonly global::com.draravan.jopt.member.unit.unassign.INodeUnassigner nodeUnassigner;

            internal ForceAssignNodeConsumer(
              global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder d,
              global::com.draravan.jopt.member.bucket.entity.IEntity e,
              global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor f,
              global::com.draravan.jopt.member.unit.unassign.INodeUnassigner g)
            {
                this.reassignPointFinder = d;
                this.entity = e;
                this.costAssessor = f;
                this.nodeUnassigner = g;
            }

            public void accept(object d) => RouteImprover.ForceAssignNode(this.reassignPointFinder, this.entity, this.costAssessor, this.nodeUnassigner, (IOptimizationElement)d);

            [SpecialName]
            public global::java.util.function.Consumer andThen(
              global::java.util.function.Consumer d)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, d);
            }
        }

        /// <summary>
        /// Node filter for the non-forced path.
        /// </summary>
        private sealed class IsNodeElementC : Predicate
        {
            internal IsNodeElementC()
            {
            }

            public bool test(object d) => RouteImprover.IsNodeC((IOptimizationElement)d);

            [SpecialName]
            public global::java.util.function.Predicate and(
              global::java.util.function.Predicate d)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, d);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate() => Predicate.__DefaultMethods.negate((Predicate)this);

            [SpecialName]
            public global::java.util.function.Predicate or(
              global::java.util.function.Predicate d)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, d);
            }
        }

        /// <summary>
        /// Consumer for the non-forced path; it captures the same state as ForceAssignNodeConsumer
        /// but forwards to AssignNode.
        /// </summary>
        private sealed class AssignNodeConsumer : Consumer
        {
            private readonly global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder reassignPointFinder;
            private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;
            private readonly global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;
            private readonly global::com.draravan.jopt.member.unit.unassign.INodeUnassigner nodeUnassigner;

            internal AssignNodeConsumer(
              global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder d,
              global::com.draravan.jopt.member.bucket.entity.IEntity e,
              global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor f,
              global::com.draravan.jopt.member.unit.unassign.INodeUnassigner g)
            {
                this.reassignPointFinder = d;
                this.entity = e;
                this.costAssessor = f;
                this.nodeUnassigner = g;
            }

            public void accept(object d) => RouteImprover.AssignNode(this.reassignPointFinder, this.entity, this.costAssessor, this.nodeUnassigner, (IOptimizationElement)d);

            [SpecialName]
            public global::java.util.function.Consumer andThen(
              global::java.util.function.Consumer d)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, d);
            }
        }

        /// <summary>
        /// Turns a route index from IntStream.range into the Boolean result of ApplyRule, using the
        /// rule, entity and limit captured at construction.
        /// </summary>
        private sealed class RouteMoveFunction : IntFunction
        {
            private readonly global::com.draravan.jopt.revision.@operator.a.IOperatorRule rule;
            private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;
            private readonly int limit;

            internal RouteMoveFunction(
              global::com.draravan.jopt.revision.@operator.a.IOperatorRule d,
              global::com.draravan.jopt.member.bucket.entity.IEntity e,
              int f)
            {
                this.rule = d;
                this.entity = e;
                this.limit = f;
            }

            public object apply(int d) => (object)RouteImprover.ApplyRule(this.rule, this.entity, this.limit, d);
        }

        /// <summary>
        /// Keeps only the true results so that ImproveAllRoutes can count them.
        /// </summary>
        private sealed class IsTruePredicate : Predicate
        {
            internal IsTruePredicate()
            {
            }

            public bool test(object d) => RouteImprover.IsTrue((Boolean)d);

            [SpecialName]
            public global::java.util.function.Predicate and(
              global::java.util.function.Predicate d)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, d);
            }

            [SpecialName]
            public global::java.util.function.Predicate negate() => Predicate.__DefaultMethods.negate((Predicate)this);

            [SpecialName]
            public global::java.util.function.Predicate or(
              global::java.util.function.Predicate d)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, d);
            }
        }

        /// <summary>
        /// Comparator behind ascendingScoreOrder; its default-method overloads forward to the
        /// interface's own implementations.
        /// </summary>
        private sealed class AscendingScoreComparer : Comparator
        {
            internal AscendingScoreComparer()
            {
            }

            public int compare(object d, object e) => RouteImprover.CompareAscending((RouteScore)d, (RouteScore)e);

            [SpecialName]
            public global::java.util.Comparator thenComparing(
              global::java.util.Comparator d)
            {
                return Comparator.__DefaultMethods.thenComparing((Comparator)this, d);
            }

            /// <summary>
            /// Defers to Object's equals, so two comparer instances are equal only when they are
            /// the same object.
            /// </summary>
            [SpecialName]
            public bool equals(object d) => Object.instancehelper_equals((object)this, d);

            [SpecialName]
            public global::java.util.Comparator reversed() => Comparator.__DefaultMethods.reversed((Comparator)this);

            [SpecialName]
            public global::java.util.Comparator thenComparing(
              global::java.util.function.Function d,
              global::java.util.Comparator e)
            {
                return Comparator.__DefaultMethods.thenComparing((Comparator)this, d, e);
            }

            [SpecialName]
            public global::java.util.Comparator thenComparing(
              global::java.util.function.Function d)
            {
                return Comparator.__DefaultMethods.thenComparing((Comparator)this, d);
            }

            [SpecialName]
            public global::java.util.Comparator thenComparingInt(
              global::java.util.function.ToIntFunction d)
            {
                return Comparator.__DefaultMethods.thenComparingInt((Comparator)this, d);
            }

            [SpecialName]
            public global::java.util.Comparator thenComparingLong(
              global::java.util.function.ToLongFunction d)
            {
                return Comparator.__DefaultMethods.thenComparingLong((Comparator)this, d);
            }

            [SpecialName]
            public global::java.util.Comparator thenComparingDouble(
              global::java.util.function.ToDoubleFunction d)
            {
                return Comparator.__DefaultMethods.thenComparingDouble((Comparator)this, d);
            }
        }

        /// <summary>
        /// Comparator behind descendingScoreOrder, which b uses to sort the scores.
        /// </summary>
        private sealed class DescendingScoreComparer : Comparator
        {
            internal DescendingScoreComparer()
            {
            }

            public int compare(object d, object e) => RouteImprover.CompareDescending((RouteScore)d, (RouteScore)e);

            [SpecialName]
            public global::java.util.Comparator thenComparing(
              global::java.util.Comparator d)
            {
                return Comparator.__DefaultMethods.thenComparing((Comparator)this, d);
            }

            [SpecialName]
            public bool equals(object d) => Object.instancehelper_equals((object)this, d);

            [SpecialName]
            public global::java.util.Comparator reversed() => Comparator.__DefaultMethods.reversed((Comparator)this);

            [SpecialName]
            public global::java.util.Comparator thenComparing(
              global::java.util.function.Function d,
              global::java.util.Comparator e)
            {
                return Comparator.__DefaultMethods.thenComparing((Comparator)this, d, e);
            }

            [SpecialName]
            public global::java.util.Comparator thenComparing(
              global::java.util.function.Function d)
            {
                return Comparator.__DefaultMethods.thenComparing((Comparator)this, d);
            }

            [SpecialName]
            public global::java.util.Comparator thenComparingInt(
              global::java.util.function.ToIntFunction d)
            {
                return Comparator.__DefaultMethods.thenComparingInt((Comparator)this, d);
            }

            [SpecialName]
            public global::java.util.Comparator thenComparingLong(
              global::java.util.function.ToLongFunction d)
            {
                return Comparator.__DefaultMethods.thenComparingLong((Comparator)this, d);
            }

            [SpecialName]
            public global::java.util.Comparator thenComparingDouble(
              global::java.util.function.ToDoubleFunction d)
            {
                return Comparator.__DefaultMethods.thenComparingDouble((Comparator)this, d);
            }
        }
    }
}
