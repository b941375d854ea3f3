/*
 * Serializable contract pairing a working-hours constraint cost total, held as a double, with a
 * map of per-constraint cost items. The total has get, set and add forms, and the map can be read
 * or replaced whole or written one entry at a time.
 */
using System;
using com.draravan.jopt.member.unit.condition.workinghour.Evaluation;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
namespace com.draravan.jopt.member.bucket.entity.controller.multiroute{
[SourceFile(null)]
[Implements(new string[]{"java.io.Serializable"})]
public interface IMultiWorkingHoursConstraintController:Serializable.__Interface{

double getWorkingHourConstraintCost();

void putConstraint2CostItem(IWorkingHoursEvaluator constraint, double d);

// The Signature attribute types the raw Map as IWorkingHoursEvaluator keys to Double values;
// putConstraint2CostItem takes the same pair with an unboxed double.
[Signature("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/condition/workinghour/Evaluation/IWorkingHoursEvaluator;Ljava/lang/Double;>;")]
Map getConstraint2CostItemMap();

[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/condition/workinghour/Evaluation/IWorkingHoursEvaluator;Ljava/lang/Double;>;)V")]
void setConstraint2CostItemMap(Map map);

void setWorkingHourConstraintCost(double d);

void addWorkingHourConstraintCost(double d);

IMultiWorkingHoursConstraintController copy();
}
}
