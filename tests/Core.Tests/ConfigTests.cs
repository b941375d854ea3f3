// Tests of the config document model (config/types), its JSON form (ConfigSerializer) and the
// conversion between an optimization and its config (CoreConfigConverter).
using System;
using com.draravan.jopt.config;
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.serialize;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using java.time;
using java.util.concurrent;
using tec.units.ri.quantity;
using tec.units.ri.unit;
using Xunit;
using Types = com.draravan.jopt.config.types;

namespace Core.Tests
{
    // Shared problem building for the config and export/import tests.
    public static class IoProblem
    {
        static readonly ZoneId Zone = ZoneId.of("Europe/Berlin");
        static Instant At(int day, int hour) => ZonedDateTime.of(2020, 5, day, hour, 0, 0, 0, Zone).toInstant();

        // The example's problem (eight nodes, two resources) in a new optimization.
        public static Optimization Problem()
        {
            var opt = new Optimization();
            Program.AddProblem(opt);
            return opt;
        }

        // The example's problem assessed once with the EmptyScheme (no licence needed).
        public static IOptimizationResult Assessed(Optimization opt = null)
        {
            opt ??= Problem();
            opt.setOptimizationScheme(new EmptyScheme(opt));
            return opt.startRunSync(60, TimeUnit.SECONDS);
        }

        static java.util.List List(params object[] items)
        {
            var list = new java.util.ArrayList();
            foreach (var i in items) list.add(i);
            return list;
        }

        static javax.measure.Quantity Km(double km) => Quantities.getQuantity(java.lang.Double.valueOf(km), MetricPrefix.KILO(Units.METRE));
        static javax.measure.Quantity Metres(double m) => Quantities.getQuantity(java.lang.Double.valueOf(m), Units.METRE);

        // A node open on 6 May from 8 to 17 (or from..to), needing the skill "plumber".
        public static Types.Node Node(string id, double lat, double lon, int from = 8, int to = 17) => Types.Node.builder()
            .id(id).type(Types.GeoNode.of(Types.Position.of(lat, lon)))
            .visitDuration(Duration.ofMinutes(20))
            .addOpeningHours(Types.OpeningHours.builder().begin(At(6, from)).end(At(6, to)).zoneId(Zone).build())
            .addConstraints(Types.Constraint.of(true, Types.TypeConstraint.of(List("plumber"))))
            .build();

        // A config built with the types' own builders: two geo nodes with relations and a connection,
        // an event node, one resource with working hours, a constraint, a qualification and a depot,
        // options, the core extension and a solution with a route.
        public static Types.OptimizationConfig BuiltConfig()
        {
            var skill = Types.Qualification.of(Types.TypeQualification.of(List("plumber")));
            var resource = Types.Resource.builder().id("Jupiter").type(Types.CapacityResource.of())
                .position(Types.Position.of(50.9333, 6.95)).maxTime(Duration.ofHours(13)).maxDistance(Km(1200))
                .addWorkingHours(Types.WorkingHours.builder().begin(At(6, 8)).end(At(6, 17)).zoneId(Zone).maxTime(Duration.ofHours(9)).build())
                .addQualifications(skill)
                .constraints(List(Types.Constraint.of(true, Types.ResourceLocationConstraint.of(java.util.Optional.of(Metres(100000)), java.util.Optional.empty()))))
                .resourceDepot(java.util.Optional.of(new com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot("JupiterDepot", 10)))
                .build();
            var route = Types.Route.builder().id(0).resourceId("Jupiter").startTime(At(6, 8))
                .startElementId("Jupiter").endElementId("Jupiter")
                .addOptimizableElementIds("Koeln", "Essen")
                .build();
            return Types.OptimizationConfig.builder()
                .addNodes(Node("Koeln", 50.9333, 6.95), Node("Essen", 51.45, 7.0167))
                .addNodes(Types.Node.builder().id("Call").type(Types.EventNode.of()).visitDuration(Duration.ofMinutes(10))
                    .addOpeningHours(Types.OpeningHours.builder().begin(At(6, 8)).end(At(6, 17)).zoneId(Zone).build()).build())
                .addResources(resource)
                .addNodeRelations(Types.NodeRelation.of("Koeln", "Essen", Types.TimeWindowNodeRelation.of(Duration.ofMinutes(0), Duration.ofHours(2))),
                    Types.NodeRelation.of("Essen", "Koeln", Types.SameVisitorNodeRelation.GetInstance()))
                .addElementConnections(Types.ElementConnection.of("Koeln", "Essen",
                    Types.EdgeElementConnection.of(Metres(70000), java.util.Optional.of(Duration.ofMinutes(50)), java.util.Optional.empty())))
                .optimizationOptions(Types.OptimizationOptions.builder().putProperties("JOpt.Algorithm.PreOptimization.SA.NumIterations", "100").build())
                .solution(Types.Solution.builder().addRoutes(route).build())
                .@extension(Types.CoreConfig.builder().build())
                .build();
        }

        public static byte[] Json(Types.OptimizationConfig oc)
        {
            var os = new java.io.ByteArrayOutputStream();
            ConfigSerializer.Serialize(os, oc);
            return os.toByteArray();
        }

        public static Types.OptimizationConfig FromJson(byte[] json) =>
            ConfigSerializer.Deserialize(new java.io.ByteArrayInputStream(json), ikvm.@internal.ClassLiteral<Types.CoreConfig>.Value);
    }

    public class ConfigTests
    {
        [Fact]
        public void BuiltConfigRoundTripsThroughJson()
        {
            var oc = IoProblem.BuiltConfig();
            var resource = (Types.Resource)oc.resources().get(0);
            Assert.Equal(1, resource.constraints().size());
            Assert.True(resource.resourceDepot().isPresent());
            // Flags and pre-work driving time away from their defaults (the conversion to an
            // optimization does not use them).
            oc = oc.withResources(resource.withIsReductionTimeIncludedInTotalWorkingTime(true).withIsReductionTimeOnlyUsedForDriving(false)
                .withPreWorkDrivingTime(Duration.ofMinutes(15)));
            Assert.Equal(Duration.ofMinutes(15), ((Types.Resource)oc.resources().get(0)).preWorkDrivingTime());
            var back = IoProblem.FromJson(IoProblem.Json(oc));
            // A depot equals only itself, so it is compared by its id and the rest without it.
            Types.OptimizationConfig WithoutDepot(Types.OptimizationConfig c, string id)
            {
                var r = (Types.Resource)c.resources().get(0);
                Assert.Equal(id, ((IResourceDepot)r.resourceDepot().get()).getDepotId());
                return c.withResources(r.withResourceDepot(java.util.Optional.empty()));
            }
            Assert.Equal(WithoutDepot(oc, "JupiterDepot"), WithoutDepot(back, "JupiterDepot"));
        }

        // A node's zone number constraint and node color multi-route constraint come back as what
        // they were.
        [Fact]
        public void ZoneAndColorConstraintsRoundTripThroughJson()
        {
            var color = Types.NodeColorMultiRouteConstraint.of(Types.IntegerMultiConstraintHelperItem.of(new java.util.ArrayList()),
                new java.util.ArrayList(java.util.Arrays.asList(Types.NodeColorCapacity.of(Types.NodeColor.of(1, "red"), 2.0))));
            var zone = Types.ZoneNumberConstraint.of(new java.util.ArrayList(java.util.Arrays.asList(Types.ZoneNumber.of(3))));
            var oc = IoProblem.BuiltConfig();
            var node = Types.Node.builder().id("Call").type(Types.EventNode.of()).visitDuration(Duration.ofMinutes(10))
                .addAllOpeningHours(((Types.Node)oc.nodes().get(2)).openingHours())
                .addConstraints(Types.Constraint.of(true, zone)).addConstraints(Types.Constraint.of(false, color)).build();
            oc = oc.withNodes((Types.Node)oc.nodes().get(0), (Types.Node)oc.nodes().get(1), node);
            Assert.Equal(oc.nodes(), IoProblem.FromJson(IoProblem.Json(oc)).nodes());
        }

        [Fact]
        public void OptimizationConvertsToConfigAndBack()
        {
            var converter = new CoreConfigConverter();
            var oc = converter.ExportConfig(ExportTarget.of(IoProblem.Problem()));
            Assert.Equal(8, oc.nodes().size());
            Assert.Equal(2, oc.resources().size());
            var back = converter.ToOptimization(IoProblem.FromJson(IoProblem.Json(oc)));
            Assert.Equal(oc, converter.ExportConfig(ExportTarget.of(back)));
        }

        [Fact]
        public void BuiltConfigConvertsToOptimizationAndBack()
        {
            var converter = new CoreConfigConverter();
            var oc = IoProblem.BuiltConfig();
            var back = converter.ExportConfig(ExportTarget.of(converter.ToOptimization(oc)));
            // The export writes every validated property, the given one among them.
            var options = (Types.OptimizationOptions)back.optimizationOptions().get();
            Assert.Equal("100", options.properties().get("JOpt.Algorithm.PreOptimization.SA.NumIterations"));
            Assert.Equal(oc.withOptimizationOptions(options).withCoreBuildOptions(back.coreBuildOptions()), back);
        }

        [Fact]
        public void AssessedSolutionWithAllDetailsRoundTripsThroughJson()
        {
            var opt = IoProblem.Problem();
            IoProblem.Assessed(opt);
            var oc = RouteBudget.CreateConfig(ExportTarget.of(opt), new Types.ext.CoreExtensionManifest(), true);
            var route = (Types.Route)((Types.Solution)oc.solution().get()).routes().get(0);
            Assert.NotEqual(0, route.elementDetails().size());
            Assert.Equal(oc, IoProblem.FromJson(IoProblem.Json(oc)));
        }

        [Theory]
        [InlineData("resource", "'resourceId' in Route '0' must reference existing Resource: Saturn")]
        [InlineData("start", "'startTime' in Route '0' must reference existing Resource WorkingHour")]
        [InlineData("element", "Bonn")]
        [InlineData("relation", "'relatedNodeId' not found! Relation must reference existing Nodes.")]
        [InlineData("duplicate", "Node and Resource ids must be unique")]
        [InlineData("hours", "'begin' in OpeningHours must be less than 'end'")]
        public void BrokenConfigIsRefused(string flaw, string message)
        {
            var oc = IoProblem.BuiltConfig();
            var route = (Types.Route)((Types.Solution)oc.solution().get()).routes().get(0);
            var end = ((Types.OpeningHours)((Types.Node)oc.nodes().get(0)).openingHours().get(0)).end();
            Func<object> broken = flaw switch
            {
                "resource" => () => oc.withSolution(Types.Solution.builder().addRoutes(route.withResourceId("Saturn")).build()),
                "start" => () => oc.withSolution(Types.Solution.builder().addRoutes(route.withStartTime(end)).build()),
                "element" => () => oc.withSolution(Types.Solution.builder().addRoutes(route.withOptimizableElementIds("Koeln", "Bonn")).build()),
                "relation" => () => oc.withNodeRelations(Types.NodeRelation.of("Koeln", "Bonn", Types.TimeWindowNodeRelation.of(Duration.ZERO, Duration.ofHours(2)))),
                "duplicate" => () => oc.withNodes((Types.Node)oc.nodes().get(0), (Types.Node)oc.nodes().get(1), IoProblem.Node("Jupiter", 50.9333, 6.95)),
                _ => () => IoProblem.Node("Koeln", 50.9333, 6.95, 17, 8),
            };
            var e = Assert.Throws<Types.IllegalConfigException>(broken);
            Assert.Contains(message, e.getMessage());
        }

        [Fact]
        public void MalformedJsonIsASerializationException()
        {
            var e = Assert.Throws<SerializationException>(() => IoProblem.FromJson(System.Text.Encoding.UTF8.GetBytes("{\"nodes\": [")));
            Assert.StartsWith("Serialization failed - Cannot deserialize Config: ", e.getMessage());
        }

        [Fact]
        public void RuleBrokenInJsonIsASerializationException()
        {
            var json = System.Text.Encoding.UTF8.GetString(IoProblem.Json(IoProblem.BuiltConfig())).Replace("\"relatedNodeId\":\"Essen\"", "\"relatedNodeId\":\"Bonn\"");
            var e = Assert.Throws<SerializationException>(() => IoProblem.FromJson(System.Text.Encoding.UTF8.GetBytes(json)));
            Assert.Contains("'relatedNodeId' not found!", e.getMessage());
        }
    }
}
