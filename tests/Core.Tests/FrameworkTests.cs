// Tests of the KML exporter, the centroid of the placement assessor and the comprehensive scheme.
using System.Linq;
using System.Xml.Linq;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.Geometry;
using com.draravan.jopt.io.exporting.kml;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.revision.@operator;
using Xunit;

namespace Core.Tests
{
    public class FrameworkTests
    {
        // One exporter used twice, with a title holding XML markup: the second document is well
        // formed, keeps the title as text and holds only its own routes and pins.
        [Fact]
        public void ReusedKmlExporterWritesOneWellFormedDocumentPerExport()
        {
            var result = IoProblem.Assessed();
            var exporter = new EntityKMLExporter();
            exporter.setTitle("Tom & Jerry <Plan>");
            exporter.export(result, new java.io.ByteArrayOutputStream());
            var os = new java.io.ByteArrayOutputStream();
            Assert.True(exporter.export(result, os));
            var kml = XDocument.Parse(System.Text.Encoding.UTF8.GetString(os.toByteArray()));
            XNamespace ns = "http://www.opengis.net/kml/2.2";
            Assert.Equal("Tom & Jerry <Plan>", kml.Root.Element(ns + "Document").Element(ns + "name").Value);
            var routes = result.getRoutes().Cast<ILogicEntityRoute>().ToList();
            Assert.Equal(routes.Sum(r => 3 + result.getOrderedRouteItems(r).size()), kml.Descendants(ns + "Placemark").Count());
        }

        // Two places on one meridian, 40 and 60 degrees north: their centre lies halfway, at 50.
        [Fact]
        public void CentroidOfPlacesOnOneMeridianLiesHalfway()
        {
            java.util.List l = new java.util.ArrayList();
            l.add(Build.Node("South", 40, 7));
            l.add(Build.Node("North", 60, 7));
            var centroid = new CentroidCalculator().SelectCandidate(l);
            Assert.Equal(50, centroid.GetLatitude(), 9);
            Assert.Equal(7, centroid.GetLongitude(), 9);
        }

        // Forty places around (0, 0), so two rings: twenty within half the radius, sixteen at 0.6
        // and four at the full radius. Each ring, from j to j+1 widths, holds twenty, so its
        // spacing is the square root of its area over twenty, and the outer one is root 3 wider.
        [Fact]
        public void RingWidthsFollowTheRingAreas()
        {
            java.util.List l = new java.util.ArrayList();
            foreach (var (n, offset) in new[] { (5, 0.02), (4, 0.06), (1, 0.1) })
                for (int i = 0; i < n; i++)
                {
                    l.add(Build.Node("N" + l.size(), offset, 0));
                    l.add(Build.Node("N" + l.size(), -offset, 0));
                    l.add(Build.Node("N" + l.size(), 0, offset));
                    l.add(Build.Node("N" + l.size(), 0, -offset));
                }
            var centroid = new CentroidCalculator().SelectCandidate(l);
            double width = centroid.GetRadius() / 2;
            Assert.Equal(System.Math.Sqrt(System.Math.PI / 20) * width, centroid.GetMinRingWidth(), 6);
            Assert.Equal(System.Math.Sqrt(3 * System.Math.PI / 20) * width, centroid.GetMaxRingWidth(), 6);
        }

        // The genetic search gets its segment and element-swap hybrids wrapped, scored 10 and 5,
        // and the annealing its segment-swap hybrid scored 10.
        [Fact]
        public void ComprehensiveSchemeHandsOnItsWrappersAndScores()
        {
            java.util.List Operators(string name) => (java.util.List)typeof(ComprehensiveScheme)
                .GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .Invoke(null, new object[] { null });
            var two = Operators("getSharedOperatorsForAlgorithmTwo");
            Assert.Equal(new[] { "OperatorWrapper:10", "OperatorWrapper:5" },
                new[] { two.get(0), two.get(1) }.Select(o => o.GetType().Name + ":" + ((IOperator)o).getProbabilityScore()));
            var hybrid = (IOperator)Operators("getSharedOperators").get(8);
            Assert.Equal("DynamicHybridOperator:10", hybrid.GetType().Name + ":" + hybrid.getProbabilityScore());
        }
    }
}
