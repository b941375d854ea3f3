/*
 * Declares the serializable, cloneable store of cost and violation state: a multi route
 * restriction cost and a relationship cost, a job violation list, job constraint and relationship
 * violation counters, and an IViolationMetrics summary. copy returns another controller of the
 * same interface type.
 */
using System;
using System.Collections.Generic;
using java.io;
using java.lang;
using java.util;
using Double = System.Double;
using Float = System.Single;
using Integer = System.Int32;
namespace com.draravan.jopt.member.bucket.entity.controller.costandviolation
{
   using IViolationMetrics = com.draravan.jopt.member.unit.violation.IViolationMetrics;
   using IOptimization = com.draravan.jopt.framework.body.IOptimization;
   using IViolation = com.draravan.jopt.member.unit.violation.IViolation;

   public interface IEntityCostAndViolationController : java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
   {
        void setCostMultiRouteRestriction(double d);

        void setCostRelationship(double d);

        void setJobViolations(List l);

        List getJobViolations();

        IViolationMetrics getViolationSummary();

        void setNumJobConstraintViolations(int i);

        int getNumJobConstraintViolations();

        void setNumViolationsRelationships(int i);

        int getNumViolationsRelationships();

        /// <summary>
        /// Counters and costs are reset by separate calls, so clearing both takes
        /// resetViolationCounter and resetCosts.
        /// </summary>
        void resetViolationCounter();

        void resetCosts();

        IEntityCostAndViolationController copy();

        double getCostRelationship();

        double getCostMultiRouteRestriction();
    }
}
