/*
 * Adds one route per working-hour shift of a resource to an existing entity that already has
 * routes. Each route starts and ends at that resource and is tied to one shift index. The entity
 * is marked unassessed and sent to the cost assessor after every route is added.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.resource;
using IKVM.Attributes;
using ikvm.runtime;
using java.lang;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.framework.firstentitycreation.reassign
{
	[SourceFile((string) null)]
	public sealed class RouteSeeder : Object
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteSeeder()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AssignResourceRoutes(IEntity entity, IResource resource, IEntityCostAssessor costAssessor)
		{
			// An entity with no routes is rejected with an exception, so this only extends an
			// existing solution.
			if (entity == null || entity.getRouteCount() == 0)
			{
				string msg = "Provided solution cannot be null or empty.";
				throw new IllegalStateException(msg);
			}
			// A resource already present only produces a warning and adds nothing, so calling this
			// twice for one resource is harmless.
			if (entity.hasResource(resource.getId()))
			{
				costAssessor.getPropertyProvider().getWarningStreamer().stream(WarningCode.ElementAlreadyPresentWarning, new StringBuilder().append(WarningCode.ElementAlreadyPresentWarning.getCodeMessage()).append(" Duplicate res ignored: ").append(resource.getId()).toString());
				return;
			}
			// Route ids follow on from the current count, computed once before the loop: with 3
			// routes and 2 shifts, the new routes get ids 3 and 4.
			int num = entity.getRouteCount() - 1;
			int num2 = 0;
			while (num2 < resource.getDutyHours().size())
			{
				RouteSeeder.addResourceRoute(entity, resource, costAssessor, num2, num + 1 + num2);
				num2++;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void addResourceRoute(IEntity entity, IResource resource, IEntityCostAssessor costAssessor, int workingHoursIndex, int routeId)
		{
			ILogicEntityRoute logicEntityRoute = new LogicEntityRoute();
			logicEntityRoute.setRouteId(routeId);
			logicEntityRoute.setRouteStart(resource);
			logicEntityRoute.setRouteTermination(resource);
			logicEntityRoute.setCurrentVisitingResource(resource, workingHoursIndex);
			entity.addRoute(logicEntityRoute);
			// Takes the last route, which is the one just added, to flag it unassessed before the
			// whole entity is assessed.
			int num = entity.getRoutes().size() - 1;
			((ILogicEntityRoute) entity.getRoutes().get(num)).setIsUnassessed(true);
			entity.setIsUnassessed(true);
			costAssessor.assess(entity, false);
		}
	}
}
