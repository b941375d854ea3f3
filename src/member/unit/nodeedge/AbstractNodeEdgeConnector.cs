/*
 * Stores connections between optimization elements in a two-key table, with the from-element id as
 * row and the to-element id as column, one item per ordered pair. Constructors set the backup
 * connector before creating the table, and the setters reject null; the default backup connector
 * is a flat-earth average-speed one built with true. An external provider and a separated test
 * provider are optional and are returned wrapped in Optional. Subclasses supply lookup by element
 * and resource, cleanup and removal, while this class provides the id-based get and put and the
 * bulk puts. The bulk puts send each list item through the single-item puts via small Consumer
 * classes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using IKVM.Attributes;
using ikvm.@internal;
using java.io;
using java.lang;
using java.util;
using java.util.function;
using com.google.common.collect;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.nodeedge.backupconnector;
using com.draravan.jopt.member.unit.nodeedge.externalprovider;
using com.draravan.jopt.member.unit.nodeedge.externalprovider.separatedprovider;
using Object = java.lang.Object;

namespace com.draravan.jopt.member.unit.nodeedge
{
	[Implements(new string[] {"com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector", "java.io.Serializable"})]
	[Serializable]
	[SourceFile(null)]
	public abstract class AbstractNodeEdgeConnector : Object, INodeEdgeConnector, java.io.Serializable.__Interface, ISerializable
	{
		private const long serialVersionUID = -6261206588593844628L;

		// A→B and B→A are separate entries, and a later put for the same pair replaces the earlier
		// item.
		[Signature("Lcom/google/common/collect/Table<Ljava/lang/String;Ljava/lang/String;Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
		private Table myTalbe;
		private IBackupElementConnector backUpConnector;
		private IExternalConnectionProvider externalConnectionProvider;
		private ISeparatedTestConnectionProvider separetedTestConnectionProvider;

		// Chains to the backup-connector constructor, so the table is created, and no external
		// provider is set.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractNodeEdgeConnector() : this((IBackupElementConnector)(object)new DefaultFlatEarthAverageSpeedBackupElementConnector(true))
		{
		}

		[HideFromJava]
		public abstract INodeConnectorItem getNodeConnection(IOptimizationElement p0, IOptimizationElement p1, IResource p2);

		[HideFromJava]
		public abstract Set cleanUp(List p0, List p1);

		[HideFromJava]
		public abstract bool removeConnection(IOptimizationElement p0);

		[HideFromJava]
		public abstract bool removeConnection(IOptimizationElement p0, Optional p1);

		[HideFromJava]
		public abstract void removeConnectionFromElements(IOptimizationElement p0);

		[HideFromJava]
		public abstract void refactorNodeConnectorConnection(IOptimizationElement p0, IOptimizationElement p1, bool p2);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractNodeEdgeConnector(IBackupElementConnector ibec)
		{
			// A null argument throws here, so construction stops before the table is created.
			setBackupElementConnector(ibec);
			// TreeBasedTable keeps row and column ids in natural String order, which sets the
			// order of getNodeConnections. Its keys and values must be non-null.
			myTalbe = TreeBasedTable.create();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual INodeConnectorItem getNodeConnection(string str1, string str2)
		{
			// Returns null when the pair has no entry, and the put-if-absent methods depend on
			// that null.
			return (INodeConnectorItem)myTalbe.get(str1, str2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void putNodeConnection(INodeConnectorItem inci)
		{
			string fromId = inci.getFromOptimizationElement().getId();
			string toId = inci.getToOptimizationElement().getId();
			// The item is registered on its from element before the table entry is written.
			inci.getFromOptimizationElement().putNodeConnectionFromElement(inci);
			myTalbe.put((object)fromId, (object)toId, (object)inci);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[Deprecated]
		public virtual void putNodeConnection(string str1, string str2, INodeConnectorItem inci)
		{
			// Stores under the given ids without checking that they match the item's elements and
			// without registering the item on its from element.
			myTalbe.put((object)str1, (object)str2, (object)inci);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void putNodeConnectionIfNotExisting(INodeConnectorItem inci)
		{
			string fromId = inci.getFromOptimizationElement().getId();
			string toId = inci.getToOptimizationElement().getId();
			// An existing entry wins and a second item for the same pair is dropped. Unlike
			// putNodeConnection, this path does not register the item on its from element.
			if (getNodeConnection(fromId, toId) == null)
			{
				myTalbe.put((object)fromId, (object)toId, (object)inci);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setBackupElementConnector(IBackupElementConnector ibec)
		{
			// Null throws IllegalStateException and leaves the earlier connector in place.
			if (ibec == null)
			{
				string message = "BackupConnector cannot be null";
				Throwable.__suppressFillInStackTrace();
				throw new IllegalStateException(message);
			}
			backUpConnector = ibec;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setExternalConnectionProvider(IExternalConnectionProvider iecp)
		{
			if (iecp == null)
			{
				string message = "ExternalConnectionProvider cannot be null";
				Throwable.__suppressFillInStackTrace();
				throw new IllegalStateException(message);
			}
			externalConnectionProvider = iecp;
		}

		// this() runs first, so the default backup connector and the table exist before the
		// provider is set. A null provider throws after that.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractNodeEdgeConnector(IExternalConnectionProvider iecp)
			: this()
		{
			setExternalConnectionProvider(iecp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractNodeEdgeConnector(IBackupElementConnector ibec, IExternalConnectionProvider iecp)
			: this(ibec)
		{
			setExternalConnectionProvider(iecp);
		}

		[Signature("()Lcom/google/common/collect/Table<Ljava/lang/String;Ljava/lang/String;Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
		protected internal virtual Table getNodeConnectorTable()
		{
			// Returns the live table rather than a copy, so changes made through it change lookups
			// directly.
			return myTalbe;
		}

		[Signature("(Lcom/google/common/collect/Table<Ljava/lang/String;Ljava/lang/String;Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;)V")]
		public virtual void setNodeConnections(Table t)
		{
			// Replaces the whole table with the given one, without a null check. Its iteration
			// order is whatever that table type provides.
			myTalbe = t;
		}

		public virtual IBackupElementConnector getBackupElementConnector()
		{
			return backUpConnector;
		}

		[Modifiers(Modifiers.Public)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/externalprovider/IExternalConnectionProvider;>;")]
		public virtual Optional getExternalConnectionProvider()
		{
			// Both the setter and the constructors refuse null, so an empty Optional means no
			// provider was ever set.
			return Optional.ofNullable((object)externalConnectionProvider);
		}

		[Modifiers(Modifiers.Public)]
		public virtual void attachSeparatedTestConnectionProvider(ISeparatedTestConnectionProvider istcp)
		{
			// Accepts null, which has the same effect as dropSeparatedTestConnectionProvider.
			separetedTestConnectionProvider = istcp;
		}

		[Modifiers(Modifiers.Public)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/externalprovider/separatedprovider/ISeparatedTestConnectionProvider;>;")]
		public virtual Optional getSeparatedTestConnectionProvider()
		{
			return Optional.ofNullable((object)separetedTestConnectionProvider);
		}

		[Modifiers(Modifiers.Public)]
		public virtual void dropSeparatedTestConnectionProvider()
		{
			separetedTestConnectionProvider = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
		public virtual List getNodeConnections()
		{
			ArrayList.__clinit();
			// Copies the values into a new list, so later changes to the list do not reach the
			// table. With a TreeBasedTable, entries (A,B), (B,A) and (A,C) come back as (A,B),
			// (A,C), (B,A).
			return new ArrayList(myTalbe.values());
		}

		// Items are stored in list order, so when two items share a pair, the later one replaces
		// the earlier.
		[Modifiers(Modifiers.Public)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void putNodeConnections(List l)
		{
			((Iterable)l).forEach((Consumer)(object)new PutConnectionConsumer(this));
		}

		// When two items in the list share a pair, the first one is kept.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;)V")]
		public virtual void putNodeConnectionsIfNotExisting(List l)
		{
			((Iterable)l).forEach((Consumer)(object)new PutIfAbsentConsumer(this));
		}

		[Modifiers(Modifiers.Public)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[Deprecated]
		public virtual void putNodeConnectionIfNotExisting(string str1, string str2, INodeConnectorItem inci)
		{
			// Uses the given ids as they are and, like the deprecated put, does not register the
			// item on an element.
			if (getNodeConnection(str1, str2) == null)
			{
				putNodeConnection(str1, str2, inci);
			}
		}

		[HideFromJava]
		public static implicit operator java.io.Serializable(AbstractNodeEdgeConnector connector)
		{
			Serializable wrapper;
			wrapper.__ref = connector;
			return wrapper;
		}

		[SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Writes the fields through the runtime's Java serialization bridge, and the protected
			// constructor below reads them back through the same bridge.
			Serialization.writeObject((object)this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
		{
			GetObjectData(p0, p1);
		}

		[HideFromJava]
		protected AbstractNodeEdgeConnector(SerializationInfo info, StreamingContext context)
		{
			Serialization.readObject((object)this, info);
		}

		[SpecialName]
		private sealed class PutConnectionConsumer : Consumer
		{
			private readonly AbstractNodeEdgeConnector connector;

			internal PutConnectionConsumer(AbstractNodeEdgeConnector connector)
			{
				this.connector = connector;
			}

			public void accept(object item)
			{
				// Each item goes through the full putNodeConnection, so it is also registered on
				// its from element.
				connector.putNodeConnection((INodeConnectorItem)item);
			}

			[SpecialName]
			public Consumer andThen(Consumer next)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, next);
			}
		}

		[SpecialName]
		private sealed class PutIfAbsentConsumer : Consumer
		{
			private readonly AbstractNodeEdgeConnector connector;

			internal PutIfAbsentConsumer(AbstractNodeEdgeConnector connector)
			{
				this.connector = connector;
			}

			public void accept(object item)
			{
				// Each item takes the put-if-absent path, so any entry already in the table is
				// kept.
				connector.putNodeConnectionIfNotExisting((INodeConnectorItem)item);
			}

			[SpecialName]
			public Consumer andThen(Consumer next)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, next);
			}
		}
	}
}
