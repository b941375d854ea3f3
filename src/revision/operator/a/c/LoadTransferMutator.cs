/*
 * Mutates a batch of entities by moving one flexible load per entity up or down by one unit.
 * invoke maps each entity through LoadTransferMapper to transferLoad. transferLoad picks a random
 * non-finalized route, then a random depot holding flexible load in a partial copy of that route,
 * then a random flexible load in that depot. The chosen load is replaced with a copy in the depot
 * and changed by increaseLoad or decreaseLoad, and the copied route and entity are marked
 * unassessed. Whenever a step finds nothing to change, the input entity itself is returned, so the
 * output can mix new copies and originals.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.member.unit.pnd.load;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.@operator.a.c
{
    public class LoadTransferMutator : RevisionOperatorCore
    {
        /// <summary>
        /// Stream mapper that casts each element to IEntity and hands it to transferLoad on the
        /// owning mutator; compose and andThen fall back to the Function defaults.
        /// </summary>
        private sealed class LoadTransferMapper : Function
        {
            private readonly LoadTransferMutator owner;

            internal LoadTransferMapper(LoadTransferMutator e)
            {
                owner = e;
            }

            public object apply(object e)
            {
                return owner.transferLoad((IEntity)e);
            }

            public Function compose(Function e)
            {
                return Function.__DefaultMethods.compose(this, e);
            }

            public Function andThen(Function e)
            {
                return Function.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Keeps only depots whose hasFlexLoad is true, so the random depot pick below skips depots
        /// that report no flexible load.
        /// </summary>
        private sealed class NonEmptyFlexDepotPredicate : Predicate
        {
            internal NonEmptyFlexDepotPredicate()
            {
            }

            public bool test(object e)
            {
                return ((INodeDepot)e).hasFlexLoad();
            }

            public Predicate and(Predicate e)
            {
                return Predicate.__DefaultMethods.and(this, e);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate or(Predicate e)
            {
                return Predicate.__DefaultMethods.or(this, e);
            }
        }

        /// <summary>
        /// Keeps only loads that report isFlexible; a load that fails this test is never picked for
        /// change by this mutator.
        /// </summary>
        private sealed class FlexLoadItemPredicate : Predicate
        {
            internal FlexLoadItemPredicate()
            {
            }

            public bool test(object e)
            {
                return ((ILoad)e).isFlexible();
            }

            public Predicate and(Predicate e)
            {
                return Predicate.__DefaultMethods.and(this, e);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate or(Predicate e)
            {
                return Predicate.__DefaultMethods.or(this, e);
            }
        }

        private bool active;
        /// <summary>
        /// Starts at 10000 and is read and written only through the get and set overrides below.
        /// </summary>
        private int maxAssignableProbabilityScore;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadTransferMutator(IEntityCostAssessor ieca)
            : base(ieca)
        {
            active = false;
            maxAssignableProbabilityScore = 10000;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private IEntity transferLoad(IEntity entity)
        {
            int routeIndex;
            // With zero routes there is nothing to pick, and nextInt is never called with 0;
            // otherwise the count is reused as the bound for the random route index.
            if ((routeIndex = entity.getRouteCount()) != 0)
            {
                routeIndex = nextInt(routeIndex).intValue();
                ILogicEntityRoute route;
                if (!(route = entity.getRoute(routeIndex)).isFinalized())
                {
                    // The depot map is checked on the original route before copying, so an entity
                    // whose route has no depots gets no partial copy.
                    if (!route.getLoadController().getNodeDepotMap().isEmpty())
                    {
                        ArrayList routes = new ArrayList(1);
                        routes.add(route);
                        // Only the chosen route is passed to partialCopy; from here every edit
                        // goes through copiedRoute, looked up in the copy by the same index, and
                        // not through route.
                        IEntity copy = entity.partialCopy(routes);
                        ILogicEntityRoute copiedRoute = copy.getRoute(routeIndex);
                        // Depots are filtered from the copied route's map, so replaceWithCopy
                        // below acts on the copy's depot and not on the input entity's.
                        List depots = (List)copiedRoute.getLoadController().getNodeDepotMap().values().stream().filter(new NonEmptyFlexDepotPredicate()).collect(Collectors.toList());
                        if (!depots.isEmpty())
                        {
                            int depotIndex = nextInt(depots.size()).intValue();
                            INodeDepot depot = (INodeDepot)depots.get(depotIndex);
                            List loads = (List)((Collection)depot.getItems()).stream().filter(new FlexLoadItemPredicate()).collect(Collectors.toList());
                            if (!loads.isEmpty())
                            {
                                int loadIndex = nextInt(loads.size()).intValue();
                                ILoad load = (ILoad)loads.get(loadIndex);
                                Optional replaced;
                                // replaceWithCopy returns an Optional; when it is empty the copy
                                // is dropped and the input entity is returned unchanged.
                                if ((replaced = depot.replaceWithCopy(load.getId())).isPresent())
                                {
                                    ILoad copiedLoad = (ILoad)replaced.get();
                                    // nextInt(2) sets the direction: 0 adds one unit, 1 removes
                                    // one unit. The copy is marked and returned after the branch
                                    // in either case.
                                    int direction = nextInt(2).intValue();
                                    if (direction == 0)
                                    {
                                        increaseLoad(copiedLoad);
                                    }
                                    if (direction == 1)
                                    {
                                        decreaseLoad(copiedLoad);
                                    }
                                    // Both the copied route and the entity copy are flagged
                                    // unassessed; the input entity is not touched.
                                    copiedRoute.setIsUnassessed(true);
                                    copy.setIsUnassessed(true);
                                    return copy;
                                }
                                return entity;
                            }
                            return entity;
                        }
                    }
                }
            }
            return entity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public override List invoke(List l)
        {
            // A null or empty batch is rejected with IllegalArgumentException instead of producing
            // an empty result.
            if ((object)l == null || l.isEmpty())
            {
                string message = "Entities can't be empty or null!";
                throw new IllegalArgumentException(message);
            }
            // Each entity is mapped on its own, matching getNumRequiredEntites; the collected list
            // keeps the input's order and size.
            return (List)((Collection)l).stream().map(new LoadTransferMapper(this)).collect(Collectors.toList());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void decreaseLoad(ILoad load)
        {
            // Subtracts one unit; if that would drop below zero, the value is raised by one
            // instead and the request flag is flipped. Example: 3.0 as a request becomes 2.0 as a
            // request, while 0.5 as a request gives -0.5, so it becomes 1.5 with isRequest false.
            double loadValue = (double)load.getLoadValue();
            bool isRequest = load.isRequest();
            double newValue = loadValue - 1;
            if (newValue < 0)
            {
                newValue = loadValue + 1;
                isRequest = !isRequest;
            }
            load.setLoad(newValue, isRequest);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void increaseLoad(ILoad load)
        {
            // Adds one unit and keeps the request flag as it was, so 2.0 becomes 3.0.
            double loadValue = (double)load.getLoadValue();
            bool isRequest = load.isRequest();
            double newValue = loadValue + 1;
            load.setLoad(newValue, isRequest);
        }

        public override void setMaxAssignableProbabilityScore(int i)
        {
            maxAssignableProbabilityScore = i;
        }

        public override int getMaxAssignableProbabilityScore()
        {
            return maxAssignableProbabilityScore;
        }

        /// <summary>
        /// The mapping step works on one entity at a time.
        /// </summary>
        public override int getNumRequiredEntites()
        {
            return 1;
        }
    }
}
