/*
 * Answers connection lookups from a NodeEdgeConnector that the constructor fills with a given list
 * of connector items. The connector can optionally be given an external connection provider. A
 * single lookup uses only the two elements' ids and wraps a missing connection in an empty
 * Optional. The JSON serialization mode is fixed. .NET serialization goes through the IKVM runtime
 * helpers, which write and read the object's fields, including the connector.
 */
using System;

namespace com.draravan.jopt.member.unit.nodeedge.externalprovider.separatedprovider
{
	using com.draravan.jopt.member.unit;
	using com.draravan.jopt.member.unit.nodeedge;
	using com.draravan.jopt.member.unit.nodeedge.externalprovider;
	using com.draravan.jopt.member.unit.resource;
	using ikvm.@internal;
	using IKVM.Attributes;
	using IKVM.Runtime;
	using java.io;
	using java.lang;
	using java.util;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;
	using System.Security;

	[SourceFile((string) null)]
	[Implements(new string[] {"com.draravan.jopt.member.unit.nodeedge.externalprovider.separatedprovider.ISeparatedTestConnectionProvider"})]
	[Serializable]
	public class SeparatedTestConnectionProvider : Object, ISeparatedTestConnectionProvider, 
		IExternalConnectionProvider, Serializable.__Interface, ISerializable
	{
		// Java serialization version id. A stream that was written with a different value is
		// rejected when it is read.
		private const long serialVersionUID = -8274105946962222697;
		// Holds every connection the provider knows about. The public constructors always create
		// it, and the deserialization constructor restores it from the stream.
		private INodeEdgeConnector myConnector;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;)V")]
		public SeparatedTestConnectionProvider(List l)
		{
			this.myConnector = new NodeEdgeConnector();
			// Loads the given items once at construction. Later lookups see only what the
			// connector holds.
			this.myConnector.putNodeConnections(l);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;Lcom/draravan/jopt/member/unit/nodeedge/externalprovider/IExternalConnectionProvider;)V")]
		public SeparatedTestConnectionProvider(List l, IExternalConnectionProvider iecp)
			: this(l)
		{
			// The chained this(l) runs first, so the connector already exists and holds the items
			// before the external provider is attached.
			this.myConnector.setExternalConnectionProvider(iecp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/resource/IResource;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
		public virtual Optional getConnection(
			IOptimizationElement ioe1,
			IOptimizationElement ioe2,
			IResource ir)
		{
			// The resource argument is not used. A null result from the connector becomes
			// Optional.empty().
			return Optional.ofNullable(this.myConnector.getNodeConnection(ioe1.getId(), ioe2.getId()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
		public virtual List getConnections(Map m)
		{
			string message = "Not implemented";
			throw new IllegalStateException(message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IExternalConnectionProvider.JSONConnectionSerializationMode 
			getJSONConnectionSerializationMode()
		{
			// Returns SkipInstance on every call, whatever connections are held.
			return IExternalConnectionProvider.JSONConnectionSerializationMode.SkipInstance;
		}

		[SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Hands the object to the IKVM runtime, which writes its serializable fields into
			// info.
			Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
		{
			// The explicit interface implementation forwards to the protected virtual method, so
			// an override in a subclass is the one the formatter reaches.
			this.GetObjectData(p0, p1);
		}

		[HideFromJava]
		protected SeparatedTestConnectionProvider(SerializationInfo info, StreamingContext context)
		{
			Serialization.readObject(this, info);
		}
	}
}
