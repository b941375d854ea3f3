/*
 * Counts, per node, how often each kind of auto-filter check found a violation and how often it
 * passed, and holds the list of auto-filter constraints that apply to that node. The constraint
 * classes read these paired counters and turn each pair into a quotient violations / (violations +
 * passes), so 3 violations and 1 pass give 0.75. The constraint list either comes from the caller
 * through invokeAutoFilterConstraintsFromUser or is built from property flags in
 * invokeAutoFilterConstraintsFromPropProvider. When the user method runs first with a non-empty
 * list, that list is kept over the flags. reset clears only the counters, while renew also clears
 * the list and marks the node for local filtering.
 */
namespace com.draravan.jopt.member.unit.filter.auto.collecting
{
	using System.Runtime.CompilerServices;

	using PropertyProviderHelper = com.draravan.jopt.framework.inputplausibility.properties.PropertyProviderHelper;
	using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;
	using AfterEndPillarAutoFilterConstraint = com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.AfterEndPillarAutoFilterConstraint;
	using DoubleBookingAutoFilterConstraint = com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.DoubleBookingAutoFilterConstraint;
	using EarlyAutoFilterConstraint = com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.EarlyAutoFilterConstraint;
	using LateAutoFilterConstraint = com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.LateAutoFilterConstraint;
	using MaximalDistanceExceededAutoFilterConstraint = com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.MaximalDistanceExceededAutoFilterConstraint;
	using RelationMismatchAutoFilterConstraint = com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.RelationMismatchAutoFilterConstraint;
	using RequiredSkillAutoFilterConstraint = com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.RequiredSkillAutoFilterConstraint;
	using ResourceMismatchAutoFilterConstraint = com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.ResourceMismatchAutoFilterConstraint;
	using WorkingHoursExceededAutoFilterConstraint = com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.WorkingHoursExceededAutoFilterConstraint;
	using INode = com.draravan.jopt.member.unit.node.INode;

	/// <summary>
	/// This class collects the number of violations on one node in Routes constructed during one run of an Optimization.
	/// </summary>
	/// <seealso cref="com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.IAutoFilterNodeConstraint"> </seealso>
	[global::System.Serializable]
	public class AutoFilterViolationAndConstraintCollector : java.lang.Object, IAutoFilterViolationAndConstrainCollector
	{
		private const long serialVersionUID = 8670768968922844938L;
		/// <summary>
		/// The node this collector belongs to. It is set once by the constructor, which rejects
		/// null, so toString can read its id without a check.
		/// </summary>
		private INode myNode;

		 /// <summary>
		 /// Counters come in pairs: a Violations field counts checks that failed, and the matching
		 /// NoViolations field counts checks that passed. The increase methods add to them with no
		 /// bounds check, so a value past int.MaxValue wraps.
		 /// </summary>
		 private int numConditionViolations;
		 private int numEarlyViolations;
		 private int numLateViolations;
		 private int numDBViolations;
		 private int numResourceMismatchViolations;
		 private int numRelationMismatchViolations;
		 private int numAfterEndAnchorViolations;
		 private int numConditionNoViolations;
		 private int numEarlyNoViolations;
		 private int numLateNoViolations;
		 private int numDBNoViolations;
		 private int numResourceMismatchNoViolations;
		 private int numRelationMismatchNoViolations;
		 private int numAfterEndAnchorNoViolations;


		/// <summary>
		/// Sets all eighteen counters back to zero, including the four declared after this method.
		/// It leaves the node, the constraint list and the local filtering flag untouched.
		/// </summary>
		public virtual void reset()
		{
			this.numConditionViolations = 0;
			this.numEarlyViolations = 0;
			this.numLateViolations = 0;
			this.numDBViolations = 0;
			this.numResourceMismatchViolations = 0;
			this.numRelationMismatchViolations = 0;
			this.numAfterEndAnchorViolations = 0;
			this.numConditionNoViolations = 0;
			this.numEarlyNoViolations = 0;
			this.numLateNoViolations = 0;
			this.numDBNoViolations = 0;
			this.numResourceMismatchNoViolations = 0;
			this.numRelationMismatchNoViolations = 0;
			this.numAfterEndAnchorNoViolations = 0;
			 this.numWHEViolations = 0;
			 this.numWHENoViolations = 0;
			 this.numRDEViolations = 0;
			 this.numRDENoViolations = 0;
		}

		/// <summary>
		/// These route distance and working hours counter pairs are declared after reset, but reset
		/// and the constructor clear them like the others.
		/// </summary>
		private int numRDEViolations;
		 private int numRDENoViolations;
		 private int numWHEViolations;
		 private int numWHENoViolations;

		 /// <summary>
		 /// List of node constraints collected for one node
		 /// </summary>
		 private java.util.List nodeAutoFilterConstraintList;

		 /// <summary>
		 /// if any ANode in the extensive model has a selective AutoFilterConstrain List
		 /// or uses the default list of AutoFilterConstrains
		 /// 
		 /// note: if a single node has no constraints attached, this node will not be filtered
		 /// </summary>
		 private bool localAutoFilterNecessary;

		/// <summary>
		/// Starts with every counter at zero and local filtering off. A null node throws
		/// IllegalStateException, so no collector is ever returned without a node.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AutoFilterViolationAndConstraintCollector(INode @in)
		{
		  this.numConditionViolations = 0;
		  this.numEarlyViolations = 0;
		  this.numLateViolations = 0;
		  this.numDBViolations = 0;
		  this.numResourceMismatchViolations = 0;
		  this.numRelationMismatchViolations = 0;
		  this.numAfterEndAnchorViolations = 0;
		  this.numConditionNoViolations = 0;
		  this.numEarlyNoViolations = 0;
		  this.numLateNoViolations = 0;
		  this.numDBNoViolations = 0;
		  this.numResourceMismatchNoViolations = 0;
		  this.numRelationMismatchNoViolations = 0;
		  this.numAfterEndAnchorNoViolations = 0;
		  this.numRDEViolations = 0;
		  this.numRDENoViolations = 0;
		  this.numWHEViolations = 0;
		  this.numWHENoViolations = 0;
		  this.localAutoFilterNecessary = false;
		  if (@in == null)
		  {
			string msg = "The connected Node can not be null.";
			throw new java.lang.IllegalStateException(msg);
		  }
		  myNode = @in;
		}

		/// <returns> the list of AutoFilterConstrains of the node </returns>
		public virtual java.util.List getAutoFilterNodeConstraints()
		{
			// Stays null until one of the invoke methods or renew assigns a list. The stored list
			// object itself is returned, so changes made by the caller reach this collector.
			return this.nodeAutoFilterConstraintList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void invokeAutoFilterConstraintsFromUser(java.util.List l)
		{
			// A null list is ignored, and any earlier list stays in place.
			if (l == null)
			{
				return;
			}
			// Only a non-empty list turns local filtering on. An empty list is still stored, and
			// this method never turns the flag off.
			if (!l.isEmpty())
			{
				this.localAutoFilterNecessary = true;
			}
			this.nodeAutoFilterConstraintList = l;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void invokeAutoFilterConstraintsFromPropProvider(IPropertyProvider ipp)
		{
			if (ipp == null)
			{
				return;
			}
			// A non-empty list that is already set, for example by
			// invokeAutoFilterConstraintsFromUser, is kept and only turns local filtering on. A
			// null or empty list falls through and is replaced by one built from the provider
			// flags.
			if (nodeAutoFilterConstraintList != null && !this.nodeAutoFilterConstraintList.isEmpty())
			{
				 this.localAutoFilterNecessary = true;
				 return;
			}

			// Each call that reaches this point builds a fresh list. localAutoFilterNecessary is
			// not changed on this path.
			this.nodeAutoFilterConstraintList = new java.util.ArrayList();

			PropertyProviderHelper pr = ipp.getPropertyProviderHelper();

			// Each kind is added when the global auto-filter flag is on, or when both the
			// selective master flag and that kind's own selective flag are on. With the global
			// flag on, all nine are added in this fixed order. With only the master flag on, just
			// the kinds whose own flags are set appear, still in this order.
			if (pr.isUseAutoFilter() || (pr.isUseSelectiveAutoFilterCondition() && pr.isUseSelectiveAutoFilter()))
			{
				 this.nodeAutoFilterConstraintList.add(new RequiredSkillAutoFilterConstraint());
			}
			if (pr.isUseAutoFilter() || (pr.isUseSelectiveAutoFilterDB() && pr.isUseSelectiveAutoFilter()))
			{
				 this.nodeAutoFilterConstraintList.add(new DoubleBookingAutoFilterConstraint());
			}
			if (pr.isUseAutoFilter() || (pr.isUseSelectiveAutoFilterLate() && pr.isUseSelectiveAutoFilter()))
			{
				 this.nodeAutoFilterConstraintList.add(new LateAutoFilterConstraint());
			}
			if (pr.isUseAutoFilter() || (pr.isUseSelectiveAutoFilterEarly() && pr.isUseSelectiveAutoFilter()))
			{
				 this.nodeAutoFilterConstraintList.add(new EarlyAutoFilterConstraint());
			}
			if (pr.isUseAutoFilter() || (pr.isUseSelectiveAutoFilterResMis() && pr.isUseSelectiveAutoFilter()))
			{
				 this.nodeAutoFilterConstraintList.add(new ResourceMismatchAutoFilterConstraint());
			}
			if (pr.isUseAutoFilter() || (pr.isUseSelectiveAutoFilterRelation() && pr.isUseSelectiveAutoFilter()))
			{
				 this.nodeAutoFilterConstraintList.add(new RelationMismatchAutoFilterConstraint());
			}
			 //--New For Route Inconsistencies----
			if (pr.isUseAutoFilter() || (pr.isUseSelectiveAutoFilterRD() && pr.isUseSelectiveAutoFilter()))
			{
				 this.nodeAutoFilterConstraintList.add(new MaximalDistanceExceededAutoFilterConstraint());
			}
			if (pr.isUseAutoFilter() || (pr.isUseSelectiveAutoFilterWHE() && pr.isUseSelectiveAutoFilter()))
			{
				 this.nodeAutoFilterConstraintList.add(new WorkingHoursExceededAutoFilterConstraint());
			}
			if (pr.isUseAutoFilter() || (pr.isUseSelectiveAutoFilterAA() && pr.isUseSelectiveAutoFilter()))
			{
				 this.nodeAutoFilterConstraintList.add(new AfterEndPillarAutoFilterConstraint());
			}
		}

		/// <summary>
		/// Returns true after a non-empty user list, after the provider method found an existing
		/// non-empty list, or after renew.
		/// </summary>
		public virtual bool needsLocalFiltering()
		{
			return this.localAutoFilterNecessary;
		}


		public virtual INode getConnectedNode()
		{
			return myNode;
		}


		/// <summary>
		/// Each single-step increase method adds one to its counter. The matching get method
		/// returns the running total since construction or the last reset.
		/// </summary>
		public virtual void increaseConditionViolation()
		{
			this.numConditionViolations += 1;
		}

		public virtual int getNumConditionViolations()
		{
			return this.numConditionViolations;
		}

		public virtual void increaseConditionNoViolation()
		{
			this.numConditionNoViolations += 1;
		}

		public virtual int getNumConditionNoViolations()
		{
			return this.numConditionNoViolations;
		}

		public virtual void increaseEarlyViolation()
		{
			this.numEarlyViolations += 1;
		}

		public virtual int getNumEarlyViolations()
		{
			return this.numEarlyViolations;
		}

		public virtual void increaseEarlyNoViolation()
		{
			this.numEarlyNoViolations += 1;
		}

		public virtual int getNumEarlyNoViolations()
		{
			return this.numEarlyNoViolations;
		}


		public virtual void increaseLateViolation()
		{
			this.numLateViolations += 1;
		}

		public virtual int getNumLateViolations()
		{
			return this.numLateViolations;
		}

		public virtual void increaseLateNoViolation()
		{
			this.numLateNoViolations += 1;
		}

		public virtual int getNumLateNoViolations()
		{
			return this.numLateNoViolations;
		}

		public virtual void increaseDoubleBookingViolation()
		{
			this.numDBViolations += 1;
		}

		public virtual int getNumDoubleBookingViolations()
		{
			return this.numDBViolations;
		}

		public virtual void increaseDoubleBookingNoViolation()
		{
			this.numDBNoViolations += 1;
		}

		public virtual int getNumDoubleBookingNoViolations()
		{
			return this.numDBNoViolations;
		}

		public virtual void increaseResourceMismatchViolation()
		{
			this.numResourceMismatchViolations += 1;
		}

		public virtual int getNumResourceMismatchViolations()
		{
			return this.numResourceMismatchViolations;
		}

		public virtual void increaseResourceMismatchNoViolation()
		{
			this.numResourceMismatchNoViolations += 1;
		}

		public virtual int getNumResourceMismatchNoViolations()
		{
			return this.numResourceMismatchNoViolations;
		}

		public virtual void increaseRelationMismatchViolation()
		{
			this.numRelationMismatchViolations += 1;
		}

		public virtual int getNumRelationMismatchViolations()
		{
			return this.numRelationMismatchViolations;
		}

		public virtual void increaseRelationMismatchNoViolation()
		{
			this.numRelationMismatchNoViolations += 1;
		}

		public virtual int getNumRelationMismatchNoViolations()
		{
			return this.numRelationMismatchNoViolations;
		}

		public virtual int getNumWorkingHoursExceededViolations()
		{
			return this.numWHEViolations;
		}

		public virtual void increaseWHEViolation()
		{
			numWHEViolations++;
		}

		/// <summary>
		/// Adds i in one step. The value is not checked, so any int, including a negative one, is
		/// added as given.
		/// </summary>
		public virtual void increaseWHEViolation(int i)
		{
			numWHEViolations += i;
		}

		public virtual int getNumWorkingHoursExceededNoViolations()
		{
			return this.numWHENoViolations;
		}

		public virtual void increaseWHENoViolation()
		{
			this.numWHENoViolations++;
		}

		/// <summary>
		/// Same as the working hours overload above, but for the pass counter. Any int is added
		/// unchecked.
		/// </summary>
		public virtual void increaseWHENoViolation(int i)
		{
			 this.numWHENoViolations += i;
		}

		public virtual int getNumMaxRouteDistanceExceededViolations()
		{
			return this.numRDEViolations;
		}

		public virtual void increaseMaxRouteDistanceExceededViolation()
		{
			this.numRDEViolations++;
		}

		public virtual void increaseMaxRouteDistanceExceededViolation(int i)
		{
			// Adds i to the route distance violation count in one step, without any check on i.
			this.numRDEViolations += i;
		}

		public virtual int getNumMaxRouteDistanceExceededNoViolations()
		{
			return this.numRDENoViolations;
		}

		public virtual void increaseMaxRouteDistanceExceededNoViolation()
		{
			this.numRDENoViolations++;
		}

		public virtual int getNumAfterEndAnchorViolations()
		{
			return this.numAfterEndAnchorViolations;
		}

		public virtual void increaseAfterEndAnchorViolations()
		{
			this.numAfterEndAnchorViolations++;
		}

		public virtual int getNumAfterEndAnchorNoViolations()
		{
			return this.numAfterEndAnchorNoViolations;
		}

		public virtual void increaseAfterEndAnchorNoViolations()
		{
			numAfterEndAnchorNoViolations++;
		}

		/// <summary>
		/// reset all tracking information
		/// </summary>
		 [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void renew()
		{
			// Counters are cleared first, then the node is marked for local filtering and given a
			// new empty list. Any earlier list is dropped, and a later
			// invokeAutoFilterConstraintsFromPropProvider call rebuilds it from the flags.
			reset();
			this.localAutoFilterNecessary = true;
			this.nodeAutoFilterConstraintList = new java.util.ArrayList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Starts with a header line built from the node id. It then adds lines pairing the
			// violation count with the pass count for condition, early, late, double booking,
			// working hours, resource mismatch, route distance and after-end-anchor.
			string s = (new java.lang.StringBuilder("Node + ")).append(myNode.getId()).append(" Violation Collector\n").toString();

			s += "\nnumConditionViolations: " + numConditionViolations + " NoViolations: " + numConditionNoViolations;
			s += "\nnumEarlyViolations: " + numEarlyViolations + " NoViolations: " + numEarlyNoViolations;
			s += "\nnumLateViolations: " + numLateViolations + " NoViolations: " + numLateNoViolations;
			s += "\nnumDBViolations: " + numDBViolations + " NoViolations: " + numDBNoViolations;
			s += "\nnumWHEViolations: " + numWHEViolations + " NoViolations: " + numWHENoViolations;
			s += "\nnumResourceMismatchViolations: " + numResourceMismatchViolations + " NoViolations: " + numResourceMismatchNoViolations;
			//------ ROUTE VIOLATIONS -------
			s += "\nnumMaxRouteDistanceExceededViolations: " + numRDEViolations + " NoViolations: " + numRDENoViolations;

			s += "\nnumAfterEndAnchorViolations: " + numAfterEndAnchorViolations + " NoViolations: " + numAfterEndAnchorNoViolations;

			return s;
		}
	}

}
