/*
 * Computes a resource's kilometer cost lazily and caches it, guarding against re-entrant
 * initialization. Explicitly supplied values are recorded so that later reads skip the
 * computation.
 */
using com.fasterxml.jackson.annotation;
using java.lang;
using java.time;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
	public sealed partial class Resource : OptimizationConfigBase.ResourceBase
	{
		internal sealed partial class DeferredValues : java.lang.Object
		{
			internal DeferredValues(Resource owner, byte unused) : this(owner)
			{
			}
			
			internal double GetDoubleValue()
			{
				// Stage -1 means the value is being computed right now, so arriving here again
				// signals a cycle. Stage 0 means not yet computed, and 1 means the value is
				// cached.
				if (this.kilometerCostInitStage == unchecked((byte)(-1)))
				{
					string text = this.DescribeInitCycle();
					throw new java.lang.IllegalStateException(text);
				}
				if (this.kilometerCostInitStage == 0)
				{
					this.kilometerCostInitStage = unchecked((byte)(-1));
					this.kilometerCostValue = Resource.GetKilometerCost(this.owner);
					this.kilometerCostInitStage = 1;
				}
				return this.kilometerCostValue;
			}
			
			/// <summary>
			/// Setting stage 1 makes GetDoubleValue return this value without consulting the owner.
			/// </summary>
			internal void SetDoubleValue(double value)
			{
				this.kilometerCostValue = value;
				this.kilometerCostInitStage = 1;
			}
			
			internal void SetDuration(Duration duration)
			{
				this.preWorkDrivingTime = duration;
				this.preWorkDrivingTimeBuildStage = 1;
			}
			
			internal void SetConstraints(List list)
			{
				this.constraints = list;
				this.constraintsBuildStage = 1;
			}
			
			internal void SetResourceDepot(Optional optional)
			{
				this.resourceDepot = optional;
				this.resourceDepotBuildStage = 1;
			}
		}
	}
}
