/*
 * Gathers an entity and the optimization pieces it needs into one serializable object: validated
 * properties, a node connector, an unassign manager and details of elements that are not
 * optimized. Callers either set each piece with its setter or pass an optimization to
 * invokeOptimization, which stores what that optimization's getters return. The entity and title
 * are always set separately. validate then reports whether the entity, the properties and the
 * connector are present. Serialization goes through the IKVM runtime's Java-style object writer
 * and reader.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;

namespace com.draravan.jopt.io.shared
{
	[Implements(new string[] { "com.draravan.jopt.io.shared.IEntityContainer" })]
	[Serializable]
	public class EntityContainer : java.lang.Object, IEntityContainer, java.io.Serializable.__Interface, ISerializable
	{
		// Java serialization version identifier, compared with the one recorded in a serialized
		// stream when it is read back.
		private const long serialVersionUID = 2206919445832693035L;

		private com.draravan.jopt.member.bucket.entity.IEntity en;

		private string title;

		private java.util.Properties props;

		private com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector nodeConnector;

		private com.draravan.jopt.member.unit.unassign.INodeUnassigner myUnassignNodeManager;

		// Keyed by String, with detail items for elements that are not optimized as values.
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		private java.util.Map myNoneOptimizableNodeDetails;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EntityContainer()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void extractNodeConnector(com.draravan.jopt.framework.body.IOptimization io)
		{
			setNodeConnector(io.getNodeConnector());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void extractNoneOptimizableNodDetails(com.draravan.jopt.framework.body.IOptimization io)
		{
			setNoneOptimizableNodDetails(io.getNoneOptimizableElementsDetails());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void extractProperties(com.draravan.jopt.framework.body.IOptimization io)
		{
			setOptimizationProperties(io.getPropertyProvider().getValidatedPropertiesAsProps());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void extractUnassignNodeManager(com.draravan.jopt.framework.body.IOptimization io)
		{
			setUnassignNodeManager(io.getUnassignNodeManager());
		}

		public virtual com.draravan.jopt.member.bucket.entity.IEntity getEntity()
		{
			return en;
		}

		public virtual com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector getNodeConnector()
		{
			return nodeConnector;
		}

		public virtual java.util.Properties getOptimizationProperties()
		{
			return props;
		}

		public virtual void setNodeConnector(com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec)
		{
			nodeConnector = inec;
		}

		[Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;)V")]
		public virtual void setNoneOptimizableNodDetails(java.util.Map m)
		{
			myNoneOptimizableNodeDetails = m;
		}

		public virtual void setOptimizationProperties(java.util.Properties p)
		{
			props = p;
		}

		public virtual void setUnassignNodeManager(com.draravan.jopt.member.unit.unassign.INodeUnassigner inu)
		{
			myUnassignNodeManager = inu;
		}

		public virtual void setEntity(com.draravan.jopt.member.bucket.entity.IEntity ie)
		{
			en = ie;
		}

		public virtual void setTitle(string str)
		{
			title = str;
		}

		public virtual string getTitle()
		{
			return title;
		}

		// A null optimization throws IllegalStateException before any field changes. Otherwise it
		// overwrites any properties, connector, unassign manager and details set earlier, but
		// leaves the entity and title untouched.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void invokeOptimization(com.draravan.jopt.framework.body.IOptimization io)
		{
			if (io == null)
			{
				string text = "The optimization to be invoked in the container  can not be null. If no optimization object is present you have to provide all data seperatly.";
				throw new java.lang.IllegalStateException(text);
			}

			// The properties come from the provider's validated set, returned as
			// java.util.Properties.
			extractProperties(io);
			extractNodeConnector(io);
			extractUnassignNodeManager(io);
			extractNoneOptimizableNodDetails(io);
		}

		// The unassign manager, node details and title are not required, so a container holding
		// only an entity, properties and a connector counts as valid.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool validate()
		{
			if (getEntity() != null && getOptimizationProperties() != null && getNodeConnector() != null)
			{
				return true;
			}

			return false;
		}

		public virtual com.draravan.jopt.member.unit.unassign.INodeUnassigner getUnassignNodeManager()
		{
			return myUnassignNodeManager;
		}

		[Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		public virtual java.util.Map getNoneOptimizableNodDetails()
		{
			return myNoneOptimizableNodeDetails;
		}

		// The explicit interface implementation below forwards here, so a subclass override
		// changes what both serialization paths write.
		[HideFromJava]
		[SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.writeObject((object)this, info);
		}

		[SecurityCritical]
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info, context);
		}

		// Deserialization constructor: it refills the fields through the IKVM reader and does not
		// run the public constructor.
		[HideFromJava]
		protected EntityContainer(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.readObject((object)this, info);
		}
	}
}
