/*
 * Route-level extension of IJoinedDetailController adding per-node productive time, productive
 * time per color code, the set of present color codes and an optional end-anchor departure.
 */
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
namespace com.draravan.jopt.member.bucket.route.controller.detail{
[SourceFile(null)]
[Implements(new string[]{"com.draravan.jopt.member.bucket.shared.IJoinedDetailController"})]
public interface IJoinedRouteDetailController:IJoinedDetailController
{

// Unlike the entity-level addCurProductiveTime(long), this form also takes the INode the time
// belongs to.
void addCurProductiveTime(INode @in, long l);

[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
Optional getEndAnchorDepature();

void setEndAnchorDeparture(long l);

long getProductiveTimeByColorCode(int i);

bool isNodeColorCodingInUse();

[Signature("()Ljava/util/List<Ljava/lang/Long;>;")]
List getProductiveTimes();

[Signature("()Ljava/util/Set<Ljava/lang/Integer;>;")]
Set getPresentColorCodes();
}
}
