/*
 * Serializable, cloneable contract holding a route's cost breakdown and violation counts. Named
 * cost components are doubles and violation counters are ints, each with a getter and a setter.
 * Violations are IViolation objects held in a route-level list and in per-node lists keyed by
 * String. Constraint violations are a List of String, and copy returns the same interface.
 */
using System;
using com.draravan.jopt.member.unit.violation;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
namespace com.draravan.jopt.member.bucket.route.controller.costandviolation{
[SourceFile(null)]
[Implements(new string[]{"java.io.Serializable", "java.lang.Cloneable"})]
public interface ILogicRouteCostAndViolationController:Serializable.__Interface, Cloneable.__Interface
{

void addRouteViolation(IViolation iv);

double getCost();

// The String is the key for this node's IViolation list. getNodeViolations takes the same key, and
// getNodeViolationMap returns the whole String-to-List map.
[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;Ljava/lang/String;)V")]
void setNodeViolations(List nodeViolations, string node);

[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;)V")]
void setRouteViolations(List routeViolations);

// The total cost has two writers, addCost here and setCost further down, both taking a double.
void addCost(double d);

double getCostLate();

int getNumConstraintViolations();

int getNumViolationsNodeTimewindowLate();

void setCostLate(double d);

void setNumConstraintViolations(int i);

void setNumViolationsNodeTimewindowLate(int i);

double getCostCapacity();

int getNumViolationsRouteCapacity();

int getNumViolationsUselessUnloadAll();

void setCostCapacity(double d);

void setNumViolationsRouteCapacity(int i);

void setNumViolationsUselessUnloadAll(int i);

double getCostNodeType();

int getNumViolationsAfterEndAnchor();

void setCostNodeType(double d);

void setNumViolationsNodeType(int i);

double getCostAfterEndAnchor();

double getCostEarly();

double getCostMissedServiceHour();

double getCostRouteTime();

double getCostTimeCompactness();

int getNumViolationsMissedServiceHours();

int getNumViolationsNodeTimewindowEarly();

void setCostAfterEndAnchor(double d);

void setCostEarly(double d);

void setCostMissedServiceHour(double d);

void setCostRouteTime(double d);

void setCostTimeCompactness(double d);

void setNumViolationsAterEndAnchor(int i);

void setNumViolationsMissedServiceHours(int i);

void setNumViolationsNodeTimewindowEarly(int i);

double getCostMisc();

void setCostMisc(double d);

double getCostInjectedRestriction();

void setCostInjectedRestriction(double d);

void setCostDistance(double d);

double getCostDistance();

double getCostColorCapacityUsage();

void setCostColorCapacityUsage(double d);

double getCostMaxRouteDistance();

int getNumViolationsRouteDistance();

void setCostMaxRouteDistance(double d);

void setNumViolationsRouteDistance(int i);

double getResourceFixCost();

void setResourceFixCost(double d);

double getCostMaxRouteTime();

int getNumViolationsRouteTime();

void setCostMaxRouteTime(double d);

void setNumViolationsRouteTime(int i);

double getCostRouteDistancePattern();

void setCostRouteDistancePattern(double d);

[Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
List getNodeViolations(string str);

[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
List getRouteViolations();

// Returns IViolationMetrics, a type separate from the raw counters and IViolation lists declared
// here.
IViolationMetrics getViolationSummary();

[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;>;")]
Map getNodeViolationMap();

void setCost(double d);

void setTotalTimeWindowDeviation(double d);

double getTotalTimeWindowDeviation();

void addConstraintViolation(string s);

// Constraint violations are plain Strings, written one at a time through addConstraintViolation or
// replaced as a whole list here.
[Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
void setConstraintViolations(List constraintViolations);

[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
List getConstraintViolations();

int getNumViolationsNodeType();

// A combined timewindow violation count has its own getter and setter beside the separate early
// and late counters.
void setNumViolationsNodeTimewindow(int i);

int getNumViolationsNodeTimewindow();

void setNumViolationsDailyBreak(int i);

int getNumViolationsDailyBreak();

// Total late and early time are ints, while total time window deviation and total load violation
// amount are doubles.
void setTotalLateTime(int i);

int getTotalLateTime();

void setTotalEarlyTime(int i);

int getTotalEarlyTime();

void setTotalLoadViolationAmount(double d);

double getTotalLoadViolationAmount();

double getCostPreferredResource();

double getCostUnPreferredResource();

void setCostUnPreferredResource(double d);

void setCostPreferredResource(double d);

void setCostBannedResource(double d);

void setCostMandatoryResource(double d);

double getCostBannedResource();

double getCostMandatoryResource();

double getCostGeoUnclustered();

void setCostGeoUnclustered(double d);

double getStayOutFixCost();

void setStayOutFixCost(double d);

void setNodeFixCost(double d);

double getCostResourceOutOfWork();

void setCostResourceOutOfWork(double d);

double getCostStayOvertime();

void setCostStayOvertime(double d);

// Counters and costs are reset by two separate methods, so clearing both needs both calls.
void resetViolationCounter();

void resetCosts();

ILogicRouteCostAndViolationController copy();

[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;>;)V")]
void setNodeViolationMap(Map m);

int getNumViolationsColorNodeCapacity();

void setNumViolationsColorNodeCapacity(int i);
}
}
