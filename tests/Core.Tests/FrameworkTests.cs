// Tests of the KML exporter and the centroid of the placement assessor.
using System.Linq;
using System.Xml.Linq;
using com.draravan.jopt.framework.Geometry;
using com.draravan.jopt.io.exporting.kml;
using com.draravan.jopt.member.bucket.route;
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
            // This first export's output is thrown away. It only runs the exporter once before the
            // export that is checked.
            exporter.export(result, new java.io.ByteArrayOutputStream());
            var os = new java.io.ByteArrayOutputStream();
            Assert.True(exporter.export(result, os));
            var kml = XDocument.Parse(System.Text.Encoding.UTF8.GetString(os.toByteArray()));
            XNamespace ns = "http://www.opengis.net/kml/2.2";
            // XDocument.Parse throws on a bare & or <, so parsing proves the title was escaped.
            // Value gives the text unescaped.
            Assert.Equal("Tom & Jerry <Plan>", kml.Root.Element(ns + "Document").Element(ns + "name").Value);
            var routes = result.getRoutes().Cast<ILogicEntityRoute>().ToList();
            // The pin count is that of one export, so nothing from the first export was carried
            // over.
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
    }
}
