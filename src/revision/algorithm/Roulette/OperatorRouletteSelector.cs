/*
 * Picks operators at random, weighted by each operator's probability score. SetOperators stores
 * the list and calls Reset, which caches the sum of all scores. SelectOperator then draws a
 * threshold against that cached total and walks the list, adding up scores. Reset must be called
 * again whenever any score changes, because the total is not recomputed on its own.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using javax = global::javax;
using sun = global::sun;
namespace com.draravan.jopt.revision.algorithm.Roulette
{
    public sealed class OperatorRouletteSelector : java.lang.Object, IOperatorChain
    {
        
        /// <summary>
        /// Stays 0 until SetOperators runs, and goes stale if a score changes without a later
        /// Reset.
        /// </summary>
        private int totalProbabilityScore;
        
        /*
Signature: Ljava/util/List<Lcom/draravan/jopt/revision/operator/IOperator;>;*/
        private java.util.List operators;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OperatorRouletteSelector()
        {
            totalProbabilityScore = 0;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
            // Needs operators to be set first, since it streams over the stored list.
            this.totalProbabilityScore = ((java.util.Collection) operators).stream().mapToInt((global::java.util.function.ToIntFunction) new OperatorRouletteSelector.ProbabilityScoreFunction()).sum();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetOperators(java.util.List l)
        {
            // Stores the caller's list reference rather than a copy, so later changes to that list
            // need another Reset.
            operators = l;
            this.Reset();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public java.util.List GetOperators()
        {
            // A fresh copy, so reordering it leaves the selection order alone; the operator
            // objects themselves are shared.
            return new java.util.ArrayList((java.util.Collection) operators);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public com.draravan.jopt.revision.@operator.IOperator SelectOperator()
        {
            // Stays 0 when the total is zero or negative, which makes the first operator match at
            // once.
            int threshold = 0;
            if (totalProbabilityScore > 0)
            {
                // The threshold ranges over 1 to total inclusive.
                // With scores 10 and 5 and a total of 15, thresholds 1 to 10 pick the first
                // operator, which is 10 of 15 draws, and 11 to 15 pick the second.
                threshold = global::java.util.concurrent.ThreadLocalRandom.current().nextInt(totalProbabilityScore) + 1;
            }
            int cumulativeScore = 0;
            java.util.Iterator iterator = operators.iterator();
            while (iterator.hasNext())
            {
                com.draravan.jopt.revision.@operator.IOperator candidate = (com.draravan.jopt.revision.@operator.IOperator) iterator.next();
                // A zero-score operator can win only when the total is zero, so the threshold
                // stays 0 and the first operator is taken.
                cumulativeScore += candidate.getProbabilityScore();
                if (threshold <= cumulativeScore)
                {
                    return candidate;
                }
            }
            // Reached when the list is empty, or when the cached total is larger than the current
            // sum of scores, for example after a score was lowered without calling Reset.
            return null;
        }
        
        [SpecialName]
        private sealed class ProbabilityScoreFunction : java.util.function.ToIntFunction
        {
            
            internal ProbabilityScoreFunction()
            {
            }
            
            /// <summary>
            /// Used only by Reset's stream to sum the scores.
            /// </summary>
            public int applyAsInt(object d)
            {
                return ((com.draravan.jopt.revision.@operator.IOperator) d).getProbabilityScore();
            }
        }
    }
}
