/*
 * Runs a tournament. It draws up to sampleSize entities at random, with replacement, and returns
 * the one with the lowest joined cost. It returns null when nothing is drawn.
 */
using System;
using System.Runtime.CompilerServices;
using javax = global::javax;
using sun = global::sun;
namespace com.draravan.jopt.revision.algorithm.Selection
{
    public sealed class TournamentSelector : java.lang.Object, ISelector
    {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TournamentSelector()
        {
        }
        
        /*
Signature: (Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;I)Lcom/draravan/jopt/member/bucket/entity/IEntity;*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public com.draravan.jopt.member.bucket.entity.IEntity SelectBestOfRandomSample(java.util.List entities, int sampleSize)
        {
            if (entities == null)
            {
                throw new java.lang.IllegalArgumentException("List can not be null");
            }
            else
            {
                int size = entities.size();
                double bestCost = double.MaxValue;
                com.draravan.jopt.member.bucket.entity.IEntity best = null;
                // The number of draws is capped at the list size; for example, sampleSize 5 with 3
                // entities gives 3 draws. A zero or negative sampleSize gives no draws and a null
                // result.
                int sampleCount = sampleSize;
                if (sampleSize > size)
                {
                    sampleCount = size;
                }
                for (int n = 0; n < sampleCount; n++)
                {
                    int index = 0;
                    // With an empty list, sampleCount has already been capped to 0, so this index
                    // is never read.
                    if (size > 0)
                    {
                        // Draws with replacement, so one entity can be picked several times and
                        // others never.
                        index = global::java.util.concurrent.ThreadLocalRandom.current().nextInt(size);
                    }
                    com.draravan.jopt.member.bucket.entity.IEntity candidate;
                    // The strict less-than keeps the earlier of two equal-cost draws. For example,
                    // costs 4, 2 and 7 drawn in that order return the cost-2 entity.
                    if ((double) (candidate = (com.draravan.jopt.member.bucket.entity.IEntity) entities.get(index)).getJoinedCost() < bestCost)
                    {
                        bestCost = (double) candidate.getJoinedCost();
                        best = candidate;
                    }
                }
                // Stays null if no cost drawn is below double.MaxValue.
                return best;
            }
        }
    }
}
