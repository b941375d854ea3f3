using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{


	using IAutoFilterViolationAndConstrainCollector = com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector;
	using INodeFilterReason = com.draravan.jopt.member.unit.filter.auto.reason.INodeFilterReason;
	using NodeFilterReason = com.draravan.jopt.member.unit.filter.auto.reason.NodeFilterReason;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using INode = com.draravan.jopt.member.unit.node.INode;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;

	/// <summary>
	/// Base for constraints that turn one counter pair into a breach ratio and compare it with a
	/// normal threshold and a threshold for the last run.
	/// </summary>
	[Serializable]
	public abstract class AbstractAutoFilterConstraint : java.lang.Object, IAutoFilterNodeConstraint
	{
		private const long serialVersionUID = 5464675990032409402L;

		public AbstractAutoFilterConstraint()
		{
		}

		// .NET deserialization: the fields come back from the stored entries.
		[global::IKVM.Attributes.HideFromJava]
		protected AbstractAutoFilterConstraint(global::System.Runtime.Serialization.SerializationInfo A_1, global::System.Runtime.Serialization.StreamingContext A_2)
		{
			global::ikvm.@internal.Serialization.readObject(this, A_1);
		}
		 [MethodImpl(MethodImplOptions.NoInlining)]
		 public virtual INodeFilterReason getFilterReason(INode @in)
		 {
			  // The reason carries this constraint's title and the node's current breach ratio,
			  // computed from the node's own collector.
			  NodeFilterReason reason = new NodeFilterReason(getTitle(), @in);
			  double value = getQuotient(@in.getAutoFilterViolationCollector());
			  ((INodeFilterReason)reason).setQuotient(value);
			  return reason;
		 }

		 /// <summary>
		 /// Creates a confounded value of the attachedcost of the node and the cost of the load carrier, which the node is assigned to.
		 /// </summary>
		 /// <param name="in"> node in question </param>
		 /// <param name="iler"> load carrier route, which attached to node </param>
		 /// <param name="ie"> entity attached to node </param>
		 /// <returns> sum of cost </returns>
		 public abstract double getAttachedCost(INode @in, ILogicEntityRoute iler, IEntity ie);

		 /// <summary>
		 /// Gets the percentage of violations of the type, this AutoFilterNode constraint takes care of,
		 /// per node. E.g. condition constraint violations/ sum of checks, which will not be a violation.
		 /// </summary>
		 /// <param name="iafvacc">
		 ///            the nodes provider for this information </param>
		 /// <returns> the percentage of violations of the type, this AutoFilterNode constraint takes care of,
		 /// per node. </returns>
		 public abstract double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc);

		 /// <returns> the name of the AutoFilterNode </returns>
		 public abstract string getTitle();

		/// <summary>
		/// A constraint counts as active for a node only when its attached cost is strictly
		/// positive; zero or negative cost means not in breach.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
			 public virtual bool isInConstraintState(INode @in, ILogicEntityRoute iler, IEntity ie)
			 {
				  if (getAttachedCost(@in, iler, ie) > 0)
				  {
						return true;
				  }
				  return false;
			 }


		/// <summary>
		/// Defaults to allowing average-based filtering; subclasses can override this to opt out.
		/// </summary>
		public virtual bool isAverageFilteringAllowed()
		{
			 return true;
		}

		/// <returns> the maximal %-value of violations, before the node is filtered </returns>
		public abstract double getThreshold();

		/// <returns> the minimal %-value of violations, before the node is filtered at the last run of a
		/// node filter step </returns>
		public abstract double getThresholdLastRun();
	}

}
