/*
 * Declares a serializable container that bundles an IEntity, optimization Properties, a title, an
 * INodeEdgeConnector, an INodeUnassigner and a NoneOptimizableNod details map. Each of these parts
 * has a getter and setter pair. validate returns a bool, and invokeOptimization takes an
 * IOptimization.
 */
using System;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.unassign;
using java.io;
using java.util;
namespace com.draravan.jopt.io.shared
{
   using com.draravan.jopt.config.convert;
   using com.draravan.jopt.config.serialize;

   using IOptimization = com.draravan.jopt.framework.body.IOptimization;

   public interface IEntityContainer : java.io.Serializable.__Interface
    {
        void invokeOptimization(IOptimization io);

        void setEntity(IEntity ie);

        bool validate();

        IEntity getEntity();

        Properties getOptimizationProperties();

        void setOptimizationProperties(Properties p);

        string getTitle();

        void setTitle(string str);

        INodeEdgeConnector getNodeConnector();

        void setNodeConnector(INodeEdgeConnector inec);

        INodeUnassigner getUnassignNodeManager();

        void setUnassignNodeManager(INodeUnassigner inu);
      
      /// <summary>
      /// Takes a java.util.Map whose key and value types the signature leaves open, and the
      /// matching getter returns the same kind of map.
      /// </summary>
      void setNoneOptimizableNodDetails(Map m);

      Map getNoneOptimizableNodDetails();
   }
}
