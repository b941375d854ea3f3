/*
 * Builds a demo clustering problem and runs it from the constructor. Two passes each create the
 * same 64 time-windowed geo nodes, and `IndexedNodeAdder` feeds them to `AddIndexedNode`, which
 * appends the pass index to each id and collects the node into one shared list. Six capacity
 * resources are then built and placed ahead of the 128 nodes in a single list. That list goes
 * first to `DistanceClusterer.ClusterElements` and then to `ClusterRunner.Cluster`, whose result
 * is printed. `CreateResources` and `CreateNodes` return the same resources and a single pass of
 * the same nodes as standalone lists.
 */
namespace com.draravan.jopt.util.cluster
{
  using System.Runtime.CompilerServices;
  using com.draravan.jopt.member.unit.hours;
  using com.draravan.jopt.member.unit.node.geo;
  using com.draravan.jopt.member.unit.resource;

  /// <summary>
  /// All the work happens in the constructor, so creating an instance runs the whole demo. The
  /// class keeps no instance state beyond the three constants.
  /// </summary>
  public sealed class ClusterDemo : java.lang.Object
  {
    /// <summary>
    /// Named numeric constants. None of the members shown here reads them.
    /// </summary>
    private const double TenThousand = 1e4;
    private const double FiftyThousand = 5e4;
    private const double OneMillion = 1e6;

    /// <summary>
    /// Runs the full demo in this order: collect indexed nodes, build resources, merge both into
    /// one list, call the distance clusterer, run the cluster runner, and print. The clustering
    /// calls have to come last because they read the merged list built by the earlier steps.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ClusterDemo()
    {
      // Accumulates the nodes from both passes. It ends with 2 × 64 = 128 entries, the count
      // printed below.
      var kleintriad = new java.util.ArrayList();

      // Two passes, with i = 0 and i = 1. Each pass builds a fresh set of node objects with the
      // same names and coordinates, so the pass index is the only thing that tells the copies
      // apart once it is appended to their ids.
      for (var i = 0; i < 2; ++i)
      {
        // The pass index handed to the consumer. The adder stores it as a field, so every node of
        // this pass gets the same suffix.
        int finalI = i;
        // A fresh list for each pass, so the second pass adds new node objects rather than the
        // first pass's nodes a second time.
        var nodes = new java.util.ArrayList();

        // Opening windows for this pass. The same list instance is passed to every node created in
        // this pass.
        var windows = new java.util.ArrayList();
        // Each window runs from 8:00 to 17:00 in the Europe/Berlin zone. The second window is the
        // same hours on the following day.
        windows.add(new OpeningHours(java.time.ZonedDateTime.of(2020, 4, 6, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, 4, 6, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
        windows.add(new OpeningHours(java.time.ZonedDateTime.of(2020, 4, 7, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, 4, 7, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));

        // A 20-minute span, passed in the same argument position to every node. The final argument
        // 1 is also identical for all nodes.
        var timeSpan = java.time.Duration.ofMinutes(20);
        // Each node takes a name, two coordinates, the shared windows, the shared span and the
        // trailing 1. Only the name and coordinates differ from one node to the next.
        nodes.add(new TimeWindowGeoNode("Koeln", 50.9333, 6.95, windows, timeSpan, 1));

        nodes.add(new TimeWindowGeoNode("Oberhausen", 51.4667, 6.85, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Essen", 51.45, 7.01667, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Nuernberg", 49.4478, 11.0683, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Heilbronn", 49.1403, 9.22, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Stuttgart", 48.7667, 9.18333, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Wuppertal", 51.2667, 7.18333, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Aachen", 50.77577, 6.08177, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Augsburg", 48.36214, 10.89411, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Bautzen", 51.17948, 14.4223, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Bergisch Gladbach", 50.98514, 7.12722, windows, timeSpan, 1));

        // The list continues with the same window, span and trailing arguments. The pass holds 64
        // nodes in total.
        nodes.add(new TimeWindowGeoNode("Berlin", 52.5337, 13.37788, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Bielefeld", 52.02113, 8.5294, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Bochum", 51.48379, 7.21629, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Bottrop", 51.53118, 6.92325, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Brandenburg", 52.41031, 12.5522, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Braunschweig", 52.26071, 10.5152, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Bremen", 53.08112, 8.80786, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Bremerhaven", 53.54426, 8.57798, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Castrop-Rauxel", 51.54618, 7.30039, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Chemnitz", 50.84198, 12.93738, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Cottbus", 51.7702, 14.34905, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Darmstadt", 49.87387, 8.6497, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Dessau", 51.82427, 12.23536, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Dortmund", 51.51728, 7.48446, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Dresden", 51.05347, 13.74316, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Duisburg", 51.43468, 6.76507, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Duesseldorf", 51.22201, 6.78677, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Eberswalde", 52.84717, 13.74223, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Erfurt", 50.97616, 11.03275, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Erlangen", 49.58981, 11.01048, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Frankfurt (Main)", 50.10774, 8.67461, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Frankfurt (Oder)", 52.34464, 14.53733, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Freiburg", 47.99777, 7.85303, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Gelsenkirchen", 51.54398, 7.10001, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Gera", 50.87957, 12.0762, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Goerlitz", 51.15557, 14.96007, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Gotha", 50.9495, 10.7086, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Goettingen", 51.53589, 9.9316, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Greifswald", 54.08114, 13.39714, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Hagen", 51.3623, 7.46365, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Halle", 51.49381, 11.97331, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Hamburg", 53.54897, 9.99337, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Hamm", 51.68386, 7.81882, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Hannover", 52.37419, 9.74212, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Heidelberg", 49.40991, 8.6875, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Herne", 51.53698, 7.22139, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Hildesheim", 52.15702, 9.9519, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Ingolstadt", 48.7642, 11.42493, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Jena", 50.93297, 11.58297, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Kaiserslautern", 49.4426, 7.77014, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Kassel", 51.31861, 9.49618, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Kiel", 54.31799, 10.12714, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Koblenz", 50.3534, 7.60196, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Krefeld", 51.3308, 6.5591, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Leipzig", 51.33813, 12.37524, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Leverkusen", 51.04154, 6.99944, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Luebeck", 53.86924, 10.68987, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Ludwigshafen", 49.47912, 8.42893, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Lutterstadt Wittenberg", 51.86767, 12.6226, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Magdeburg", 52.13144, 11.63274, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Mainz", 49.99615, 8.26936, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Moers", 51.44238, 6.60778, windows, timeSpan, 1));
        nodes.add(new TimeWindowGeoNode("Moenchengladbach", 51.19541, 6.41172, windows, timeSpan, 1));

        ((java.util.Collection)nodes).stream().forEach(new IndexedNodeAdder(finalI, kleintriad));
      }
      // Prints the size of the combined list, which is 128 after both passes.
      java.lang.System.@out.println("Num nodes: " + kleintriad.size());
      // From here on the constructor repeats the steps of `CreateResources` inline rather than
      // calling it.
      var resources = new java.util.ArrayList();
      var workingHours = new java.util.ArrayList();
      // Four working-hour entries, each from 8:00 to 17:00 Berlin time on consecutive days. They
      // start one day before the first node window and end one day after the last.
      workingHours.add(new WorkingHours(java.time.ZonedDateTime.of(2020, 4, 5, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, 4, 5, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
      workingHours.add(new WorkingHours(java.time.ZonedDateTime.of(2020, 4, 6, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, 4, 6, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
      workingHours.add(new WorkingHours(java.time.ZonedDateTime.of(2020, 4, 7, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, 4, 7, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
      workingHours.add(new WorkingHours(java.time.ZonedDateTime.of(2020, 4, 8, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, 4, 8, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
      // A 13-hour duration, passed to every resource along with the same capacity and
      // working-hours list.
      var duration = java.time.Duration.ofHours(13);
      // Capacity is a quantity of 1200 in kilometres, built with the KILO prefix applied to METRE
      // from the units library.
      var capacity = tec.units.ri.quantity.Quantities.getQuantity(java.lang.Double.valueOf(1200d), tec.units.ri.unit.MetricPrefix.KILO(tec.units.ri.unit.Units.METRE));

      // Each assignment sits inside the cast so that the typed `CapacityResource` is kept in its
      // variable, while `setCost` is called through the `IBasicResource` interface. Every resource
      // gets the same cost arguments (0, 1, 1). The three Koeln resources share coordinates and
      // settings and differ only in their ids.
      CapacityResource resourceKoeln1, resourceKoeln2, resourceKoeln3, resourceJena, resourceHamburg, resourceKoblenz;
      ((IBasicResource)(resourceKoeln1 = new CapacityResource("JackKoeln1", 50.9333, 6.95, duration, capacity, workingHours))).setCost(0.0f, 1.0f, 1.0f);
      ((IBasicResource)(resourceKoeln2 = new CapacityResource("JackKoeln2", 50.9333, 6.95, duration, capacity, workingHours))).setCost(0.0f, 1.0f, 1.0f);
      ((IBasicResource)(resourceKoeln3 = new CapacityResource("JackKoeln3", 50.9333, 6.95, duration, capacity, workingHours))).setCost(0.0f, 1.0f, 1.0f);
      ((IBasicResource)(resourceJena = new CapacityResource("JackJena", 50.93297, 11.58297, duration, capacity, workingHours))).setCost(0.0f, 1.0f, 1.0f);
      ((IBasicResource)(resourceHamburg = new CapacityResource("JackHamburg", 53.54897, 9.99337, duration, capacity, workingHours))).setCost(0.0f, 1.0f, 1.0f);
      ((IBasicResource)(resourceKoblenz = new CapacityResource("JackKoblenz", 50.3534, 7.60196, duration, capacity, workingHours))).setCost(0.0f, 1.0f, 1.0f);

      // Insertion order fixes the order of resources in the list, and so their position ahead of
      // the nodes in the merged list below.
      resources.add(resourceKoeln1);
      resources.add(resourceKoeln2);
      resources.add(resourceKoeln3);
      resources.add(resourceJena);
      resources.add(resourceHamburg);
      resources.add(resourceKoblenz);

      // The merged input for clustering: the six resources first, then the 128 indexed nodes,
      // giving 134 elements.
      var allCutterNodes = new java.util.ArrayList();
      allCutterNodes.addAll(resources);
      allCutterNodes.addAll(kleintriad);

      // The distance clusterer runs first on the merged list. Its result is not kept, and the same
      // list instance is passed on to the next call.
      com.draravan.jopt.util.cluster.Runners.DistanceClusterer.ClusterElements((java.util.List)allCutterNodes);
      // Runs the clustering on the same merged list and keeps the `ClusteringResult` so it can be
      // printed.
      com.draravan.jopt.util.cluster.clustering.ClusteringResult result = com.draravan.jopt.util.cluster.Runners.ClusterRunner.Cluster((java.util.List)allCutterNodes);
      // Printing goes through the result's string form.
      java.lang.System.@out.println((object)result);
    }

    /// <summary>
    /// Appends `"_" + index` to the node's current id, then adds the node to `target`. For example,
    /// an id `X` becomes `X_0` in the first pass and `X_1` in the second. The id is changed on the
    /// node object itself before it is stored, so the list only ever holds renamed nodes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void AddIndexedNode(int index, java.util.List target, com.draravan.jopt.member.unit.node.INode node)
    {
      // Uses `forceSetId` to change the id; the suffix keeps the two passes' copies apart.
      node.forceSetId(node.getId() + "_" + index);
      target.add((object)node);
    }

    /// <summary>
    /// Starts the demo by constructing an instance. The instance is discarded, because everything
    /// happens as a side effect of the constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Run()
    {
      new ClusterDemo();
    }

    /// <summary>
    /// Builds and returns the six resources with the same working hours, duration, capacity and
    /// cost settings the constructor uses. The returned list holds only resources, with no nodes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static java.util.List CreateResources()
    {
      var resources = new java.util.ArrayList();
      // The four working-hour entries match the constructor's: 8:00 to 17:00 Berlin time on four
      // consecutive days.
      var workingHours = new java.util.ArrayList();
      workingHours.add(new WorkingHours(java.time.ZonedDateTime.of(2020, 4, 5, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, 4, 5, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
      workingHours.add(new WorkingHours(java.time.ZonedDateTime.of(2020, 4, 6, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, 4, 6, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
      workingHours.add(new WorkingHours(java.time.ZonedDateTime.of(2020, 4, 7, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, 4, 7, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
      workingHours.add(new WorkingHours(java.time.ZonedDateTime.of(2020, 4, 8, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, 4, 8, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
      // The 13-hour duration and 1200 km capacity are shared by all six resources.
      var duration = java.time.Duration.ofHours(13);
      var capacity = tec.units.ri.quantity.Quantities.getQuantity(java.lang.Double.valueOf(1200d), tec.units.ri.unit.MetricPrefix.KILO(tec.units.ri.unit.Units.METRE));

      // As in the constructor, the assignment inside each cast keeps the typed resource while
      // `setCost` is called through `IBasicResource` with (0, 1, 1).
      CapacityResource resourceKoeln1, resourceKoeln2, resourceKoeln3, resourceJena, resourceHamburg, resourceKoblenz;
      ((IBasicResource)(resourceKoeln1 = new CapacityResource("JackKoeln1", 50.9333, 6.95, duration, capacity, workingHours))).setCost(0.0f, 1.0f, 1.0f);
      ((IBasicResource)(resourceKoeln2 = new CapacityResource("JackKoeln2", 50.9333, 6.95, duration, capacity, workingHours))).setCost(0.0f, 1.0f, 1.0f);
      ((IBasicResource)(resourceKoeln3 = new CapacityResource("JackKoeln3", 50.9333, 6.95, duration, capacity, workingHours))).setCost(0.0f, 1.0f, 1.0f);
      ((IBasicResource)(resourceJena = new CapacityResource("JackJena", 50.93297, 11.58297, duration, capacity, workingHours))).setCost(0.0f, 1.0f, 1.0f);
      ((IBasicResource)(resourceHamburg = new CapacityResource("JackHamburg", 53.54897, 9.99337, duration, capacity, workingHours))).setCost(0.0f, 1.0f, 1.0f);
      ((IBasicResource)(resourceKoblenz = new CapacityResource("JackKoblenz", 50.3534, 7.60196, duration, capacity, workingHours))).setCost(0.0f, 1.0f, 1.0f);

      // Order matches the constructor: three Koeln resources, then Jena, Hamburg and Koblenz.
      resources.add(resourceKoeln1);
      resources.add(resourceKoeln2);
      resources.add(resourceKoeln3);
      resources.add(resourceJena);
      resources.add(resourceHamburg);
      resources.add(resourceKoblenz);
      return resources;
    }

    /// <summary>
    /// Returns one pass of the 64 nodes with their original ids and no index suffix. Two calls
    /// would produce nodes whose ids are not made distinct here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static java.util.List CreateNodes()
    {
      var nodes = new java.util.ArrayList();

      // The two opening windows match the constructor's: 8:00 to 17:00 Berlin time on two
      // consecutive days, shared by every node in the list.
      var windows = new java.util.ArrayList();
      windows.add(new OpeningHours(java.time.ZonedDateTime.of(2020, 4, 6, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, 4, 6, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));
      windows.add(new OpeningHours(java.time.ZonedDateTime.of(2020, 4, 7, 8, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin")), java.time.ZonedDateTime.of(2020, 4, 7, 17, 0, 0, 0, java.time.ZoneId.of("Europe/Berlin"))));

      // The same 20-minute span and trailing argument 1 as in the constructor, used for all 64
      // nodes.
      var timeSpan = java.time.Duration.ofMinutes(20);
      nodes.add(new TimeWindowGeoNode("Koeln", 50.9333, 6.95, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Oberhausen", 51.4667, 6.85, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Essen", 51.45, 7.01667, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Nuernberg", 49.4478, 11.0683, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Heilbronn", 49.1403, 9.22, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Stuttgart", 48.7667, 9.18333, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Wuppertal", 51.2667, 7.18333, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Aachen", 50.77577, 6.08177, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Augsburg", 48.36214, 10.89411, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Bautzen", 51.17948, 14.4223, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Bergisch Gladbach", 50.98514, 7.12722, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Berlin", 52.5337, 13.37788, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Bielefeld", 52.02113, 8.5294, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Bochum", 51.48379, 7.21629, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Bottrop", 51.53118, 6.92325, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Brandenburg", 52.41031, 12.5522, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Braunschweig", 52.26071, 10.5152, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Bremen", 53.08112, 8.80786, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Bremerhaven", 53.54426, 8.57798, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Castrop-Rauxel", 51.54618, 7.30039, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Chemnitz", 50.84198, 12.93738, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Cottbus", 51.7702, 14.34905, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Darmstadt", 49.87387, 8.6497, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Dessau", 51.82427, 12.23536, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Dortmund", 51.51728, 7.48446, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Dresden", 51.05347, 13.74316, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Duisburg", 51.43468, 6.76507, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Duesseldorf", 51.22201, 6.78677, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Eberswalde", 52.84717, 13.74223, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Erfurt", 50.97616, 11.03275, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Erlangen", 49.58981, 11.01048, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Frankfurt (Main)", 50.10774, 8.67461, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Frankfurt (Oder)", 52.34464, 14.53733, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Freiburg", 47.99777, 7.85303, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Gelsenkirchen", 51.54398, 7.10001, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Gera", 50.87957, 12.0762, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Goerlitz", 51.15557, 14.96007, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Gotha", 50.9495, 10.7086, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Goettingen", 51.53589, 9.9316, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Greifswald", 54.08114, 13.39714, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Hagen", 51.3623, 7.46365, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Halle", 51.49381, 11.97331, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Hamburg", 53.54897, 9.99337, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Hamm", 51.68386, 7.81882, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Hannover", 52.37419, 9.74212, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Heidelberg", 49.40991, 8.6875, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Herne", 51.53698, 7.22139, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Hildesheim", 52.15702, 9.9519, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Ingolstadt", 48.7642, 11.42493, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Jena", 50.93297, 11.58297, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Kaiserslautern", 49.4426, 7.77014, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Kassel", 51.31861, 9.49618, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Kiel", 54.31799, 10.12714, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Koblenz", 50.3534, 7.60196, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Krefeld", 51.3308, 6.5591, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Leipzig", 51.33813, 12.37524, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Leverkusen", 51.04154, 6.99944, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Luebeck", 53.86924, 10.68987, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Ludwigshafen", 49.47912, 8.42893, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Lutterstadt Wittenberg", 51.86767, 12.6226, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Magdeburg", 52.13144, 11.63274, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Mainz", 49.99615, 8.26936, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Moers", 51.44238, 6.60778, windows, timeSpan, 1));
      nodes.add(new TimeWindowGeoNode("Moenchengladbach", 51.19541, 6.41172, windows, timeSpan, 1));
      return nodes;
    }

    /// <summary>
    /// Adapts `AddIndexedNode` to `java.util.function.Consumer` so it can be passed to a stream's
    /// `forEach`. It carries the pass index and target list as fields, because `accept` receives
    /// only the element.
    /// </summary>
    private sealed class IndexedNodeAdder : java.util.function.Consumer
    {
      /// <summary>
      /// The suffix index, fixed when the adder is created and the same for every node it handles.
      /// </summary>
      private readonly int index;
      /// <summary>
      /// The list that receives every accepted node. Both passes share it, since the constructor
      /// passes the same list each time.
      /// </summary>
      private readonly java.util.List target;

      internal IndexedNodeAdder(int index, java.util.List target)
      {
        this.index = index;
        this.target = target;
      }

      /// <summary>
      /// Casts the element to `INode` before delegating. A stream element that is not an `INode`
      /// would throw `InvalidCastException` here, before any id is changed.
      /// </summary>
      public void accept(object p0) => ClusterDemo.AddIndexedNode(this.index, this.target, (com.draravan.jopt.member.unit.node.INode)p0);

      /// <summary>
      /// Delegates to the interface's default `andThen` helper, so chaining follows the standard
      /// `Consumer` behaviour: this consumer runs first, then `p0`.
      /// </summary>
      public java.util.function.Consumer andThen(java.util.function.Consumer p0) => java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer)this, p0);
    }
  }
}
