// Tests of the config document model (config/types), its JSON form (ConfigSerializer) and the
// conversion between an optimization and its config (CoreConfigConverter, RouteCopier).
using System;
using com.draravan.jopt.config;
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.serialize;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.unit;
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

        // A config built with the types' own builders: two nodes with a relation, one resource with
        // working hours, a constraint and a qualification, options and a solution with a route.
        public static Types.OptimizationConfig BuiltConfig()
        {
            var skill = Types.Qualification.of(Types.TypeQualification.of(List("plumber")));
            var needsSkill = Types.Constraint.of(true, Types.TypeConstraint.of(List("plumber")));
            Types.Node Node(string id, double lat, double lon) => Types.Node.builder()
                .id(id).type(Types.GeoNode.of(Types.Position.of(lat, lon)))
                .visitDuration(Duration.ofMinutes(20))
                .addOpeningHours(Types.OpeningHours.builder().begin(At(6, 8)).end(At(6, 17)).zoneId(Zone).build())
                .addConstraints(needsSkill)
                .build();
            var resource = Types.Resource.builder().id("Jupiter").type(Types.CapacityResource.of())
                .position(Types.Position.of(50.9333, 6.95)).maxTime(Duration.ofHours(13)).maxDistance(Km(1200))
                .addWorkingHours(Types.WorkingHours.builder().begin(At(6, 8)).end(At(6, 17)).zoneId(Zone).maxTime(Duration.ofHours(9)).build())
                .addQualifications(skill)
                .build();
            var route = Types.Route.builder().id(0).resourceId("Jupiter").startTime(At(6, 8))
                .startElementId("Jupiter").endElementId("Jupiter")
                .addOptimizableElementIds("Koeln", "Essen")
                .build();
            return Types.OptimizationConfig.builder()
                .addNodes(Node("Koeln", 50.9333, 6.95), Node("Essen", 51.45, 7.0167))
                .addResources(resource)
                .addNodeRelations(Types.NodeRelation.of("Koeln", "Essen", Types.TimeWindowNodeRelation.of(Duration.ofMinutes(0), Duration.ofHours(2))))
                .optimizationOptions(Types.OptimizationOptions.builder().putProperties("JOpt.Algorithm.PreOptimization.SA.NumIterations", "100").build())
                .solution(Types.Solution.builder().addRoutes(route).build())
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
            var json = IoProblem.Json(oc);
            Console.WriteLine(System.Text.Encoding.UTF8.GetString(json));
            var back = IoProblem.FromJson(json);
            Assert.Equal(oc, back);
        }
    }
}
