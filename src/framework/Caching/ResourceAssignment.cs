/*
 * Builds and manages time budgets for the resources of an assignment result and places graph edges
 * on them. At construction every resource contributes one RouteBudget per duty-hours entry, stored
 * in a table keyed by resource and hours, and the same resources are expanded into a flat slot
 * list. TryAssign narrows the resources for an edge's node, collects their matching budgets, and
 * offers the edge to the budget with the most remaining seconds. Accepted edges are recorded per
 * budget, so FindBudget, IsViolated and GetCandidateCost can later locate and undo them. IsEmpty,
 * GetAlternateResource and GetIndex walk the slot list as a cursor that Commit rewinds, and a
 * static helper resolves depot matches for a route visiting a node.
 */
using System;
using java.util;
using java.util.function;
using java.util.stream;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.config.convert;
using com.draravan.jopt.framework.Elements;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.loadcontroller;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.pnd.depot.resource.simple;
using com.draravan.jopt.member.unit.pnd.util;
using com.draravan.jopt.member.unit.resource;
using tec.units.ri.quantity;

namespace com.draravan.jopt.framework.Caching
{
    /// <summary>
    /// Each budget is built once in the constructor, and the per-budget edge lists change only
    /// through TryAssign and IsViolated.
    /// </summary>
    public class ResourceAssignment : java.lang.Object, IElementConstraint
    {
        /// <summary>
        /// Receives added and removed elements as edges are assigned or taken back, and supplies
        /// the resource list and the bounds for the deputy resource.
        /// </summary>
        private IAssignmentResult result;

        /// <summary>
        /// The resources taken from the result at construction, used both for candidate filtering
        /// and for building slots.
        /// </summary>
        [global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
        private java.util.List resources;

        /// <summary>
        /// Maps each (resource, duty hours) pair to its RouteBudget; a second put for the same pair
        /// replaces the earlier budget.
        /// </summary>
        [global::IKVM.Attributes.Signature("Lcom/google/common/collect/Table<Lcom/draravan/jopt/member/unit/resource/IResource;Lcom/draravan/jopt/member/unit/hours/IDutyHours;Lcom/draravan/jopt/config/convert/RouteBudget;>;")]
        private com.google.common.collect.Table budgetTable;

        /// <summary>
        /// Edges accepted by each budget, in acceptance order; a budget appears as a key only after
        /// its first accepted edge.
        /// </summary>
        [global::IKVM.Attributes.Signature("Ljava/util/Map<Lcom/draravan/jopt/config/convert/RouteBudget;Ljava/util/List<Lcom/draravan/jopt/framework/Elements/ClusterHandle;>;>;")]
        private java.util.Map assignedEdges = new java.util.HashMap();

        /// <summary>
        /// Number of table cells when construction finished; later changes to the table do not
        /// update it.
        /// </summary>
        private int budgetCount = 0;

        /// <summary>
        /// One entry per duty-hours item of each resource, so a resource with three duty hours
        /// appears three times in a row.
        /// </summary>
        [global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        private java.util.List dutySlots = new java.util.ArrayList();

        /// <summary>
        /// Position of the last slot handed out by IsEmpty; -1 means no slot has been visited since
        /// construction or Commit.
        /// </summary>
        private int slotIndex = -1;
        /// <summary>
        /// Zero-based position of the current slot among the slots of the same resource.
        /// </summary>
        private int dutyIndex = 0;
        /// <summary>
        /// Resource of the slot most recently reached by IsEmpty.
        /// </summary>
        private global::com.draravan.jopt.member.unit.resource.IResource currentResource;
        /// <summary>
        /// Set to true again by Commit.
        /// </summary>
        private bool fresh = true;

        /// <summary>
        /// Counts, per resource, how many of its slots the cursor has reached, which lets IsEmpty
        /// derive dutyIndex.
        /// </summary>
        [global::IKVM.Attributes.Signature("Ljava/util/Map<Lcom/draravan/jopt/member/unit/resource/IResource;Ljava/lang/Integer;>;")]
        private java.util.Map dutyCounters = new java.util.HashMap();

        /// <summary>
        /// Fixed resource returned by GetResource, built once in the constructor.
        /// </summary>
        private com.draravan.jopt.member.unit.resource.IResource deputyResource;

        /// <summary>
        /// Construction order matters: the table must exist before the visitor fills it, and
        /// budgetCount is read only after every resource has been visited.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ResourceAssignment(IAssignmentResult result, string suffix)
        {
            // Keeping the result lets TryAssign and IsViolated add and remove elements in it.
            this.result = result;
            resources = result.GetResources();
            // Rows and columns of this table are kept in sorted order, so resources and working
            // hours must be comparable for puts to succeed.
            budgetTable = com.google.common.collect.TreeBasedTable.create();
            ((java.util.Collection) resources).stream().forEach(new ResourceAssignment.ResourceVisitor(this));
            // Counts table cells rather than resources; two resources with two duty hours each
            // give 4.
            budgetCount = budgetTable.values().size();
            // The returned list is also stored in dutySlots, so the cursor works over it
            // immediately.
            this.BuildDutySlots(resources);
            // Holds the single working-hours window that the deputy resource is given.
            java.util.List workingHours = new java.util.ArrayList();
            // Ensures WorkingHours static state is ready before its constructor runs.
            com.draravan.jopt.member.unit.hours.WorkingHours.__clinit();
            // The window runs from 9:30 to 10:30 on the same day in the Europe/Berlin zone, so it
            // is one hour long.
            workingHours.add(
                new com.draravan.jopt.member.unit.hours.WorkingHours(
                    java.time.ZonedDateTime.of(
                        1989, global::java.time.Month.FEBRUARY.getValue(), 19, 9, 30, 0, 0,
                        global::java.time.ZoneId.of("Europe/Berlin")),
                    java.time.ZonedDateTime.of(1989, global::java.time.Month.FEBRUARY.getValue(), 19, 10, 30, 0,
                                               0, global::java.time.ZoneId.of("Europe/Berlin"))));
            // Ensures CapacityResource static state is ready before the deputy resource is built.
            com.draravan.jopt.member.unit.resource.CapacityResource.InitializeStatics();
            // The deputy is named "Deputy" plus the suffix, placed at the latitude and longitude
            // of the result's maximum bound, with a zero duration, a capacity of 0 km and the
            // one-hour window above.
            deputyResource = new com.draravan.jopt.member.unit.resource.CapacityResource(new java.lang.StringBuilder("Deputy").append(suffix).toString(), result.MaxBound().GetLatitude(), result.MaxBound().GetLongitude(), java.time.Duration.ofSeconds(0L), tec.units.ri.quantity.Quantities.getQuantity((java.lang.Number) java.lang.Integer.valueOf(0), tec.units.ri.unit.MetricPrefix.KILO(tec.units.ri.unit.Units.METRE)), workingHours);
        }

        /// <summary>
        /// Selects at most one budget for the edge and returns whether that budget accepted it;
        /// force is passed straight to RouteBudget.TryAccept.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool TryAssign(IEntityCostAssessor costAssessor, ElementEdge edge, bool force)
        {
            // The edge's element must be a node; any other element type fails this cast.
            INode node = (INode) edge.GetElement();
            java.util.List candidates;
            // Resources that pass the constraint filter for this assessor and node; with none, the
            // edge stays untouched and false is returned.
            if ((candidates = LicenseProvider.FilterConstraints(costAssessor, resources, node)).isEmpty())
            {
                return false;
            }
            // From here on the edge stays settled even if a later step returns false.
            edge.SetSettled(true);
            java.util.Map dutyHoursByResource;
            // Maps each candidate resource to its duty hours that fit the node; an empty map means
            // no time window fits.
            if ((dutyHoursByResource = LicenseProvider.CorrelateDutyHours(candidates, node)).keySet().isEmpty())
            {
                return false;
            }
            // Closed is set once at least one resource has fitting hours, whether or not a budget
            // later accepts.
            edge.SetClosed(true);
            // Each resource's hours are turned into table budgets, flattened, filtered to positive
            // remaining seconds and sorted highest first; remaining values 120, 0 and 300 become
            // [300, 120]. The variable now holds budgets instead of resources.
            if ((candidates = (java.util.List) ((java.util.Collection) dutyHoursByResource.entrySet()).stream().map(new ResourceAssignment.EntryToCostList(this)).flatMap(new ResourceAssignment.ListStreamMapper()).filter(new ResourceAssignment.PositiveCostFilter()).sorted(new ResourceAssignment.CostDescendingComparer()).collect(java.util.stream.Collectors.toList())).isEmpty())
            {
                // Every fitting budget is already used up, so nothing is offered.
                return false;
            }
            // Only the budget with the most remaining time is tried; if it rejects, false is
            // returned without offering the edge to the next budget.
            bool accepted = ((RouteBudget) candidates.get(0)).TryAccept(edge, force);
            if (accepted)
            {
                // The edge list for this budget is created on first acceptance, which keeps every
                // key in assignedEdges a budget that holds at least one edge.
                java.util.List assigned = (java.util.List) assignedEdges.get(candidates.get(0));
                if (assigned == null)
                {
                    assigned = new java.util.ArrayList();
                    assignedEdges.put(candidates.get(0), assigned);
                }
                // The queued and marked flags are set only on acceptance, unlike settled and
                // closed.
                edge.SetQueued(true);
                edge.SetMarked(true);
                assigned.add(edge);
                // Keeps the result in step with the budgets, so that IsViolated can remove the
                // same element later.
                result.AddElement(edge.GetElement());
            }
            return accepted;
        }

        /// <summary>
        /// Backs PositiveCostFilter; a budget with exactly 0.0 seconds left counts as exhausted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool HasRemainingTime(RouteBudget budget)
        {
            if (budget.RemainingSeconds() > 0.0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Argument order is swapped so that larger remaining values sort first; 300 against 120
        /// gives a negative result, placing 300 ahead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static int CompareByRemainingDescending(RouteBudget first, RouteBudget second)
        {
            return global::java.lang.Double.compare(second.RemainingSeconds(), first.RemainingSeconds());
        }

        /// <summary>
        /// Backs EntryContainsCandidate; the match relies on the list's contains, so the edge's
        /// equality decides it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool ContainsEdge(ElementEdge edge, java.util.Map.Entry entry)
        {
            return ((java.util.List) entry.getValue()).contains(edge);
        }

        /// <summary>
        /// Called once per resource during construction, through ResourceVisitor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private void RegisterDutyHours(com.draravan.jopt.member.unit.resource.IResource resource)
        {
            ((java.lang.Iterable) ((IOptimizationElement) resource).getDutyHours()).forEach(new ResourceAssignment.DutyHoursRegistrar(this, resource));
        }

        /// <summary>
        /// The index argument is ignored, so each slot built from a resource is that same resource
        /// cast to an optimization element.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.IOptimizationElement ToElement(com.draravan.jopt.member.unit.resource.IResource resource, int index)
        {
            return (global::com.draravan.jopt.member.unit.IOptimizationElement) resource;
        }

        /// <summary>
        /// Creates a fresh budget for one resource and one duty-hours item; the hours must also be
        /// working hours, otherwise the cast fails.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private void RegisterBudget(com.draravan.jopt.member.unit.resource.IResource resource, com.draravan.jopt.member.unit.hours.IDutyHours dutyHours)
        {
            var workingHours = (IWorkingHours) dutyHours;
            this.PutBudget(resource, workingHours, new RouteBudget(resource, workingHours));
        }

        /// <summary>
        /// Marked synchronized, so puts into the table are serialized on this instance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
                                                            global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private void PutBudget(com.draravan.jopt.member.unit.resource.IResource resource, com.draravan.jopt.member.unit.hours.IWorkingHours workingHours, RouteBudget budget)
        {
            budgetTable.put(resource, workingHours, budget);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        private global::java.util.List BuildDutySlots(global::java.util.List resourceList)
        {
            global::java.util.ArrayList slots = new global::java.util.ArrayList();
            global::java.util.Iterator iterator = resourceList.iterator();

            while (iterator.hasNext())
            {
                com.draravan.jopt.member.unit.resource.IResource resource = (com.draravan.jopt.member.unit.resource.IResource) iterator.next();
                // range(0, dutyCount) yields nothing for a count of 0, so such a resource adds no
                // slots.
                int dutyCount = ((IOptimizationElement) resource).getDutyHours().size();
                ((java.util.List) slots).addAll((java.util.Collection) global::java.util.stream.IntStream.range(0, dutyCount).mapToObj(new ResourceAssignment.DutyHoursIndexMapper(resource)).collect(java.util.stream.Collectors.toList()));
            }
            // Replaces any earlier slot list, though the cursor fields are not reset here.
            dutySlots = slots;
            return dutySlots;
        }

        /// <summary>
        /// Turns one resource-to-hours entry into the list of table budgets for those hours, in the
        /// entry's order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private global::java.util.List ToBudgets(java.util.Map.Entry entry)
        {
            return (global::java.util.List) ((java.util.Collection) (java.util.List) entry.getValue()).stream().map(new ResourceAssignment.DutyHoursCostMapper(this, entry)).collect(java.util.stream.Collectors.toList());
        }

        /// <summary>
        /// Looks up the budget built for this pair at construction; a pair never registered yields
        /// null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private RouteBudget GetBudget(java.util.Map.Entry entry, com.draravan.jopt.member.unit.hours.IDutyHours dutyHours)
        {
            com.draravan.jopt.member.unit.resource.IResource resource = (com.draravan.jopt.member.unit.resource.IResource) entry.getKey();
            IWorkingHours workingHours = (IWorkingHours) dutyHours;
            return (RouteBudget) budgetTable.get(resource, workingHours);
        }

        /// <summary>
        /// Backs EntryKeyMapper, giving the budget that owns an edge list.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static RouteBudget GetEntryKey(java.util.Map.Entry entry)
        {
            return (RouteBudget) entry.getKey();
        }

        /// <summary>
        /// Scans every budget's edge list in HashMap order and returns the first budget holding the
        /// edge, or an empty Optional if none does; if an edge sits in several lists, HashMap order
        /// decides which budget is returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/Elements/ClusterHandle;)Ljava/util/Optional<Lcom/draravan/jopt/config/convert/RouteBudget;>;")]
        private global::java.util.Optional FindBudget(ElementEdge edge)
        {
            return ((java.util.Collection) assignedEdges.entrySet()).stream().filter(new ResourceAssignment.EntryContainsCandidate(edge)).findFirst().map(new ResourceAssignment.EntryKeyMapper());
        }

        /// <summary>
        /// Same as the three-argument overload with force set to false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool TryAssign(IEntityCostAssessor costAssessor, ElementEdge edge)
        {
            return this.TryAssign(costAssessor, edge, false);
        }

        /// <summary>
        /// Takes back an assigned edge: removes it from its budget, from that budget's edge list
        /// and from the result. It returns true when it did this and false when no budget held the
        /// edge.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsViolated(ElementEdge edge)
        {
            global::java.util.Optional found;
            // Edges never accepted, or already removed, leave all state unchanged.
            if (!(found = this.FindBudget(edge)).isPresent())
            {
                return false;
            }
            // The budget's own Remove comes first, and the edge-list removal then drops only the
            // first occurrence of the edge.
            RouteBudget budget;
            (budget = (RouteBudget) found.get()).Remove(edge);
            ((java.util.List) assignedEdges.get(budget)).remove(edge);
            result.RemoveElement(edge.GetElement());
            return true;
        }

        public IAssignmentResult GetContext()
        {
            return result;
        }

        /// <summary>
        /// Gives the cell count fixed at construction, not the number of budgets that currently
        /// hold edges.
        /// </summary>
        public int GetCount()
        {
            return budgetCount;
        }

        /// <summary>
        /// Remaining seconds of the budget holding the edge, so higher means more spare time there;
        /// unassigned edges get double.MinValue, which ranks below any real remaining time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double GetCandidateCost(ElementEdge edge)
        {
            global::java.util.Optional found;
            if (!(found = this.FindBudget(edge)).isPresent())
            {
                return double.MinValue;
            }
            return ((RouteBudget) found.get()).RemainingSeconds();
        }

        /// <summary>
        /// Always the deputy built in the constructor, never one of the result's resources.
        /// </summary>
        public com.draravan.jopt.member.unit.resource.IResource GetResource()
        {
            return deputyResource;
        }

        /// <summary>
        /// Has an empty body.
        /// </summary>
        [global::System.Obsolete]
        [global::java.lang.Deprecated]
        public void ResetLegacy()
        {
        }

        /// <summary>
        /// Has an empty body.
        /// </summary>
        [global::System.Obsolete]
        [global::java.lang.Deprecated]
        public void ValidateLegacy()
        {
        }

        /// <summary>
        /// Returns a constant 0.0.
        /// </summary>
        [global::System.Obsolete]
        [global::java.lang.Deprecated]
        public double GetLegacyCost()
        {
            return 0.0;
        }

        /// <summary>
        /// Moves the slot cursor forward one step and returns true when a slot was reached, false
        /// once the list is used up; it does not report emptiness. With slots [A, A, B], successive
        /// calls give (A, 0), (A, 1), (B, 0) in GetAlternateResource and GetIndex, then false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsEmpty()
        {
            int next;
            // The end test comes before any change, so calls after the end leave the current
            // resource and index as they were.
            if (dutySlots.size() <= (next = slotIndex + 1))
            {
                return false;
            }
            currentResource = (global::com.draravan.jopt.member.unit.resource.IResource) dutySlots.get(next);
            // The counter starts at -1 for a resource not seen yet, so its first slot gets index 0
            // and the next gets 1.
            dutyIndex = ((java.lang.Integer) dutyCounters.getOrDefault(currentResource, java.lang.Integer.valueOf(-1))).intValue() + 1;
            dutyCounters.put(currentResource, java.lang.Integer.valueOf(dutyIndex));
            // Advanced only after the lookup, so slotIndex always points at the slot just
            // returned.
            slotIndex++;
            return true;
        }

        /// <summary>
        /// Rewinds the cursor so that the next IsEmpty starts again at the first slot with all
        /// per-resource indices at 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Commit()
        {
            slotIndex = -1;
            dutyIndex = 0;
            dutyCounters.clear();
            fresh = true;
        }

        /// <summary>
        /// Valid only after IsEmpty returned true; before the first successful call it is null, and
        /// after Commit it still holds the last resource.
        /// </summary>
        public global::com.draravan.jopt.member.unit.resource.IResource GetAlternateResource()
        {
            return currentResource;
        }

        /// <summary>
        /// Per-resource index of the current slot, set together with currentResource.
        /// </summary>
        public int GetIndex()
        {
            return dutyIndex;
        }

        /// <summary>
        /// Finds the depot match for a route visiting a node, records it in the data holder and
        /// updates the route's depot state. It returns an empty Optional when the node has no
        /// depot, otherwise the search result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static java.util.Optional ResolveNodeDepot(ILogicEntityRoute route, INode node, EvaluatedNodeDataHolder dataHolder, bool beforeVisit)
        {
            ILoadController loadController = route.getLoadController();
            java.util.Optional initialNodeDepot;
            INodeDepot nodeDepot;
            // A node with no depot ends the method early, before any change to the route or the
            // data holder.
            if ((initialNodeDepot = node.getNodeDepot()).isPresent())
            {
                nodeDepot = (INodeDepot) initialNodeDepot.get();
                java.util.Optional flexedNodeDepot;
                // A flex-load version stored earlier under the same depot id takes the place of
                // the node's own depot, so load changes made on a previous visit carry over.
                if ((flexedNodeDepot = loadController.getFlexLoadNodeDepot(nodeDepot.getDepotId())).isPresent())
                {
                    nodeDepot = (INodeDepot) flexedNodeDepot.get();
                }
            }
            else
            {
                return java.util.Optional.empty();
            }

            // The visiting resource is read here because its id names the placeholder depot below.
            com.draravan.jopt.member.unit.resource.IResource visitingResource = route.getCurrentVisitingResource();
            java.util.Optional currentResourceDepot = ((IJoinedDetailController) route.getJoinedDetailController()).getCurResourceDepot();
            bool isDummyDepot = false;
            IResourceDepot resourceDepot;
            // With no current resource depot, a placeholder named "DummyResourceDepot::" plus the
            // resource id and with value 0 is used, and the flag keeps it from being stored on the
            // route.
            if (!currentResourceDepot.isPresent())
            {
                resourceDepot = new SimpleResourceDepot(new java.lang.StringBuilder("DummyResourceDepot::").append(((IOptimizationElement) visitingResource).getId()).toString(), 0f);
                isDummyDepot = true;
            }
            else
            {
                resourceDepot = (IResourceDepot) currentResourceDepot.get();
            }

            long arrivalTime;
            // Arrival time matters only for depots with timed load; otherwise 0 is passed.
            if (nodeDepot.hasTimedLoad())
            {
                arrivalTime = dataHolder.getArrivalTime();
            }
            else
            {
                arrivalTime = 0L;
            }
            DepotSearch search = resourceDepot.ResolveNodeMatch(nodeDepot, route, arrivalTime);

            // The data holder always receives the search result, whichever depot was used.
            dataHolder.SetDepotExchangeHelper(search);
            if (beforeVisit)
            {
                // Records the node depot as its state before the visit only when the caller asks
                // for it.
                dataHolder.setNodeDepotBeforeVisit(nodeDepot);
            }
            // Only a real depot is replaced by the search's resource depot; a placeholder is used
            // for this call and then dropped.
            if (!isDummyDepot)
            {
                ((IJoinedDetailController) route.getJoinedDetailController()).setCurResourceDepot(search.GetResourceDepot());
            }
            // Flex-load depots are stored back in the load controller, which is where the lookup
            // near the top finds them on a later call.
            if (nodeDepot.hasFlexLoad())
            {
                loadController.putFlexLoadNodeDepot(nodeDepot);
            }
            return java.util.Optional.of(search);
        }

        /// <summary>
        /// Stream consumer used in the constructor to register every duty-hours budget of each
        /// resource.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceVisitor : Consumer
        {
            private readonly ResourceAssignment owner;

            internal ResourceVisitor(ResourceAssignment owner)
            {
                this.owner = owner;
            }

            public void accept(object m)
            {
                this.owner.RegisterDutyHours((com.draravan.jopt.member.unit.resource.IResource) m);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer m)
            {
                return Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer) this, m);
            }
        }

        /// <summary>
        /// Stream filter that keeps budget entries whose edge list holds the given edge.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class EntryContainsCandidate : Predicate
        {
            private readonly ElementEdge edge;

            internal EntryContainsCandidate(ElementEdge edge)
            {
                this.edge = edge;
            }

            public bool test(object m)
            {
                return ResourceAssignment.ContainsEdge(this.edge, (java.util.Map.Entry) m);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate m)
            {
                return Predicate.__DefaultMethods.@and((global::java.util.function.Predicate) this, m);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((global::java.util.function.Predicate) this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate m)
            {
                return Predicate.__DefaultMethods.@or((global::java.util.function.Predicate) this, m);
            }
        }

        /// <summary>
        /// Turns a map entry into its budget key for FindBudget.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class EntryKeyMapper : Function
        {
            internal EntryKeyMapper()
            {
            }

            public object apply(object m)
            {
                return ResourceAssignment.GetEntryKey((java.util.Map.Entry) m);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function m)
            {
                return Function.__DefaultMethods.compose((global::java.util.function.Function) this, m);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function m)
            {
                return Function.__DefaultMethods.andThen((global::java.util.function.Function) this, m);
            }
        }

        /// <summary>
        /// First step of the TryAssign pipeline, turning a resource-to-hours entry into its list of
        /// budgets.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class EntryToCostList : Function
        {
            private readonly ResourceAssignment owner;

            internal EntryToCostList(ResourceAssignment owner)
            {
                this.owner = owner;
            }

            public object apply(object m)
            {
                return this.owner.ToBudgets((java.util.Map.Entry) m);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function m)
            {
                return Function.__DefaultMethods.compose((global::java.util.function.Function) this, m);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function m)
            {
                return Function.__DefaultMethods.andThen((global::java.util.function.Function) this, m);
            }
        }

        /// <summary>
        /// Flattening step that turns each budget list into a stream so all budgets form one
        /// stream.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ListStreamMapper : Function
        {
            internal ListStreamMapper()
            {
            }

            public object apply(object m)
            {
                return ((java.util.Collection) (java.util.List) m).stream();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function m)
            {
                return Function.__DefaultMethods.compose((global::java.util.function.Function) this, m);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function m)
            {
                return Function.__DefaultMethods.andThen((global::java.util.function.Function) this, m);
            }
        }

        /// <summary>
        /// Keeps only budgets with more than zero seconds remaining.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class PositiveCostFilter : Predicate
        {
            internal PositiveCostFilter()
            {
            }

            public bool test(object m)
            {
                return ResourceAssignment.HasRemainingTime((RouteBudget) m);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate m)
            {
                return Predicate.__DefaultMethods.@and((global::java.util.function.Predicate) this, m);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((global::java.util.function.Predicate) this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @or(global::java.util.function.Predicate m)
            {
                return Predicate.__DefaultMethods.@or((global::java.util.function.Predicate) this, m);
            }
        }

        /// <summary>
        /// Orders budgets by remaining seconds, highest first, so the first element after sorting
        /// is the one TryAssign offers the edge to.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class CostDescendingComparer : global::java.util.Comparator
        {
            internal CostDescendingComparer()
            {
            }

            public int compare(object m, object n)
            {
                return ResourceAssignment.CompareByRemainingDescending((RouteBudget) m, (RouteBudget) n);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.Comparator thenComparing(global::java.util.Comparator m)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator) this, m);
            }

            /// <summary>
            /// Equality is identity-based, from Object.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public bool equals(object m)
            {
                return java.lang.Object.instancehelper_equals(this, m);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.Comparator reversed()
            {
                return global::java.util.Comparator.__DefaultMethods.reversed((global::java.util.Comparator) this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.Comparator thenComparing(global::java.util.function.Function m, global::java.util.Comparator n)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator) this, m, n);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.Comparator thenComparing(global::java.util.function.Function m)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator) this, m);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction m)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingInt((global::java.util.Comparator) this, m);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction m)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingLong((global::java.util.Comparator) this, m);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction m)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingDouble((global::java.util.Comparator) this, m);
            }
        }

        /// <summary>
        /// Maps each index in a resource's duty-hours range to the resource itself, which gives the
        /// repeated entries in the slot list.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class DutyHoursIndexMapper : global::java.util.function.IntFunction
        {
            private readonly com.draravan.jopt.member.unit.resource.IResource resource;

            internal DutyHoursIndexMapper(com.draravan.jopt.member.unit.resource.IResource resource)
            {
                this.resource = resource;
            }

            public object apply(int m)
            {
                return ResourceAssignment.ToElement(this.resource, m);
            }
        }

        /// <summary>
        /// Maps one duty-hours item of an entry's resource to its budget in the table.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class DutyHoursCostMapper : Function
        {
            private readonly ResourceAssignment owner;

            private readonly global::java.util.Map.Entry entry;

            internal DutyHoursCostMapper(ResourceAssignment owner, global::java.util.Map.Entry entry)
            {
                this.owner = owner;
                this.entry = entry;
            }

            public object apply(object m)
            {
                return this.owner.GetBudget(this.entry, (com.draravan.jopt.member.unit.hours.IDutyHours) m);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function m)
            {
                return Function.__DefaultMethods.compose((global::java.util.function.Function) this, m);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function m)
            {
                return Function.__DefaultMethods.andThen((global::java.util.function.Function) this, m);
            }
        }

        /// <summary>
        /// Registers one budget for the captured resource and each duty-hours item it is given.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class DutyHoursRegistrar : Consumer
        {
            private readonly ResourceAssignment owner;

            private readonly com.draravan.jopt.member.unit.resource.IResource resource;

            internal DutyHoursRegistrar(ResourceAssignment owner, com.draravan.jopt.member.unit.resource.IResource resource)
            {
                this.owner = owner;
                this.resource = resource;
            }

            public void accept(object m)
            {
                this.owner.RegisterBudget(this.resource, (com.draravan.jopt.member.unit.hours.IDutyHours) m);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(Consumer m)
            {
                return Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer) this, m);
            }
        }
    }
}
