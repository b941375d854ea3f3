/*
 * Declares how node connectors are built, either from an entity arranger or from one entity. It
 * also takes distance and time matrices as jagged double arrays, and HasMatrix reports whether a
 * matrix is present.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.member.bucket.entity;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.Connectivity {
[SourceFile(null)]

public interface IEntityLinker

{
    nodeedge.INodeEdgeConnector GetNodeConnector();

    void CreateNodeConnector(IEntityArranger entityArranger);

    void CreateNodeConnector(IEntity entity);

    void AddDistanceMatrix(double[][] matrix);

    bool HasMatrix();

    void AddTimeMatrix(double[][] matrix);

}

} // com.draravan.jopt.member.unit.Connectivity

#pragma warning restore 1591
