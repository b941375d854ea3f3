/*
 * Scores how a route groups joint-visit nodes into clusters and turns that score into a cost
 * bonus. Accumulate runs once per node in route order. A joint-visit node whose transition
 * distance is within the configured radius extends the current cluster while one is open. Any
 * other joint-visit node scores the previous cluster and opens a new one of size 1, while a
 * non-joint node closes the current cluster. CalculateBonusCost turns the accumulated score into a
 * negative cost.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.unit.node;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.draravan.jopt.member.bucket.route.controller.Cluster
{
    [SourceFile(null)]
    public sealed class JointVisitBonusTracker : Object, IRouteCluster
    {
        /// <summary>
        /// Index of the cluster being extended, or -1 before the first one. A non-joint node moves
        /// it past the last entry, so the next joint node opens a new cluster.
        /// </summary>
        private int currentClusterIndex;
        private int bonusScore;

        [Signature("Ljava/util/List<Ljava/lang/Integer;>;")]
        private List clusterSizes;
        /// <summary>
        /// Lets the last-node check score the final cluster only if it has not already been scored.
        /// </summary>
        private int lastScoredIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JointVisitBonusTracker()
        {
            currentClusterIndex = -1;
            bonusScore = 0;
            clusterSizes = new ArrayList();
            lastScoredIndex = -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartCluster(int size)
        {
            clusterSizes.add(Integer.valueOf(1));
        }

        /// <summary>
        /// A singleton subtracts 8, and a larger cluster adds its size squared, with the size
        /// capped at 20. Size 3 adds 9, and size 25 adds 400.
        /// </summary>
        private void ScoreCluster(int size)
        {
            if (size == 1)
            {
                bonusScore += -8;
                return;
            }
            if (size > 20)
            {
                size = 20;
            }
            bonusScore += size * size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetIndex()
        {
            return clusterSizes.size();
        }

        public int GetCount()
        {
            return bonusScore;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double CalculateBonusCost(IPropertyProvider propertyProvider)
        {
            // A score of 9 with factor 0.5 gives -45. A negative score, as from singletons alone,
            // gives a positive cost.
            double bonus = bonusScore * 10d * propertyProvider.getPropertyProviderHelper().getJointVisitDurationRouteTimeBonusFactor();
            return -bonus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Accumulate(INode node, EvaluatedNodeDataHolder nodeData, IPropertyProvider propertyProvider)
        {
            if (propertyProvider.getPropertyProviderHelper().getJointVisitDurationRouteTimeBonusFactor() == 0f)
            {
                return;
            }
            double distance = (double)nodeData.getTransitionDistance();
            double maxRadius = (double)propertyProvider.getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter();
            if (node.isUseJointVisitDuration())
            {
                int lastIndex;
                if (distance <= maxRadius)
                {
                    if (currentClusterIndex >= 0 && clusterSizes.size() - 1 >= currentClusterIndex)
                    {
                        clusterSizes.set(currentClusterIndex, Integer.valueOf(((Integer)clusterSizes.get(currentClusterIndex)).intValue() + 1));
                    }
                    else
                    {
                        if ((lastIndex = clusterSizes.size() - 1) >= 0)
                        {
                            ScoreCluster(((Integer)clusterSizes.get(lastIndex)).intValue());
                            lastScoredIndex = lastIndex;
                        }
                        StartCluster(1);
                        currentClusterIndex = clusterSizes.size() - 1;
                    }
                }
                else
                {
                    if ((lastIndex = clusterSizes.size() - 1) >= 0)
                    {
                        ScoreCluster(((Integer)clusterSizes.get(lastIndex)).intValue());
                        lastScoredIndex = lastIndex;
                    }
                    StartCluster(1);
                    currentClusterIndex++;
                }
            }
            else if (clusterSizes.size() - 1 == currentClusterIndex)
            {
                currentClusterIndex++;
            }
            // Example: joint nodes A and B are within the radius, then C is beyond it and is the
            // last node. A opens [1] and B makes it [2]. C scores 2 (+4) and opens [2, 1], and
            // this check then scores the singleton at -8, for a total of -4.
            if (nodeData.isLastNode() && lastScoredIndex < clusterSizes.size() - 1)
            {
                ScoreCluster(((Integer)clusterSizes.get(clusterSizes.size() - 1)).intValue());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IRouteCluster CreateCopy()
        {
            // Returns a fresh, empty tracker, so no clusters or score carry over.
            return new JointVisitBonusTracker();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IRouteCluster GetSecondary()
        {
            return new JointVisitBonusTracker();
        }
    }
}
