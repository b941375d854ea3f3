/*
 * Entity-level extension of IJoinedDetailController that redeclares the base getCurProductiveTime
 * and adds set and add forms, all taking or returning a long.
 */
using com.draravan.jopt.member.bucket.shared;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
namespace com.draravan.jopt.member.bucket.entity.controller.detail{
[SourceFile(null)]
[Implements(new string[]{"com.draravan.jopt.member.bucket.shared.IJoinedDetailController"})]
public interface IJoinedEntityDetailController:IJoinedDetailController{

long getCurProductiveTime();

void setCurProductiveTime(long l);

void addCurProductiveTime(long l);
}
}
