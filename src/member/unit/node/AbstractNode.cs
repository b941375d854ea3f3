using System;

namespace com.draravan.jopt.member.unit.node
{
	using Attributes = IKVM.Attributes;
	using IKVM.Runtime;
	
	using org.apache.logging.log4j;
	
	using Duration = java.time.Duration;
	using Collection = java.util.Collection;
	using HashMap = java.util.HashMap;
	using Iterator = java.util.Iterator;
	using List = java.util.List;
	using Map = java.util.Map;
	using Optional = java.util.Optional;
	using Set = java.util.Set;
	using Collectors = java.util.stream.Collectors;
	using INodeColor = com.draravan.jopt.member.unit.color.INodeColor;
	using AutoFilterViolationAndConstraintCollector = com.draravan.jopt.member.unit.filter.auto.collecting.AutoFilterViolationAndConstraintCollector;
	using IAutoFilterViolationAndConstrainCollector = com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector;
	using IConstraint = com.draravan.jopt.member.unit.condition.IConstraint;
	using IQualification = com.draravan.jopt.member.unit.condition.IQualification;
	using IConstraintResource = com.draravan.jopt.member.unit.condition.resource.IConstraintResource;
	using IDutyHours = com.draravan.jopt.member.unit.hours.IDutyHours;
	using IOptimizationElement = com.draravan.jopt.member.unit.IOptimizationElement;
	using INodeDepot = com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot;
	using INode2NodeRelation = com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation;
	using IViolation = com.draravan.jopt.member.unit.violation.IViolation;
	using AbstractOptimizationElement = com.draravan.jopt.member.unit.AbstractOptimizationElement;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	
	/// 
	/// <summary> * * Abstract basic node. All known node types are based on this node object. Node
	/// * is a customer location geo location which is determined either by a logical
	/// * (string based) ID or its latitude longitude coordinates. Other optimization objects
	/// * can be assigned to any node (see: ILogicEntity). </summary>
	[Serializable]
	[Attributes.Implements(new System.String[]{"com.draravan.jopt.member.unit.node.INode"})]
	public abstract class AbstractNode:AbstractOptimizationElement, INode
	{
		private const long serialVersionUID = - 1846054444551810452L;  // default serialVersionUID
		private static Logger logger = LogManager.getLogger(ikvm.@internal.ClassLiteral<AbstractNode>.Value);  // generic Logger for this class
		
		private int visitDuration; // the base_visit_duration (in seconds). Does NOT
									// include the service times of given
									// descriptions. Instead, these
									// descriptions must be assigned with a
									// custom_visit_duration in the description
									// object model
		private int minimalVisitDurationSeconds; // the minimal visit duration in seconds
		private bool unassigned; // decides wether this node is unassigned before
									// an optimization run. Default false
		[Attributes.SignatureAttribute("Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		private List violations; // list that holds violations that are found in
									// the input data (like excessive weights in
									// a submitted node). An empty list means,
									// that no violations have been found.
		private double fixCost; // double variable serving as a penalty for
								// unassigned nodes
		private bool stayNode; // decides wether this is a stay node (with no resource
							// component)
		private bool workNode; // decides wether this node can be used as a work node. Default true
		private bool offeredNode; // decides wether this node is an offered node that may be
							// left unassigned. Default false
		private bool optimizable; // decides wether this node may be changed in an
							// optimization (true, default) or is locked (false).
							// If locked and a lockdown time is submitted, the
							// node stays locked until that time
		private double individualOfferedNodeMultiplier; // a double factor that
							// weights the cost associated with an unassigned
							// offered node. Default 1.0
		private int priority; // an integer value that directly effects the
								// efficiency points that are calculated for
								// each route. Higher values lead to more
								// expected efficiency points during an
								// optimization
		private bool waitOnEarlyArrival; // decides wether the resource waits
										// after arriving prior to open dutyhours
										// times
		[Attributes.SignatureAttribute("Ljava/util/List<Lcom/draravan/jopt/member/unit/relation/node2node/INode2NodeRelation;>;")]
		private List node2nodeRelation; // Holds a list of relations between this
										// node and one or more other nodes
		private bool fullJobLevelRelations; // an internal flag that identifies, wether a
							// full_job_level_evaluation is needed due to the
							// attached node-node relations
		private bool relationsAttached; // an internal flag that is true if at least one
							// node_node_relation is attached. False otherwise
		[Attributes.SignatureAttribute("Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/IConstraint;>;")]
		private List constraints; // holds a list of constraints that should be
									// present in the final solution of an
									// optimization
		private AutoFilterViolationAndConstraintCollector myAutoFilterViolationCollector; // holds all auto filter
													// change events that have
													// been find/adapted while
													// evaluations
		private bool isDutyHoursIncludeVisitDuration; // decides, wether the visit duration that is allocated for this node should be included into the dutyHours checking or not. Default is true
		private bool useJointVisitDuration; // decides, wether a joint visit duration for this node should respected or not
		private int jointVisitDurationSecond; // stores the joint visit duration for this node
		private bool causingIdleTimeCost; // decides wether this node should cause costs if an idle time occurs before, default is true
		private bool optional; // decides wether this node is optional or not
		private INodeColor nodeColor; // the node color for the outgoing visualization
		private int numCurrentProtectedExecutions; // holds, how many protected executions are left on this node
		[Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/condition/IQualification;>;Lcom/draravan/jopt/member/unit/condition/IQualification;>;")]
		private Map nodeQualifications; // holds a list of resources resource qualifications
		[Attributes.SignatureAttribute("Ljava/util/List<Ljava/lang/String;>;")]
		private List lastKnownAttachedRess; // holds a list of resource that are attached to this node. Used for going-offline/live plans
		[Attributes.SignatureAttribute("Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
		private List slaveNodes; // a list of slave nodes that should be visited on the same logic entity route after this node
		private bool tempDutyHoursActivationInUse;
		private bool isApplicableForRouteDependentVisitDurationModification;
        private long lockdownTime; // a epoch time in secondes that indicates, whether this node is locked. Only valid if optimizable is false
		[Attributes.SignatureAttribute("Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;")]
		internal List fakeHours; // the list of temporarly active dutyhours segments
		private bool waitOnEarlyArrivalFirstNode; // if this node is the start of a bucket, this paramter locally overwrites the property "waitOnEarlyArrival"
		private int priorityFirstNode; // if this node is the start of a bucket, this paramter locally overwrites the property "priority"
		private int priorityLastNode;  // if this node is the end of a bucket, this paramter locally overwrites the property "priority"
		
		[Attributes.SignatureAttribute("Ljava/util/List<Ljava/lang/Double;>;")]
		private List load; // define, how much load is used/unloaded by this node. Depending on the multidimensional values
		private double[] loadv; // as above., just for loops.
		private bool unloadAll; // if true, the node will unload all the load that the tour has gained until this node. May only be set if "load" is not set
		private int unloadAllDimension; // defines to which load dimension the unloadAll flag should be applied. By default -1
		private int totalLoadDimension; // a int value that should reflect the total amount of load dimensions. This value is primarly used for visualization purposes. By default -1
		private INodeDepot depot; // defines the associated node depot of this node
		
		//----------------------------------------------------------------------
		// standard methods from this point on
		//----------------------------------------------------------------------
		
		/// <summary> returns the enum flavour of this object
		/// 
		/// </summary>
		/// <returns> the enum flavour
		///  </returns>
		[Attributes.HideFromJava]
		abstract public override IOptimizationElement.OptimizationElementFlavour getFlavour();
		
		/// <summary> decides, wether this node has a real geo location (not a virtual node)
		/// 
		/// </summary>
		/// <returns>
		/// true, if this node is a real node. Else otherwise
		///  </returns>
		[Attributes.HideFromJava]
		abstract public override bool hasRealGeoLocation();
		
		/// <summary> decides, wether this node needs only one version (solely associates with another one
		/// and has not its own entity in the resource rotation (one:x))
		/// 
		/// </summary>
		/// <returns> true, if it is only one node, false else
		///  </returns>
		[Attributes.HideFromJava]
		abstract public bool isPillarNode();
		
		//----------------------------------------------------------------------
		// standard opt methods from this point on
		//----------------------------------------------------------------------
		
		[Attributes.HideFromJava]
		protected AbstractNode(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context)
		{
		}
		
        protected internal static void InitializeDefaults()
		{
		}
		
		/// <summary> returns the visit duration in seconds. If the visit duration depends on the route,
		/// the nodes visit duration is modified by the overall efficiency factor of the resource
		/// visiting this node, but never falls below the minimal visit duration
		/// 
		/// </summary>
		/// <param name="iler">the route visiting this node</param>
		/// <returns>
		/// the visit duration in seconds (identical to the base visit duration or a modified value)
		///  </returns>
		public virtual int getVisitDuration(ILogicEntityRoute iler)
		{
			// Without a route there is no visiting resource, so the unscaled base duration is
			// used.
			if (iler == null)
			{
				return getBaseVisitDuration();
			}
			else
			{
				if (!hasRouteDependentVisitDuration())
				{
					return getBaseVisitDuration();
				}
				else
				{
					// The efficiency factor scales the base duration, and d2i truncates the
					// result. For example, 600 s × 0.85 = 510 s; 600 s × 0.0001 gives 0, which is
					// raised to the minimum, 1 s by default.
					double overallEfficiencyFactor = (double) iler.getCurrentVisitingResource().getOverallVisitDurationEfficiencyFactor();
					int visitDuration = ByteCodeHelper.d2i(this.visitDuration * overallEfficiencyFactor);
					// The minimum applies only on the route-dependent path. A base duration below
					// the minimum is returned unchanged from the other two branches.
					if (visitDuration < getMinVisitDuration())
					{
						return getMinVisitDuration();
					}
					else
					{
						return visitDuration;
					}
				}
			}
		}
		
		/// <summary> Gets the importance value, which leads to a base efficiency point increase, if this node is visited.
		/// 
		/// </summary>
		/// <returns>
		/// the importance value of the node
		///  </returns>
		public virtual int getImportance()
		{
			return priority;
		}
		
		/// <summary> Sets the priority value of the first node in a subsequent node bucket that modifies the efficiency points, if it is reached.
		/// 
		/// </summary>
		/// <param name="i">the importance value
		/// 
		///  </param>
		public virtual void  setFirstNodeInRouteImportance(int i)
		{
			priorityFirstNode = i;
		}
		
		/// <summary> sets the internal importance value
		/// 
		/// </summary>
		/// <param name="i">the importance value
		///  </param>
		public virtual void  setImportance(int i)
		{
			priority = i;
		}
		
		/// <summary> Sets the last node in route importance that overwrites the importance value for when
		/// a node is at the last position of a bucket.
		/// 
		/// </summary>
		/// <param name="i">the importance value
		///  </param>
		public virtual void  setLastNodeInRouteImportance(int i)
		{
			priorityLastNode = i;
		}
		
		/// <summary> changes the node color of this node (visualization)
		/// 
		/// </summary>
		/// <param name="inc">a node color object
		///  </param>
		public virtual void  setNodeColor(INodeColor inc)
		{
			nodeColor = inc;
		}
		
		/// <summary> adds a subsequent slave node, which is visited after the master node on the same entity route
		/// 
		/// </summary>
		/// <param name="in">an INode instance
		///  </param>
		public virtual void  addSubsequentSlaveNode(INode @in)
		{
			// A slave node may not have slave nodes of its own, so chains stay one level deep. The
			// nested list is cleared instead of rejecting the node.
			if (!@in.getSubsequentSlaveNodes().isEmpty())
			{
				logger.warn(new java.lang.StringBuilder().append("Subsequent node with id ").append(((IOptimizationElement) @in).getId()).append(" is not allowed to hold subseqeunt nodes itself. Subsequent node are removed.").ToString());
				@in.resetSubsequentSlaveNodes();
			}
			// Duplicates are not checked, so adding the same node twice lists it twice.
			slaveNodes.add(@in);
		}
		
		/// <summary> returnes the base visit duration in seconds
		/// 
		/// </summary>
		/// <returns>
		/// the base visit duration in seconds
		///  </returns>
		public virtual int getBaseVisitDuration()
		{
			return visitDuration;
		}
		
		/// <summary> Retrieves the constraints that are defined for this node
		/// 
		/// </summary>
		/// <returns>
		/// the List of constraints
		///  </returns>
		[Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/IConstraint;>;")]
		public virtual List getConstraints()
		{
			return constraints;
		}
		
		/// <summary> gets the protectedExecution count. Protected execution returns an integer that indicates,
		/// still that number if the auto filter should influence upon the execution in any manner. Initially, this
		/// value is sheduled to zero
		/// 
		/// </summary>
		/// <returns>
		/// the current protected execution count
		///  </returns>
		public virtual int getCurrentLeftAutoFilterProtectedExecutions()
		{
			return this.numCurrentProtectedExecutions;
		}
		
		/// <summary> Gets the minimal possible visit duration as a int value (seconds).
		/// 
		/// </summary>
		/// <returns>
		/// the minimal visit duration possible as an int
		///  </returns>
		public virtual int getMinVisitDuration()
		{
			return this.minimalVisitDurationSeconds;
		}
		
		/// <summary> Gets the List of node2node relations
		/// 
		/// </summary>
		/// <returns>
		/// a List of node2node relations
		///  </returns>
		[Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/relation/node2node/INode2NodeRelation;>;")]
		public virtual List getNode2NodeRelations()
		{
			return node2nodeRelation;
		}
		
		/// <summary> determines, whether relations are added to the node
		/// 
		/// </summary>
		/// <returns>
		/// true, if node-2-node relations are available
		///  </returns>
		public virtual bool hasRelations()
		{
			return this.relationsAttached;
		}
		
		/// <summary> decides, if this node has a different service duration on different logic entity resource types
		/// 
		/// </summary>
		/// <returns>
		/// true, if this node has a different service duration, false else
		///  </returns>
		public virtual bool hasRouteDependentVisitDuration()
		{
			return this.isApplicableForRouteDependentVisitDurationModification;
		}
		
		/// <summary> detaches all resource constraints from the node temporarily. The information about which resource is
		/// going to be unmounted (by the detach operation) is stored with the node object (getLastKnownAttachedAndRemovedResIds)
		/// 
		/// </summary>
		/// <param name="l">List of IConstraintResource items
		///  </param>
		[Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/resource/IConstraintResource;>;)V")]
		public virtual void  invokeDetachedResourceConstraints(java.util.List l)
		{
			// Each constraint's resource id list is flattened into one list of strings, so "l" is
			// reassigned from constraints to ids. For example, constraints holding ids [A,B] and
			// [C] add A, B and C to the last known list.
			l = (java.util.List) l.stream().map(new AbstractNode.ResourceIdsExtractor()).flatMap(new AbstractNode.ListStreamMapper()).collect(Collectors.toList());
			this.lastKnownAttachedRess.addAll(l);
		}
		
		// copied node2noderelation does still operate on old node, detach it from that node
		private void  detachRelation(INode2NodeRelation b)
		{
			// A relation links a master node and a related node, and each side holds it. It is
			// removed from whichever side is not this node, and this node's own list is cleared by
			// the caller.
			INode relatedNode = b.getRelatedNode();
			INode masterNode = b.getMasterNode();
			if (!(relatedNode == this))
				relatedNode.removeNode2NodeRelations(b);
			if (!(masterNode == this))
				masterNode.removeNode2NodeRelations(b);
		}

		private static bool isResourceConstraint(IConstraint b)
		{
			return (object) b is IConstraintResource;
		}

		private static IConstraintResource asResourceConstraint(IConstraint b)
		{
			return (IConstraintResource) b;
		}

		private static bool isResourceConstraintForResource(IConstraint b)
		{
			return (object) b is IConstraintResource;
		}

		private static IConstraintResource toResourceConstraint(IConstraint b)
		{
			return (IConstraintResource) b;
		}
		
		/// <summary> removes the given resource from the resource constraint
		/// 
		/// </summary>
		/// <returns> true, if the constraint holds no resource anymore
		///  </returns>
		private static bool removeResourceAndCheckEmpty(System.String b, IConstraintResource c)
		{
			c.removeResource(b);
			return c.getResourceIds().isEmpty();
		}

		/// <summary> decides whether the given index points to an existing duty hours segment</summary>
		private bool isKnownDutyHourIndex(java.lang.Integer b)
		{
			// Only the upper bound is checked, and an index equal to the size is rejected. For
			// example, with 3 segments, index 3 is dropped.
			if (b.intValue() < dutyHours.size())
			{
				return true;
			}
			return false;
		}
		
		/// <summary> gets the duty hours segment at the given index</summary>
		private IDutyHours getDutyHourAt(java.lang.Integer b)
		{
			return (IDutyHours) dutyHours.get(b.intValue());
		}
		
		/// <summary> default constructor
		/// 
		///  </summary>
		public AbstractNode():base()
		{
			this.visitDuration = 0;
			// The default minimum is 1 s, so a route-scaled duration never drops to zero.
			this.minimalVisitDurationSeconds = 1;
			this.unassigned = false;
			this.violations = new java.util.ArrayList();
			this.fixCost = 0.0;
			this.stayNode = false;
			this.workNode = true;
			this.offeredNode = false;
			this.optimizable = true;
			this.individualOfferedNodeMultiplier = 1.0;
			// The importance defaults to 1. The first and last node overrides default to 0.
			this.priority = 1;
			this.waitOnEarlyArrival = true;
			this.node2nodeRelation = new java.util.ArrayList(5);
			this.fullJobLevelRelations = false;
			this.relationsAttached = false;
			this.constraints = new java.util.ArrayList();
			this.isDutyHoursIncludeVisitDuration = true;
			this.useJointVisitDuration = false;
			this.jointVisitDurationSecond = 0;
			this.causingIdleTimeCost = true;
			this.optional = false;
			this.nodeColor = com.draravan.jopt.member.unit.color.NodeColors.DefaultColor;
			this.numCurrentProtectedExecutions = 0;
			this.nodeQualifications = new HashMap();
			this.lastKnownAttachedRess = new java.util.ArrayList();
			this.slaveNodes = new java.util.ArrayList();
			this.tempDutyHoursActivationInUse = false;
			this.isApplicableForRouteDependentVisitDurationModification = false;
			this.lockdownTime = 0L;
			this.fakeHours = new java.util.ArrayList();
			this.priorityFirstNode = 0;
			this.priorityLastNode = 0;
			this.load = new java.util.ArrayList();
			this.unloadAll = false;
			// -1 marks an unload dimension and total dimension count that have not been set.
			this.unloadAllDimension = -1;
			this.totalLoadDimension = -1;
			this.depot = null;
			// The collector gets this node during construction, before any subclass constructor
			// has run.
			this.myAutoFilterViolationCollector = new com.draravan.jopt.member.unit.filter.auto.collecting.AutoFilterViolationAndConstraintCollector((INode) this);
		}
		
		/// <summary> temporarily activates only the duty hours with the given indices. Can be used to alter the active duty hours at
		/// the construction phase of an optimization
		/// 
		/// </summary>
		/// <param name="s">Set of integer indices
		///  </param>
		[Attributes.SignatureAttribute("(Ljava/util/Set<Ljava/lang/Integer;>;)V")]
		public virtual void  tempSetActiveDutyHours(java.util.Set s)
		{
			// The flag is cleared first, so every path, including the failing ones, starts from
			// the original duty hours.
			this.tempDutyHoursActivationInUse = false;
			// A non-empty set whose size differs from the full duty hours count switches to a
			// sorted subset. A set of exactly the full size is read as "all active" and turns the
			// subset off without checking the indices.
			if (s != null && !s.isEmpty() && s.size() != this.dutyHours.size())
			{
				java.util.ArrayList iL = new java.util.ArrayList(s);
				this.tempDutyHoursActivationInUse = true;
				// Sorting keeps the chosen segments in index order, so the temporary list has the
				// same relative order as the original duty hours.
				java.util.Collections.sort(iL);
				// Indices at or above the duty hours count are dropped quietly. Negative indices
				// are not filtered and reach dutyHours.get.
				java.util.List m = (java.util.List) iL.stream().filter(new AbstractNode.DutyHourIndexFilter(this)).map(new AbstractNode.DutyHourIndexMapper(this)).collect(Collectors.toList());
				// This throws if no given index is valid, for example {7} on a node with three
				// segments. At that point the temporary flag is already true and fakeHours still
				// holds its earlier content.
				if (m.isEmpty())
				{
					throw new java.lang.IllegalStateException("Setting active duty hours failied");
				}
				this.fakeHours = m;
				// The preferred hours controller is reinitialised after fakeHours is replaced, so
				// it sees the subset that getDutyHours now returns.
				this.getPreferredHoursInteractionController().init(this);
			}
			else
			{
				// A null or empty set lands here. Empty throws unless the node has no duty hours
				// at all. Null throws, but the flag was already cleared above.
				if (s != null && s.size() == this.dutyHours.size())
				{
					this.tempDutyHoursActivationInUse = false;
				}
				else
				{
					throw new java.lang.IllegalStateException("Setting active duty hours failied");
				}
			}
		}
		
		/// <summary> Gets the properly attached duty hours
		/// 
		/// </summary>
		/// <returns>
		/// the List of normalized duty hours
		///  </returns>
		[Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;")]
		public override java.util.List getDutyHours()
		{
			// While a temporary activation is in use, callers see only the subset.
			// getOriginalDutyHours always returns the full list.
			if (!this.tempDutyHoursActivationInUse)
			{
				return this.dutyHours;
			}
			return this.fakeHours;
		}
		
		/// <summary> returns the original duty hours, ignoring a temporary activation</summary>
		[Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;")]
		public virtual java.util.List getOriginalDutyHours()
		{
			return this.dutyHours;
		}
		
		/// <summary> resets the temporary duty hours activation</summary>
		public virtual void  resetDutyHoursTempActivation()
		{
			this.tempDutyHoursActivationInUse = false;
			// The list is cleared before the controller is reinitialised, so it no longer sees
			// stale temporary segments.
			this.fakeHours.clear();
			this.getPreferredHoursInteractionController().init(this);
		}
		
		/// <summary> Gets the color of the node
		/// 
		/// </summary>
		/// <returns>
		/// the node color object that determines the displayed color of this node
		///  </returns>
		public virtual INodeColor getNodeColor()
		{
			return this.nodeColor;
		}
		
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public override int hashCode()
		{
			// Without an id the hash falls back to the latitude text. Two such nodes are still
			// never equal, because equals requires an id.
			if (getId() != null)
			{
				return java.lang.String.instancehelper_hashCode(getId());
			}
			else
			{
                return java.lang.String.instancehelper_hashCode(java.lang.Double.toString(getLatitude()));
			}
		}
		
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public override bool equals(System.Object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Equality needs the exact runtime type and an id on the other object. If this node's
			// id is null and the other's is not, the result is false.
			if (!(this.GetType() == obj.GetType()))
			{
				return false;
			}
			if (((IOptimizationElement) obj).getId() == null)
			{
				return false;
			}
			return ((IOptimizationElement) obj).getId().Equals(getId());
		}
		
		/// <summary> gets the AutoFilterChangeCollector instance of this node
		/// 
		/// </summary>
		/// <returns>
		/// current IAutoFilterViolationAndConstrainCollector instance
		///  </returns>
		public virtual IAutoFilterViolationAndConstrainCollector getAutoFilterViolationCollector()
		{
			return this.myAutoFilterViolationCollector;
		}
		
		/// <summary> sets/overwrites auto filter node constraints that have been initialized by the user
		/// 
		/// </summary>
		/// <param name="l">
		///  </param>
		[Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/filternodeconstraint/IAutoFilterNodeConstraint;>;)V")]
		public virtual void  setAutoFilterConstraints(java.util.List l)
		{
			this.myAutoFilterViolationCollector.invokeAutoFilterConstraintsFromUser(l);
		}
		
		/// <summary> determines wether the auto filter is currently protecting the node from auto filter changes or not.
		/// 
		/// </summary>
		/// <returns>
		/// true, if protected, false, if not
		///  </returns>
		public virtual bool isAutoFilterProtected()
		{
			// The node is protected while executions remain. Each execution decrement lowers this
			// by one until it reaches zero.
			if (this.numCurrentProtectedExecutions > 0)
			{
				return true;
			}
			return false;
		}
		
		/// <summary> sets the internal (start) protectedExecution count. Protected execution returns an unsigned integer that indicates,
		/// still that number if the auto filter should influence upon the execution in any manner
		/// 
		/// </summary>
		/// <param name="i">
		///  </param>
		public virtual void  setMinAutoFilterProtectedExecutions(int i)
		{
			// The value is stored as given. A zero or negative value means the node is not
			// protected.
			this.numCurrentProtectedExecutions = i;
		}
		
		/// <summary> reduces the internal protected executions by 1. Protected execution returns a
		/// positive integer that indicates still that number if the auto filter should influence upon
		/// the execution in any manner
		/// 
		/// 
		/// </summary>
		/// <returns> the current number of protected executions left
		///  </returns>
		public virtual int decrementCurrentAutoFilterProtectedExecutions()
		{
			// The counter stops at zero and never goes negative, so calling this once per
			// execution is safe after protection ends.
			if (this.numCurrentProtectedExecutions == 0)
			{
				return 0;
			}
			this.numCurrentProtectedExecutions--;
			return this.getCurrentLeftAutoFilterProtectedExecutions();
		}
		
		/// <summary> sets the minimal/shortest duration for this node</summary>
		public virtual void  setMinimalVisitDuration(Duration d)
		{
			// The seconds are narrowed to int. Sub-second parts are dropped, and for example 1.9 s
			// becomes 1 s.
			this.minimalVisitDurationSeconds = (int) d.getSeconds();
		}
		
		/// <summary> sets a visit duration dependency on efficiency factors of the visiting resource vehicle.
		/// If set to true, the service duration of this node will be modified by the overall
		/// factor provided by the associated resource
		/// 
		/// </summary>
		/// <param name="b">
		///  </param>
		public virtual void  setHasRouteDependentVisitDuration(bool b)
		{
			this.isApplicableForRouteDependentVisitDurationModification = b;
		}
		
		/// <summary> sets the visit duration in second</summary>
		public virtual void  setVisitDuration(int i)
		{
			this.visitDuration = i;
		}
		
		/// <summary> sets the joint visit duration for this position. Sets internally, wehter the joint visit duration for that node should be respected or not dependeding on the 
		/// submitted duration object (if >0 then the joint duration will be respected)
		/// 
		/// </summary>
		/// <param name="d">
		///  </param>
		public virtual void  setJointVisitDuration(Duration d)
		{
			// Only a positive duration turns the joint duration on. Setting zero later keeps the
			// flag true with 0 seconds.
			this.jointVisitDurationSecond = (int) d.getSeconds();
			if (this.jointVisitDurationSecond > 0)
			{
				this.useJointVisitDuration = true;
			}
		}
		
		/// <summary> Gets the joint visit duration in seconds
		/// 
		/// </summary>
		/// <returns>
		/// the visit duration in seconds
		///  </returns>
		public virtual int getJointVisitDurationSeconds()
		{
			return this.jointVisitDurationSecond;
		}
		
		/// <summary> decides, wether the joint visit duration time should be respected or not. This
		/// is set internally by the submitted visit duration time (if !=0)
		/// 
		/// </summary>
		/// <returns>
		/// true, if the visit duration time should be included, false else
		///  </returns>
		public virtual bool isUseJointVisitDuration()
		{
			return this.useJointVisitDuration;
		}
		
		/// <summary> decides id this node is unassigned, or not
		/// 
		/// </summary>
		/// <param name="b">
		///  </param>
		public virtual void  setUnassigned(bool b)
		{
			this.unassigned = b;
		}
		
		/// <summary> indicates that a node is unassigned</summary>
		public virtual bool isUnassigned()
		{
			return this.unassigned;
		}
		
		/// <summary> sets the optimizable (locked) state
		/// 
		/// </summary>
		/// <param name="b">false, if this node should not be changed in the optimization process anymore,
		/// true, if he is changeable (default)
		///  </param>
		public virtual void  setOptimizable(bool b)
		{
			this.optimizable = b;
			// Unlocking clears the lockdown time, so getLockdownTime reports empty. Locking keeps
			// any time that is already set.
			if (b)
			{
				this.lockdownTime = 0L;
			}
		}
		
		/// <summary> sets the lockdown time in epoch seconds</summary>
		public virtual void  setLockdownTime(long l)
		{
			// Zero or negative times are ignored, so the stored time can only be cleared through
			// setOptimizable(true).
			if (l > 0L)
			{
				this.lockdownTime = l;
			}
		}
		
		/// <summary> gets the lockdown time in epoch seconds</summary>
		[Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		public virtual Optional getLockdownTime()
		{
			// A value of 0 means no lockdown time, so it is reported as empty and not as the
			// epoch.
			if (this.lockdownTime > 0L)
			{
				return Optional.of(java.lang.Long.valueOf(this.lockdownTime));
			}
			else
			{
				return Optional.empty();
			}
		}
		
		/// <summary> gets the optimizable (locked) state
		/// 
		/// </summary>
		/// <returns>false, if this node should not be changed in the optimization process anymore, true,
		/// if he is changeable (default)
		///  </returns>
		public virtual bool isOptimizable()
		{
			return this.optimizable;
		}
		
		/// <summary> adds a violation that has been triggered in the remote input
		/// 
		/// </summary>
		/// <param name="iv">
		///  </param>
		public virtual void  addViolation(IViolation iv)
		{
			this.violations.add(iv);
		}
		
		/// <summary> returns all violations that have been triggered in developer input
		/// 
		/// </summary>
		/// <returns>
		///  </returns>
		[Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		public virtual java.util.List getViolations()
		{
			return this.violations;
		}
		
		/// <summary> internal fix cost setter
		/// 
		/// </summary>
		/// <param name="d">
		///  </param>
		public virtual void  setFixCost(double d)
		{
			this.fixCost = (double) d;
		}
		
		/// <summary> returns the fix cost
		/// 
		/// </summary>
		/// <returns>
		/// the fixCost
		///  </returns>
		public virtual double getFixCost()
		{
			return this.fixCost;
		}
		
		/// <summary> decides whether this node is a stay node or not
		/// 
		/// </summary>
		/// <returns>
		/// stayNode true, if this node is a stay node, false otherwise
		///  </returns>
		public virtual bool isStayNode()
		{
			return this.stayNode;
		}
		
		/// <summary> decides, wether this node is a stay node or not
		/// 
		/// </summary>
		/// <param name="b">
		///  </param>
		public virtual void  setIsStayNode(bool b)
		{
			this.stayNode = b;
		}
		
		/// <summary> gets the isWorkNode value
		/// 
		/// </summary>
		/// <returns>
		/// true, if this node can be used as a work node.
		///  </returns>
		[Obsolete]
		public virtual bool isWorkNode()
		{
			return this.workNode;
		}
		
		/// <summary> sets the isWorkNode value
		/// 
		/// </summary>
		/// <param name="b">
		///  </param>
		[Obsolete]
		public virtual void  setIsWorkNode(bool b)
		{
			this.workNode = b;
		}
		
		/// <summary> gets the isOfferedNode value
		/// 
		/// </summary>
		/// <returns>
		/// true, if this node is an offered node.
		///  </returns>
		public virtual bool isOfferedNode()
		{
			return this.offeredNode;
		}
		
		/// <summary> decides, wether this node can be used as a node that can be unassigned or not
		/// 
		/// </summary>
		/// <param name="b">
		///  </param>
		public virtual void  setIsOfferedNode(bool b)
		{
			this.offeredNode = b;
		}
		
		/// <summary> gets a double value that mutiplies the cost that is associated with this node if it is set to unassigned
		/// 
		/// </summary>
		/// <returns>
		/// the multiplier
		///  </returns>
		public virtual double getIndividualOfferedNodeMultiplier()
		{
			return this.individualOfferedNodeMultiplier;
		}
		
		/// <summary> sets a double value that mutiplies the cost that is associated with this node if it is set to unassigned
		/// 
		/// </summary>
		/// <param name="d">the multiplier to be set. Default is 1.0 (equal to any other offered node)
		///  </param>
		public virtual void  setIndividualOfferedNodeMultiplier(double d)
		{
			this.individualOfferedNodeMultiplier = (double) d;
		}
		
		/// <summary> decides, wether the resource end the arrival at a node immediatly or waits until the time window
		/// opens
		/// 
		/// </summary>
		/// <returns>
		/// true, the environment waits, false else
		///  </returns>
		public virtual bool isWaitOnEarlyArrival()
		{
			return this.waitOnEarlyArrival;
		}
		
		/// <summary> decides, wether the resource end the arrival at a node immediatly or waits until the time window
		/// opens
		/// 
		/// </summary>
		/// <param name="b">true, if the resource should wait, false, if it should immediatly perform the execution
		///  </param>
		public virtual void  setWaitOnEarlyArrival(bool b)
		{
			this.waitOnEarlyArrival = b;
		}
		
		/// <summary> as setWaitOnEarlyArrival(), but only valid of first node in route</summary>
		public virtual void  setWaitOnEarlyArrivalFirstNode(bool b)
		{
			this.waitOnEarlyArrivalFirstNode = b;
		}
		
		/// <summary> gets the value of waitOnEarlyArrivalFirstNode</summary>
		public virtual bool isWaitOnEarlyArrivalFirstNode()
		{
			return this.waitOnEarlyArrivalFirstNode;
		}
		
		/// <summary> Gets the IMP_FIRST value
		/// 
		/// </summary>
		/// <returns>
		/// the priorityFirstNode
		///  </returns>
		public virtual int getFirstNodeInRouteImportance()
		{
			return this.priorityFirstNode;
		}
		
		/// <summary> Gets the IMP_LAST value
		/// 
		/// </summary>
		/// <returns>
		/// the priorityLastNode
		///  </returns>
		public virtual int getLastNodeInRouteImportance()
		{
			return this.priorityLastNode;
		}
		
		/// <summary> Add a node_node_relation. This marks both nodes, that the tour should respect the node_node_relation for the given pair of nodes in an
		/// optimization run. It is ok, to add two separate types of node-2-node relation for one node pair. If such a pair is used in an evaluator affecting
		/// the involved nodes, all relations will be respected in an optimization run (twice)
		/// 
		/// </summary>
		/// <param name="innr">
		///  </param>
		public virtual void  addNode2NodeRelation(INode2NodeRelation innr)
		{
			// Null relations are ignored, so the flags are only set for real entries.
			if (innr != null)
			{
				this.node2nodeRelation.add(innr);
				// The full job level flag is only ever set by an add. It is recomputed only when a
				// relation is removed.
				if (innr.needsFullJobLevelEvaluation())
				{
					this.fullJobLevelRelations = true;
				}
				this.relationsAttached = true;
			}
		}
		
		/// <summary> as addNode2NodeRelation, but removes such a relation and updates the internal relation flags
		/// 
		/// </summary>
		/// <param name="innr">
		/// </param>
		/// <returns>
		/// true or false
		///  </returns>
		public virtual bool removeNode2NodeRelations(INode2NodeRelation innr)
		{
			// After a removal, the full job level flag is rebuilt by scanning the remaining
			// relations, because another relation may still need it.
			bool b = this.node2nodeRelation.remove(innr);
			this.fullJobLevelRelations = false;
			Iterator iL = this.getNode2NodeRelations().iterator();
			while (iL.hasNext())
			{
				if (((INode2NodeRelation) iL.next()).needsFullJobLevelEvaluation())
				{
					this.fullJobLevelRelations = true;
					break;
				}
			}
			// Removing an absent relation can still clear the flag when the list is empty.
			if (this.getNode2NodeRelations().isEmpty())
			{
				this.relationsAttached = false;
			}
			return b;
		}
		
		/// <summary> determines wether a full joblevel evaluation is needs, due to a subset of nodes that is involved in a full_job_level_popup
		/// 
		/// </summary>
		/// <returns>
		/// true, if full_joblevel_rejection is needed, false otherwise
		///  </returns>
		public virtual bool hasFullJobLevelRelations()
		{
			return this.fullJobLevelRelations;
		}
		
		
		/// <summary> adds a constraint to the node that may be fulfilled in an optimization result. Constraints
		/// without members are ignored</summary>
		public virtual void  addConstraint(IConstraint ic)
		{
			// Constraints without members would constrain nothing, so they are not stored. This
			// keeps the detach paths from seeing empty constraints that came in through this
			// method.
			if (ic == null || !ic.hasMembers())
			{
				return;
			}
			this.constraints.add(ic);
		}
		
		/// <summary> detaches all hard constraints on resources (e.g. in case of a resource going offline)</summary>
		public virtual void  detachResourceConstraints()
		{
			// Filter, cast, then hard check: the cast in HardResourceFilter relies on the earlier
			// filter having already passed only IConstraintResource items. Soft resource
			// constraints and non-resource constraints stay on the node.
			java.util.List l = (java.util.List) this.getConstraints().stream().filter(new AbstractNode.ResourceConstraintFilter()).map(new AbstractNode.ResourceConstraintCast()).filter(new AbstractNode.HardResourceFilter()).collect(Collectors.toList());
			// The resource ids must be read before removeAll, because the constraints are the
			// source of the ids. The ids are appended to the last known list, which is never
			// cleared here, so repeated detaches can add the same id more than once.
			this.invokeDetachedResourceConstraints(l);
			this.getConstraints().removeAll(l);
		}
		
		/// <summary> detaches all node-to-node relations between nodes</summary>
		public virtual void  detachNodeRelations()
		{
			if (!this.hasRelations())
			{
				return ;
			}
			// The relations are detached from the other nodes before the local list is cleared.
			// The relation flags are left unchanged here, so hasRelations can still be true with
			// an empty list.
			this.node2nodeRelation.stream().forEach(new AbstractNode.RelationDetacher(this));
			this.node2nodeRelation.clear();
		}
		
		/// <summary> removes the given resource from all hard resource constraints of this node and detaches
		/// the constraints that do not hold any resource anymore
		/// 
		/// </summary>
		/// <param name="str">the resource id
		///  </param>
		public virtual void  detachResourceConstraints(System.String str)
		{
			// Two passes: the first keeps hard resource constraints, the second removes the
			// resource id from each one and keeps only those that became empty. The removal is a
			// side effect of the filter, so every hard resource constraint loses the id even when
			// it stays attached to the node. Only the emptied constraints are recorded and
			// dropped, so a constraint listing ids "A" and "B" loses "A" and stays on the node
			// holding "B".
			java.util.List l = (java.util.List) ((java.util.List) this.getConstraints().stream().filter(new AbstractNode.ResourceConstraintMatcher()).filter(new AbstractNode.HardConstraintFilter()).map(new AbstractNode.ResourceConstraintMapper()).collect(Collectors.toList())).stream().filter(new AbstractNode.ResourceIdRemover(str)).collect(Collectors.toList());
			// Ids are recorded after the removal above, so an emptied constraint adds no id to the
			// last known list. Only detachResourceConstraints() without an argument records ids
			// that were still attached.
			this.invokeDetachedResourceConstraints(l);
			this.getConstraints().removeAll(l);
		}
		
		/// <summary> this returns a list with resource ids, which were once attached to this node.
		/// 
		/// </summary>
		/// <returns>a list of resource ids
		///  </returns>
		[Attributes.SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual java.util.List getLastKnownAttachedAndRemovedResIds()
		{
			return this.lastKnownAttachedRess;
		}
		
		/// <summary> removes a constraint from the node. Returns the successful removal as a boolean value</summary>
		public virtual bool removeConstraint(IConstraint ic)
		{
			return this.constraints.remove(ic);
		}
		
		/// <summary> overwrites the constraints (e.g. in case of going-offline/live plan execution)</summary>
		[Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/IConstraint;>;)V")]
		public virtual void  setConstraints(java.util.List l)
		{
			// A null argument keeps the current list. The given list is stored by reference, so
			// later detaches modify the caller's list.
			if (l == null)
			{
				return ;
			}
			this.constraints = l;
		}
		
		/// <summary> decides wether the visit duration should be included in dutyhours checking or claimed as pause time between dutyhours</summary>
		public virtual bool isDutyHoursIncludesVisitDuration()
		{
			return this.isDutyHoursIncludeVisitDuration;
		}
		
		/// <summary> decides wether the visit duration should be included in dutyhours checking or claimed as pause time between dutyhours</summary>
		public virtual void  setIsDutyHoursIncludesVisitDuration(bool b)
		{
			this.isDutyHoursIncludeVisitDuration = b;
		}
		
		/// <summary> decides wether an idle time cost should be applied if an idle time is induced before that node</summary>
		public virtual void  setIsCausingIdleTimeCost(bool b)
		{
			this.causingIdleTimeCost = b;
		}
		
		/// <summary> decides wether an idle time cost should be applied if an idle time is induced before that node. Default: true</summary>
		public virtual bool isCausingIdleTimeCost()
		{
			return this.causingIdleTimeCost;
		}
		
		/// <summary> decides wether this node is an optional node or not</summary>
		public virtual void  setIsOptional(bool b)
		{
			this.optional = b;
		}
		
		/// <summary> returns whether this node is an optional node or not</summary>
		public virtual bool isOptional()
		{
			return this.optional;
		}
		
		/// <summary> adds a resource qualification for a specific resource type</summary>
		public virtual void  addQualification(IQualification iq)
		{
			if (iq == null)
			{
				return ;
			}
			// The key is the runtime class, so there is one qualification per concrete type. A
			// second qualification of the same class replaces the first.
			this.nodeQualifications.put(java.lang.Object.instancehelper_getClass(iq), iq);
		}
		
		/// <summary> Gets the qualifications</summary>
		[Attributes.SignatureAttribute("()Ljava/util/Map<Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/condition/IQualification;>;Lcom/draravan/jopt/member/unit/condition/IQualification;>;")]
		public virtual Map getQualifications()
		{
			return this.nodeQualifications;
		}
		
		/// <summary> adds a list of subsequent slave nodes</summary>
		[Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;)V")]
		public virtual void  addSubsequentSlaveNodes(java.util.List l)
		{
			l.forEach(new AbstractNode.SlaveNodeAdder(this));
		}
		
		/// <summary> gets subsequent slave nodes</summary>
		[Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
		public virtual java.util.List getSubsequentSlaveNodes()
		{
			return this.slaveNodes;
		}
		
		/// <summary> resets all registered slave nodes</summary>
		public virtual void  resetSubsequentSlaveNodes()
		{
			this.slaveNodes.clear();
		}
		
		/// <summary> set a multidimensional value that defines the load increment or decrement of this node. Values must be set according to the growing index position of the dimensions. Hence
		/// load[1] will not be sufficient if there is no load[0] for instance</summary>
		public virtual void  setLoad(double[] darr)
		{
			this.load.clear();
			// If unloadAll is already set, this warns and does not store the load. In the other
			// direction, setUnloadAll refuses to set unloadAll when a load exists.
			if (this.unloadAll)
			{
				logger.warn(new java.lang.StringBuilder().append("Ingorring  setLoad, as already defined as unloadAll for id: ").append(this.getId()).ToString());
				return;
			}
			// loadv keeps the caller's array for fast loops, and load keeps a boxed copy. Changing
			// the array afterwards changes only loadv.
			this.loadv = darr;
			for (int i = 0; i < darr.Length; i++)
			{
				this.load.add(java.lang.Double.valueOf(darr[i]));
			}
		}
		
		/// <summary> gets the multidimensional value that defines the load increment or decrement of this node. Values must be set according to the growing index position of the dimensions. Hence
		/// load[1] will not be sufficient if there is no load[0] for instance</summary>
		public virtual double[] getLoad()
		{
			return this.loadv;
		}
		
		/// <summary> decides, whether ALL the load that a tour has gained until that point should be unloaded. Ignored if a load has already been set.
		/// This flag might be useful for bin packages in specific.</summary>
		public virtual void  setUnloadAll(bool b)
		{
			// true is refused once a load exists. false is always accepted.
			if (!this.load.isEmpty() && b)
			{
				logger.warn(new java.lang.StringBuilder().append("Ingorring  unloadAll = true, as load already defined for id: ").append(this.getId()).ToString());
			}
			else
			{
				this.unloadAll = b;
			}
		}
		
		/// <summary> gets a flag that decides, whether ALL the load that a tour has gained until that point should be unloaded.
		/// This flag might be useful for bin packages in specific.</summary>
		public virtual bool isUnloadAll()
		{
			return this.unloadAll;
		}
		
		/// <summary> sets the load dimension that is responsible for load unloads and the total load dimension count</summary>
		public virtual void  setUnloadAllDimension(int i1, int i2)
		{
			this.unloadAllDimension = i1;
			this.totalLoadDimension = i2;
		}
		
		/// <summary> gets the value for defines the load dimension that is responsible for load unloads. This might only depend on one dimension in mutidimensional loads. Such a dimension value must
		/// be defined</summary>
		public virtual int getUnloadAllDimension()
		{
			return this.unloadAllDimension;
		}
		
		/// <summary> gets the total load dimension count value, which should reflect the total amount of load dimensions that are allocatable, even if not every dimension position is used at every node</summary>
		public virtual int getTotalLoadDimension()
		{
			return this.totalLoadDimension;
		}

		/// <summary>
		/// Get the node's ID</summary>
		/// @deprecated Use AbstractOptimizationElement.getId() instead
		/// 
		/// <returns> the node id </returns>
		[Obsolete]
		public virtual System.String getNodeId()
		{
			return this.getId();
		}
		
		/// <summary> sets the node id
		/// 
		/// </summary>
		/// <param name="str">the identifier to be set
		///  </param>
		[Obsolete]
		public virtual void  setNodeId(System.String str)
		{
			this.setId(str);
		}
		
		/// <summary> sets the node depot of this node</summary>
		public virtual void  setNodeDepot(INodeDepot ind)
		{
			this.depot = ind;
		}
		
		/// <summary> gets the node depot of this node</summary>
		[Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
		public virtual Optional getNodeDepot()
		{
			// A depot can be absent, and the default is null.
			return Optional.ofNullable(this.depot);
		}

		// This keeps only indices that point to an existing duty hours segment of the given node.
		private sealed class DutyHourIndexFilter:java.util.function.Predicate
		{
			private readonly AbstractNode node;

			internal DutyHourIndexFilter(AbstractNode b)
			{
				node = b;
			}

			/// <summary> Evaluates this predicate on the given argument.</summary>
			public  bool test(System.Object b)
			{
				return node.isKnownDutyHourIndex((java.lang.Integer) b);
			}

			public  java.util.function.Predicate and(java.util.function.Predicate b)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, b);
			}

			public  java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public  java.util.function.Predicate or(java.util.function.Predicate b)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, b);
			}
		}

		// This turns a checked index into its duty hours segment. It must run after
		// DutyHourIndexFilter.
		private sealed class DutyHourIndexMapper:java.util.function.Function
		{
			private readonly AbstractNode node;

			internal DutyHourIndexMapper(AbstractNode b)
			{
				node = b;
			}

			/// <summary> Applies this function to the given argument.</summary>
			public  System.Object apply(System.Object b)
			{
				return node.getDutyHourAt((java.lang.Integer) b);
			}

			public  java.util.function.Function compose(java.util.function.Function b)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, b);
			}

			public  java.util.function.Function andThen(java.util.function.Function b)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, b);
			}
		}

		private sealed class ResourceConstraintFilter:java.util.function.Predicate
		{
			internal ResourceConstraintFilter()
			{
			}

			/// <summary> Evaluates this predicate on the given argument.</summary>
			public  bool test(System.Object b)
			{
				return AbstractNode.isResourceConstraint((IConstraint) b);
			}

			public  java.util.function.Predicate and(java.util.function.Predicate b)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, b);
			}

			public  java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public  java.util.function.Predicate or(java.util.function.Predicate b)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, b);
			}
		}

		private sealed class ResourceConstraintCast:java.util.function.Function
		{
			internal ResourceConstraintCast()
			{
			}

			/// <summary> Applies this function to the given argument.</summary>
			public  System.Object apply(System.Object b)
			{
				return AbstractNode.asResourceConstraint((IConstraint) b);
			}

			public  java.util.function.Function compose(java.util.function.Function b)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, b);
			}

			public  java.util.function.Function andThen(java.util.function.Function b)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, b);
			}
		}

		// This assumes its input is already an IConstraintResource, so it has to follow
		// ResourceConstraintFilter.
		private sealed class HardResourceFilter:java.util.function.Predicate
		{
			internal HardResourceFilter()
			{
			}

			/// <summary> Evaluates this predicate on the given argument.</summary>
			public  bool test(System.Object b)
			{
				return ((IConstraint) (IConstraintResource) b).isHard();
			}

			public  java.util.function.Predicate and(java.util.function.Predicate b)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, b);
			}

			public  java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public  java.util.function.Predicate or(java.util.function.Predicate b)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, b);
			}
		}

		private sealed class RelationDetacher:java.util.function.Consumer
		{
			private readonly AbstractNode node;

			internal RelationDetacher(AbstractNode b)
			{
				node = b;
			}

			/// <summary> Performs this operation on the given argument.</summary>
			public  void  accept(System.Object b)
			{
				node.detachRelation((INode2NodeRelation) b);
			}

			public  java.util.function.Consumer andThen(java.util.function.Consumer b)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, b);
			}
		}

		private sealed class ResourceConstraintMatcher:java.util.function.Predicate
		{
			internal ResourceConstraintMatcher()
			{
			}

			/// <summary> Evaluates this predicate on the given argument.</summary>
			public  bool test(System.Object b)
			{
				return AbstractNode.isResourceConstraintForResource((IConstraint) b);
			}

			public  java.util.function.Predicate and(java.util.function.Predicate b)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, b);
			}

			public  java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public  java.util.function.Predicate or(java.util.function.Predicate b)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, b);
			}
		}

		private sealed class HardConstraintFilter:java.util.function.Predicate
		{
			internal HardConstraintFilter()
			{
			}

			/// <summary> Evaluates this predicate on the given argument.</summary>
			public  bool test(System.Object b)
			{
				return ((IConstraint) b).isHard();
			}

			public  java.util.function.Predicate and(java.util.function.Predicate b)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, b);
			}

			public  java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public  java.util.function.Predicate or(java.util.function.Predicate b)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, b);
			}
		}

		private sealed class ResourceConstraintMapper:java.util.function.Function
		{
			internal ResourceConstraintMapper()
			{
			}

			/// <summary> Applies this function to the given argument.</summary>
			public  System.Object apply(System.Object b)
			{
				return AbstractNode.toResourceConstraint((IConstraint) b);
			}

			public  java.util.function.Function compose(java.util.function.Function b)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, b);
			}

			public  java.util.function.Function andThen(java.util.function.Function b)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, b);
			}
		}

		// This predicate changes the constraint while it tests it: the resource id is removed
		// whether or not the test passes.
		private sealed class ResourceIdRemover:java.util.function.Predicate
		{
			private readonly System.String resourceId;

			internal ResourceIdRemover(System.String b)
			{
				resourceId = b;
			}

			/// <summary> Evaluates this predicate on the given argument.</summary>
			public  bool test(System.Object b)
			{
				return AbstractNode.removeResourceAndCheckEmpty(resourceId, (IConstraintResource) b);
			}

			public  java.util.function.Predicate and(java.util.function.Predicate b)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, b);
			}

			public  java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public  java.util.function.Predicate or(java.util.function.Predicate b)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, b);
			}
		}

		// Together with ListStreamMapper, this flattens each constraint's id list into one stream
		// of ids.
		private sealed class ResourceIdsExtractor:java.util.function.Function
		{
			internal ResourceIdsExtractor()
			{
			}

			/// <summary> Applies this function to the given argument.</summary>
			public  System.Object apply(System.Object b)
			{
				return ((IConstraintResource) b).getResourceIds();
			}

			public  java.util.function.Function compose(java.util.function.Function b)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, b);
			}

			public  java.util.function.Function andThen(java.util.function.Function b)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, b);
			}
		}

		private sealed class ListStreamMapper:java.util.function.Function
		{
			internal ListStreamMapper()
			{
			}

			/// <summary> Applies this function to the given argument.</summary>
			public  System.Object apply(System.Object b)
			{
				return ((java.util.List) b).stream();
			}

			public  java.util.function.Function compose(java.util.function.Function b)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, b);
			}

			public  java.util.function.Function andThen(java.util.function.Function b)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, b);
			}
		}

		// Each node passes through addSubsequentSlaveNode, so nested slave lists are cleared for
		// list input as well.
		private sealed class SlaveNodeAdder:java.util.function.Consumer
		{
			private readonly AbstractNode node;

			internal SlaveNodeAdder(AbstractNode b)
			{
				node = b;
			}

			/// <summary> Performs this operation on the given argument.</summary>
			public  void  accept(System.Object b)
			{
				node.addSubsequentSlaveNode((INode) b);
			}

			public  java.util.function.Consumer andThen(java.util.function.Consumer b)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, b);
			}
		}
	}
}
