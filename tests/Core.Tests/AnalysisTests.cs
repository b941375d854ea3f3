// Tests of result comparison and analysis (J24), assessment, validation and revision (J25), what-if
// analysis (J23) and the spawn factory (J22).
using System;
using System.Linq;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.Costs.Comparison;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.item;
using com.draravan.jopt.util.optimizationresultanalyzer.exceptions;
using com.draravan.jopt.util.spawn;
using com.draravan.jopt.util.spawn.Distribution;
using com.draravan.jopt.util.spawn.enums;
using Xunit;

namespace Core.Tests
{
    public class AnalysisTests
    {
        // The same two nodes and resource; closeB closes node B early enough to make it late;
        // twoResources adds a second resource, so there is one route more.
        static IOptimizationResult Result(int closeB = 17, string resource = "R", bool twoResources = false) => Build.Assess(o =>
        {
            o.addElement(Build.Node("A", 50.9, 6.9));
            o.addElement(Build.Node("B", 52.5, 13.4, 8, closeB));
            o.addElement(Build.Resource(resource, 50.9, 6.9));
            if (twoResources) o.addElement(Build.Resource("S", 52.5, 13.4));
        });

        /// <summary>
        /// Only the first route; with one resource that is the whole plan.
        /// </summary>
        static ILogicEntityRoute Route(IOptimizationResult r) => (ILogicEntityRoute)r.getRoutes().get(0);

        // Only metrics whose cost differs are kept: node B made late in the compare result shows up
        // as the "late" metric with its minutes and the penalty; equal results give no entries.
        [Theory]
        [InlineData(17, "")]
        [InlineData(10, "late")]
        public void ComparisonOfTwoResultsKeepsTheChangedMetrics(int closeB, string names)
        {
            var comparison = new ResultComparison(Route(Result()), Route(Result(closeB)), RouteMetricCatalog.Metrics);
            var entries = comparison.GetEntries();
            // The sort is ordinal so the joined names are stable; equal results join to "".
            Assert.Equal(names, string.Join(",", entries.keySet().Cast<string>().OrderBy(x => x, StringComparer.Ordinal)));
            if (names == "") return;
            var late = ((RouteAdvantage2)entries.get("late")).GetResult();
            // Node B is on time in the base, so its late KPI is 0; the compare KPI is only
            // bounded, not exact.
            Assert.Equal(0, late.BaseKpi());
            Assert.InRange(late.CompareKpi(), 200, 400);
            Assert.True(late.CompareCost() > late.BaseCost());
            Assert.Contains("Base data has lower cost.", comparison.ToString());
        }

        [Fact]
        public void DifferentRouteStructureIsRefused()
        {
            // A resource named S instead of R makes the visitor of the route differ.
            var ex = Assert.Throws<ResultStructureNotMatchingException>(() => new ResultComparison(Route(Result()), Route(Result(17, "S")), RouteMetricCatalog.Metrics));
            Assert.Contains("different visitors", ex.Message);
        }

        [Fact]
        public void NullRouteIsRefused()
        {
            // A null compare route is refused with the structure exception as well.
            Assert.Throws<ResultStructureNotMatchingException>(() => new ResultComparison(Route(Result()), null, RouteMetricCatalog.Metrics));
        }

        // The analyzer joins the per-route comparisons into one job advantage with the violation
        // summaries of base, compare and their difference; equal results give none.
        [Theory]
        [InlineData(17, false)]
        [InlineData(10, true)]
        public void RouteAdvantageAnalyzerJoinsTheRouteComparisons(int closeB, bool advantage)
        {
            var baseResult = Result();
            var compare = Result(closeB);
            var result = new RouteAdvantageAnalyzer(baseResult, compare).GetAdvantageResult();
            Assert.Equal(advantage, result.isPresent());
            if (!advantage) return;
            var job = (JobAdvantageResult)result.get();
            // The cost difference is base minus compare, checked to 6 decimal places.
            Assert.Equal(baseResult.getJobCost() - compare.getJobCost(), job.CostDifference(), 6);
            Assert.Contains("late", job.Labels().Cast<string>());
            Assert.Equal(0, ((com.draravan.jopt.member.unit.violation.IViolationMetrics)job.BaseViolation().get()).GetNumViolations());
            Assert.True(((com.draravan.jopt.member.unit.violation.IViolationMetrics)job.CompareViolation().get()).GetNumViolations() > 0);
        }

        [Theory]
        [InlineData("S", false, "different visitors")]
        [InlineData("R", true, "different number of routes")]
        public void RouteAdvantageAnalyzerRefusesOtherStructures(string resource, bool twoResources, string message)
        {
            // S renames the visitor; the extra resource keeps R but adds a route.
            var ex = Assert.Throws<ResultStructureNotMatchingException>(() => new RouteAdvantageAnalyzer(Result(), Result(17, resource, twoResources)));
            Assert.Contains(message, ex.Message);
        }

        // Node A needs a plumber (the constraint given); resource R has the skill given.
        static IOptimizationResult PlumberJob(Optimization opt, com.draravan.jopt.member.unit.condition.type.TypeConstraint constraint, string skill, Action<IOptimization> more = null)
        {
            // The Plumber type is added before the constraint is attached; callers set it hard
            // only after the assessment.
            constraint.addType("Plumber");
            return Build.Assess(o =>
            {
                var node = Build.Node("A", 50.9, 6.9);
                node.addConstraint(constraint);
                var resource = Build.Resource("R", 50.9, 6.9);
                var qualification = new com.draravan.jopt.member.unit.condition.type.TypeQualification();
                qualification.addType(skill);
                resource.addQualification(qualification);
                o.addElement(node);
                o.addElement(resource);
                more?.Invoke(o);
            }, opt);
        }

        // The entity mapper gives a copy of the entity with one ActionRequired per node whose hard
        // constraint the assessor finds broken. (A hard constraint broken at the start leaves the
        // node unassigned, so it is made hard after the assessment here.)
        [Theory]
        [InlineData("Plumber", true, 0)]
        [InlineData("Electrician", true, 1)]
        [InlineData("Electrician", false, 0)]
        public void EntityMapperReportsBrokenHardConstraints(string skill, bool hard, int warnings)
        {
            var opt = new Optimization();
            var constraint = new com.draravan.jopt.member.unit.condition.type.TypeConstraint();
            var r = PlumberJob(opt, constraint, skill);
            constraint.setIsHard(hard);
            var entity = r.getContainer().getEntity();
            var pair = (org.apache.commons.lang3.tuple.Pair)com.draravan.jopt.revision.algorithm.EntityAssessment.RouteAssessor
                .CreateEntityMapper(opt.getOptimizationScheme().getCostAssessor()).apply(entity);
            // The mapper works on a copy, so the assessed entity is left as it was.
            Assert.NotSame(entity, pair.getLeft());
            var actions = (java.util.List)pair.getRight();
            Assert.Equal(warnings, actions.size());
            if (warnings == 1) Assert.IsType<com.draravan.jopt.util.Scheduling.Warnings.ActionRequired>(actions.get(0));
        }

        // The reviser runs its entity stage (one ActionRequired per broken hard constraint), then
        // assesses the staged entity once more in an optimization of its own, which leaves a node
        // with a broken hard constraint unassigned.
        [Theory]
        [InlineData("Plumber", 0, "A")]
        [InlineData("Electrician", 1, "")]
        public void EntityReviserStagesAndReassesses(string skill, int warnings, string routed)
        {
            var opt = new Optimization();
            var constraint = new com.draravan.jopt.member.unit.condition.type.TypeConstraint();
            var r = PlumberJob(opt, constraint, skill);
            constraint.setIsHard(true);
            var reviser = new com.draravan.jopt.revision.algorithm.EntityAssessment.EntityReviser();
            reviser.InitEntityStage(opt.getOptimizationScheme().getCostAssessor(), java.util.Optional.of(opt));
            var pair = reviser.ReviseEntity(r.getContainer().getEntity());
            // The warnings are read as an array so that their count and kinds can be checked
            // together.
            var actions = ((java.util.Collection)pair.getValue()).toArray();
            Assert.Equal(warnings, actions.Length);
            Assert.All(actions, a => Assert.IsType<com.draravan.jopt.util.Scheduling.Warnings.ActionRequired>(a));
            var entity = (com.draravan.jopt.member.bucket.entity.IEntity)pair.getKey();
            Assert.NotSame(r.getContainer().getEntity(), entity);
            // The node ids on all routes of the revised entity, joined; "" means A stayed
            // unassigned.
            Assert.Equal(routed, string.Join(",", entity.getRoutes().Cast<ILogicEntityRoute>().SelectMany(x => x.getRouteOptimizableElements().Cast<IOptimizationElement>()).Select(e => e.getId())));
        }

        // With all three stages set up, the reviser reports the warnings of each in stage order: the
        // entity stage the broken hard constraint of A, the optional stage the day hints of A and C
        // (open only on a day R does not work), the violation stage the pillar P R may not serve.
        [Fact]
        public void EntityReviserReportsTheWarningsOfAllThreeStages()
        {
            var opt = new Optimization();
            var constraint = new com.draravan.jopt.member.unit.condition.type.TypeConstraint();
            var r = PlumberJob(opt, constraint, "Electrician", o =>
            {
                java.util.List hours = new java.util.ArrayList();
                hours.add(new com.draravan.jopt.member.unit.hours.OpeningHours(Build.At(7, 8), Build.At(7, 19)));
                o.addElement(new com.draravan.jopt.member.unit.node.geo.TimeWindowGeoNode("C", 50.95, 6.95, hours, java.time.Duration.ofMinutes(20), 1));
                var pillar = new com.draravan.jopt.member.unit.node.geo.PillarTimeWindowGeoNode("P", 50.95, 6.95, new com.draravan.jopt.member.unit.hours.OpeningHours(Build.At(6, 8), Build.At(6, 17)), java.time.Duration.ofMinutes(20), true);
                var welder = new com.draravan.jopt.member.unit.condition.type.TypeConstraint();
                welder.addType("Welder");
                pillar.addConstraint(welder);
                o.addElement(pillar);
            });
            constraint.setIsHard(true);
            var assessor = opt.getOptimizationScheme().getCostAssessor();
            var reviser = new com.draravan.jopt.revision.algorithm.EntityAssessment.EntityReviser();
            reviser.InitEntityStage(assessor, java.util.Optional.of(opt));
            reviser.InitOptionalEntityStage(assessor, java.util.Optional.of(opt), java.util.Optional.of(opt.getPropertyProvider()));
            // No property provider is given to the violation stage here.
            reviser.InitViolationStage(assessor, java.util.Optional.of(opt), java.util.Optional.empty());
            var warnings = ((java.util.Collection)reviser.ReviseEntity(r.getContainer().getEntity()).getValue()).toArray();
            // The regex takes the word after "node" or "node:" in each warning's text; the
            // expected order is the stage order.
            Assert.Equal(new[] { "ActionRequired:A", "CanNotVisitNode:A", "CanNotVisitNode:C", "ActionRequired:P" },
                warnings.Select(w => w.GetType().Name + ":" + System.Text.RegularExpressions.Regex.Match(w.ToString(), @"node:? +(\w+)").Groups[1].Value));
        }

        // The collector mapper gives day hints as warnings: a node open only on a day no resource
        // works, or more visit time on a day than the resource has (540 - 20 - 600 = -80 minutes).
        [Theory]
        [InlineData(6, 20, "", "")]
        [InlineData(7, 20, "CanNotVisitNode", "[07.05.2020 08:00:00 - 07.05.2020 19:00:00 (Europe/Berlin)]")]
        [InlineData(6, 600, "NegativeIntersection,CapacityWarning", "capacity for R is negative: -80")]
        public void OptionalEntityMapperGivesDayHints(int day, int minutes, string kinds, string text)
        {
            var opt = new Optimization();
            var r = Build.Assess(o =>
            {
                o.addElement(Build.Node("A", 50.9, 6.9));
                java.util.List hours = new java.util.ArrayList();
                hours.add(new com.draravan.jopt.member.unit.hours.OpeningHours(Build.At(day, 8), Build.At(day, 19)));
                o.addElement(new com.draravan.jopt.member.unit.node.geo.TimeWindowGeoNode("C", 50.95, 6.95, hours, java.time.Duration.ofMinutes(minutes), 1));
                o.addElement(Build.Resource("R", 50.9, 6.9));
            }, opt);
            var pair = (org.apache.commons.lang3.tuple.Pair)com.draravan.jopt.revision.algorithm.EntityAssessment.RouteAssessor
                .CreateOptionalEntityMapper(java.util.Optional.of(opt.getPropertyProvider()), opt.getOptimizationScheme().getCostAssessor()).apply(r.getContainer().getEntity());
            // An empty warning list leaves Assert.All with nothing to check, so text "" is only a
            // placeholder there.
            var warnings = ((java.util.List)pair.getRight()).Cast<object>().ToList();
            Assert.Equal(kinds, string.Join(",", warnings.Select(w => w.GetType().Name)));
            Assert.All(warnings, w => Assert.Contains(text, w.ToString()));
        }

        [Fact]
        public void ValidateEntityAcceptsAResultAndRefusesNone()
        {
            var opt = new Optimization();
            var r = Build.Assess(o => Program.AddProblem(o), opt);
            var validated = com.draravan.jopt.framework.inputplausibility.EntityPlausibilityValidator.ValidateEntity(r.getContainer().getEntity(), opt.getPropertyProvider());
            Assert.True(validated.isPresent());
            // A null entity gives an empty Optional instead of throwing.
            Assert.False(com.draravan.jopt.framework.inputplausibility.EntityPlausibilityValidator.ValidateEntity(null, opt.getPropertyProvider()).isPresent());
        }

        // What-if analysis reads a bz2 JSON export, assesses it, copies it through JSON, applies the
        // route tasks and assesses the copy. No task gives the plan as saved, with the connection
        // the user gave (30 min from A to B) kept through both imports; a RemoveTask drops B; a
        // MoveTask puts B on route R (working hours 0) before A.
        [Theory]
        [InlineData("", "R:A,B")]
        [InlineData("remove", "R:A")]
        [InlineData("move", "R:B,A")]
        public void AnalyzeResultAssessesTheExportedPlan(string task, string ids)
        {
            var tasks = new java.util.ArrayList();
            var onlyB = new java.util.ArrayList();
            onlyB.add("B");
            // Both tasks name only node B.
            if (task == "remove") tasks.add(new com.draravan.jopt.util.Descriptors.RemoveTask(onlyB));
            // Move B to route R, working hours index 0, placed before A.
            if (task == "move") tasks.add(new com.draravan.jopt.util.Descriptors.MoveTask(onlyB, "R", 0, java.util.Optional.of("A")));
            var opt = new Optimization();
            var before = Build.Assess(o =>
            {
                var a = Build.Node("A", 50.9, 6.9);
                var b = Build.Node("B", 51.0, 7.0);
                var connector = new com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector();
                var item = new com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnectorItem();
                item.setFromOptimizationElement(a);
                item.setToOptimizationElement(b);
                item.setDistanceMeter(5000);
                // 30 minutes is 1,800,000 ms; an imported plan must keep exactly this value.
                item.setTimeMillis(30 * 60000L);
                connector.putNodeConnection(item);
                o.addElement(a);
                o.addElement(b);
                o.addElement(Build.Resource("R", 50.9, 6.9));
                o.setNodeConnector(connector);
            }, opt);
            var after = Analyze(opt, tasks);
            Assert.Equal(ids, Ids(after));
            // With a task, only the ids and a changed cost are checked.
            if (task != "") { Assert.True(after.getJobCost() != before.getJobCost()); return; }
            Assert.Equal(before.getJobCost(), after.getJobCost(), 6);
            // The transition time into B is the 30 minutes the user gave, not a computed time.
            Assert.Equal(30 * 60000L, Build.Item(after, "B").getTransitionTime());
        }

        // The plan of opt exported as bz2 JSON to a file, then analyzed with the tasks.
        static IOptimizationResult Analyze(Optimization opt, java.util.List tasks)
        {
            var file = System.IO.Path.GetTempFileName();
            try
            {
                // The stream is closed before reading, so every written byte is in the file.
                var os = new java.io.FileOutputStream(file);
                new com.draravan.jopt.io.BZip2JsonOptimizationIO().write(os, com.draravan.jopt.config.convert.ExportTarget.of(opt));
                os.close();
                var fis = new java.io.FileInputStream(file);
                try { return new com.draravan.jopt.util.OptimizationLoading.JsonOptimizationRunner().AnalyzeResult(fis, tasks); }
                finally { fis.close(); }
            }
            finally { System.IO.File.Delete(file); }
        }

        /// <summary>
        /// Gives "resource:ids" per route, joined by ";", such as "R:A,P;S:B".
        /// </summary>
        static string Ids(IOptimizationResult r) => string.Join(";", r.getRoutes().Cast<ILogicEntityRoute>().Select(route =>
            r.getResourceId(route) + ":" + string.Join(",", r.getOrderedRouteItems(route).Cast<com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem>().Select(i => i.getElement().getId()))));

        // Spawn: the distributors split an optimization into sub-optimizations, each starting from
        // an entity of its group.
        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void SpawnDistributesEveryNodeOnce(int parts)
        {
            // One part keeps the whole problem together; the pair distributor splits it into two.
            EntitySpawner spawner = parts == 1 ? new SingleBucketDistributor(OptimizationFactory.GetInstance()) : new PairDistributor(OptimizationFactory.GetInstance());
            var opt = new Optimization();
            Program.AddProblem(opt);
            var spawned = spawner.SpawnEntities(opt, OPTIMIZATION_TYPE.Optimization, SCHEME_TYPE.SingleAssessment).Cast<IOptimization>().ToList();
            Assert.Equal(parts, spawned.Count);
            var nodes = spawned.SelectMany(o => o.getWorkEntity().getRoutes().Cast<ILogicEntityRoute>())
                .SelectMany(r => r.getRouteOptimizableElements().Cast<com.draravan.jopt.member.unit.IOptimizationElement>()).Select(e => e.getId()).OrderBy(x => x);
            // The sorted ids must equal the eight nodes, so a node lost or placed twice fails the
            // test.
            Assert.Equal(new[] { "Aachen", "Dueren", "Essen", "Heilbronn", "Koeln", "Nuernberg", "Stuttgart", "Wuppertal" }, nodes);
            Assert.All(spawned, o => Assert.IsType<com.draravan.jopt.framework.body.scheme.EmptyScheme>(o.getOptimizationScheme()));
        }

        // The spawn factory maps a category to a new optimization or scheme; other values give null.
        [Fact]
        public void OptimizationFactoryCreatesByCategory()
        {
            var opt = OptimizationFactory.CreateOptimization(OPTIMIZATION_TYPE.Optimization);
            Assert.IsType<Optimization>(opt);
            // Categories with no mapping give null, not an exception.
            Assert.Null(OptimizationFactory.CreateOptimization(OPTIMIZATION_TYPE.ServiceMaxOptimization));
            Assert.IsType<com.draravan.jopt.framework.body.scheme.EmptyScheme>(OptimizationFactory.CreateScheme(SCHEME_TYPE.SingleAssessment, opt));
            Assert.IsType<com.draravan.jopt.framework.body.scheme.DefaultOptimizationScheme>(OptimizationFactory.CreateScheme(SCHEME_TYPE.DefaultOptimizationScheme, opt));
        }

        // A resource's routes out of working-hours order are reported and put back in order.
        [Fact]
        public void ValidateEntityReordersRoutesOfAResource()
        {
            var opt = new Optimization();
            var r = Build.Assess(o => Program.AddProblem(o), opt);
            var entity = r.getContainer().getEntity();
            var routes = entity.getRoutes();
            var first = routes.get(0);
            // The first two routes are swapped, so the routes of Jupiter are out of working-hours
            // order.
            routes.set(0, routes.get(1));
            routes.set(1, first);
            // Each entry is the resource id, its working-hours index, then "#" and the route id:
            // "Jupiter1#1" is Jupiter, hours 1, route 1.
            Assert.Equal("Jupiter1#1,Jupiter0#0,Saturn0#2,Saturn1#3", Order(entity));
            var validated = com.draravan.jopt.framework.inputplausibility.EntityPlausibilityValidator.ValidateEntity(entity, opt.getPropertyProvider());
            Assert.True(validated.isPresent());
            Assert.Equal("Jupiter0#0,Jupiter1#1,Saturn0#2,Saturn1#3", Order(entity));
        }

        static string Order(com.draravan.jopt.member.bucket.entity.IEntity e) => string.Join(",", e.getRoutes().Cast<ILogicEntityRoute>().Select(x => ((com.draravan.jopt.member.unit.IOptimizationElement)x.getCurrentVisitingResource()).getId() + x.getCurrentVisitingResourceWorkingHoursIndex() + "#" + x.getRouteId()));

        // A pillar task moves pillar P from R's route onto S's; node A stays on the route P leaves,
        // and the cost is that of the plan made with P fixed to S.
        [Fact]
        public void AnalyzeResultMovesAPillarAndKeepsTheRouteNodes()
        {
            IOptimizationResult Plan(bool fixedToS, Optimization opt) => Build.Assess(o =>
            {
                var r = Build.Resource("R", 50.9, 6.9);
                var s = Build.Resource("S", 52.5, 13.4);
                var p = new com.draravan.jopt.member.unit.node.geo.PillarTimeWindowGeoNode("P", 50.95, 6.95, new com.draravan.jopt.member.unit.hours.OpeningHours(Build.At(6, 8), Build.At(6, 17)), java.time.Duration.ofMinutes(20), true);
                // Attaching the resource pins P to S, which gives the reference cost for the moved
                // plan.
                if (fixedToS) p.attachResource(s);
                o.addElement(Build.Node("A", 50.9, 6.9));
                o.addElement(Build.Node("B", 51.0, 7.0));
                o.addElement(p);
                o.addElement(r);
                o.addElement(s);
            }, opt);
            var opt = new Optimization();
            // Without the pin, P goes on R's route together with A.
            Assert.Equal("R:A,P;S:B", Ids(Plan(false, opt)));
            var tasks = new java.util.ArrayList();
            tasks.add(new com.draravan.jopt.util.Descriptors.MoveSingleTask("P", "S", 0, java.util.Optional.empty()));
            var after = Analyze(opt, tasks);
            Assert.Equal("R:A;S:B,P", Ids(after));
            // The reference plan is built in a fresh Optimization, so it does not share the state
            // of opt.
            Assert.Equal(Plan(true, new Optimization()).getJobCost(), after.getJobCost(), 6);
        }
    }
}
