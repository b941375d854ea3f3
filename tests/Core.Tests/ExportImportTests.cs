// Tests of the exporters and importers (bzip2 JSON, KML, text, container) and the entity copy.
using System;
using System.Linq;
using System.Text;
using com.draravan.jopt.config;
using com.draravan.jopt.config.convert;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.io.exporting;
using com.draravan.jopt.io.exporting.container;
using com.draravan.jopt.io.exporting.json;
using com.draravan.jopt.io.exporting.kml;
using com.draravan.jopt.io.exporting.text;
using com.draravan.jopt.io.importing.container;
using com.draravan.jopt.io.importing.json;
using com.draravan.jopt.io.shared;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.util.e;
using org.apache.commons.compress.compressors.bzip2;
using Xunit;
using Types = com.draravan.jopt.config.types;

namespace Core.Tests
{
    public class ExportImportTests
    {
        static Types.OptimizationConfig Config(IOptimization opt) => new CoreConfigConverter().ExportConfig(ExportTarget.of(opt));

        // The config as an optimization that has not been run yet exports it: routes without the
        // assessment headers.
        static Types.OptimizationConfig Unassessed(Types.OptimizationConfig oc)
        {
            var routes = ((Types.Solution)oc.solution().get()).routes().Cast<object>()
                .Select(r => ((Types.Route)r).withHeader(java.util.Optional.empty())).ToArray();
            return oc.withSolution(Types.Solution.builder().addRoutes(routes).build());
        }

        // Each route as "resource: element, element, ...".
        static string Plan(IEntity entity) => string.Join("; ", entity.getRoutes().Cast<ILogicEntityRoute>().Select(r =>
            ((IOptimizationElement)r.getCurrentVisitingResource()).getId() + ": "
            + string.Join(", ", r.getRouteOptimizableElements().Cast<IOptimizationElement>().Select(e => e.getId()))));

        static byte[] Exported(IOptimization opt)
        {
            var os = new java.io.ByteArrayOutputStream();
            Assert.True(new OptimizationJSONExporter().export(opt, os));
            return os.toByteArray();
        }

        static (Types.OptimizationConfig Config, byte[] Bytes, string Plan) AssessedExport()
        {
            var opt = IoProblem.Problem();
            var result = IoProblem.Assessed(opt);
            return (Config(opt), Exported(opt), Plan(result.getResultEntity()));
        }

        static java.io.InputStream In(byte[] bytes) => new java.io.ByteArrayInputStream(bytes);

        [Fact]
        public void AssessedOptimizationExportsAsBzip2JsonAndReadsBack()
        {
            var (config, bytes, _) = AssessedExport();
            Assert.Equal("BZh", Encoding.ASCII.GetString(bytes, 0, 3));
            Assert.True(((Types.Solution)config.solution().get()).header().isPresent());
            var read = new OptimizationJSONImporter().read(In(bytes));
            Assert.True(read.isPresent());
            Assert.Equal(Unassessed(config), Config((IOptimization)read.get()));
        }

        // A node no resource may serve stays unassigned through an export to a file and an import:
        // the file holds it among its nodes, and the imported optimization has it unassigned again.
        [Fact]
        public void UnassignedNodeSurvivesExportToFileAndImport()
        {
            var opt = IoProblem.Problem();
            var villach = Build.Node("Villach", 46.6167, 13.85);
            var skill = new com.draravan.jopt.member.unit.condition.type.TypeConstraint();
            skill.addType("Plumber");
            skill.setIsHard(true);
            villach.addConstraint(skill);
            opt.addElement(villach);
            IoProblem.Assessed(opt);
            var file = System.IO.Path.GetTempFileName();
            try
            {
                Assert.True(new OptimizationJSONExporter().export(opt, new java.io.FileOutputStream(file)));
                var target = new Optimization();
                Assert.True(new OptimizationJSONImporter().update(new java.io.FileInputStream(file), target));
                Assert.Equal(new[] { "Villach" }, IoProblem.Assessed(target).getUnassignedNodes().Cast<IOptimizationElement>().Select(e => e.getId()));
                Assert.True(new OptimizationJSONExporter().export(target, new java.io.FileOutputStream(file)));
                var read = (IOptimization)new OptimizationJSONImporter().read(new java.io.FileInputStream(file)).get();
                Assert.True(Config(read).nodes().Cast<Types.Node>().Single(n => n.id() == "Villach").isUnassigned());
            }
            finally { System.IO.File.Delete(file); }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void UpdateAppliesTheDocumentOrOnlyItsElements(bool addElements)
        {
            var (config, bytes, _) = AssessedExport();
            var target = new Optimization();
            Assert.True(new OptimizationJSONImporter().update(In(bytes), target, addElements));
            Assert.Equal(!addElements, target.hasEntitySetByUser());
            var updated = Config(target);
            Assert.Equal(addElements ? config.withSolution(java.util.Optional.empty()) : Unassessed(config), updated);
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void UpdateWithPropertiesTakesTheSolutionOrTheElements(bool merge, bool addElements)
        {
            var (_, bytes, plan) = AssessedExport();
            var target = new Optimization();
            var props = new java.util.Properties();
            props.setProperty("JOpt.Algorithm.PreOptimization.SA.NumIterations", "123");
            Assert.True(new OptimizationJSONImporter().update(In(bytes), target, java.util.Optional.empty(), props, merge, addElements));
            var user = (java.util.Properties)target.getUserProperties().get();
            Assert.Equal("123", user.getProperty("JOpt.Algorithm.PreOptimization.SA.NumIterations"));
            Assert.Equal(merge, user.size() > 1);
            Assert.Equal(!addElements, target.hasEntitySetByUser());
            Assert.Equal(plan, Plan(IoProblem.Assessed(target).getResultEntity()));
        }

        // A bzip2 document whose JSON is cut short.
        [Fact]
        public void UnreadableDocumentGivesEmptyOrFalse()
        {
            var os = new java.io.ByteArrayOutputStream();
            var bz = new BZip2CompressorOutputStream(os);
            bz.write(Encoding.UTF8.GetBytes("{\"nodes\": ["));
            bz.close();
            var junk = os.toByteArray();
            Assert.False(new OptimizationJSONImporter().read(In(junk)).isPresent());
            Assert.False(new OptimizationJSONImporter().update(In(junk), new Optimization()));
        }

        [Fact]
        public void KmlHasOneLineStringPerRouteAndPins()
        {
            var result = IoProblem.Assessed();
            var os = new java.io.ByteArrayOutputStream();
            Assert.True(new EntityKMLExporter().export(result, os));
            var kml = Encoding.UTF8.GetString(os.toByteArray());
            var routes = result.getRoutes().Cast<ILogicEntityRoute>().ToList();
            Assert.Equal(routes.Count, CountOf(kml, "<LineString>"));
            // A pin for the start, each stop and the end of every (closed) route.
            Assert.Equal(routes.Sum(r => 3 + result.getOrderedRouteItems(r).size()), CountOf(kml, "<Placemark>"));
            // Coordinates are longitude,latitude: Jupiter starts at 50.9333 N, 6.95 E.
            Assert.Contains("<name>Jupiter</name><styleUrl>#color0</styleUrl>", kml);
            Assert.Contains("<coordinates>\n6.95,50.9333,10\n", kml);
            Assert.EndsWith("</Document></kml>\n", kml);
        }

        [Fact]
        public void TextIsEntityAndNewline()
        {
            var result = IoProblem.Assessed();
            var os = new java.io.ByteArrayOutputStream();
            Assert.True(new EntityTextExporter().export(result.getContainer(), os));
            Assert.Equal(result.getContainer().getEntity().ToString() + "\n", Encoding.UTF8.GetString(os.toByteArray()));
        }

        [Fact]
        public void ContainerRoundTrips()
        {
            var result = IoProblem.Assessed();
            var os = new java.io.ByteArrayOutputStream();
            Assert.True(new EntityContainerExporter().export(result.getContainer(), os));
            var read = new EntityContainerImporter().read(In(os.toByteArray()));
            Assert.True(read.isPresent());
            var container = (IEntityContainer)read.get();
            Assert.NotSame(result.getContainer(), container);
            Assert.Equal(Plan(result.getResultEntity()), Plan(container.getEntity()));
            Assert.Equal(result.getContainer().getOptimizationProperties(), container.getOptimizationProperties());
            Assert.Equal(result.getResultEntity().getJoinedCost(), container.getEntity().getJoinedCost());
        }

        // A stored container holding a class that containers are not made of is refused.
        [Fact]
        public void ContainerWithForeignClassIsRefused()
        {
            var container = IoProblem.Assessed().getContainer();
            var details = new java.util.HashMap();
            details.put("version", new Version(2, 0));
            container.setNoneOptimizableNodDetails(details);
            var os = new java.io.ByteArrayOutputStream();
            Assert.True(new EntityContainerExporter().export(container, os));
            Assert.False(new EntityContainerImporter().read(In(os.toByteArray())).isPresent());
        }

        [Fact]
        public void UnreadableContainerGivesEmpty()
        {
            Assert.False(new EntityContainerImporter().read(In(Encoding.UTF8.GetBytes("not a container"))).isPresent());
        }

        [Theory]
        [InlineData("kml")]
        [InlineData("text")]
        [InlineData("container")]
        public void ContainerWithoutEntityIsRefused(string format)
        {
            IEntityExporter exporter = format switch
            {
                "kml" => new EntityKMLExporter(),
                "text" => new EntityTextExporter(),
                _ => new EntityContainerExporter(),
            };
            Assert.Throws<java.lang.IllegalStateException>(() => { exporter.export(new EntityContainer(), new java.io.ByteArrayOutputStream()); });
        }

        [Fact]
        public void CopiedEntityIsEqualButSeparate()
        {
            var result = IoProblem.Assessed();
            var entity = result.getResultEntity();
            var copied = RouteCopier.CopyEntity(entity);
            Assert.True(copied.isPresent());
            var copy = (IEntity)copied.get();
            Assert.Equal(Plan(entity), Plan(copy));
            Assert.NotSame(entity.getRoutes().get(0), copy.getRoutes().get(0));
            Assert.NotSame(entity.getAllEntityElements().get(0), copy.getAllEntityElements().get(0));
            var opt = new Optimization();
            opt.setInitialEntity(copy);
            Assert.Equal(result.getJobCost(), IoProblem.Assessed(opt).getJobCost(), 6);
        }

        static int CountOf(string text, string part) => (text.Length - text.Replace(part, "").Length) / part.Length;
    }
}
