/*
 * Declares a working-hours evaluator that reports whether it is valid and applicable and matches
 * an id against working hours. It evaluates an entity's route into a restriction result, either
 * alone or beside a list of routes. It also exposes a per-route Double value that can be read, set
 * or adjusted, an optional limit and an optional lookup of hours for an entity.
 */
using System;
using System.Collections.Generic;
using IKVM.Attributes;
using java.util;
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.condition.workinghour.Evaluation;
using com.draravan.jopt.member.unit.hours;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.condition.workinghour.Evaluation {

[SourceFile(null)]

public interface IWorkingHoursEvaluator

{
    bool IsValid();

    IEntityRestrictionResult Evaluate(IEntity entity, ILogicEntityRoute route, ICostAdjuster costAdjuster, IPropertyProvider propertyProvider, bool flag);

    bool MatchesHours(string id, IWorkingHours workingHours);

    [Signature(@"()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/condition/workinghour/a/b<Ljava/lang/Integer;>;>;")]
    Optional GetOptionalLimit();

    /// <summary>
    /// Returns an Optional, so an entity without hours found can give an empty result rather than a
    /// value.
    /// </summary>
    [Signature(@"(Lcom/draravan/jopt/member/bucket/entity/IEntity;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/condition/workinghour/a/b<Lcom/draravan/jopt/member/unit/hours/IWorkingHours;>;>;")]
    Optional GetHoursForEntity(IEntity entity);

    bool IsApplicable();

    string GetDescription();

    /// <summary>
    /// The route value is a boxed java.lang.Double, read here and written through SetRouteValue and
    /// AdjustRouteValue, each keyed by the route passed in.
    /// </summary>
    java.lang.Double GetRouteValue(ILogicEntityRoute route);

    void SetRouteValue(ILogicEntityRoute route, java.lang.Double value);

    void AdjustRouteValue(ILogicEntityRoute route, java.lang.Double value);

    /// <summary>
    /// Per the Signature, routes is a List of ILogicEntityRoute passed beside the single route,
    /// which Evaluate lacks.
    /// </summary>
    [Signature(@"(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
    IEntityRestrictionResult EvaluateWithRoutes(IEntity entity, ILogicEntityRoute route, List routes, ICostAdjuster costAdjuster, IPropertyProvider propertyProvider, bool flag);
}

} // com.draravan.jopt.member.unit.condition.workinghour.Evaluation

#pragma warning restore 1591
