/*
 * Cluster contract for a route: Accumulate takes a node with its evaluated data and a property
 * provider, and CalculateBonusCost yields a double. CreateCopy and GetSecondary return further
 * IRouteCluster instances.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.unit.node;
using IKVM.Attributes;
namespace com.draravan.jopt.member.bucket.route.controller.Cluster{
[SourceFile(null)]

public interface IRouteCluster
{

void Accumulate(INode @in, EvaluatedNodeDataHolder endh, IPropertyProvider ipp);

double CalculateBonusCost(IPropertyProvider ipp);

IRouteCluster CreateCopy();

IRouteCluster GetSecondary();

int GetCount();

int GetIndex();
}
}
