/*
 * Declares the contract for assessing costs of an entity's routes. It covers whole entities,
 * single routes and route pairs, and per-node checks over up to three elements. Implementations
 * expose a helper, a property provider and a node connector. They also accept custom node-level
 * and route-level restrictions and write route distances and time breakdowns back onto
 * optimization elements.
 */
using com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom;
using com.draravan.jopt.assessment.costassessorrestriction.routelevel.custom;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.nodeedge;


namespace com.draravan.jopt.assessment.costassessor
{
	public interface IEntityCostAssessor
	{
		/// <summary>
		/// The three assess overloads build on each other: this one takes the restrictive route
		/// filter flag, the next adds parallelMode, and the last adds one more flag.
		/// </summary>
		void assess(IEntity ie, bool restriciveRouteFilterFlag);
	
		ICostAssessorHelper getEntityCostAssessorHelper();
	
		IPropertyProvider getPropertyProvider();
	
		INodeEdgeConnector getNodeConnector();
	

		/// <summary>
		/// Compares two routes for one entity, and returns a bool; minimizeFlag and
		/// considerInvalidStructureFlag mean the same here as on assessRouteIgnoreEntity.
		/// </summary>
		bool assessRoute(ILogicEntityRoute route1, ILogicEntityRoute route2, IEntity entity, bool minimizeFlag, bool considerInvalidStructureFlag);
		void assess(IEntity ie, bool restrictiveRouteFilterMode, bool parallelMode);
	
		/// <summary>
		/// Short form of the overload below, without the minimize and invalid-structure flags.
		/// </summary>
		bool assessRouteIgnoreEntity(ILogicEntityRoute logicRoute);
	
		bool assessRouteIgnoreEntity(ILogicEntityRoute logicRoute, bool minimizeFlag, bool considerInvalidStructureFlag);
	
		void updateRouteDistances(IOptimizationElement ioe, ILogicEntityRoute logicRoute, double distance);
	
		/// <summary>
		/// The total time is passed separately from its parts: drive, wait, setup, processing and
		/// teardown.
		/// </summary>
		void updateRouteTimes(IOptimizationElement ioe, ILogicEntityRoute logicRoute, long totalTime, long driveTime, long waitTime, long setupTime, long processingTime, long teardownTime);

		/// <summary>
		/// Takes three elements, each paired with its own flag, along with the route, the entity
		/// and the properties.
		/// </summary>
		bool invokeNodeAssessment(IPropertyProvider properties, ILogicEntityRoute logicRoute, IOptimizationElement element1, IOptimizationElement element2, IOptimizationElement element3, IEntity entity, bool firstFlag, bool secondFlag, bool thirdFlag);

		void attachCustomNodeLevelRestriction(ICustomNodeLevelRestriction restriction);

		void attachCustomRouteLevelRestriction(ICustomRouteLevelRestriction restriction);

		void synchronizedAssess(IEntity ie, bool flag);

		void updateRestrictions(IEntity ie);

		/// <summary>
		/// Takes a raw java.util.List, so element types are not checked at compile time.
		/// </summary>
		void addMissingRestrictions(java.util.List elements);

		void assess(IEntity ie, bool restrictiveRouteFilterMode, bool parallelMode, bool additionalFlag);

	}

}
