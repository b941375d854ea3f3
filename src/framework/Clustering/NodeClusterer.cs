using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.Assessment;
using com.draravan.jopt.framework.Caching;
using com.draravan.jopt.framework.Elements;
using com.draravan.jopt.framework.Geometry;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.logging.log4j;

namespace com.draravan.jopt.framework.Clustering
{
    /*
     * Creates clusters of resources around a center and assigns each
     * {@link INode} to a specific cluster.
     */
    public class NodeClusterer : java.lang.Object, ICandidateGenerator
    {
        /// <summary>
        /// Supplies the selector that picks each sector's destination in GenerateSectors, and the
        /// property provider that holds the joint-visit radius.
        /// </summary>
        private IAssignmentPlanner m_planner;
        /// <summary>
        /// Maximum number of entries per block when SplitEntries cuts a resource-only ring; the
        /// constructor sets it to 10.
        /// </summary>
        private int m_nodeBlockSize;
        /// <summary>
        /// Passed to SplitByDutyHours as the duty-hour count above which a resource gets a sector
        /// of its own; the constructor sets it to 10.
        /// </summary>
        private int m_preferredDayBlockSize;
        /// <summary>
        /// Per-round map from a node to the group of clusters whose constraint accepted it.
        /// DistributeRound empties it at the end of each round, so it never carries over from one
        /// round to the next.
        /// </summary>
        private Map m_orphanedNodesMap;
        /// <summary>
        /// Map from a node to the group of clusters that did not accept it, kept only while no
        /// cluster has accepted that node in the current round. Its keys are the orphans a round
        /// returns, and after the last round its groups feed ForceDistribute. It is cleared only
        /// inside the loop of GeneratePairs, after a round that placed at least one node.
        /// </summary>
        private Map m_orphanedNodesInitMap;
        /// <summary>
        /// Nodes that even forced placement could not put into a cluster; ForceDistribute replaces
        /// this list and GetElements returns it.
        /// </summary>
        private List m_orphanedNodes;
        private static Logger log;
        /*
         * Comparator which compares two {@link INode}s by comparing their importance.
         */
        private static Comparator COMPARATOR_NODE_IMPORTANCE;

        /// <summary>
        /// Creates the shared logger and the importance comparator once for all instances.
        /// </summary>
        static NodeClusterer()
        {
            log = LogManager.getLogger(ikvm.@internal.ClassLiteral<NodeClusterer>.Value);
            COMPARATOR_NODE_IMPORTANCE = new NodeImportanceComparer();
        }

        /// <summary>
        /// Starts with block and duty-hour thresholds of 10 and empty bookkeeping collections; the
        /// planner is the only outside dependency kept.
        /// </summary>
        public NodeClusterer(IAssignmentPlanner planner)
        {
            m_nodeBlockSize = 10;
            m_preferredDayBlockSize = 10;
            m_orphanedNodesMap = new HashMap();
            m_orphanedNodesInitMap = new HashMap();
            m_orphanedNodes = new ArrayList();
            m_planner = planner;
        }

        /// <summary>
        /// Builds one cluster per sector of the free elements, places the INode elements of
        /// notAssignedNodes into those clusters, and returns the clusters. excludedPillars is only
        /// checked for emptiness so that a message can be logged. Nodes left over after all rounds
        /// get one forced attempt, and those still unplaced are what GetElements returns
        /// afterwards.
        /// </summary>
        public List GeneratePairs(IEntityCostAssessor entityCostAssessor, RingCentroid origin, RingCentroid centroid,
                List freeFcElements, List notAssignedNodes, List excludedPillars)
        {
            // The sectors come back with their origin set to the given origin and their
            // destination chosen by the planner's selector. An empty freeFcElements gives no
            // sectors and therefore no clusters.
            List orphanClusterGenerated = GenerateSectors(freeFcElements, origin, centroid);

            log.debug("Found " + orphanClusterGenerated.size() + " resources-clusters.");
            ArrayList orphanedElementList = new ArrayList();
            // create for each given subcluster a new cluster holding the resources of the subcluster
            log.debug("Creating node-based clusters.");
            // k numbers the clusters so that each ResourceAssignment gets a distinct name suffix:
            // the first is "-c::0", the next "-c::1".
            int k = 0;
            for (Iterator it = orphanClusterGenerated.iterator(); it.hasNext(); )
            {
                AngularSector sector = (AngularSector)it.next();
                IAssignmentResult nodeCluster = new NetworkModel();
                // Only resource elements of the sector become the cluster's resources; node
                // elements that fall in the sector are not added here.
                List resourceList = (List)((Collection)sector.GetElements()).stream()
                        .filter(new ResourceElementPredicate())
                        .map(new ToResourceMapper())
                        .collect(Collectors.toList());
                nodeCluster.AddResources(resourceList);
                // The sector's origin is added as a candidate, its destination is removed, and
                // then the centroid is set as the cluster's candidate. Every cluster goes through
                // these three calls in this order.
                nodeCluster.AddCandidate(sector.GetOrigin());
                nodeCluster.RemoveCandidate(sector.GetDestination());
                nodeCluster.SetCandidate(centroid);
                // The assignment is built from the finished cluster and then registered on it as a
                // constraint.
                ResourceAssignment assignment = new ResourceAssignment(nodeCluster, "-c::" + k);
                nodeCluster.AddConstraint(assignment);
                orphanedElementList.add(nodeCluster);
                k++;
            }

            // The working list holds only INode elements in descending importance. RealizeCluster
            // later re-sorts the edges by distance with Java's stable sort, so this order decides
            // only among equal distances.
            List filter2 = (List)((Collection)notAssignedNodes).stream()
                    .filter(new NodeElementPredicate())
                    .map(new ToNodeMapper())
                    .sorted(COMPARATOR_NODE_IMPORTANCE)
                    .collect(Collectors.toList());
            // filter2Size holds the orphan count from the previous round; its difference to the
            // new count is the number of nodes the round placed.
            int filter2Size = filter2.size();
            // int.MaxValue forces the first round to run.
            int realizedOrphanedNodesSize = int.MaxValue;
            log.debug("Start distributing nodes to the clusters.");
            // Pillars take no further part here; only whether the list is empty is checked.
            if (!excludedPillars.isEmpty())
            {
                log.debug("Found pillars. Pillars will be dropped during route creation.");
            }
            // The preferred-day logic is switched on when at least one input node has a preferred
            // day. Otherwise the window step and the extra no-progress rounds are skipped.
            bool hasPreferredHours = ((Collection)notAssignedNodes).stream()
                    .filter(new NodeTypePredicate())
                    .map(new ToNodeCastMapper())
                    .anyMatch(new PreferredDayPredicate());
            // preferredDayIterator is the widest preferred-day delta currently allowed. It grows
            // by one after each round that placed nothing but was granted another try.
            int preferredDayIterator = 0;
            // doWhile set to 0 means one more round even though the last round placed nothing.
            int doWhile = 1;
            // Worked case: with 50 nodes, round one leaves 20 orphans, so 30 are realized and the
            // loop goes on. Round two leaves 20 again, so realized is 0. The loop then continues
            // with a wider window only when preferred days exist and the iterator is at most 10;
            // otherwise it stops.
            while (realizedOrphanedNodesSize > 0 || doWhile == 0)
            {
                if (hasPreferredHours)
                {
                    // Each round recomputes every node's active duty hours for the current
                    // iterator before any cluster sees the nodes.
                    int occasion = preferredDayIterator;
                    ((Collection)filter2).stream().forEach(new PreferredDayWindowConsumer(occasion, 10));
                }
                // Returns the nodes that no cluster accepted this round. Nodes accepted by several
                // clusters have already been settled to one of them.
                List orphanedNodesCollection = DistributeRound(entityCostAssessor, orphanedElementList, filter2);

                int currentOrphanedNodesSize = orphanedNodesCollection.size();
                // The next round offers only this round's orphans, again sorted by importance.
                filter2 = (List)((Collection)orphanedNodesCollection).stream()
                        .filter(new NodeMembershipPredicate())
                        .map(new ToNodeElementMapper())
                        .sorted(COMPARATOR_NODE_IMPORTANCE)
                        .collect(Collectors.toList());
                // The assignment inside the condition updates realizedOrphanedNodesSize before it
                // is tested. Another no-progress round is granted only while orphans remain,
                // preferred days exist and the iterator has not passed 10.
                if ((realizedOrphanedNodesSize = filter2Size - currentOrphanedNodesSize) == 0
                        && currentOrphanedNodesSize > 0 && preferredDayIterator <= 10 && hasPreferredHours)
                {
                    doWhile = 0;
                }
                else
                {
                    doWhile = 1;
                }

                // Clearing after progress lets the next round rebuild the non-accepting groups
                // from scratch. When nothing was placed the map is kept; if the loop stops at that
                // point, ForceDistribute reads its groups.
                if (realizedOrphanedNodesSize > 0)
                {
                    log.debug("Clear current orphanedNodesMap");
                    m_orphanedNodesInitMap.clear();
                }
                else
                {
                    log.debug("Converged. No further orphaned nodes can be realized. There are "
                            + m_orphanedNodesInitMap.size() + " nodes left ouf of " + notAssignedNodes.size() + " total nodes.");
                }
                // The count after this round becomes the baseline for the next one.
                filter2Size = currentOrphanedNodesSize;
                log.debug("Current left number of orphaned nodes: " + filter2.size() + " Realized number of orphaned nodes : "
                        + realizedOrphanedNodesSize);
                // The window widens only after a no-progress round that was granted another try;
                // rounds with progress keep the same iterator.
                if (hasPreferredHours && doWhile == 0)
                {
                    preferredDayIterator++;
                    log.debug("preferredDayIterator: " + preferredDayIterator);
                }
            }
            ((Collection)notAssignedNodes).stream()
                    .filter(new NodeCheckPredicate())
                    .map(new ToNodeDirectMapper())
                    .forEach(new ResetTempActivationConsumer());
            // The statement above resets each node's temporary duty-hour activation, undoing the
            // preferred-day windows from the loop. Any node still in m_orphanedNodesInitMap was
            // accepted by no cluster in the last round and goes to forced placement.
            if (!m_orphanedNodesInitMap.isEmpty())
            {
                log.debug("Force Distributing " + m_orphanedNodesInitMap.size() + " left over nodes out of " + notAssignedNodes.size()
                        + " total nodes. If there are a lot of nodes that needs to be force distirbuted this is an indication that your optimization dataset is in a bad state. ");
                // ForceDistribute overwrites m_orphanedNodes. When this branch is skipped the list
                // keeps its previous contents, which are empty for a new instance.
                ForceDistribute(entityCostAssessor, m_orphanedNodesInitMap);
            }
            log.debug("Overview cluster usage:");
            ((Collection)orphanedElementList).stream().forEach(new ClusterUsageLogger());
            // The returned clusters are the same objects the nodes were assigned to, so they carry
            // the results of every round.
            return orphanedElementList;
        }

        /// <summary>
        /// Holds only what the last forced distribution could not place; the list is empty until
        /// ForceDistribute runs.
        /// </summary>
        public List GetElements()
        {
            return m_orphanedNodes;
        }

        /*
         * Sorts the elements by their distance to the centroid, builds rings of the
         * given width and splits them into sectors.
         */
        private List GenerateSectors(List elements, RingCentroid origin, RingCentroid centroid)
        {
            // The minimum ring width serves both as the radial width of each ring and as the
            // arc-length limit in SplitByAngle.
            double limit = centroid.GetMinRingWidth();
            ArrayList connectorList = new ArrayList();
            for (Iterator it = elements.iterator(); it.hasNext(); )
            {
                IOptimizationElement element = (IOptimizationElement)it.next();
                // Each element is measured against the centroid. The value read back through
                // GetDuration is treated as the element's angle, and GetDistance gives its
                // distance.
                NodeEdgeConnector.DistanceAngle distanceAngle = NodeEdgeConnector.distancePlacePlaceFlatEarthPolar(
                        element.getLongitude(), element.getLatitude(), centroid.GetLongitude(), centroid.GetLatitude());
                connectorList.add(new ElementEdge(element, distanceAngle));
            }
            // With no elements there is nothing to sort or group into rings, so no sectors are
            // made.
            if (connectorList.isEmpty())
            {
                return new ArrayList();
            }
            // The edges are sorted with ElementEdge.distanceOrder before the ring walk, and the
            // first edge opens the first ring.
            Collections.sort(connectorList, ElementEdge.distanceOrder);
            // The first edge in sorted order sets where the first ring starts and the angle its
            // entries are scored against.
            double distanceCenter = ((IElementCandidate)connectorList.get(0)).GetDistance();
            double angleCenter = ((IElementCandidate)connectorList.get(0)).GetDuration();
            // The center angle has to be set before any AddEntry call, because AddEntry scores
            // each entry by its angular gap to the center angle.
            AngularSector sector = new AngularSector();
            sector.SetCenterDistance(distanceCenter + limit / 2d);
            sector.SetCenterAngle(angleCenter);
            ArrayList rings = new ArrayList();
            for (Iterator it = connectorList.iterator(); it.hasNext(); )
            {
                IElementCandidate connector = (IElementCandidate)it.next();
                // An edge joins the current ring while its distance is below the ring's start plus
                // the width. Example with width 100 and distances 0, 40, 99, 100, 180 and 250: the
                // rings are {0, 40, 99}, {100, 180} and {250}, with center distances 50, 150 and
                // 300.
                if (connector.GetDistance() < distanceCenter + limit)
                {
                    sector.AddEntry(connector);
                }
                else
                {
                    // The ring that just ended is stored only if it has entries. A new ring then
                    // starts at this edge's distance and angle.
                    if (!sector.GetEntryList().isEmpty())
                    {
                        sector.SetCenterDistance(distanceCenter + limit / 2d);
                        sector.SetCenterAngle(angleCenter);
                        rings.add(sector);
                    }
                    sector = new AngularSector();
                    distanceCenter = connector.GetDistance();
                    angleCenter = connector.GetDuration();
                    sector.SetCenterDistance(distanceCenter + limit / 2d);
                    sector.SetCenterAngle(angleCenter);
                    sector.AddEntry(connector);
                }
                // The last edge closes the final ring, which the else branch never stores. The
                // identity comparison with the last list element detects that edge, and the
                // contains check stops a ring from being added twice.
                if ((object)connectorList.get(connectorList.size() - 1) == (object)connector
                        && !rings.contains(sector) && !sector.GetEntryList().isEmpty())
                {
                    sector.SetCenterDistance(distanceCenter + limit / 2d);
                    sector.SetCenterAngle(angleCenter);
                    rings.add(sector);
                }
            }
            ArrayList partitioned = new ArrayList();
            for (int i = 0; i < rings.size(); i++)
            {
                // Rings with any non-resource entry stay whole; resource-only rings come back as
                // blocks and duty-hour groups.
                partitioned.addAll((Collection)PartitionSector((AngularSector)rings.get(i), m_nodeBlockSize, m_preferredDayBlockSize));
            }
            ArrayList result = new ArrayList();
            for (Iterator it = partitioned.iterator(); it.hasNext(); )
            {
                // Every piece is then cut by angle, which also drops pieces that ended up with no
                // entries.
                result.addAll((Collection)SplitByAngle((AngularSector)it.next(), limit));
            }
            for (Iterator it = result.iterator(); it.hasNext(); )
            {
                AngularSector resultSector = (AngularSector)it.next();
                // Origin and destination are set last, because the sectors made by SplitByAngle
                // are new objects that carry neither.
                RingCentroid destination = m_planner.GetSelector().SelectCandidate(resultSector.GetElements());
                resultSector.SetDestination(destination);
                resultSector.SetOrigin(origin);
            }
            return result;
        }

        /*
         * Splits a sector that holds only resources into blocks of resources and
         * separates resources with too many duty hours.
         */
        private List PartitionSector(AngularSector sector, int nodeBlockSize, int dutyHoursBlockSize)
        {
            // A single non-resource entry keeps the sector intact. The duty-hour checks below cast
            // each entry's element to IResource, so they may only see resource-only sectors.
            List entries = AngularSector.GetEntries(sector);
            if (!((Collection)entries).stream().allMatch(new ResourceMembershipPredicate()))
            {
                return new ArrayList((Collection)Collections.singletonList(sector));
            }
            // Each block from SplitEntries goes to SplitByDutyHours with dutyHoursBlockSize as its
            // limit, and the resulting lists are flattened into one.
            return (List)((Collection)SplitEntries(sector, entries, nodeBlockSize)).stream()
                    .map(new ClusterSplitByCountMapper(this, dutyHoursBlockSize))
                    .flatMap(new ListToStreamFlattener())
                    .collect(Collectors.toList());
        }

        /// <summary>
        /// Cuts the entries into consecutive runs of blockSize, with a shorter last run for the
        /// remainder; a list no longer than blockSize keeps the sector itself. Example with 23
        /// entries and blockSize 10: the runs are [0,10), [10,20) and [20,23).
        /// </summary>
        private List SplitEntries(AngularSector sector, List entries, int blockSize)
        {
            if (entries.size() <= blockSize)
            {
                return new ArrayList((Collection)Collections.singletonList(sector));
            }
            int fullBlocks = entries.size() / blockSize;
            int rest = entries.size() % blockSize;
            ArrayList result = new ArrayList();
            for (int i = 0; i < fullBlocks; i++)
            {
                AngularSector part = NewSectorLike(sector);
                // subList returns a view backed by the sector's entry list, so the parts share
                // storage with it. The entries keep the scores they received in the original
                // sector, which match the copied center angle.
                AngularSector.SetEntries(part, sector.GetEntryList().subList(i * blockSize, (i + 1) * blockSize));
                result.add(part);
            }
            if (rest > 0)
            {
                AngularSector part = NewSectorLike(sector);
                AngularSector.SetEntries(part, sector.GetEntryList().subList(fullBlocks * blockSize, fullBlocks * blockSize + rest));
                result.add(part);
            }
            return result;
        }

        /// <summary>
        /// Every resource whose duty-hour count exceeds maxHours gets a single-entry sector of its
        /// own, and the rest share one sector. Because the two filters use &gt; and &lt;=, each
        /// entry lands in exactly one list. When nothing overflows, the sector is returned
        /// unchanged.
        /// </summary>
        private List SplitByDutyHours(AngularSector sector, int maxHours)
        {
            List overflowing = (List)((Collection)AngularSector.GetEntries(sector)).stream()
                    .filter(new DutyHoursOverflowPredicate(maxHours))
                    .collect(Collectors.toList());
            List fitting = (List)((Collection)AngularSector.GetEntries(sector)).stream()
                    .filter(new DutyHoursFitPredicate(maxHours))
                    .collect(Collectors.toList());
            if (overflowing.isEmpty())
            {
                return new ArrayList((Collection)Collections.singletonList(sector));
            }
            // The rest sector uses the filtered list and keeps the source's center, origin and
            // destination. If every entry overflows it is empty, and SplitByAngle later drops it.
            AngularSector restSector = NewSectorLike(sector);
            AngularSector.SetEntries(restSector, fitting);
            List singleSectors = (List)((Collection)overflowing).stream()
                    .map(new ClusterSubsetMapper(this, sector))
                    .collect(Collectors.toList());
            ArrayList result = new ArrayList();
            // The rest sector is always first in the result, even when it has no entries.
            result.add(restSector);
            result.addAll((Collection)singleSectors);
            return result;
        }

        /// <summary>
        /// Builds a one-entry sector that keeps the template's center, origin and destination;
        /// SplitByDutyHours uses it for each resource with too many duty hours.
        /// </summary>
        private AngularSector CopyWithEntry(AngularSector sector, IElementCandidate entry)
        {
            AngularSector copy = NewSectorLike(sector);
            ArrayList entries = new ArrayList();
            entries.add(entry);
            AngularSector.SetEntries(copy, entries);
            return copy;
        }

        /// <summary>
        /// Copies the center angle, center distance, origin and destination but no entries. Callers
        /// set the entries with SetEntries, which does not rescore them.
        /// </summary>
        private AngularSector NewSectorLike(AngularSector template)
        {
            AngularSector sector = new AngularSector();
            sector.SetCenterAngle(template.GetCenterAngle());
            sector.SetCenterDistance(template.GetCenterDistance());
            sector.SetOrigin(template.GetOrigin());
            sector.SetDestination(template.GetDestination());
            return sector;
        }

        /*
         * Splits a sector into sectors whose angular width does not exceed the
         * given limit at the sector's center distance.
         */
        private List SplitByAngle(AngularSector sector, double limit)
        {
            // A sector with exactly one entry is returned as it is, and an empty sector yields no
            // sector at all.
            ArrayList result = new ArrayList();
            if (sector.GetEntryList().size() > 1)
            {
                // The entry list is sorted in place; for a block made by SplitEntries this
                // reorders the matching range of the ring's list.
                Collections.sort(sector.GetEntryList(), ElementEdge.angleOrder);
                double centerDistance = sector.GetCenterDistance();
                // maxAngle is the angle in degrees whose arc at the center distance is as long as
                // limit. Example: limit 100 and center distance 1000 give 1000 × 6.2832 / 360 ≈
                // 17.45 per degree, so maxAngle ≈ 5.73.
                double maxAngle = limit / (centerDistance * 6.283185307179586 / 360d);
                AngularSector current = new AngularSector();
                // startAngle begins at 0, so the first piece covers scores from 0 up to maxAngle
                // before a new piece opens.
                double startAngle = 0d;
                for (Iterator it = sector.GetEntryList().iterator(); it.hasNext(); )
                {
                    IElementCandidate entry = (IElementCandidate)it.next();
                    // The test reads the score the entry received in the sector it came from.
                    // AddEntry below then rescores the entry against the new piece's center angle.
                    if (entry.GetScore() - startAngle > maxAngle)
                    {
                        if (!current.GetEntryList().isEmpty())
                        {
                            result.add(current);
                        }
                        current = new AngularSector();
                        startAngle = entry.GetScore();
                    }
                    current.AddEntry(entry);
                    // As in GenerateSectors, the last entry closes the open piece, which the split
                    // branch never stores.
                    if ((object)sector.GetEntryList().get(sector.GetEntryList().size() - 1) == (object)entry
                            && !result.contains(current) && !current.GetEntryList().isEmpty())
                    {
                        result.add(current);
                    }
                }
            }
            else if (!sector.GetEntryList().isEmpty())
            {
                result.add(sector);
            }
            return result;
        }

        /*
         * Offers the nodes to every cluster, resolves nodes accepted by more than one
         * cluster and returns the nodes that are still orphaned.
         */
        private List DistributeRound(IEntityCostAssessor entityCostAssessor, List clusters, List nodes)
        {
            ((java.lang.Iterable)clusters).forEach(new ClusterRealizationEntryConsumer(this, nodes, entityCostAssessor));
            ((Collection)m_orphanedNodesMap.entrySet()).removeIf(new SingleCandidateRemovePredicate());
            // The removeIf above dropped nodes with a single accepting cluster, since that cluster
            // keeps the node. Only nodes accepted by two or more clusters reach
            // AssignBestClusters.
            AssignBestClusters(m_orphanedNodesMap);
            // Clearing keeps the accepting groups per round, so a node accepted now is not tracked
            // in later rounds.
            m_orphanedNodesMap.clear();
            // The result is a copy of the non-accepting map's keys, so later changes to the map do
            // not alter it.
            return new ArrayList((Collection)m_orphanedNodesInitMap.keySet());
        }

        /// <summary>
        /// Offers every node to one cluster. The edges are measured to the cluster's MaxBound point
        /// and sorted with ElementEdge.distanceOrder before each one is tried.
        /// </summary>
        private void RealizeCluster(List nodes, IEntityCostAssessor entityCostAssessor, IAssignmentResult cluster)
        {
            List edges = BuildEdges(cluster, nodes);
            Collections.sort(edges, ElementEdge.distanceOrder);
            DistributeEdges(entityCostAssessor, cluster, edges);
        }

        /// <summary>
        /// Makes one fresh ElementEdge per element for this cluster, so the same node has a
        /// separate edge in every cluster it is offered to.
        /// </summary>
        private static List BuildEdges(IAssignmentResult cluster, List elements)
        {
            ArrayList edges = new ArrayList(elements.size());
            ((java.lang.Iterable)elements).forEach(new ElementToCandidateConsumer(cluster, edges));
            return edges;
        }

        /// <summary>
        /// Distance and angle run from the element to the coordinates of cluster.MaxBound().
        /// </summary>
        private static void AddEdge(IAssignmentResult cluster, List edges, IOptimizationElement element)
        {
            NodeEdgeConnector.DistanceAngle distanceAngle = NodeEdgeConnector.distancePlacePlaceFlatEarthPolar(
                    element.getLongitude(), element.getLatitude(), cluster.MaxBound().GetLongitude(), cluster.MaxBound().GetLatitude());
            edges.add(new ElementEdge(element, distanceAngle));
        }

        /// <summary>
        /// Tries the edges in list order, so earlier edges reach the cluster's constraint before
        /// later ones.
        /// </summary>
        private void DistributeEdges(IEntityCostAssessor entityCostAssessor, IAssignmentResult cluster, List edges)
        {
            for (Iterator it = edges.iterator(); it.hasNext(); )
            {
                AssignEdge(entityCostAssessor, cluster, (ElementEdge)it.next());
            }
        }

        /// <summary>
        /// Records one cluster's answer for one node. A node accepted by some cluster this round
        /// lives in m_orphanedNodesMap with its accepting clusters and leaves
        /// m_orphanedNodesInitMap. A node no cluster has accepted yet lives in
        /// m_orphanedNodesInitMap with the clusters that turned it down. A refusal after an earlier
        /// acceptance changes nothing.
        /// </summary>
        private void AssignEdge(IEntityCostAssessor entityCostAssessor, IAssignmentResult cluster, ElementEdge edge)
        {
            // The assignment is tried for every edge, whether or not another cluster already
            // accepted the node, so a node can end up accepted by several clusters.
            bool assigned = cluster.GetConstraint().TryAssign(entityCostAssessor, edge);
            CandidateGroup group = (CandidateGroup)m_orphanedNodesMap.get(edge.GetElement());
            if (group == null)
            {
                if (assigned)
                {
                    lock (m_orphanedNodesInitMap)
                    {
                        // First acceptance: the node leaves the non-accepting map and starts an
                        // accepting group with this cluster.
                        m_orphanedNodesInitMap.remove(edge.GetElement());
                    }
                    lock (m_orphanedNodesMap)
                    {
                        m_orphanedNodesMap.put(edge.GetElement(), new CandidateGroup(cluster, edge));
                    }
                }
                else
                {
                    lock (m_orphanedNodesInitMap)
                    {
                        // Not accepted, and not accepted earlier this round: this cluster joins or
                        // starts the node's non-accepting group, which ForceRealize later
                        // searches.
                        group = (CandidateGroup)m_orphanedNodesInitMap.get(edge.GetElement());
                        if (group == null)
                        {
                            m_orphanedNodesInitMap.put(edge.GetElement(), new CandidateGroup(cluster, edge));
                        }
                        else
                        {
                            group.AddCandidate(cluster, edge);
                        }
                    }
                }
            }
            else if (assigned)
            {
                // A further acceptance: the cluster joins the node's accepting group, which makes
                // a tie for AssignBestCluster to resolve.
                lock (m_orphanedNodesInitMap)
                {
                    m_orphanedNodesInitMap.remove(edge.GetElement());
                }
                lock (group)
                {
                    group.AddCandidate(cluster, edge);
                }
            }
        }

        /// <summary>
        /// Runs AssignBestCluster for each node and its group of accepting clusters.
        /// </summary>
        private void AssignBestClusters(Map groups)
        {
            groups.forEach(new BestAssignmentMapConsumer(this));
        }

        /*
         * Keeps the node in the cluster with the highest cost value (or the cluster
         * holding a joint visit partner) and releases it from all other clusters.
         */
        private void AssignBestCluster(IOptimizationElement element, CandidateGroup group)
        {
            // Candidates are checked in list order, and the cost and the joint partner are
            // evaluated for each one.
            List candidates = group.GetCandidates();
            // double.MinValue is the most negative finite double, so the first candidate with any
            // greater cost takes the lead.
            double bestCost = double.MinValue;
            IAssignmentResult bestCluster = null;
            for (Iterator it = candidates.iterator(); it.hasNext(); )
            {
                ClusterAssignment assignment = (ClusterAssignment)it.next();
                // A joint partner is another node in the candidate cluster that also uses joint
                // visit duration and lies within the configured radius. It is looked for only when
                // the node itself uses joint visit duration.
                bool hasJointPartner = false;
                if (element is INode)
                {
                    INode node = (INode)element;
                    if (node.isUseJointVisitDuration())
                    {
                        List jointNodes = (List)((Collection)ClusterAssignment.ClusterOf(assignment).GetElements()).stream()
                                .filter(new NodeGuardPredicate())
                                .map(new ToNodeCastFunction())
                                .filter(new JointVisitDurationPredicate())
                                .collect(Collectors.toList());
                        hasJointPartner = !((List)((Collection)jointNodes).stream()
                                .filter(new JointVisitRadiusPredicate(this, node))
                                .collect(Collectors.toList())).isEmpty();
                    }
                }
                // The cost comes from the cluster's own constraint for this node's edge. Because
                // the test is strictly greater, ties keep the earlier cluster: costs 3, 7 and 7
                // pick the second cluster.
                double cost = assignment.GetCluster().GetConstraint().GetCandidateCost(ClusterAssignment.EntryOf(assignment));
                if (cost > bestCost)
                {
                    bestCost = cost;
                    bestCluster = assignment.GetCluster();
                }
                // A joint partner overrides the cost comparison, and a later candidate with a
                // partner overrides an earlier one.
                if (hasJointPartner)
                {
                    bestCluster = assignment.GetCluster();
                }
            }
            // The winner is marked invalid, while every other cluster that accepted the node drops
            // it and is marked valid again in ReleaseCluster.
            bestCluster.SetValid(false);
            ((java.lang.Iterable)candidates).forEach(new ClusterAssignmentEntryConsumer(bestCluster));
        }

        /// <summary>
        /// True for a different node whose flat-earth distance is strictly below the joint-visit
        /// radius from the property provider. The node itself is excluded by reference comparison.
        /// </summary>
        private bool IsWithinJointVisitRadius(INode node, INode other)
        {
            double distance = NodeEdgeConnector.distancePlacePlaceFlatEarth(
                    ((IOptimizationElement)other).getLongitude(), ((IOptimizationElement)other).getLatitude(),
                    ((IOptimizationElement)node).getLongitude(), ((IOptimizationElement)node).getLatitude());
            return (object)other != (object)node
                    && distance < m_planner.GetPropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter();
        }

        /// <summary>
        /// Leaves the winning cluster untouched and works only on the others.
        /// </summary>
        private static void ReleaseCluster(IAssignmentResult bestCluster, ClusterAssignment assignment)
        {
            IAssignmentResult cluster = assignment.GetCluster();
            if ((object)cluster != (object)bestCluster)
            {
                bool contained = cluster.RemoveElement(assignment.GetEntry().GetElement());
                // The losing cluster drops the node and is marked valid again. If it held the node, the entry is
                // passed to IsViolated.
                cluster.SetValid(true);
                if (contained)
                {
                    cluster.GetConstraint().IsViolated(assignment.GetEntry());
                }
            }
        }

        /// <summary>
        /// Sends each left-over group through ForceRealize and keeps the nodes it returns, which
        /// are the ones it could not place. That list replaces m_orphanedNodes.
        /// </summary>
        private void ForceDistribute(IEntityCostAssessor entityCostAssessor, Map groups)
        {
            List forceClusterList = (List)groups.values().stream()
                    .map(new EntryRealizationFunction(entityCostAssessor))
                    .filter(new NonNullCandidatePredicate())
                    .collect(Collectors.toList());
            m_orphanedNodes = forceClusterList;
        }

        /*
         * Forces the node into the nearest cluster that is closed and settled.
         * Returns null if that worked, otherwise the node.
         */
        private static IOptimizationElement ForceRealize(IEntityCostAssessor entityCostAssessor, CandidateGroup group)
        {
            // The candidates are the clusters that did not accept the node in the last round, each
            // with its own edge.
            List candidates = group.GetCandidates();
            double minDistance = double.MaxValue;
            IAssignmentResult bestCluster = null;
            ElementEdge bestEdge = null;
            for (Iterator it = candidates.iterator(); it.hasNext(); )
            {
                ClusterAssignment assignment = (ClusterAssignment)it.next();
                ElementEdge edge = assignment.GetEntry();
                // Only edges that report both closed and settled are eligible. Among them the
                // smallest distance wins, and ties go to the earlier candidate.
                if (edge.IsClosed() && edge.IsSettled())
                {
                    double distance = assignment.GetEntry().GetDistance();
                    if (distance < minDistance)
                    {
                        minDistance = distance;
                        bestCluster = assignment.GetCluster();
                        bestEdge = assignment.GetEntry();
                    }
                }
            }
            // Every candidate in a group carries the same node, since groups are keyed by node. A
            // group always holds at least one candidate, so index 0 is present.
            IOptimizationElement node = ((ClusterAssignment)candidates.get(0)).GetEntry().GetElement();
            if (bestCluster != null && bestEdge != null)
            {
                // This TryAssign overload takes an extra true argument, unlike the regular attempt
                // in AssignEdge; a false result leaves the node unplaced.
                if (bestCluster.GetConstraint().TryAssign(entityCostAssessor, bestEdge, true))
                {
                    log.debug("Node" + node.getId() + " was force realized.");
                    return null;
                }
                log.debug("Node" + node.getId() + " was NOT force realized.");
                return node;
            }
            log.debug("Node" + node.getId() + " was not realized.");
            return node;
        }

        /// <summary>
        /// Lets DistributeRound drop nodes with exactly one accepting cluster from the tie map,
        /// because that cluster already holds the node.
        /// </summary>
        private static bool HasSingleCandidate(Map.Entry entry)
        {
            return ((CandidateGroup)entry.getValue()).CandidateCount() == 1;
        }

        /*
         * Activates only the duty hours of a node whose preferred-day delta does not
         * exceed the current iteration.
         */
        private static bool SetPreferredDayWindow(IOptimizationElement element, int iteration, int limit)
        {
            // The return value reports whether a window was set; the stream consumer that calls
            // this method ignores it.
            bool applied = false;
            if (element is INode)
            {
                INode node = (INode)element;
                // The window applies below limit - 1, so with limit 10 it covers iterations 0
                // through 8. Nodes without a preferred day are left untouched.
                if (((IOptimizationElement)node).getPreferredHoursInteractionController().hasPreferredDay() && iteration < limit - 1)
                {
                    // The reset comes before the new set, so each round starts from a cleared
                    // temporary activation.
                    node.resetDutyHoursTempActivation();
                    List originalDutyHours = node.getOriginalDutyHours();
                    // In this branch GetPreferredDayIndex returns the iteration itself, so
                    // maxDelta equals iteration.
                    int maxDelta = GetPreferredDayIndex(node, iteration, limit);
                    // An index of the original duty hours stays active when its preferred-day
                    // delta is at most maxDelta. Example: at iteration 0 only indices whose delta
                    // is at most 0 stay active; at iteration 2, those whose delta is at most 2.
                    List activeIndices = (List)IntStream.range(0, originalDutyHours.size()).boxed()
                            .filter(new PreferredDeltaIndexPredicate(node, maxDelta))
                            .collect(Collectors.toList());
                    node.tempSetActiveDutyHours(new HashSet((Collection)activeIndices));
                    applied = true;
                }
                else if (((IOptimizationElement)node).getPreferredHoursInteractionController().hasPreferredDay())
                {
                    // From iteration limit - 1 on, a node with a preferred day only has its
                    // temporary activation reset and gets no new window.
                    node.resetDutyHoursTempActivation();
                }
            }
            return applied;
        }

        /// <summary>
        /// Returns the iteration while the window applies; otherwise it returns the node's
        /// duty-hour count.
        /// </summary>
        private static int GetPreferredDayIndex(INode node, int iteration, int limit)
        {
            if (((IOptimizationElement)node).getPreferredHoursInteractionController().hasPreferredDay() && iteration < limit - 1)
            {
                return iteration;
            }
            return ((IOptimizationElement)node).getDutyHours().size();
        }

        /// <summary>
        /// Unboxes the stream's index and compares that index's delta from the interaction
        /// controller with maxDelta.
        /// </summary>
        private static bool IsWithinPreferredDelta(INode node, int maxDelta, java.lang.Integer index)
        {
            return ((IOptimizationElement)node).getPreferredHoursInteractionController().getDeltaPreferreIndex(index.intValue()) <= maxDelta;
        }

        private static bool HasPreferredDay(INode node)
        {
            return ((IOptimizationElement)node).getPreferredHoursInteractionController().hasPreferredDay();
        }

        /// <summary>
        /// The cast to IResource needs a resource entry, which PartitionSector checks before these
        /// predicates run. ExceedsDutyHours and FitsDutyHours split on &gt; and &lt;=, so exactly
        /// one of them holds for any entry.
        /// </summary>
        private static bool ExceedsDutyHours(int maxHours, IElementCandidate candidate)
        {
            IOptimizationElement resource = (IResource)candidate.GetElement();
            return resource.getDutyHours().size() > maxHours;
        }

        private static bool FitsDutyHours(int maxHours, IElementCandidate candidate)
        {
            IOptimizationElement resource = (IResource)candidate.GetElement();
            return resource.getDutyHours().size() <= maxHours;
        }

        /// <summary>
        /// PartitionSector uses this to decide whether a ring holds only resources.
        /// </summary>
        private static bool IsResourceCandidate(IElementCandidate candidate)
        {
            return candidate.GetElement() is IResource;
        }

        /// <summary>
        /// IsNode, AsNode, IsResource and AsResource back the stream filters and casts. The As
        /// methods throw on other types, so each one is used only after the matching Is check.
        /// </summary>
        private static bool IsNode(IOptimizationElement element)
        {
            return element is INode;
        }

        private static INode AsNode(IOptimizationElement element)
        {
            return (INode)element;
        }

        private static bool IsResource(IOptimizationElement element)
        {
            return element is IResource;
        }

        private static IResource AsResource(IOptimizationElement element)
        {
            return (IResource)element;
        }

        /// <summary>
        /// Compares n against m, which gives descending importance. Example: importance 5 for m and
        /// 3 for n returns a negative value, so m sorts first.
        /// </summary>
        private static int CompareImportance(INode m, INode n)
        {
            double v1 = m.getImportance();
            return java.lang.Double.compare(n.getImportance(), v1);
        }

        /// <summary>
        /// Logs one cluster's resource count and accepted element count at debug level.
        /// </summary>
        private static void PrintClusterUsage(IAssignmentResult cluster)
        {
            log.debug("Current cluster:");
            log.debug("Number of SubResources: " + cluster.GetResources().size());
            log.debug("Number of accpeted Nodes: " + cluster.GetElements().size());
        }

        /*
         * A wrapper which holds one cluster and one {@link ElementEdge}.
         */
        internal sealed class ClusterAssignment : java.lang.Object
        {
            /// <summary>
            /// The cluster, and the edge that AddEdge measured from the node to that cluster's
            /// MaxBound point.
            /// </summary>
            private IAssignmentResult cluster;
            private ElementEdge entry;

            public ClusterAssignment(IAssignmentResult cluster, ElementEdge entry)
            {
                this.cluster = cluster;
                this.entry = entry;
            }

            public IAssignmentResult GetCluster()
            {
                return cluster;
            }

            public ElementEdge GetEntry()
            {
                return entry;
            }

            /// <summary>
            /// Give the same results as GetCluster and GetEntry; AssignBestCluster uses them.
            /// </summary>
            internal static IAssignmentResult ClusterOf(ClusterAssignment assignment)
            {
                return assignment.cluster;
            }

            internal static ElementEdge EntryOf(ClusterAssignment assignment)
            {
                return assignment.entry;
            }
        }

        /*
         * Holds all clusters that accepted (or rejected) the same node.
         */
        internal sealed class CandidateGroup : java.lang.Object
        {
            /// <summary>
            /// Never empty: the constructor adds the first assignment, and assignments are only
            /// ever added.
            /// </summary>
            private List candidates;

            public CandidateGroup(IAssignmentResult cluster, ElementEdge entry)
            {
                candidates = new ArrayList();
                candidates.add(new ClusterAssignment(cluster, entry));
            }

            public List GetCandidates()
            {
                return candidates;
            }

            public void AddCandidate(IAssignmentResult cluster, ElementEdge entry)
            {
                candidates.add(new ClusterAssignment(cluster, entry));
            }

            public int CandidateCount()
            {
                return candidates.size();
            }
        }

        /*
         * A ring sector around a center holding element candidates.
         */
        internal sealed class AngularSector : java.lang.Object
        {
            /// <summary>
            /// The center distance is the ring start plus half the ring width; the center angle is
            /// the reference for each entry's score.
            /// </summary>
            private double m_centerDistance;
            private double m_centerAngle;
            /// <summary>
            /// The entry list, which SetEntries may replace with a list shared with another sector.
            /// </summary>
            private List m_entries;
            /// <summary>
            /// NewSectorLike copies origin and destination into split sectors, and GenerateSectors
            /// sets both again on every final sector.
            /// </summary>
            private RingCentroid m_origin;
            private RingCentroid m_destination;

            public AngularSector()
            {
                m_entries = new ArrayList();
            }

            public RingCentroid GetOrigin()
            {
                return m_origin;
            }

            public void SetCenterAngle(double angle)
            {
                m_centerAngle = angle;
            }

            /// <summary>
            /// GetEntries returns the same list object as GetEntryList. SetEntries swaps the
            /// reference and returns it without rescoring.
            /// </summary>
            internal static List GetEntries(AngularSector sector)
            {
                return sector.m_entries;
            }

            internal static List SetEntries(AngularSector sector, List entries)
            {
                sector.m_entries = entries;
                return entries;
            }

            /// <summary>
            /// Scores the entry by its shortest angular gap to the center angle, going the other
            /// way around 360 degrees when that is shorter. Example: center 350 and angle 10 give
            /// |350 − 10| = 340 and 20 the other way, so the score is 20.
            /// </summary>
            public void AddEntry(IElementCandidate entry)
            {
                m_entries.add(entry);
                double angleDistance = java.lang.Math.abs(m_centerAngle - entry.GetDuration());
                double alternativeDistance = 360d - angleDistance;
                double theMin = angleDistance;
                if (alternativeDistance < angleDistance)
                {
                    theMin = alternativeDistance;
                }
                entry.SetScore(theMin);
            }

            public void SetOrigin(RingCentroid origin)
            {
                m_origin = origin;
            }

            public RingCentroid GetDestination()
            {
                return m_destination;
            }

            public void SetCenterDistance(double distance)
            {
                m_centerDistance = distance;
            }

            public void SetDestination(RingCentroid destination)
            {
                m_destination = destination;
            }

            public double GetCenterAngle()
            {
                return m_centerAngle;
            }

            public double GetCenterDistance()
            {
                return m_centerDistance;
            }

            public List GetEntryList()
            {
                return m_entries;
            }

            /// <summary>
            /// Returns a new list with each entry's element in entry order, so changing the list
            /// does not change the sector.
            /// </summary>
            public List GetElements()
            {
                ArrayList retList = new ArrayList();
                ((java.lang.Iterable)m_entries).forEach(new ElementCollector(retList));
                return retList;
            }

            private static void AddElement(List elements, IElementCandidate entry)
            {
                elements.add(entry.GetElement());
            }

            /// <summary>
            /// Appends each entry's element to the list it was given; GetElements uses it.
            /// </summary>
            internal sealed class ElementCollector : Consumer
            {
                private readonly List elements;

                internal ElementCollector(List elements)
                {
                    this.elements = elements;
                }

                public void accept(object m)
                {
                    AngularSector.AddElement(elements, (IElementCandidate)m);
                }

                public Consumer andThen(Consumer m)
                {
                    return Consumer.__DefaultMethods.andThen((Consumer)this, m);
                }
            }
        }

        /// <summary>
        /// Keeps the resource elements of a sector in GeneratePairs, and ToResourceMapper then
        /// casts them.
        /// </summary>
        private sealed class ResourceElementPredicate : Predicate
        {
            internal ResourceElementPredicate()
            {
            }

            public bool test(object m)
            {
                return IsResource((IOptimizationElement)m);
            }

            public Predicate @and(Predicate m)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, m);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate @or(Predicate m)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, m);
            }
        }

        /// <summary>
        /// Casts an element to IResource after ResourceElementPredicate has passed it.
        /// </summary>
        private sealed class ToResourceMapper : Function
        {
            internal ToResourceMapper()
            {
            }

            public object apply(object m)
            {
                return AsResource((IOptimizationElement)m);
            }

            public Function compose(Function m)
            {
                return Function.__DefaultMethods.compose((Function)this, m);
            }

            public Function andThen(Function m)
            {
                return Function.__DefaultMethods.andThen((Function)this, m);
            }
        }

        /// <summary>
        /// Picks the INode elements out of notAssignedNodes for the first round's working list.
        /// </summary>
        private sealed class NodeElementPredicate : Predicate
        {
            internal NodeElementPredicate()
            {
            }

            public bool test(object m)
            {
                return IsNode((IOptimizationElement)m);
            }

            public Predicate @and(Predicate m)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, m);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate @or(Predicate m)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, m);
            }
        }

        /// <summary>
        /// Casts each element passed by NodeElementPredicate to INode so that the importance
        /// comparator can read it.
        /// </summary>
        private sealed class ToNodeMapper : Function
        {
            internal ToNodeMapper()
            {
            }

            public object apply(object m)
            {
                return AsNode((IOptimizationElement)m);
            }

            public Function compose(Function m)
            {
                return Function.__DefaultMethods.compose((Function)this, m);
            }

            public Function andThen(Function m)
            {
                return Function.__DefaultMethods.andThen((Function)this, m);
            }
        }

        /// <summary>
        /// First step of the check in GeneratePairs for whether any input node has a preferred day.
        /// </summary>
        private sealed class NodeTypePredicate : Predicate
        {
            internal NodeTypePredicate()
            {
            }

            public bool test(object m)
            {
                return IsNode((IOptimizationElement)m);
            }

            public Predicate @and(Predicate m)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, m);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate @or(Predicate m)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, m);
            }
        }

        /// <summary>
        /// Casts for PreferredDayPredicate, which expects INode arguments.
        /// </summary>
        private sealed class ToNodeCastMapper : Function
        {
            internal ToNodeCastMapper()
            {
            }

            public object apply(object m)
            {
                return AsNode((IOptimizationElement)m);
            }

            public Function compose(Function m)
            {
                return Function.__DefaultMethods.compose((Function)this, m);
            }

            public Function andThen(Function m)
            {
                return Function.__DefaultMethods.andThen((Function)this, m);
            }
        }

        /// <summary>
        /// True for a node with a preferred day; anyMatch stops at the first such node.
        /// </summary>
        private sealed class PreferredDayPredicate : Predicate
        {
            internal PreferredDayPredicate()
            {
            }

            public bool test(object m)
            {
                return HasPreferredDay((INode)m);
            }

            public Predicate @and(Predicate m)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, m);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate @or(Predicate m)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, m);
            }
        }

        /// <summary>
        /// Applies SetPreferredDayWindow with a fixed iteration and limit to each node of the
        /// working list; GeneratePairs passes a limit of 10.
        /// </summary>
        private sealed class PreferredDayWindowConsumer : Consumer
        {
            private readonly int iteration;
            private readonly int limit;

            internal PreferredDayWindowConsumer(int iteration, int limit)
            {
                this.iteration = iteration;
                this.limit = limit;
            }

            public void accept(object m)
            {
                SetPreferredDayWindow((IOptimizationElement)m, iteration, limit);
            }

            public Consumer andThen(Consumer m)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, m);
            }
        }

        /// <summary>
        /// Filters the orphans a round returned down to INode elements before they are re-sorted.
        /// </summary>
        private sealed class NodeMembershipPredicate : Predicate
        {
            internal NodeMembershipPredicate()
            {
            }

            public bool test(object m)
            {
                return IsNode((IOptimizationElement)m);
            }

            public Predicate @and(Predicate m)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, m);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate @or(Predicate m)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, m);
            }
        }

        /// <summary>
        /// Casts those orphans to INode for the importance comparator.
        /// </summary>
        private sealed class ToNodeElementMapper : Function
        {
            internal ToNodeElementMapper()
            {
            }

            public object apply(object m)
            {
                return AsNode((IOptimizationElement)m);
            }

            public Function compose(Function m)
            {
                return Function.__DefaultMethods.compose((Function)this, m);
            }

            public Function andThen(Function m)
            {
                return Function.__DefaultMethods.andThen((Function)this, m);
            }
        }

        /// <summary>
        /// Selects the INode elements of notAssignedNodes whose temporary duty-hour activation is
        /// reset after the rounds.
        /// </summary>
        private sealed class NodeCheckPredicate : Predicate
        {
            internal NodeCheckPredicate()
            {
            }

            public bool test(object m)
            {
                return IsNode((IOptimizationElement)m);
            }

            public Predicate @and(Predicate m)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, m);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate @or(Predicate m)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, m);
            }
        }

        /// <summary>
        /// Casts for ResetTempActivationConsumer.
        /// </summary>
        private sealed class ToNodeDirectMapper : Function
        {
            internal ToNodeDirectMapper()
            {
            }

            public object apply(object m)
            {
                return AsNode((IOptimizationElement)m);
            }

            public Function compose(Function m)
            {
                return Function.__DefaultMethods.compose((Function)this, m);
            }

            public Function andThen(Function m)
            {
                return Function.__DefaultMethods.andThen((Function)this, m);
            }
        }

        /// <summary>
        /// Resets one node's temporary duty-hour activation, undoing any preferred-day window.
        /// </summary>
        private sealed class ResetTempActivationConsumer : Consumer
        {
            internal ResetTempActivationConsumer()
            {
            }

            public void accept(object m)
            {
                ((INode)m).resetDutyHoursTempActivation();
            }

            public Consumer andThen(Consumer m)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, m);
            }
        }

        /// <summary>
        /// Logs each cluster's usage at the end of GeneratePairs.
        /// </summary>
        private sealed class ClusterUsageLogger : Consumer
        {
            internal ClusterUsageLogger()
            {
            }

            public void accept(object m)
            {
                PrintClusterUsage((IAssignmentResult)m);
            }

            public Consumer andThen(Consumer m)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, m);
            }
        }

        /// <summary>
        /// Tests one node's duty-hour indices against a fixed maximum preferred-day delta in
        /// SetPreferredDayWindow.
        /// </summary>
        private sealed class PreferredDeltaIndexPredicate : Predicate
        {
            private readonly INode node;
            private readonly int maxDelta;

            internal PreferredDeltaIndexPredicate(INode node, int maxDelta)
            {
                this.node = node;
                this.maxDelta = maxDelta;
            }

            public bool test(object m)
            {
                return IsWithinPreferredDelta(node, maxDelta, (java.lang.Integer)m);
            }

            public Predicate @and(Predicate m)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, m);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate @or(Predicate m)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, m);
            }
        }

        /// <summary>
        /// Turns each list of sectors into a stream, so that flatMap joins the results of
        /// SplitByDutyHours into one list.
        /// </summary>
        private sealed class ListToStreamFlattener : Function
        {
            internal ListToStreamFlattener()
            {
            }

            public object apply(object m)
            {
                return ((Collection)(List)m).stream();
            }

            public Function compose(Function m)
            {
                return Function.__DefaultMethods.compose((Function)this, m);
            }

            public Function andThen(Function m)
            {
                return Function.__DefaultMethods.andThen((Function)this, m);
            }
        }

        /// <summary>
        /// Checks that an entry's element is a resource; PartitionSector needs every entry to pass.
        /// </summary>
        private sealed class ResourceMembershipPredicate : Predicate
        {
            internal ResourceMembershipPredicate()
            {
            }

            public bool test(object m)
            {
                return IsResourceCandidate((IElementCandidate)m);
            }

            public Predicate @and(Predicate m)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, m);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate @or(Predicate m)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, m);
            }
        }

        /// <summary>
        /// Maps each block from SplitEntries to the list SplitByDutyHours makes from it, using the
        /// stored hour limit.
        /// </summary>
        private sealed class ClusterSplitByCountMapper : Function
        {
            private readonly NodeClusterer owner;
            private readonly int maxHours;

            internal ClusterSplitByCountMapper(NodeClusterer owner, int maxHours)
            {
                this.owner = owner;
                this.maxHours = maxHours;
            }

            public object apply(object m)
            {
                return owner.SplitByDutyHours((AngularSector)m, maxHours);
            }

            public Function compose(Function m)
            {
                return Function.__DefaultMethods.compose((Function)this, m);
            }

            public Function andThen(Function m)
            {
                return Function.__DefaultMethods.andThen((Function)this, m);
            }
        }

        /// <summary>
        /// Selects the entries whose resource has more duty hours than the limit.
        /// </summary>
        private sealed class DutyHoursOverflowPredicate : Predicate
        {
            private readonly int maxHours;

            internal DutyHoursOverflowPredicate(int maxHours)
            {
                this.maxHours = maxHours;
            }

            public bool test(object m)
            {
                return ExceedsDutyHours(maxHours, (IElementCandidate)m);
            }

            public Predicate @and(Predicate m)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, m);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate @or(Predicate m)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, m);
            }
        }

        /// <summary>
        /// Selects the entries whose resource has at most the limit of duty hours, the complement
        /// of DutyHoursOverflowPredicate.
        /// </summary>
        private sealed class DutyHoursFitPredicate : Predicate
        {
            private readonly int maxHours;

            internal DutyHoursFitPredicate(int maxHours)
            {
                this.maxHours = maxHours;
            }

            public bool test(object m)
            {
                return FitsDutyHours(maxHours, (IElementCandidate)m);
            }

            public Predicate @and(Predicate m)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, m);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate @or(Predicate m)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, m);
            }
        }

        /// <summary>
        /// Maps each overflowing entry to a one-entry copy of its source sector through
        /// CopyWithEntry.
        /// </summary>
        private sealed class ClusterSubsetMapper : Function
        {
            private readonly NodeClusterer owner;
            private readonly AngularSector sector;

            internal ClusterSubsetMapper(NodeClusterer owner, AngularSector sector)
            {
                this.owner = owner;
                this.sector = sector;
            }

            public object apply(object m)
            {
                return owner.CopyWithEntry(sector, (IElementCandidate)m);
            }

            public Function compose(Function m)
            {
                return Function.__DefaultMethods.compose((Function)this, m);
            }

            public Function andThen(Function m)
            {
                return Function.__DefaultMethods.andThen((Function)this, m);
            }
        }

        /// <summary>
        /// Offers the round's node list to one cluster through RealizeCluster; DistributeRound runs
        /// it for every cluster in order.
        /// </summary>
        private sealed class ClusterRealizationEntryConsumer : Consumer
        {
            private readonly NodeClusterer owner;
            private readonly List nodes;
            private readonly IEntityCostAssessor entityCostAssessor;

            internal ClusterRealizationEntryConsumer(NodeClusterer owner, List nodes, IEntityCostAssessor entityCostAssessor)
            {
                this.owner = owner;
                this.nodes = nodes;
                this.entityCostAssessor = entityCostAssessor;
            }

            public void accept(object m)
            {
                owner.RealizeCluster(nodes, entityCostAssessor, (IAssignmentResult)m);
            }

            public Consumer andThen(Consumer m)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, m);
            }
        }

        /// <summary>
        /// Lets removeIf drop map entries whose group has exactly one candidate.
        /// </summary>
        private sealed class SingleCandidateRemovePredicate : Predicate
        {
            internal SingleCandidateRemovePredicate()
            {
            }

            public bool test(object m)
            {
                return HasSingleCandidate((Map.Entry)m);
            }

            public Predicate @and(Predicate m)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, m);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate @or(Predicate m)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, m);
            }
        }

        /// <summary>
        /// Receives each node and its accepting group from Map.forEach and resolves the tie.
        /// </summary>
        private sealed class BestAssignmentMapConsumer : BiConsumer
        {
            private readonly NodeClusterer owner;

            internal BestAssignmentMapConsumer(NodeClusterer owner)
            {
                this.owner = owner;
            }

            public void accept(object m, object n)
            {
                owner.AssignBestCluster((IOptimizationElement)m, (CandidateGroup)n);
            }

            public BiConsumer andThen(BiConsumer m)
            {
                return BiConsumer.__DefaultMethods.andThen((BiConsumer)this, m);
            }
        }

        /// <summary>
        /// Maps a left-over group to the node ForceRealize could not place, or to null when
        /// placement worked.
        /// </summary>
        private sealed class EntryRealizationFunction : Function
        {
            private readonly IEntityCostAssessor entityCostAssessor;

            internal EntryRealizationFunction(IEntityCostAssessor entityCostAssessor)
            {
                this.entityCostAssessor = entityCostAssessor;
            }

            public object apply(object m)
            {
                return ForceRealize(entityCostAssessor, (CandidateGroup)m);
            }

            public Function compose(Function m)
            {
                return Function.__DefaultMethods.compose((Function)this, m);
            }

            public Function andThen(Function m)
            {
                return Function.__DefaultMethods.andThen((Function)this, m);
            }
        }

        /// <summary>
        /// Drops the null results of ForceRealize, leaving only the unplaced nodes.
        /// </summary>
        private sealed class NonNullCandidatePredicate : Predicate
        {
            internal NonNullCandidatePredicate()
            {
            }

            public bool test(object m)
            {
                return Objects.nonNull((object)(IOptimizationElement)m);
            }

            public Predicate @and(Predicate m)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, m);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate @or(Predicate m)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, m);
            }
        }

        /// <summary>
        /// Adds one edge per element to the list that BuildEdges pre-sized.
        /// </summary>
        private sealed class ElementToCandidateConsumer : Consumer
        {
            private readonly IAssignmentResult cluster;
            private readonly List edges;

            internal ElementToCandidateConsumer(IAssignmentResult cluster, List edges)
            {
                this.cluster = cluster;
                this.edges = edges;
            }

            public void accept(object m)
            {
                AddEdge(cluster, edges, (IOptimizationElement)m);
            }

            public Consumer andThen(Consumer m)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, m);
            }
        }

        /// <summary>
        /// Picks INode elements from a candidate cluster when searching for joint visit partners.
        /// </summary>
        private sealed class NodeGuardPredicate : Predicate
        {
            internal NodeGuardPredicate()
            {
            }

            public bool test(object m)
            {
                return IsNode((IOptimizationElement)m);
            }

            public Predicate @and(Predicate m)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, m);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate @or(Predicate m)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, m);
            }
        }

        /// <summary>
        /// Casts those elements to INode.
        /// </summary>
        private sealed class ToNodeCastFunction : Function
        {
            internal ToNodeCastFunction()
            {
            }

            public object apply(object m)
            {
                return AsNode((IOptimizationElement)m);
            }

            public Function compose(Function m)
            {
                return Function.__DefaultMethods.compose((Function)this, m);
            }

            public Function andThen(Function m)
            {
                return Function.__DefaultMethods.andThen((Function)this, m);
            }
        }

        /// <summary>
        /// Keeps only partners that use joint visit duration themselves.
        /// </summary>
        private sealed class JointVisitDurationPredicate : Predicate
        {
            internal JointVisitDurationPredicate()
            {
            }

            public bool test(object m)
            {
                return ((INode)m).isUseJointVisitDuration();
            }

            public Predicate @and(Predicate m)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, m);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate @or(Predicate m)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, m);
            }
        }

        /// <summary>
        /// Keeps partners within the joint-visit radius of the fixed node; the node itself never
        /// passes.
        /// </summary>
        private sealed class JointVisitRadiusPredicate : Predicate
        {
            private readonly NodeClusterer owner;
            private readonly INode node;

            internal JointVisitRadiusPredicate(NodeClusterer owner, INode node)
            {
                this.owner = owner;
                this.node = node;
            }

            public bool test(object m)
            {
                return owner.IsWithinJointVisitRadius(node, (INode)m);
            }

            public Predicate @and(Predicate m)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, m);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            public Predicate @or(Predicate m)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, m);
            }
        }

        /// <summary>
        /// Releases the node from one candidate cluster unless that cluster is the chosen one.
        /// </summary>
        private sealed class ClusterAssignmentEntryConsumer : Consumer
        {
            private readonly IAssignmentResult bestCluster;

            internal ClusterAssignmentEntryConsumer(IAssignmentResult bestCluster)
            {
                this.bestCluster = bestCluster;
            }

            public void accept(object m)
            {
                ReleaseCluster(bestCluster, (ClusterAssignment)m);
            }

            public Consumer andThen(Consumer m)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, m);
            }
        }

        /// <summary>
        /// Orders INode values by descending importance through CompareImportance; the remaining
        /// members delegate to Comparator's default methods.
        /// </summary>
        private sealed class NodeImportanceComparer : Comparator
        {
            internal NodeImportanceComparer()
            {
            }

            public int compare(object m, object n)
            {
                return CompareImportance((INode)m, (INode)n);
            }

            public Comparator thenComparing(Comparator m)
            {
                return Comparator.__DefaultMethods.thenComparing((Comparator)this, m);
            }

            /// <summary>
            /// Equality falls back to identity comparison.
            /// </summary>
            public bool equals(object m)
            {
                return java.lang.Object.instancehelper_equals((object)this, m);
            }

            public Comparator reversed()
            {
                return Comparator.__DefaultMethods.reversed((Comparator)this);
            }

            public Comparator thenComparing(Function m, Comparator n)
            {
                return Comparator.__DefaultMethods.thenComparing((Comparator)this, m, n);
            }

            public Comparator thenComparing(Function m)
            {
                return Comparator.__DefaultMethods.thenComparing((Comparator)this, m);
            }

            public Comparator thenComparingInt(ToIntFunction m)
            {
                return Comparator.__DefaultMethods.thenComparingInt((Comparator)this, m);
            }

            public Comparator thenComparingLong(ToLongFunction m)
            {
                return Comparator.__DefaultMethods.thenComparingLong((Comparator)this, m);
            }

            public Comparator thenComparingDouble(ToDoubleFunction m)
            {
                return Comparator.__DefaultMethods.thenComparingDouble((Comparator)this, m);
            }
        }
    }
}
