/*
 * Builds routes for one entity by feeding its nodes in batches to RouteImprover. prepareRun must
 * run first: it keeps the entity list, takes the first entity, and caches that entity's node and
 * resource sets. performSingleStep clears every route's optimizable elements, splits the cached
 * nodes into batches, and passes each batch with the shared ReassignPointFinder to RouteImprover.
 * settleRun then makes three further RouteImprover calls on the same entity.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.firstentitycreation.reassign;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.revision.algorithm.Roulette;

namespace com.draravan.jopt.revision.algorithm.Savings
{
    public sealed class ForwardAssignmentAlgorithm : OptimizationAlgorithmBase
    {
    	// Static-initializer trigger of the Java original (.NET runs static constructors itself).
    	public static void __clinit() { }

        private static string TITLE_STRING;
        /// <summary>
        /// Both sets come from the first entity's EntityArranger in prepareRun; the setters can
        /// replace them later.
        /// </summary>
        private java.util.Set resourcesSetF;
        /// <summary>
        /// performSingleStep copies and batches this set, so it must hold the nodes to be assigned.
        /// </summary>
        private java.util.Set nodesSetF;
        private java.util.List distinctEntityWorkingListF;
        /// <summary>
        /// Set from the first entity in prepareRun; performSingleStep, settleRun and
        /// getCurrentBestEntity all use it, so calling them before prepareRun fails on a null
        /// reference.
        /// </summary>
        private IEntity entityF;
        /// <summary>
        /// One instance is created per algorithm and passed to every batch call and to settleRun.
        /// </summary>
        private ReassignPointFinder reassignmentHandlerF;

        public ForwardAssignmentAlgorithm(IEntityCostAssessor assessor, IOptimization optimization)
            : base(assessor, optimization)
        {
            this.reassignmentHandlerF = new ReassignPointFinder();
        }

        private static void clearRouteOptimizableElements(ILogicEntityRoute route)
        {
            route.clearOptimizableElements();
            route.clearOptionalOptimizableElements();
        }

        /// <summary>
        /// Called once per batch through BatchConsumer; it calls RouteImprover twice, first with
        /// the batch and then with the entity and the value 100.
        /// </summary>
        private void processNodeBatch(java.util.List nodeBatch)
        {
            // The batch is copied into a new HashSet, and the last argument is true only when the
            // batch holds more than 100 nodes.
            com.draravan.jopt.revision.algorithm.TwoOpt.RouteImprover.ily(this.entityF, getAssessor(), getOptimization().getUnassignNodeManager(), this.reassignmentHandlerF, new java.util.HashSet(nodeBatch), nodeBatch.size() > 100);
            com.draravan.jopt.revision.algorithm.TwoOpt.RouteImprover.ily(getAssessor(), this.entityF, 100);
        }

        public sealed override java.util.List getDistinctEntityWorkingList()
        {
            return this.distinctEntityWorkingListF;
        }

        private ForwardAssignmentAlgorithm(IEntityCostAssessor assessor)
            : this(assessor, null)
        {
        }

        /// <summary>
        /// Only the first entity is checked and used; later list entries are kept in the working
        /// list but are not read here.
        /// </summary>
        public sealed override void prepareRun(java.util.List entities)
        {
            // Both null and an empty list raise IllegalArgumentException before any field is
            // changed.
            if (entities == null || entities.isEmpty())
            {
                string text = "Entities can not be empty or null.";
                throw new java.lang.IllegalArgumentException(text);
            }
            // Without an arranger, the node and resource sets below could not be read.
            if (((IEntity)entities.get(0)).getEntityArranger() == null)
            {
                string text2 = "Underlying EntityArranger can not be null.";
                throw new java.lang.IllegalArgumentException(text2);
            }
            this.distinctEntityWorkingListF = entities;
            this.entityF = (IEntity)entities.get(0);
            this.nodesSetF = this.entityF.getEntityArranger().getNodesSet();
            this.resourcesSetF = this.entityF.getEntityArranger().getResourcesSet();
        }

        private java.util.Set getResources()
        {
            return this.resourcesSetF;
        }

        private void setResources(java.util.Set resources)
        {
            this.resourcesSetF = resources;
        }

        private java.util.Set getNodes()
        {
            return this.nodesSetF;
        }

        private void setNodes(java.util.Set nodes)
        {
            this.nodesSetF = nodes;
        }

        /// <summary>
        /// Each call starts from routes with no optimizable elements and re-adds every node batch
        /// by batch, so repeated calls do not build on the previous result.
        /// </summary>
        public sealed override void performSingleStep()
        {
            this.entityF.getRoutes().forEach(new ClearRouteConsumer());
            int size = this.nodesSetF.size();
            // The set is copied into an ArrayList for paging, so the order of the batches follows
            // the set's iteration order.
            java.util.ArrayList nodeList = new java.util.ArrayList(this.nodesSetF);
            java.util.Collection batches;
            // With 10 nodes or fewer, the whole list forms one batch; for example, 7 nodes give
            // one batch of 7. With 11 or more, PagedList splits the list with 10 as its argument.
            if (size > 10)
            {
                batches = (java.util.Collection)PagedList.Create(nodeList, 10).GetPages();
            }
            else
            {
                // The list is wrapped as the only element, so in both branches batches is a
                // collection of node lists.
                java.util.ArrayList singleBatch = new java.util.ArrayList();
                singleBatch.add(nodeList);
                batches = singleBatch;
            }
            // Batches are handled one after another in stream order, and each one changes the
            // routes left by the batches before it.
            batches.stream().forEach(new BatchConsumer(this));
        }

        /// <summary>
        /// Runs after the batching step: two calls with the entity and 100, then one with the
        /// unassign node manager and the reassignment finder but no node set.
        /// </summary>
        public sealed override void settleRun()
        {
            com.draravan.jopt.revision.algorithm.TwoOpt.RouteImprover.ily(getAssessor(), this.entityF, 100);
            com.draravan.jopt.revision.algorithm.TwoOpt.RouteImprover.ily(getAssessor(), this.entityF, 100);
            com.draravan.jopt.revision.algorithm.TwoOpt.RouteImprover.ily(this.entityF, getAssessor(), getOptimization().getUnassignNodeManager(), this.reassignmentHandlerF);
        }

        public sealed override string getTitle()
        {
            return "AssignmentBasedForwardAlgo";
        }

        /// <summary>
        /// Together with one repetition, this reports a single pass for the construction step.
        /// </summary>
        public sealed override int getNumTotalIterations()
        {
            return 1;
        }

        public sealed override int getNumRepetions()
        {
            return 1;
        }

        public sealed override java.util.List getEntityWorkingList()
        {
            return getDistinctEntityWorkingList();
        }

        public sealed override IEntity getCurrentBestEntity()
        {
            return this.entityF;
        }

        public sealed override string getDebugData()
        {
            return "";
        }

        /// <summary>
        /// The algorithm is marked as constructing routes.
        /// </summary>
        public sealed override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
        {
            return IOptimizationAlgorithm.OptimizationAlgorithmFlavour.ConstructionFlavour;
        }

        /// <summary>
        /// No state is reset, so fields set by prepareRun stay in place.
        /// </summary>
        public sealed override void reset()
        {
        }

        public sealed override void forceResortEntityWorkingList()
        {
        }

        /// <summary>
        /// No operator chain exists, so callers get null.
        /// </summary>
        public sealed override IOperatorChain getOperatorSelector()
        {
            return null;
        }

        static ForwardAssignmentAlgorithm()
        {
            TITLE_STRING = "AssignmentBasedForwardAlgo";
        }

        /// <summary>
        /// Passed to getRoutes().forEach and clears both the regular and the optional optimizable
        /// elements of each route.
        /// </summary>
        private sealed class ClearRouteConsumer : java.util.function.Consumer
        {
            public void accept(object route)
            {
                clearRouteOptimizableElements((ILogicEntityRoute)route);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Holds a reference to the algorithm so each batch reaches its private processNodeBatch
        /// and shared fields.
        /// </summary>
        private sealed class BatchConsumer : java.util.function.Consumer
        {
            private readonly ForwardAssignmentAlgorithm owner;

            internal BatchConsumer(ForwardAssignmentAlgorithm owner)
            {
                this.owner = owner;
            }

            public void accept(object nodeBatch)
            {
                // Each element of the batches collection must be a java.util.List of nodes, or the
                // cast fails.
                owner.processNodeBatch((java.util.List)nodeBatch);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }
    }
}
