/*
 * Finds, creates and removes the connection items (distance and driving time) between pairs of
 * optimization elements, and offers plain geographic distance and bearing formulas. In
 * getNodeConnection, when both elements have a real geolocation, the lookup tries four sources in
 * turn: a separated test provider, the from element's own connections, an external provider, and
 * the connector table. If none of them yields an item, or either element lacks a real geolocation,
 * a new item is built with the backup element connector and stored in the table and on the from
 * element. Removal, refactoring and clean-up keep two stores in step: the table, with the from id
 * as row and the to id as column, and each element's own set of connected elements. Small nested
 * Consumer and Predicate classes pass single elements or entries to the private helpers.
 */
using System;
using System.Runtime.CompilerServices;

using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge.backupconnector;
using com.draravan.jopt.member.unit.nodeedge.externalprovider;
using com.draravan.jopt.member.unit.nodeedge.externalprovider.separatedprovider;
using com.draravan.jopt.member.unit.resource;

using IKVM.Attributes;

using java.time;
using java.util;
using java.util.function;

using javax.measure;

namespace com.draravan.jopt.member.unit.nodeedge
{
    [Serializable]
    [SourceFile(null)]
    public class NodeEdgeConnector : AbstractNodeEdgeConnector
    {
        private const long serialVersionUID = 4613833215423377546L;

        /// <summary>
        /// Mean Earth radius in meters; only distancePlacePlaceHaversine uses it, to turn its
        /// central angle in radians into a distance.
        /// </summary>
        private const double EARTH_RADIUS_METER = 6371000;

        /// <summary>
        /// Takes no backup connector; the lookup paths install a
        /// DefaultFlatEarthAverageSpeedBackupElementConnector the first time they find none set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeEdgeConnector()
        {
        }

        /// <summary>
        /// Flat-earth approximation with arguments (longitude1, latitude1, longitude2, latitude2)
        /// in degrees, the order the element overload below passes. The longitude difference is
        /// shrunk by the cosine of the first latitude, and the Pythagorean length in degrees is
        /// scaled by 111120. Example: (0,0) to (1,0) gives dLon -1, latcos 1, sqrt(1) = 1, so the
        /// result is 111120.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double distancePlacePlaceFlatEarth(double  d1, double  d2, double  d3, double  d4)
        {
            double dLat = d2 - d4;
            double dLon = d1 - d3;
            // Only the first point's latitude feeds the cosine, so swapping the two points can
            // change the result when their latitudes differ.
            double latcos = java.lang.Math.cos(d2 * Math.PI / 180);
            double d = 111120.0 * Math.Sqrt(dLat * dLat + latcos * dLon * latcos * dLon);
            return d;
        }

        /// <summary>
        /// Computes the same distance as distancePlacePlaceFlatEarth and pairs it with the bearing
        /// from angleFromCoordinate for the same point order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NodeEdgeConnector.DistanceAngle distancePlacePlaceFlatEarthPolar(double  d1, double  d2, double  d3, double  d4)
        {
            double num1 = d2 - d4;
            double num2 = d1 - d3;
            double num3 = java.lang.Math.cos(d2 * 3.1415926535897931 / 180.0);
            double num4 = 111120.0 * Math.Sqrt(num1 * num1 + num3 * num2 * num3 * num2);
            return new NodeEdgeConnector.DistanceAngle(num4, angleFromCoordinate(d1, d2, d3, d4));
        }

        /// 
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ibec"> connect element if no connection would be found</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeEdgeConnector(IBackupElementConnector ibec)
          : base(ibec)
        {
        }

        /// <summary>
        ///  add connection
        /// </summary>
        /// <param name="ineItem"> item describes the connection </param>
        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        private void addItem(INodeConnectorItem ineItem)
        {
            // The Synchronized attribute makes this write hold the lock on this instance, which is
            // the same lock the public removal, refactoring and clean-up methods take.
            this.putNodeConnection(ineItem);
        }

        /// <summary>
        /// calculate angle from two coordinates.
        /// </summary>
        /// <param name="lon1"> first point longitude </param>
        /// <param name="lat1"> first point latitude </param>
        /// <param name="lon2"> second point longitude </param>
        /// <param name="lat2"> second point latitude </param>
        /// <returns> angle </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static double angleFromCoordinate(double  lon1, double  lat1, double  lon2,
            double  lat2)
        {
            // Uses the initial-bearing formula on radians. atan2 yields a value in (-180, 180]
            // degrees, which is normalised to [0, 360) and then subtracted from 360. The result
            // therefore counts counterclockwise from north and lies in (0, 360]. Example: a point
            // due east at the equator gives y 1, x 0, atan2 90 degrees, so the method returns 270.
            lat1 = lat1 * Math.PI / 180.0;
            lat2 = lat2 * Math.PI / 180.0;
            var dLon = (lon2 - lon1) * Math.PI / 180.0;
            var y = Math.Sin(dLon) * Math.Cos(lat2);
            var x = Math.Cos(lat1) * Math.Sin(lat2) -
                   Math.Sin(lat1) * Math.Cos(lat2) * Math.Cos(dLon);

            var brng = java.lang.Math.atan2(y, x);

            var brngDeg = java.lang.Math.toDegrees(brng);
            // Adding 360 before the modulo lifts negative bearings into range, for example -90
            // becomes 270, and 90 stays 90.
            var brngDegNormed = (brngDeg + 360) % 360;

            // A target due north gives 0 after normalising, so this returns 360 rather than 0.
            return 360 - brngDegNormed;
        }

        /// <summary>
        /// Lets the backup connector fill in the driving time of an item that was found. It returns
        /// true only when it set a time. getNodeConnection ignores the return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool autoCalculateMissingValuesWithBackUpConnector(INodeConnectorItem ineItem
        , IOptimizationElement from, IOptimizationElement to, IResource forResource)
        {

            // Installs the default backup connector lazily, so this method works without a backup
            // connector passed in at construction.
            if (this.getBackupElementConnector() == null)
            {
                this.setBackupElementConnector(new DefaultFlatEarthAverageSpeedBackupElementConnector(true));
            }

            if (ineItem != null)
            {
                // Only items built on the fly or flagged for automatic time are touched, and only
                // when the backup connector asks for element-to-element recalculation.
                if (ineItem.isCreatedOnTheFly() || ineItem.isDoAutoCalculateTime())
                {
                    if (this.getBackupElementConnector().isRecalculateElement2ElementDuration())
                    {
                        // An element that is not an INode counts as optimizable; only INode
                        // instances can opt out.
                        int fromIsOptimizable = 1;
                        int toIsOptimizable = 1;
                        if (from is INode)
                            fromIsOptimizable = ((INode)from).isOptimizable() ? 1 : 0;
                        if (to is INode)
                            toIsOptimizable = ((INode)to).isOptimizable() ? 1 : 0;

                        // When both ends are optimizable, the time is set and the flags are left
                        // as they are, so every later lookup recomputes it.
                        if (fromIsOptimizable == 1 && toIsOptimizable == 1)
                        {
                            //create connection only for optimizable elements
                            Duration t = getBackupElementConnector().getElement2ElementDuration(from.getId(), to.getId(), ineItem.getDistanceMeter(), forResource);
                            ineItem.setDrivingTime(t);
                            return true;
                        }
                        else
                        {
                            // When at least one end is not optimizable, the time is computed once.
                            // Clearing both flags makes the test above fail on later lookups, so
                            // this time stays fixed.
                            Duration t = getBackupElementConnector().getElement2ElementDuration(from.getId(), to.getId(), ineItem.getDistanceMeter(), forResource);
                            ineItem.setDrivingTime(t);
                            ineItem.setIsCreatedOnTheFly(false);
                            ineItem.doAutoCalculateTime(false);
                        }
                        return true;

                    }
                }
            }
            // Reached for a null item, an item with neither flag set, or a backup connector that
            // declines recalculation.
            return false;
        }

        /// <summary>
        /// Builds a new item with the backup connector when no source had one. It registers the
        /// item in the table and on the from element, so the next lookup finds it on the from
        /// element instead of creating another.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private INodeConnectorItem createConnectionWithBackUpConnector(IOptimizationElement from, IOptimizationElement to, IResource forResource)
        {
            if (this.getBackupElementConnector() == null)
            {
                this.setBackupElementConnector(new DefaultFlatEarthAverageSpeedBackupElementConnector(true));
            }
            //wenn eins von beiden keine physische Location ist, 
            //dann hat es keine physische Verbindung zueinander und braucht auch keine distance + time, bzw. die Werte sind 0
            var hasConnection = !from.hasRealGeoLocation() || !to.hasRealGeoLocation() ? 0 : 1;

            NodeEdgeConnectorItem nec = new NodeEdgeConnectorItem();
            nec.setFromOptimizationElement(from);
            nec.setToOptimizationElement(to);

            // Without a real geolocation on both ends, no distance is set here, but a duration is
            // still requested below from whatever distance the item reports.
            if (hasConnection == 1)
            {
                double latitude2;
                double longitude2;

                //set connection
                if (to.getFlavour() == IOptimizationElement.OptimizationElementFlavour.GeoResourceInstance)
                {
                    // The casts rely on the GeoResourceInstance flavour; such a target with an
                    // alternate destination is measured to its destination coordinates instead of
                    // its own position.
                    if (((IBasicResource)to).hasAlternateDestination())
                    {
                        latitude2 = ((IBasicResource)to).getDestinationLatitude();
                        longitude2 = ((IBasicResource)to).getDestinationLongitude();
                    }
                    else
                    {
                        latitude2 = to.getLatitude();
                        longitude2 = to.getLongitude();
                    }
                }
                else
                {
                    latitude2 = to.getLatitude();
                    longitude2 = to.getLongitude();
                }
                // The backup connector takes each end as id, longitude, latitude, in that order.
                Quantity dist = this.getBackupElementConnector().getElement2ElementDistance(from.getId(), from.getLongitude(), from.getLatitude(),
                    to.getId(), longitude2, latitude2, forResource);
                nec.setDistance(dist);
            }


            // Marked as built on the fly, so autoCalculateMissingValuesWithBackUpConnector may
            // still recompute its time on later lookups even though automatic time is switched off
            // below.
            nec.setIsCreatedOnTheFly(true);

            this.addItem(nec);
            from.putNodeConnectionFromElement(nec);

            // The duration must be requested after setDistance, because it is derived from the
            // item's distance in meters.
            Duration t = this.getBackupElementConnector().getElement2ElementDuration(from.getId(), to.getId(), nec.getDistanceMeter(), forResource);
            nec.setDrivingTime(t);
            nec.doAutoCalculateTime(false);

            return nec;
        }

        /// <summary>
        /// Asks the external provider, if one is present, for a connection. A found item is cached
        /// on the from element and in the table, so later lookups hit the from element before the
        /// provider. Returns empty when there is no provider or no connection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/resource/IResource;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
        private Optional getConnectionFromExternalProvider(IOptimizationElement from, IOptimizationElement to, IResource forResource)
        {
            Optional provider = getExternalConnectionProvider();
            if (!provider.isPresent())
            {
                return Optional.empty();
            }
            INodeConnectorItem ineItem = null;
            Optional connection;
            if ((connection = ((IExternalConnectionProvider)provider.get()).getConnection(from, to, forResource)).isPresent())
            {
                ineItem = (INodeConnectorItem)connection.get();
                from.putNodeConnectionFromElement(ineItem);
                addItem(ineItem);
            }
            return Optional.ofNullable(ineItem);
        }

        /// <summary>
        /// Reads the from element's own connection map, keyed by the to element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/resource/IResource;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
        private Optional getConnectionFromFromElement(IOptimizationElement from, IOptimizationElement to, IResource forResource)
        {
            return Optional.ofNullable(from.getNodeConnection(to));
        }

        /// <summary>
        /// Reads the table cell for the pair (from id as row, to id as column).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/resource/IResource;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
        private Optional getConnectionFromNodeConnector(IOptimizationElement from, IOptimizationElement to, IResource forResource)
        {
            return Optional.ofNullable(getNodeConnection(from.getId(), to.getId()));
        }

        /// <summary>
        /// Asks the separated test provider, if present. Unlike the external provider, its result
        /// is not cached, so it is asked again on every lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/resource/IResource;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
        private Optional getConnectionFromSeparatedTestConnectionProvider(IOptimizationElement from, IOptimizationElement to, IResource forResource)
        {
            Optional provider = getSeparatedTestConnectionProvider();
            INodeConnectorItem ineItem = null;
            if (provider.isPresent())
            {
                Optional connection;
                if ((connection = ((IExternalConnectionProvider)(ISeparatedTestConnectionProvider)provider.get()).getConnection(from, to, forResource)).isPresent())
                {
                    ineItem = (INodeConnectorItem)connection.get();
                }
            }
            return Optional.ofNullable(ineItem);
        }

        /// <summary>
        /// Helper for ToElementSetter; it re-points an item's target to the given element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void setToElement(IOptimizationElement iOptimizationElement, INodeConnectorItem iNodeConnectorItem)
        {
            iNodeConnectorItem.setToOptimizationElement(iOptimizationElement);
        }

        /// <summary>
        /// Helper for FromElementSetter; it re-points an item's source to the given element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void setFromElement(IOptimizationElement iOptimizationElement, INodeConnectorItem iNodeConnectorItem)
        {
            iNodeConnectorItem.setFromOptimizationElement(iOptimizationElement);
        }

        /// <summary>
        /// Tells the connected element (second argument) to drop its connection to the element
        /// being removed (first argument).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void removeForwardConnection(IOptimizationElement iOptimizationElement, IOptimizationElement iOptimizationElement2)
        {
            iOptimizationElement2.removeNodeConnection(iOptimizationElement);
        }

        /// <summary>
        /// Has the same effect as removeForwardConnection; BackwardRemovalConsumer uses it in the
        /// overload that honours an exclusion set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void removeBackwardConnection(IOptimizationElement iOptimizationElement, IOptimizationElement iOptimizationElement2)
        {
            iOptimizationElement2.removeNodeConnection(iOptimizationElement);
        }

        /// <summary>
        /// Returns true, meaning remove, only when neither the removed element's id (str) nor the
        /// connected element's id is in the set. Example: with set {B}, removing A with neighbours
        /// B and C keeps B and removes C. If A itself is in the set, nothing is removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool isNotExcluded(Set set, string str, IOptimizationElement iOptimizationElement)
        {
            String id = iOptimizationElement.getId();
            return (set.contains(str) || set.contains(id)) ? false : true;
        }

        /// <summary>
        /// Deletes the table cell (from id, to id) of a column entry unless either id is excluded.
        /// A null entry or null value is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private void pruneColumnEntry(Set set, Map.Entry entry)
        {
            if (entry != null)
            {
                INodeConnectorItem value = (INodeConnectorItem)entry.getValue();
                if (value != null)
                {
                    String id = value.getFromOptimizationElement().getId();
                    String id2 = value.getToOptimizationElement().getId();
                    if (!set.contains(id) && !set.contains(id2))
                    {
                        getNodeConnectorTable().remove(id, id2);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same rule as pruneColumnEntry to entries taken from the row of the removed
        /// id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private void pruneRowEntry(Set set, Map.Entry entry)
        {
            if (entry != null)
            {
                INodeConnectorItem value = (INodeConnectorItem)entry.getValue();
                if (value != null)
                {
                    String id = value.getFromOptimizationElement().getId();
                    String id2 = value.getToOptimizationElement().getId();
                    if (!set.contains(id) && !set.contains(id2))
                    {
                        getNodeConnectorTable().remove(id, id2);
                    }
                }
            }

        }

        /// <summary>
        /// Returns false for null. Otherwise it first unlinks the element from its neighbours and
        /// clears its own set, then drops every table cell into and out of its id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public override bool removeConnection(IOptimizationElement iOptimizationElement)
        {
            bool zero = false;

            if (iOptimizationElement == null)
            {
                return zero;
            }

            String id = iOptimizationElement.getId();
            removeConnectionFromElements(iOptimizationElement);
            removeConnectionFromNodeConnector(id);
            return true;
        }

        /// <summary>
        /// Each connected element drops its link back to this element before this element's own set
        /// is cleared. Clearing first would leave nothing to visit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void removeConnectionFromElements(IOptimizationElement iOptimizationElement)
        {
            ((java.lang.Iterable)iOptimizationElement.getNodeConnectionKeySet()).forEach((Consumer)new ForwardRemovalConsumer(iOptimizationElement));
            iOptimizationElement.getNodeConnectionKeySet().clear();
        }

        /// <summary>
        /// Every connected element is told to drop its link to this element whatever the set holds.
        /// Only this element's own key set is filtered, keeping the neighbours that isNotExcluded
        /// protects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/Set<Ljava/lang/String;>;)V")]
        public virtual void removeConnectionFromElements(IOptimizationElement iOptimizationElement, Set set)
        {
            ((java.lang.Iterable)iOptimizationElement.getNodeConnectionKeySet()).forEach((Consumer)new BackwardRemovalConsumer(iOptimizationElement));
            String id = iOptimizationElement.getId();
            ((Collection)iOptimizationElement.getNodeConnectionKeySet()).removeIf((Predicate)new ExcludedIdPredicate(set, id));
        }

        /// <summary>
        /// Clears the column and row maps the table returns for this id, which are the cells where
        /// the id is the target or the source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void removeConnectionFromNodeConnector(String str)
        {
            getNodeConnectorTable().column(str).clear();
            getNodeConnectorTable().row(str).clear();
        }

        /// <summary>
        /// Walks copies of the column and row, so the pruners can remove table cells without
        /// changing the map being iterated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;Ljava/util/Set<Ljava/lang/String;>;)V")]
        private void removeConnectionFromNodeConnector(String str, Set set)
        {
            Map column = getNodeConnectorTable().column(str);
            Map row = getNodeConnectorTable().row(str);
            HashMap hashMap = new HashMap(column);
            HashMap hashMap2 = new HashMap(row);
            if (!hashMap.isEmpty())
            {
                ((java.lang.Iterable)hashMap.entrySet()).forEach((Consumer)new ColumnEntryPruner(this, set));
            }
            if (!hashMap2.isEmpty())
            {
                ((java.lang.Iterable)hashMap2.entrySet()).forEach((Consumer)new RowEntryPruner(this, set));
            }
        }

        /// <summary>
        /// Converts degrees to radians on boxed doubles; 180.0f is exactly 180, so the float
        /// literal changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static java.lang.Double toRad(java.lang.Double d)
        {
            return java.lang.Double.valueOf(d.doubleValue() * Math.PI / 180.0f);
        }

        /// <summary>
        /// Moves all connections of the first element onto the second. Items into the first element
        /// get the second as target, and items out of it get the second as source. They go back
        /// into the table only when z is true; otherwise they are re-pointed but left out of the
        /// table. The nested removeConnection call takes the same lock, which the thread already
        /// holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public override void refactorNodeConnectorConnection(IOptimizationElement iOptimizationElement, IOptimizationElement iOptimizationElement2, bool z)
        {
            var b = z ? 1 : 0;
            Map column = getNodeConnectorTable().column(iOptimizationElement.getId());
            Map row = getNodeConnectorTable().row(iOptimizationElement.getId());
            // The copies are needed because removeConnection below clears the table views these
            // values come from.
            ArrayList arrayList = new ArrayList(column.values());
            ArrayList arrayList2 = new ArrayList(row.values());
            removeConnection(iOptimizationElement);
            ((java.lang.Iterable)arrayList).forEach((Consumer)new ToElementSetter(iOptimizationElement2));
            ((java.lang.Iterable)arrayList2).forEach((Consumer)new FromElementSetter(iOptimizationElement2));
            if (b == 1)
            {
                putNodeConnections(arrayList);
                putNodeConnections(arrayList2);
            }
        }

        /// <summary>
        /// An absent or empty set behaves like removeConnection(element). A non-empty set keeps the
        /// links that involve excluded ids. Example: with set {B}, removing A drops table cells A-C
        /// but keeps A-B and B-A. Returns false only for a null element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/Optional<Ljava/util/Set<Ljava/lang/String;>;>;)Z")]
        public override bool removeConnection(IOptimizationElement iOptimizationElement, Optional optional)
        {
            if (iOptimizationElement == null)
            {
                return false;
            }
            String id = iOptimizationElement.getId();
            Object hashSet = new HashSet();
            if (optional.isPresent())
            {
                hashSet = (Set)optional.get();
            }
            if (((Set)hashSet).isEmpty())
            {
                removeConnectionFromElements(iOptimizationElement);
            }
            else
            {
                removeConnectionFromElements(iOptimizationElement, (Set)hashSet);
            }
            if (((Set)hashSet).isEmpty())
            {
                removeConnectionFromNodeConnector(id);
            }
            else
            {
                removeConnectionFromNodeConnector(id, (Set)hashSet);
            }
            return true;
        }

        /// <summary>
        /// Drops from the table every id not named in list2, and unlinks the elements in list from
        /// neighbours with such ids. Returns those stale ids. Example: the table knows A, B and C,
        /// and list2 is [A, B], so C's cells go, each listed element loses C, and {C} is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<Ljava/lang/String;>;)Ljava/util/Set<Ljava/lang/String;>;")]
        public override Set cleanUp(List list, List list2)
        {
            Set rowKeySet = getNodeConnectorTable().rowKeySet();
            Set columnKeySet = getNodeConnectorTable().columnKeySet();
            // Builds the union of row and column keys, so an id that appears only as a target is
            // also checked.
            LinkedHashSet linkedHashSet = new LinkedHashSet(rowKeySet);
            linkedHashSet.addAll(columnKeySet);
            LinkedHashSet linkedHashSet2 = new LinkedHashSet(linkedHashSet);
            linkedHashSet2.removeAll(list2);
            // Removes the stale ids as rows through the key set. The loop below then clears both
            // row and column for each stale id.
            rowKeySet.removeAll(linkedHashSet2);
            Iterator it = linkedHashSet2.iterator();
            while (it.hasNext())
            {
                removeConnectionFromNodeConnector((String)it.next());
            }
            // Stale neighbours are collected first and removed after the walk, so the key set is
            // not changed while its iterator is in use.
            it = ((List)list).iterator();
            while (it.hasNext())
            {
                IOptimizationElement iOptimizationElement = (IOptimizationElement)it.next();
                ArrayList arrayList = new ArrayList();
                Iterator it2 = iOptimizationElement.getNodeConnectionKeySet().iterator();
                while (it2.hasNext())
                {
                    IOptimizationElement iOptimizationElement2 = (IOptimizationElement)it2.next();
                    if (linkedHashSet2.contains(iOptimizationElement2.getId()))
                    {
                        ((List)arrayList).add(iOptimizationElement2);
                    }
                }
                iOptimizationElement.getNodeConnectionKeySet().removeAll(arrayList);
            }
            // Returns a fresh copy, so callers cannot change the internal set.
            return new LinkedHashSet(linkedHashSet2);
        }

        /// <summary>
        /// Returns the connection from the first element to the second for the given resource and
        /// never returns null. A found item may have its driving time refreshed by the backup
        /// connector. Otherwise a new item is created and stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override INodeConnectorItem getNodeConnection(IOptimizationElement iOptimizationElement, IOptimizationElement iOptimizationElement2, IResource forResource)
        {
            Optional connectionFromSeparatedTestConnectionProvider = Optional.empty();
            // If either element lacks a real geolocation, no source is asked and every call
            // creates and stores a new item through the backup connector.
            if ((iOptimizationElement.hasRealGeoLocation() && iOptimizationElement2.hasRealGeoLocation() ? 1 : 0) != 0)
            {
                if (!(connectionFromSeparatedTestConnectionProvider = getConnectionFromSeparatedTestConnectionProvider(iOptimizationElement, iOptimizationElement2, forResource)).isPresent())
                {
                    connectionFromSeparatedTestConnectionProvider = getConnectionFromFromElement(iOptimizationElement, iOptimizationElement2, forResource);
                }
                if (!connectionFromSeparatedTestConnectionProvider.isPresent())
                {
                    connectionFromSeparatedTestConnectionProvider = getConnectionFromExternalProvider(iOptimizationElement, iOptimizationElement2, forResource);
                }
                if (!connectionFromSeparatedTestConnectionProvider.isPresent())
                {
                    connectionFromSeparatedTestConnectionProvider = getConnectionFromNodeConnector(iOptimizationElement, iOptimizationElement2, forResource);
                }
            }
            INodeConnectorItem nci;
            if (!connectionFromSeparatedTestConnectionProvider.isPresent())
            {
                nci = createConnectionWithBackUpConnector(iOptimizationElement, iOptimizationElement2, forResource);
            }
            else
            {
                nci = (INodeConnectorItem)connectionFromSeparatedTestConnectionProvider.get();
                // The boolean result is ignored; the item may or may not have been changed.
                autoCalculateMissingValuesWithBackUpConnector(nci, iOptimizationElement, iOptimizationElement2, forResource);
            }
            return nci;
        }

        /// <summary>
        /// Haversine great-circle distance with arguments (longitude1, latitude1, longitude2,
        /// latitude2) in degrees, scaled by the Earth radius. Example: (0,0) to (0,1) gives d6 of
        /// about 7.615e-5, a central angle of about 0.017453 radians, and so about 111195.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double distancePlacePlaceHaversine(double  d1, double  d2, double  d3, double  d4)
        {
            double d = toRad(java.lang.Double.valueOf(d4 - d2)).doubleValue();
            double d5 = toRad(java.lang.Double.valueOf(d3 - d1)).doubleValue();
            double d6 = java.lang.Math.sin(d / 2.0) * java.lang.Math.sin(d / 2.0) +
                    java.lang.Math.cos(toRad(java.lang.Double.valueOf(d2)).doubleValue()) * java.lang.Math.cos(toRad(java.lang.Double.valueOf(d4)).doubleValue()) *
                            java.lang.Math.sin(d5 / 2.0) * java.lang.Math.sin(d5 / 2.0);
            // atan2 of sqrt(a) and sqrt(1 - a) gives the half central angle and stays accurate for
            // both small and near-antipodal distances.
            double d7 = 2.0 * java.lang.Math.atan2(java.lang.Math.sqrt(d6), java.lang.Math.sqrt(1.0f - d6));
            return d7 * EARTH_RADIUS_METER;
        }

        /// <summary>
        /// Uses the first element as the first point and passes each element's longitude before its
        /// latitude.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double distancePlacePlaceFlatEarth(IOptimizationElement iOptimizationElement, IOptimizationElement iOptimizationElement2)
        {
            return distancePlacePlaceFlatEarth(iOptimizationElement.getLongitude(), iOptimizationElement.getLatitude(), iOptimizationElement2.getLongitude(), iOptimizationElement2.getLatitude());
        }

        /// <summary>
        /// Deserialization constructor; it hands all restored state to the base class.
        /// </summary>
        [HideFromJava]
        protected NodeEdgeConnector(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext streamingContext) 
			: base(serializationInfo, streamingContext)
		{
		}

        /// <summary>
        /// Holds the result of distancePlacePlaceFlatEarthPolar: the flat-earth distance and the
        /// counterclockwise bearing in (0, 360]. The setters are private, so callers can only read
        /// the values.
        /// </summary>
        [InnerClass(null, Modifiers.Public | Modifiers.Static)]
        [SourceFile(null)]
        public sealed class DistanceAngle
        {
            internal double distanceMeters;

            internal double angleDegrees;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DistanceAngle(double distance, double angle)
            {
                distanceMeters = distance;
                angleDegrees = angle;
            }

            [Modifiers(Modifiers.Public | Modifiers.Final)]
            public double Distance
            {
                [HideFromJava]
                get
                {
                    return distanceMeters;
                }
                [HideFromJava]
                private set
                {
                    distanceMeters = value;
                }
            }

            [Modifiers(Modifiers.Public | Modifiers.Final)]
            public double Angle
            {
                [HideFromJava]
                get
                {
                    return angleDegrees;
                }
                [HideFromJava]
                private set
                {
                    angleDegrees = value;
                }
            }
        }

        /// <summary>
        /// Adapts removeForwardConnection to a Consumer over the removed element's connected
        /// elements.
        /// </summary>
        [SpecialName]
        private sealed class ForwardRemovalConsumer : Consumer
        {
            private readonly IOptimizationElement element;

            internal ForwardRemovalConsumer(IOptimizationElement iOptimizationElement)
            {
                this.element = iOptimizationElement;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void accept(object obj)
            {
                NodeEdgeConnector.removeForwardConnection(this.element, (IOptimizationElement)obj);
            }

            /// <summary>
            /// Composes with a following consumer through the interface's default implementation.
            /// </summary>
            [SpecialName]
            public Consumer andThen(Consumer consumer)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, consumer);
            }
        }

        /// <summary>
        /// Adapts removeBackwardConnection to a Consumer for the exclusion-aware removal overload.
        /// </summary>
        [SpecialName]
        private sealed class BackwardRemovalConsumer : Consumer
        {
            private readonly IOptimizationElement element;

            internal BackwardRemovalConsumer(IOptimizationElement iOptimizationElement)
            {
                this.element = iOptimizationElement;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void accept(object obj)
            {
                NodeEdgeConnector.removeBackwardConnection(this.element, (IOptimizationElement)obj);
            }

            [SpecialName]
            public Consumer andThen(Consumer consumer)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, consumer);
            }
        }

        /// <summary>
        /// removeIf predicate: test returns true, which means remove the neighbour from the key
        /// set, when isNotExcluded allows it.
        /// </summary>
        [SpecialName]
        private sealed class ExcludedIdPredicate : Predicate
        {
            private readonly Set excludedIds;

            private readonly string elementId;

            internal ExcludedIdPredicate(Set set, string str)
            {
                this.excludedIds = set;
                this.elementId = str;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool test(object obj)
            {
                return NodeEdgeConnector.isNotExcluded(this.excludedIds, this.elementId, (IOptimizationElement)obj);
            }

            /// <summary>
            /// These compositions delegate to the interface's default implementations.
            /// </summary>
            [SpecialName]
            public Predicate and(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@and((Predicate)this, predicate);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            [SpecialName]
            public Predicate or(Predicate predicate)
            {
                return Predicate.__DefaultMethods.@or((Predicate)this, predicate);
            }
        }

        /// <summary>
        /// Sets each collected item's target to the held element during
        /// refactorNodeConnectorConnection.
        /// </summary>
        [SpecialName]
        private sealed class ToElementSetter : Consumer
        {
            private readonly IOptimizationElement element;

            internal ToElementSetter(IOptimizationElement iOptimizationElement)
            {
                this.element = iOptimizationElement;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void accept(object obj)
            {
                NodeEdgeConnector.setToElement(this.element, (INodeConnectorItem)obj);
            }

            [SpecialName]
            public Consumer andThen(Consumer consumer)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, consumer);
            }
        }

        /// <summary>
        /// Sets each collected item's source to the held element during
        /// refactorNodeConnectorConnection.
        /// </summary>
        [SpecialName]
        private sealed class FromElementSetter : Consumer
        {
            private readonly IOptimizationElement element;

            internal FromElementSetter(IOptimizationElement iOptimizationElement)
            {
                this.element = iOptimizationElement;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void accept(object obj)
            {
                NodeEdgeConnector.setFromElement(this.element, (INodeConnectorItem)obj);
            }

            [SpecialName]
            public Consumer andThen(Consumer consumer)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, consumer);
            }
        }

        /// <summary>
        /// Passes each entry of the copied column to pruneColumnEntry together with the exclusion
        /// set.
        /// </summary>
        [SpecialName]
        private sealed class ColumnEntryPruner : Consumer
        {
            private readonly NodeEdgeConnector connector;

            private readonly Set excludedIds;

            internal ColumnEntryPruner(NodeEdgeConnector nodeEdgeConnector, Set set)
            {
                connector = nodeEdgeConnector;
                excludedIds = set;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void accept(object obj)
            {
                this.connector.pruneColumnEntry(this.excludedIds, (Map.Entry)obj);
            }

            [SpecialName]
            public Consumer andThen(Consumer consumer)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, consumer);
            }
        }

        /// <summary>
        /// Passes each entry of the copied row to pruneRowEntry together with the exclusion set.
        /// </summary>
        [SpecialName]
        private sealed class RowEntryPruner : Consumer
        {
            private readonly NodeEdgeConnector connector;

            private readonly Set excludedIds;

            internal RowEntryPruner(NodeEdgeConnector nodeEdgeConnector, Set set)
            {
                connector = nodeEdgeConnector;
                excludedIds = set;
            }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void accept(object obj)
            {
                this.connector.pruneRowEntry(this.excludedIds, (Map.Entry)obj);
            }

            [SpecialName]
            public Consumer andThen(Consumer consumer)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, consumer);
            }
        }
    }
}
