// The library's example: a small problem of eight nodes and two resources, started as a user starts
// it (default scheme, which the licence check guards), then assessed once with the EmptyScheme.
using System;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.resource;
using java.time;
using java.util.concurrent;
using tec.units.ri.quantity;
using tec.units.ri.unit;

/// <summary>
/// Keeps a text line for each status and warning callback. Every access to Events takes its lock,
/// so adding and printing never overlap.
/// </summary>
public class ObservedOptimization : Optimization
{
    public readonly System.Collections.Generic.List<string> Events = new System.Collections.Generic.List<string>();
    public override void onStatus(IStatusEvent ise) { lock (Events) Events.Add("status  " + ise); }
    public override void onWarning(IWarningEvent iwe) { lock (Events) Events.Add("warning " + iwe); }
}

public static class Program
{
    /// <summary>
    /// Opening hours and the printed arrival times both use this zone, so the printed times can be
    /// read against the hours as given.
    /// </summary>
    static readonly ZoneId Zone = ZoneId.of("Europe/Berlin");
    static readonly (string Id, double Lat, double Lon)[] Cities =
    {
        ("Koeln", 50.9333, 6.95), ("Essen", 51.45, 7.0167), ("Dueren", 50.8, 6.4833), ("Nuernberg", 49.4478, 11.0683),
        ("Heilbronn", 49.1403, 9.22), ("Stuttgart", 48.7667, 9.1833), ("Wuppertal", 51.2667, 7.1833), ("Aachen", 50.775, 6.0833),
    };

    /// <summary>
    /// Builds a time on the full hour, on the given day of the same fixed month, in Zone.
    /// </summary>
    static ZonedDateTime At(int day, int hour) => ZonedDateTime.of(2020, 5, day, hour, 0, 0, 0, Zone);

    // The problem: eight nodes open on 6 and 7 May, two resources working on both days.
    public static void AddProblem(IOptimization opt)
    {
        foreach (var c in Cities)
        {
            // Each node gets its own list with two windows, 8 to 17 on each of the two days.
            java.util.List hours = new java.util.ArrayList();
            hours.add(new OpeningHours(At(6, 8), At(6, 17)));
            hours.add(new OpeningHours(At(7, 8), At(7, 17)));
            opt.addElement(new TimeWindowGeoNode(c.Id, c.Lat, c.Lon, hours, Duration.ofMinutes(20), 1));
        }
        // The two resources start at the same coordinates as Koeln and Nuernberg.
        foreach (var (id, lat, lon) in new[] { ("Jupiter", 50.9333, 6.95), ("Saturn", 49.4478, 11.0683) })
        {
            java.util.List hours = new java.util.ArrayList();
            hours.add(new WorkingHours(At(6, 8), At(6, 17)));
            hours.add(new WorkingHours(At(7, 8), At(7, 17)));
            // The distance limit is a quantity with a unit, here 1200 kilometres.
            var maxDistance = Quantities.getQuantity(java.lang.Double.valueOf(1200.0), MetricPrefix.KILO(Units.METRE));
            opt.addElement(new CapacityResource(id, lat, lon, Duration.ofHours(13), maxDistance, hours));
        }
    }

    public static void Main()
    {
        Console.WriteLine("== Optimization with the default scheme ==");
        // Each run builds its own optimization and adds the problem again, so the two runs share
        // no elements.
        var run = new ObservedOptimization();
        AddProblem(run);
        try
        {
            // Any exception, a refusal included, is printed, and the program goes on to the
            // assessment.
            IOptimizationResult result = run.startRunSync(60, TimeUnit.SECONDS);
            Print(result);
        }
        catch (Exception e)
        {
            Console.WriteLine("Refused: " + e.GetType().Name + ": " + e.Message);
        }

        Console.WriteLine();
        Console.WriteLine("== Single assessment (EmptyScheme) ==");
        var assessment = new ObservedOptimization();
        AddProblem(assessment);
        // The scheme is set after the elements are added and before the run starts.
        assessment.setOptimizationScheme(new EmptyScheme(assessment));
        // This call is outside the try, so an exception here ends the program.
        Print(assessment.startRunSync(60, TimeUnit.SECONDS));
        Console.WriteLine("Events:");
        // The list stays locked while it is read, so a late callback cannot change it during the
        // loop.
        lock (assessment.Events) foreach (var e in assessment.Events) Console.WriteLine("  " + e);
    }

    static void Print(IOptimizationResult result)
    {
        foreach (ILogicEntityRoute route in result.getRoutes())
        {
            Console.WriteLine("Route of " + result.getResourceId(route) + ":");
            foreach (ILogicRouteElementDetailItem item in result.getOrderedRouteItems(route))
            {
                // Arrival times are epoch milliseconds and are shown as local times in Zone.
                var arrival = Instant.ofEpochMilli(item.getArrivalTime()).atZone(Zone).toLocalDateTime();
                Console.WriteLine("  " + item.getElement().getId() + " arrives " + arrival);
            }
        }
        // Java's format takes objects, so the cost is boxed first. The decimal separator follows
        // the JVM's default locale.
        Console.WriteLine("Job cost: " + java.lang.String.format("%.2f", java.lang.Double.valueOf(result.getJobCost())));
        Console.Write("Unassigned nodes:");
        foreach (INode node in result.getUnassignedNodes()) Console.Write(" " + node.getId());
        Console.WriteLine();
    }
}
