/*
 * Serializable contract for the operator last invoked on an entity, the last beneficial one, and
 * the cost figures and benefit counter tied to them. Both operator getters return
 * java.util.Optional, so callers must handle an empty result, and copy returns the same interface
 * type.
 */
using System;
using com.draravan.jopt.revision.@operator;
using IKVM.Attributes;
using java.io;
using java.util;
namespace com.draravan.jopt.member.bucket.entity.controller.invokedoperator{
[SourceFile(null)]
[Implements(new string[]{"java.io.Serializable"})]
public interface IEntityInvokedOperatorController:Serializable.__Interface{

void setCostAfterInvocation(double d);

[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
Optional getLastInvokedOperator();

void setLastInvokedOperator(IOperator io);

void setLastJoinedCost(double d);

double getCostAdvantage();

IEntityInvokedOperatorController copy();

[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
Optional getLastBeneficialInvokedOperator();

double getLastBeneficialCostAdvantage();

int getBenefitCounter();
}
}
