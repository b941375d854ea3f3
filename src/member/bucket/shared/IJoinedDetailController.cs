/*
 * Serializable, cloneable base contract for current-state figures: clock time, distance, idle,
 * induced idle, white-space idle, transit, flex and post-flex times, visitor load, an optional
 * resource depot and termination transit values. Most values have get, set and add methods, while
 * reset and copy act on the whole object.
 */
using System;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.unassign;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
namespace com.draravan.jopt.member.bucket.shared{
[SourceFile(null)]
[Implements(new string[]{"java.io.Serializable", "java.lang.Cloneable"})]
public interface IJoinedDetailController:Serializable.__Interface, Cloneable.__Interface
{

void addCurAbsoluteClockTime(long l);

void addCurDistance(double d);

void addCurFlexTimeUsage(long l);

void addCurIdleTime(long l);

void addCurInducedIdleTime(long l);

void addCurPostFlexTimeUsage(long l);

void addCurTransitTime(long l);

void addCurWhiteSpaceIdleTime(long l);

long getCurAbsoluteClockTime();

[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;")]
Optional getCurResourceDepot();

void setCurAbsoluteClockTime(long l);

void setCurResourceDepot(IResourceDepot ird);

// Visitor load is a double array that is set and read as a whole, with no add form.
void setCurVisitorLoad(double[] curVisitorLoad);

void setTerminationTransitDistance(double d);

void setTerminationTransitTime(long l);

double[] getCurVisitorLoad();

double getCurDistance();

// Productive time has only a getter here; the entity sub-interface adds set and add forms, and the
// route sub-interface adds an add form taking an INode.
long getCurProductiveTime();

[Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
List getDistances();

long getCurIdleTime();

long getCurTransitTime();

double getTerminationTransitDistance();

long getTerminationTransitTime();

INodeUnassigner getUnassignNodeManager();

void setCurIdleTime(long l);

void setCurWhiteSpaceIdleTime(long l);

long getCurWhitSpaceIdleTime();

void setCurInducedIdleTime(long l);

long getCurInducedIdleTime();

void setCurTransitTime(long l);

void setCurDistance(double d);

void addTerminationTransitDistance(double d);

void addTerminationTransitTime(long l);

IJoinedDetailController copy();

void setUnassignNodeManager(INodeUnassigner inu);

void reset();

void setCurFlexTimeUsage(long l);

long getCurFlexTimeUsage();

double getTotalRouteTimeSeconds();

// Overloaded with a bool argument beside the no-argument getter; post flex time usage has the same
// pairing.
long getCurFlexTimeUsage(bool b);

void setCurPostFlexTimeUsage(long l);

long getCurPostFlexTimeUsage();

long getCurPostFlexTimeUsage(bool b);
}
}
