// Cost cases of the node conditions and relations: each penalty is charged once and on its own slot.
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.costandviolation;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.condition.resource;
using com.draravan.jopt.member.unit.condition.type;
using com.draravan.jopt.member.unit.condition.typewithexpertise;
using com.draravan.jopt.member.unit.relation.node2node.tempus;
using java.time;
using Xunit;

namespace Core.Tests
{
    public class ConditionTests
    {
        // Node A with the constraint given, served by resource R with the qualification given.
        static ILogicRouteCostAndViolationController Served(IConstraint constraint, IQualification qualification = null)
        {
            var r = Build.Assess(o =>
            {
                var node = Build.Node("A", 50.9, 6.9);
                node.addConstraint(constraint);
                var resource = Build.Resource("R", 50.9, 6.9);
                if (qualification != null) resource.addQualification(qualification);
                o.addElement(node);
                o.addElement(resource);
            });
            return ((ILogicEntityRoute)r.getRoutes().get(0)).getRouteCostAndViolationController();
        }

        // Each required type (or skill) that R's qualification lacks adds the same single penalty,
        // so two missing ones cost twice what one costs.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void EachMissingTypeIsChargedOnce(bool withExpertise)
        {
            double NodeTypeCost(params string[] types)
            {
                IConstraint constraint;
                IQualification qualification;
                if (withExpertise)
                {
                    var skills = new TypeWithExpertiseConstraint();
                    foreach (var t in types) skills.addType(t, 3.0);
                    var held = new TypeWithExpertiseQualification();
                    held.addType("Electrician", 5.0);
                    (constraint, qualification) = (skills, held);
                }
                else
                {
                    var typed = new TypeConstraint();
                    foreach (var t in types) typed.addType(t);
                    var held = new TypeQualification();
                    held.addType("Electrician");
                    (constraint, qualification) = (typed, held);
                }
                return Served(constraint, qualification).getCostNodeType();
            }
            var one = NodeTypeCost("Plumber");
            Assert.True(one > 0);
            Assert.Equal(2 * one, NodeTypeCost("Plumber", "Welder"), 6);
        }

        // A matched skill under the high-delta model costs in line with the level delta: held
        // level 6 against required 2 (delta 4) costs twice what level 4 (delta 2) costs.
        [Fact]
        public void MatchedSkillCostGrowsLinearlyWithTheLevelDelta()
        {
            double NodeTypeCost(double held)
            {
                var skills = new TypeWithExpertiseConstraint(TypeWithExpertiseConstraint.SkillWithExpertiseCostModel.PENALIZE_MATCHING_SKILL_HIGH_DELTA);
                skills.addType("Plumber", 2.0);
                var qualification = new TypeWithExpertiseQualification();
                qualification.addType("Plumber", held);
                return Served(skills, qualification).getCostNodeType();
            }
            var two = NodeTypeCost(4.0);
            Assert.True(two > 0);
            Assert.Equal(2 * two, NodeTypeCost(6.0), 6);
        }

        // A visit by an unpreferred resource is charged on the unpreferred-resource slot.
        [Fact]
        public void UnpreferredVisitIsChargedAsUnpreferred()
        {
            var unpreferred = new UnPreferredResourceConstraint();
            unpreferred.addResource("R", 1);
            var costs = Served(unpreferred);
            Assert.True(costs.getCostUnPreferredResource() > 0);
            Assert.Equal(0, costs.getCostPreferredResource());
        }

        // Lowering the priority of the only preferred resource leaves it the top one: no gap cost.
        [Fact]
        public void LoweredTopPriorityLeavesNoGapCost()
        {
            var preferred = new PreferredResourceConstraint();
            preferred.addResource("R", 5);
            preferred.addResource("R", 2);
            Assert.Equal(0, Served(preferred).getCostPreferredResource());
        }

        // A gap inside the forbidden window costs the distance to its nearer edge: 10 s inside the
        // lower edge costs the same whether the upper edge is 10 s or 1000 s away.
        [Fact]
        public void NegativeTimeWindowChargesTheDistanceToTheNearerEdge()
        {
            IOptimizationResult Assess((long Min, long Max)? window)
            {
                return Build.Assess(o =>
                {
                    var a = Build.Node("A", 50.9, 6.9);
                    var b = Build.Node("B", 50.95, 6.95);
                    if (window.HasValue)
                    {
                        var relation = new NegativeRelativeTimeWindow2RelatedNodeRelation(Duration.ofSeconds(window.Value.Min), Duration.ofSeconds(window.Value.Max));
                        relation.setMasterNode(a);
                        relation.setRelatedNode(b);
                        a.addNode2NodeRelation(relation);
                    }
                    o.addElement(a);
                    o.addElement(b);
                    o.addElement(Build.Resource("R", 50.9, 6.9));
                });
            }
            var plain = Assess(null);
            long gap = (Build.Item(plain, "B").getDepatureTime() - Build.Item(plain, "A").getDepatureTime()) / 1000L;
            var near = Assess((gap - 10, gap + 10));
            Assert.True(near.getJobCost() > plain.getJobCost());
            Assert.Equal(near.getJobCost(), Assess((gap - 10, gap + 1000)).getJobCost(), 6);
        }
    }
}
