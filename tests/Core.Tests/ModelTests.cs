// Tests of the domain model and the distances (jobs J1, J2, J28): hours, constraints, connectors.
using System;
using System.Linq;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.condition.type;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.nodeedge.backupconnector;
using com.draravan.jopt.member.unit.nodeedge.externalprovider.separatedprovider;
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.capacity.degrading;
using com.draravan.jopt.member.unit.pnd.load.simple;
using com.draravan.jopt.member.unit.resource;
using java.time;
using java.util.concurrent;
using tec.units.ri.quantity;
using tec.units.ri.unit;
using Xunit;

namespace Core.Tests
{
    // Shared problem building for the model, clustering and analysis tests.
    internal static class Build
    {
        public static readonly ZoneId Berlin = ZoneId.of("Europe/Berlin");

        public static ZonedDateTime At(int day, int hour, string zone = "Europe/Berlin") => ZonedDateTime.of(2020, 5, day, hour, 0, 0, 0, ZoneId.of(zone));

        public static TimeWindowGeoNode Node(string id, double lat, double lon, int fromHour = 8, int toHour = 17, int minutes = 20)
        {
            java.util.List hours = new java.util.ArrayList();
            hours.add(new OpeningHours(At(6, fromHour), At(6, toHour)));
            return new TimeWindowGeoNode(id, lat, lon, hours, Duration.ofMinutes(minutes), 1);
        }

        static javax.measure.Quantity Km(double km) => Quantities.getQuantity(java.lang.Double.valueOf(km), MetricPrefix.KILO(Units.METRE));

        // local: the limits are put on the working hours, the resource gets generous ones.
        public static CapacityResource Resource(string id, double lat, double lon, double maxKm = 1200, int maxHours = 13, bool local = false)
        {
            java.util.List hours = new java.util.ArrayList();
            hours.add(local ? new WorkingHours(At(6, 8).toInstant(), At(6, 17).toInstant(), Berlin, java.util.Optional.of(Duration.ofHours(maxHours)), java.util.Optional.of(Km(maxKm)))
                            : new WorkingHours(At(6, 8), At(6, 17)));
            return local ? new CapacityResource(id, lat, lon, Duration.ofHours(24), Km(5000), hours)
                         : new CapacityResource(id, lat, lon, Duration.ofHours(maxHours), Km(maxKm), hours);
        }

        // One single assessment (EmptyScheme, no licence needed) of the elements given.
        public static IOptimizationResult Assess(Action<IOptimization> add, Optimization opt = null)
        {
            opt ??= new Optimization();
            add(opt);
            opt.setOptimizationScheme(new EmptyScheme(opt));
            return opt.startRunSync(60, TimeUnit.SECONDS);
        }

        public static ILogicRouteElementDetailItem Item(IOptimizationResult r, string id) =>
            r.getRoutes().Cast<ILogicEntityRoute>().SelectMany(route => r.getOrderedRouteItems(route).Cast<ILogicRouteElementDetailItem>())
                .First(i => i.getElement().getId() == id);

        public static string[] ViolationCodes(IOptimizationResult r) =>
            r.getRoutes().Cast<ILogicEntityRoute>().SelectMany(route => r.getRouteViolations(route).Cast<object>())
                .Select(v => v.ToString()).ToArray();
    }

    public class ModelTests
    {
        [Fact]
        public void SingleAssessmentVisitsNodesWithinOpeningHours()
        {
            var r = Build.Assess(o =>
            {
                o.addElement(Build.Node("A", 50.9, 6.9));
                o.addElement(Build.Node("B", 51.0, 7.0));
                o.addElement(Build.Resource("R", 50.9, 6.9));
            });
            Assert.Empty(r.getUnassignedNodes().Cast<object>());
            var a = Build.Item(r, "A");
            Assert.Equal(Build.At(6, 8).toInstant().toEpochMilli(), a.getArrivalTime());
            Assert.True(Build.Item(r, "B").getArrivalTime() > a.getDepatureTime());
        }

        // Opening hours given in any zone mean the same instants: a window opening at 10:00 Berlin
        // (two hours after the resource starts) is waited for, whatever zone it is written in.
        [Theory]
        [InlineData("Europe/Berlin", 10)]
        [InlineData("UTC", 8)]
        public void OpeningHoursInAnotherZoneAreTheSameInstants(string zone, int openHour)
        {
            java.util.List hours = new java.util.ArrayList();
            hours.add(new OpeningHours(Build.At(6, openHour, zone), Build.At(6, openHour + 9, zone)));
            var r = Build.Assess(o =>
            {
                o.addElement(new TimeWindowGeoNode("A", 50.9, 6.9, hours, Duration.ofMinutes(20), 1));
                o.addElement(Build.Resource("R", 50.9, 6.9));
            });
            var a = Build.Item(r, "A");
            Assert.Equal(7200000L, a.getIdleTime());
            Assert.Equal(Build.At(6, 10).toInstant().toEpochMilli() + 20 * 60000L, a.getDepatureTime());
        }

        // Service windows inside an opening window: sorted, may touch, must not overlap, must lie
        // inside the access window and share its zone.
        [Theory]
        [InlineData(9, 10, 10, 12, "Europe/Berlin", null)]
        [InlineData(9, 11, 10, 12, "Europe/Berlin", "Found overlapping hours.")]
        [InlineData(7, 10, 11, 12, "Europe/Berlin", "AccessHours begin cannot be after serviceHours begin")]
        [InlineData(9, 10, 11, 18, "Europe/Berlin", "AccessHours end cannot be before serviceHours end")]
        [InlineData(9, 10, 11, 12, "UTC", "AccessHours and ServiceHours need to share a time zone.")]
        public void ServiceWindowsMustLieInTheOpeningWindow(int b1, int e1, int b2, int e2, string zone, string error)
        {
            java.util.List service = new java.util.ArrayList();
            service.add(new TimeWindow(Build.At(6, b2).toInstant(), Build.At(6, e2).toInstant(), ZoneId.of(zone)));
            service.add(new TimeWindow(Build.At(6, b1), Build.At(6, e1)));
            var access = new TimeWindow(Build.At(6, 8), Build.At(6, 17));
            if (error != null)
            {
                var ex = Assert.ThrowsAny<Exception>(() => new OpeningHours(access, service));
                Assert.Contains(error, ex.Message);
                return;
            }
            var offsets = new OpeningHours(access, service).getServiceHoursOffsets();
            Assert.Equal("[(3600000,25200000), (7200000,18000000)]", offsets.ToString());
        }

        // A TypeConstraint on a node lets only a resource with a matching TypeQualification visit it;
        // the cost assessor counts a node-type violation (TYV) with its penalty otherwise, and a
        // hard constraint leaves the node unassigned.
        [Theory]
        [InlineData("Plumber", false, 0)]
        [InlineData("Electrician", false, 1)]
        [InlineData(null, false, 1)]
        [InlineData("Electrician", true, 0)]
        public void TypeConstraintNeedsMatchingQualification(string skill, bool hard, int violations)
        {
            var r = Build.Assess(o =>
            {
                var node = Build.Node("A", 50.9, 6.9);
                var constraint = new TypeConstraint();
                constraint.addType("Plumber");
                constraint.setIsHard(hard);
                node.addConstraint(constraint);
                var resource = Build.Resource("R", 50.9, 6.9);
                if (skill != null)
                {
                    var qualification = new TypeQualification();
                    qualification.addType(skill);
                    resource.addQualification(qualification);
                }
                o.addElement(node);
                o.addElement(resource);
            });
            var route = (ILogicEntityRoute)r.getRoutes().get(0);
            var summary = r.getRouteViolationSummary(route);
            Assert.Equal(violations, summary.GetNumViolations());
            Assert.Equal(violations == 1, summary.ToString().Contains("TYV: 1"));
            Assert.Equal(violations == 1, r.getRouteCost(route) > 2000);
            Assert.Equal(hard ? 1 : 0, r.getUnassignedNodes().size());
        }

        // Max time and max distance of the resource or of its working hours: a far second node
        // breaks the limit given.
        [Theory]
        [InlineData(1200, 13, false, "")]
        [InlineData(50, 13, false, "Distance")]
        [InlineData(1200, 1, false, "Time")]
        [InlineData(50, 13, true, "Distance")]
        [InlineData(1200, 1, true, "Time")]
        public void WorkingHoursLimitsAreReported(double maxKm, int maxHours, bool local, string kind)
        {
            var r = Build.Assess(o =>
            {
                o.addElement(Build.Node("A", 50.9, 6.9));
                o.addElement(Build.Node("B", 52.5, 13.4));
                o.addElement(Build.Resource("R", 50.9, 6.9, maxKm, maxHours, local));
            });
            Assert.Equal(kind, string.Join(",", Build.ViolationCodes(r).Select(v => v.Contains("MAXDISTANCE/EXCEEDED") ? "Distance" : v.Contains("MAXTIME/EXCEEDED") ? "Time" : v)));
        }

        // The flat-earth backup: 111120 m per degree, longitude shrunk by the cosine of the first
        // latitude; time is distance over the resource's average speed (22 m/s by default).
        [Theory]
        [InlineData(50.0, 7.0, 51.0, 7.0, 111120.0)]
        [InlineData(60.0, 7.0, 60.0, 8.0, 55560.0)]
        public void FlatEarthBackupGivesDistanceAndTime(double lat1, double lon1, double lat2, double lon2, double meters)
        {
            var backup = new DefaultFlatEarthAverageSpeedBackupElementConnector(true);
            var distance = backup.getElement2ElementDistance("a", lon1, lat1, "b", lon2, lat2, Build.Resource("R", 0, 0));
            Assert.Equal(meters, distance.getValue().doubleValue(), 3);
            var time = backup.getElement2ElementDuration("a", "b", meters, Build.Resource("R", 0, 0));
            Assert.Equal((long)(meters / 22.0 * 1000), time.toMillis());
        }

        // A connection put into the NodeEdgeConnector overrides the flat-earth default in the
        // assessment (its time worked out from its distance when marked so); a
        // SeparatedTestConnectionProvider attached to the connector overrides both.
        [Theory]
        [InlineData(false, false, false, -1, -1)]
        [InlineData(true, false, false, 5000, 30 * 60000L)]
        [InlineData(true, false, true, 5000, 5000 / 22.0 * 1000)]
        [InlineData(true, true, false, 7000, 45 * 60000L)]
        public void GivenConnectionsOverrideTheFlatEarthDefault(bool put, bool separated, bool autoTime, double meters, double millis)
        {
            var a = Build.Node("A", 50.9, 6.9);
            var b = Build.Node("B", 51.0, 7.0);
            var connector = new NodeEdgeConnector();
            if (put) connector.putNodeConnection(Connection(a, b, 5000, 30, autoTime));
            if (separated)
            {
                java.util.List items = new java.util.ArrayList();
                items.add(Connection(a, b, 7000, 45, false));
                connector.attachSeparatedTestConnectionProvider(new SeparatedTestConnectionProvider(items));
            }
            var r = Build.Assess(o =>
            {
                o.addElement(a);
                o.addElement(b);
                o.addElement(Build.Resource("R", 50.9, 6.9));
                o.setNodeConnector(connector);
            });
            var item = Build.Item(r, "B");
            if (!put) meters = NodeEdgeConnector.distancePlacePlaceFlatEarth(a, b);
            if (!put) millis = meters / 22.0 * 1000;
            Assert.Equal(meters, item.getTransitionDistance(), 0);
            Assert.Equal((long)millis, item.getTransitionTime());
        }

        static readonly com.fasterxml.jackson.databind.ObjectMapper Mapper = new com.fasterxml.jackson.databind.ObjectMapper().registerModule(new com.fasterxml.jackson.datatype.jdk8.Jdk8Module());

        static ILoadCapacity Degrading(int max, int load, int perStop, int minimal) => (ILoadCapacity)Mapper.readValue(
            "{\"_\":\"DegradingLoadCapacity\",\"loadCapacityId\":\"Fresh\",\"maximalIndividualLoadCapacity\":" + max + ",\"currentLoad\":" + load
            + ",\"capacityDegradationPerStop\":" + perStop + ",\"minimalTotaDegradatedCapacity\":" + minimal + "}", ikvm.@internal.ClassLiteral<ILoadCapacity>.Value);

        // A degrading capacity is written under its own type name and read back with its settings.
        [Fact]
        public void DegradingCapacityRoundTripsThroughJson()
        {
            var json = Mapper.writeValueAsString(Degrading(10, 3, 1, 4));
            var back = (ILoadCapacity)Mapper.readValue(json, ikvm.@internal.ClassLiteral<ILoadCapacity>.Value);
            Assert.IsType<DegradingLoadCapacity>(back);
            Assert.Equal(10.0, back.getMaximalIndividualLoadCapacity());
            Assert.Equal(json, Mapper.writeValueAsString(back));
        }

        // A supply of 2 on a degrading capacity (maximum 10, load 3, 1 off per stop, at least 4)
        // raises the load to 5 and lowers the maximum by 1 to 9; a fuzzy supply of 9 fills it to
        // 10 and leaves 2 of the supply.
        [Fact]
        public void SupplyOnDegradingCapacityAddsLoadAndDegradesMaximum()
        {
            var after = Degrading(10, 3, 1, 4).visit(new SimpleLoad("Fresh", 2, 1, false, false), null, 0, null, 0L).GetLoadCapacity();
            Assert.Equal(5.0, after.getCurrentLoad());
            Assert.Equal(9.0, after.getMaximalIndividualLoadCapacity());
            var fuzzy = Degrading(10, 3, 1, 4).visit(new SimpleLoad("Fresh", 9, 1, false, true), null, 0, null, 0L);
            Assert.Equal(10.0, fuzzy.GetLoadCapacity().getCurrentLoad());
            Assert.Equal(2.0, fuzzy.GetLoad().getLoadValue());
        }

        static NodeEdgeConnectorItem Connection(IOptimizationElement from, IOptimizationElement to, double meters, int minutes, bool autoTime)
        {
            var item = new NodeEdgeConnectorItem();
            item.setFromOptimizationElement(from);
            item.setToOptimizationElement(to);
            item.setDistanceMeter(meters);
            item.setTimeMillis(minutes * 60000L);
            item.doAutoCalculateTime(autoTime);
            return item;
        }
    }
}
