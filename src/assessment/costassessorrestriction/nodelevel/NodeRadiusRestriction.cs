/*
 * Checks a resource's radius limits for the first and last stop of a route. invokeRestriction
 * decides whether the node counts as a first or last stop, and reads the matching distance and
 * driving-time limits from the route's current visiting resource. It converts those limits to
 * metres and milliseconds, picks the source and target elements, and hands the check to
 * ResourceLocationConstraint.assessMaxRadius. It returns null when there is nothing to measure or
 * no limit is set. The constructor uses an InputPlausibilityPropertyProvider when it is given no
 * provider.
 */
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.condition.resource;
using com.draravan.jopt.member.unit.node;
using java.util;
using tec.units.ri.unit;

namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel
{
	public class NodeRadiusRestriction : java.lang.Object, IEntityCostAssesorNodeRestriction, IEntityCostAssessorRestriction
	{
		private ICostAdjuster costAdjuster;

		private IPropertyProvider propertyProvider;

		public NodeRadiusRestriction(IPropertyProvider ipp)
		{
			this.costAdjuster = new EntityCostAdjuster();
			invokeProperties(ipp);
		}

		private void invokeProperties(IPropertyProvider ipp)
		{
			if (ipp == null)
			{
				this.propertyProvider = new InputPlausibilityPropertyProvider();
				return;
			}
			this.propertyProvider = ipp;
		}

		private IPropertyProvider getPropertyProvider()
		{
			return this.propertyProvider;
		}

        public virtual IEntityRestrictionResult invokeRestriction(
            IEntity ie,
            ILogicEntityRoute iler,
            INode @in,
            IOptimizationElement ioe1,
            IOptimizationElement ioe2,
            EvaluatedNodeDataHolder endh,
            IEntityCostAssessor ieca,
            bool b)
        {
            bool isFirstNode = endh.isFirstNode();
            bool isLastNode = endh.isLastNode();
            bool usePreviousElement = false;
            // A first node with no real geolocation has no point to measure from, so no result is
            // produced.
            if (isFirstNode && !((IOptimizationElement)@in).hasRealGeoLocation())
                return null;
            // A middle node is treated as a first node when ioe1 is the very route start object (a
            // reference comparison) and ioe2 has no real location, so the first-node radius
            // applies to it.
            if (!isFirstNode && !isLastNode && ((IOptimizationElement)@in).hasRealGeoLocation() &&
                (object)ioe1 == (object)iler.getRouteStart() && !ioe2.hasRealGeoLocation())
                isFirstNode = true;
            // A last node without a real location is measured from ioe1 instead of from itself.
            if (isLastNode && !((IOptimizationElement)@in).hasRealGeoLocation())
                usePreviousElement = true;
            Optional opt1 = Optional.empty();
            Optional opt2 = Optional.empty();
            string radiusMaxDistanceDescription;
            string radiusMaxDrivingTimeDescription;
            IOptimizationElement source;
            IOptimizationElement target;
            bool useFirstNodeRadius = false;
            // For the last stop, the last-node radius getters are read here, and
            // useFirstNodeRadius stays false, so the last-node branch below is taken.
            if (isLastNode)
            {
                opt1 = iler.getCurrentVisitingResource().getMaxDrivingDistanceLastNode();
                opt2 = iler.getCurrentVisitingResource().getMaxDrivingTimeLastNode();
            }

            // First-node limits are read only when no last-node limit was found, so a node that is
            // both first and last uses a last-node limit whenever one exists.
            if (isFirstNode && !opt1.isPresent() && !opt2.isPresent())
            {
                opt1 = iler.getCurrentVisitingResource().getMaxDrivingDistanceFirstNode();
                opt2 = iler.getCurrentVisitingResource().getMaxDrivingTimeFirstNode();
                useFirstNodeRadius = true;
            }

            if (!opt1.isPresent() && !opt2.isPresent())
                return null;
            // -1 marks whichever limit is absent; at least one of the two is present past the
            // check above.
            double radiusMaxDistance = -1.0;
            long radiusMaxDrivingTime = -1;
            // Example: a 50 km limit becomes 50000.0 metres, and a 90-minute duration becomes
            // 5400000 milliseconds.
            if (opt1.isPresent())
                radiusMaxDistance = ((javax.measure.Quantity)opt1.get()).to(Units.METRE).getValue().doubleValue();
            if (opt2.isPresent())
                radiusMaxDrivingTime = ((java.time.Duration)opt2.get()).toMillis();
            if (useFirstNodeRadius)
            {
                radiusMaxDistanceDescription = " Resource Distance Radius (First Node) exceeded [km]: ";
                radiusMaxDrivingTimeDescription = " Resource Driving Time Radius (First Node) exceeded [min]: ";
                source = (IOptimizationElement)iler.getRouteStart();
                target = @in;
            }
            else
            {
                radiusMaxDistanceDescription = " Resource Distance Radius (Last Node) exceeded [km]: ";
                radiusMaxDrivingTimeDescription = " Resource Driving Time Radius (Last Node) exceeded [min]: ";
                // Example: for a last node without geolocation, source is ioe1 and target is the
                // route termination.
                source = usePreviousElement ? ioe1 : @in;
                target = (IOptimizationElement)iler.getRouteTermination();
            }

            // assessMaxRadius takes the target before the source, so the order of these two
            // arguments must be kept.
            return ResourceLocationConstraint.assessMaxRadius(iler, target, source, radiusMaxDistance,
                radiusMaxDistanceDescription, radiusMaxDrivingTime, radiusMaxDrivingTimeDescription,
                this.costAdjuster, ieca, this.propertyProvider, b);
        }
	}
}
