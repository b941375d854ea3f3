/*
 * Declares an entity that holds indexed routes together with controllers for cost and violation,
 * invoked operators, multi working hours constraints, relationships, joined detail and
 * arrangement. Routes can be read whole, by index, by resource or through a ListIterator, and they
 * can be added or removed by index or by route object. Copies come in several forms: a full copy,
 * a partial copy from a list, a partial copy with one route exchanged, and exchanges of existing
 * routes with clones. A joined cost and an unassessed flag sit beside these, and two methods
 * update joint base values, one from a given route and one from the entity's own routes.
 */
using System;
using System.Collections.Generic;
using java.util;
using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.member.bucket.entity.controller.costandviolation;
using com.draravan.jopt.member.bucket.entity.controller.detail;
using com.draravan.jopt.member.bucket.entity.controller.invokedoperator;
using com.draravan.jopt.member.bucket.entity.controller.multiroute;
using com.draravan.jopt.member.bucket.entity.controller.relationship;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;

namespace com.draravan.jopt.member.bucket.entity
{
    /// <summary>
    /// Extends both Serializable and Cloneable and also declares its own copy method returning
    /// IEntity.
    /// </summary>
    public interface IEntity : java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
    {
        
        IEntityCostAndViolationController getEntityCostAndViolationController();

        
        IEntityInvokedOperatorController getEntityInvokedOperatorController();

        double getJoinedCost();

        
        IMultiWorkingHoursConstraintController getMultiWorkingHoursConstraintController();

        
        IRelationshipController getRelationshipController();

        
        List getRoutes();

        bool isUnassessed();
        
        void setEntityCostAndViolationController(IEntityCostAndViolationController iecavc);

        void setIsUnassessed(bool b);

        void setJoinedCost(double d);

        void setJoinedDetailController(IJoinedEntityDetailController ijedc);

        void updateJointEntityBaseValueWithRoute(ILogicEntityRoute iler);

        void addRoute(ILogicEntityRoute iler);

        
        List getAllEntityElements();

        IEntityArranger getEntityArranger();

        IJoinedEntityDetailController getJoinedDetailController();

        int getRouteCount();

        
        List getAllRoutesElements(string str);

        
        List getAnchoredRoutes();

        
        /// <summary>
        /// Two lookups, one by node object and one by string, each returning a java.util.Optional
        /// rather than a route directly.
        /// </summary>
        Optional getFirstMatchingRoute(INode @in);

        
        Optional getFirstMatchingRoute(string str);

        
        List getNoneOptimizableElements();

        
        List getOptimizableElements();

        
        ListIterator getRouteIterator();

        void setEntityArranger(IEntityArranger iea);

        ILogicEntityRoute getRoute(int i);

        /// <summary>
        /// Takes two routes and returns an IEntity, unlike exchangeExistingRouteWithExistingRoute,
        /// which also takes two routes but returns a bool.
        /// </summary>
        IEntity partialCopyExchangeExistingRoute(ILogicEntityRoute iler1, ILogicEntityRoute iler2);

        bool hasNode(string str);

        
        IEntity partialCopy(List l);

        void setIsRequestAllRoutesElementDetails(bool b);

        bool hasResource(string str);

        /// <summary>
        /// Takes one route and returns an ILogicEntityRoute, while the list form
        /// exchangeExistingRoutesWithClones takes and returns a java.util.List.
        /// </summary>
        ILogicEntityRoute exchangeExistingRouteWithClone(ILogicEntityRoute iler);

        bool exchangeExistingRouteWithExistingRoute(ILogicEntityRoute iler1, ILogicEntityRoute iler2);

        int getTotalRoutesDistinctElementsCount();

        string toOverviewResult();

        string toString();

        int getTotalRoutesOptimizableElementsCount();

        void updateJointEntityBaseValueWithOwnRoutes();

        IEntity copy();

        void setRoutes(List l);

        /// <summary>
        /// The removal overloads mirror the addRoute ones: by route object or by int index.
        /// </summary>
        void removeRoute(ILogicEntityRoute iler);

        void removeRoute(int i);

        
        List getRouteViolationSummaries();

        void addRoute(int i, ILogicEntityRoute iler);

        
        List exchangeExistingRoutesWithClones(List l);

        void setRelationShipController(IRelationshipController irc);

        void setEntityInvokedOperatorController(IEntityInvokedOperatorController ieioc);

        void setMultiWorkingHoursConstraintController(IMultiWorkingHoursConstraintController imwhcc);

        /// <summary>
        /// Overload of toString that takes a bool, declared beside the parameterless toString
        /// above.
        /// </summary>
        string toString(bool b);

        
        Map getResourceFirstOccurenceAbsoluteIndexMap();

        
        List getRoutesByResource(IResource ir);
    }
}
