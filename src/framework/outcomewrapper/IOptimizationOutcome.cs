/*
 * Declares a serializable read-only view of an optimization outcome on two levels: job-wide totals
 * and per-route figures. Each per-route getter is keyed by an ILogicEntityRoute argument. Time and
 * distance figures come back as ints, while cost and utilization come back as doubles. Violations
 * appear as lists per route and per job, and as IViolationMetrics summaries per route, joined and
 * job-specific. getResultEntity gives access to the IEntity behind the figures.
 */
using System;
using System.Collections.Generic;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.violation;
using java.util;
using InvalidOperationException = System.InvalidOperationException;
using Exception = System.Exception;
using IllegalArgumentException = System.ArgumentException;
namespace com.draravan.jopt.framework.outcomewrapper
{
    public interface IOptimizationOutcome : java.io.Serializable.__Interface
    {
        
        int getJobRouteCount();

        int getJobElementCount();

        double getJobCost();

        int getJobIdleTimeSeconds();

        int getJobProductiveTimeSeconds();

        int getJobTransitionTimeSeconds();

        /// <summary>
        /// Termination transition time and distance are declared apart from the general transition
        /// figures, at job level here and again at route level below.
        /// </summary>
        int getJobTerminationTransitionTimeSeconds();

        int getJobTransitionDistanceMeter();

        int getJobTerminationTransitionDistanceMeter();

        double getJobUtilizationPercent();

        int getJobTimeSeconds();

        
        List getRoutes();

        /// <summary>
        /// From here down, the route-level getters take the route object itself rather than an
        /// index, and getRouteId maps that object to an int.
        /// </summary>
        int getRouteId(ILogicEntityRoute iler);

        string getRouteStartId(ILogicEntityRoute iler);

        string getRouteTerminationId(ILogicEntityRoute iler);

        string getResourceId(ILogicEntityRoute iler);

        IDutyHours getResourceWorkingHours(ILogicEntityRoute iler);

        double getRouteCost(ILogicEntityRoute iler);

        int getRouteIdleTimeSeconds(ILogicEntityRoute iler);

        int getRouteProductiveTimeSeconds(ILogicEntityRoute iler);

        int getRouteTransitionTimeSeconds(ILogicEntityRoute iler);

        int getRouteTerminationTransitionTimeSeconds(ILogicEntityRoute iler);

        int getRouteTransitionDistanceMeter(ILogicEntityRoute iler);

        int getRouteTerminationTransitionDistanceMeter(ILogicEntityRoute iler);

        double getRouteUtilizationPercent(ILogicEntityRoute iler);

        int getRouteTimeSeconds(ILogicEntityRoute iler);

        
        List getRouteViolations(ILogicEntityRoute iler);

        
        /// <summary>
        /// Unassigned nodes are declared only at job level, and this interface has no per-route
        /// variant.
        /// </summary>
        List getUnassignedNodes();

        IViolationMetrics getRouteViolationSummary(ILogicEntityRoute iler);

        
        List getRouteViolationSummaries();

        IViolationMetrics getJoinedViolationSummary();

        
        List getJobViolations();

        IEntity getResultEntity();

        double getJobRelationshipCost();

        IViolationMetrics getJobSpecificViolationSummary();
    }
}
