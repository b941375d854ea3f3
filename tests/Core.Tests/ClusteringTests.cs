// Tests of clustering (J21) and the clustering demo (J28).
using System.Linq;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.util.cluster;
using com.draravan.jopt.util.cluster.Aggregation;
using com.draravan.jopt.util.cluster.clustering;
using com.draravan.jopt.util.cluster.Grouping;
using com.draravan.jopt.util.cluster.Runners;
using java.time;
using Xunit;

namespace Core.Tests
{
    public class ClusteringTests
    {
        // Two groups 500 km apart, a resource and two nodes in each.
        static java.util.List TwoGroups(bool southResource = true)
        {
            java.util.List l = new java.util.ArrayList();
            l.add(Build.Resource("R-West", 50.94, 6.96));
            l.add(Build.Node("Koeln", 50.93, 6.95));
            l.add(Build.Node("Bonn", 50.73, 7.10));
            if (southResource) l.add(Build.Resource("R-South", 48.14, 11.58));
            l.add(Build.Node("Muenchen", 48.13, 11.57));
            l.add(Build.Node("Freising", 48.40, 11.74));
            return l;
        }

        /// <summary>
        /// Ids are sorted within each cluster, and clusters by their first id, so the check does
        /// not depend on the order the clusterer returns them in.
        /// </summary>
        static string[][] Groups(ClusteringResult result) =>
            result.GetClusters().Cast<Cluster2>()
                .Select(c => c.GetItems().Cast<IClusterAccumulator>().Select(i => ((IOptimizationElement)i.GetKey()).getId()).OrderBy(x => x).ToArray())
                .OrderBy(g => g[0]).ToArray();

        [Fact]
        public void DistanceClustererFindsTheTwoGroups()
        {
            var result = DistanceClusterer.ClusterElements(TwoGroups());
            Assert.Equal(new[] { new[] { "Bonn", "Koeln", "R-West" }, new[] { "Freising", "Muenchen", "R-South" } }, Groups(result));
            // All six elements fall into the two groups, and none is left as noise.
            Assert.True(result.GetNoise().GetItems().isEmpty());
        }

        // Each cluster becomes a route of its resource; a cluster without one gets a placeholder.
        [Theory]
        [InlineData(true, "R-South")]
        [InlineData(false, "DummyRes")]
        public void ClusterMapperBuildsOneRoutePerClusterResource(bool southResource, string south)
        {
            var entity = (IEntity)ClusterMapper.CreateEntity(DistanceClusterer.ClusterElements(TwoGroups(southResource)), java.util.Optional.empty()).get();
            // Trailing digits are cut from the resource id so a numbered placeholder still
            // matches. Each route becomes "resource:sorted ids" and the list is sorted, so route
            // order is irrelevant.
            var routes = entity.getRoutes().Cast<ILogicEntityRoute>()
                .Select(r => System.Text.RegularExpressions.Regex.Replace(((IOptimizationElement)r.getCurrentVisitingResource()).getId(), "[0-9]+$", "") + ":" +
                             string.Join(",", r.getRouteOptimizableElements().Cast<IOptimizationElement>().Select(e => e.getId()).OrderBy(x => x)))
                .OrderBy(x => x).ToArray();
            // The expected list is sorted too, since its order depends on the name of the south
            // resource.
            Assert.Equal(new[] { south + ":Freising,Muenchen", "R-West:Bonn,Koeln" }.OrderBy(x => x), routes);
        }

        // ClusterRunner links elements whose duty hours overlap by two hours or more: nodes open on
        // 6 May and nodes open on 7 May fall apart, whatever their places.
        [Fact]
        public void ClusterRunnerGroupsByOverlappingDutyHours()
        {
            java.util.List l = new java.util.ArrayList();
            foreach (var (id, day) in new[] { ("A6", 6), ("B6", 6), ("C7", 7), ("D7", 7) })
            {
                java.util.List hours = new java.util.ArrayList();
                hours.add(new OpeningHours(Build.At(day, 8), Build.At(day, 17)));
                // A and C share one place, and B and D another. Grouping by place would pair them
                // the other way, so only duty hours can give the expected groups.
                l.add(new TimeWindowGeoNode(id, 50.9, id[0] == 'A' || id[0] == 'C' ? 6.9 : 11.5, hours, Duration.ofMinutes(20), 1));
            }
            var result = ClusterRunner.Cluster(l);
            Assert.Equal(new[] { new[] { "A6", "B6" }, new[] { "C7", "D7" } }, Groups(result));
        }

        [Fact]
        public void ClusterDemoRuns()
        {
            var output = new System.IO.StringWriter();
            var old = System.Console.Out;
            // The console is restored in finally, so a throwing demo does not leave later tests
            // writing into this buffer.
            System.Console.SetOut(output);
            try { new ClusterDemo(); }
            finally { System.Console.SetOut(old); }
            Assert.Contains("Num nodes: 128", output.ToString());
            Assert.Contains("CLUSTER", output.ToString());
            Assert.Contains("Moenchengladbach_1", output.ToString());
        }
    }
}
