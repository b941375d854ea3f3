/*
 * Specializes the item depot for loads: two loads merge only when their ids match, and each
 * successful add records whether a flexible or timed load has been added. Subclasses supply
 * createEmptyCopy and getTypeName. createWith and partialCopy build on createEmptyCopy to make new
 * depots, either by re-adding a list of loads or by copying this depot's list and flags.
 * replaceWithCopy swaps one stored load for its copy in place, and invokeSearchArray sets on each
 * load its position in a given id array. The overloads taking IPNDItem cast their arguments and
 * forward to the ILoad versions.
 */
namespace com.draravan.jopt.member.unit.pnd.depot.node
{
	
	
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot" })]
	[global::IKVM.Attributes.Signature("Lcom/draravan/jopt/member/unit/pnd/depot/a<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;")]
	[global::IKVM.Attributes.SourceFile(null)]
	public abstract class NodeDepotBase : global::com.draravan.jopt.member.unit.pnd.depot.ItemDepot, global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot
	{
		// postAdd sets this to true once a flexible load is added and never sets it back to false.
		// Only setHasFlexLoad can clear it, and remove leaves it as it is.
		private bool hasFlexibleLoads;
		
		// Follows the same rule as the flexible flag, but for timed loads; only setHasTimedLoads
		// can clear it.
		private bool hasTimedLoads;
		
		[global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
		public abstract global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot createEmptyCopy();
		
		[global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
		public abstract string getTypeName();
		
		public virtual bool hasFlexLoad()
		{
			return hasFlexibleLoads;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private)]
		private static void applySearchIndex(string[] b, global::com.draravan.jopt.member.unit.pnd.load.ILoad c)
		{
			int num = global::org.apache.commons.lang3.ArrayUtils.indexOf((object[])b, (object)c.getId());
			c.setSearchIndex(num);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private)]
		private static bool hasLoadId(string b, global::com.draravan.jopt.member.unit.pnd.load.ILoad c)
		{
			return c.getId().Equals((object)b);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/pnd/load/ILoad;Lcom/draravan/jopt/member/unit/pnd/load/ILoad;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;")]
		public virtual global::java.util.Optional mergeItem(global::com.draravan.jopt.member.unit.pnd.load.ILoad il1, global::com.draravan.jopt.member.unit.pnd.load.ILoad il2)
		{
			if (il1 != null && il2 != null && il1.getId().Equals((object)il2.getId()))
			{
				return il1.merge(il2);
			}
			return global::java.util.Optional.empty();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void postAdd(global::com.draravan.jopt.member.unit.pnd.load.ILoad il)
		{
			if (il.isFlexible())
			{
				if (!hasFlexibleLoads)
				{
					hasFlexibleLoads = true;
				}
			}
			if (il.isTimed())
			{
				if (!hasTimedLoads)
				{
					hasTimedLoads = true;
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public NodeDepotBase(string str) : base(str)
		{
			
			hasFlexibleLoads = false;
			hasTimedLoads = false;
		}
		
		// partialCopy uses this to carry the flag over; it sets the value directly and does not
		// check the stored loads.
		public virtual void setHasFlexLoad(bool b)
		{
			hasFlexibleLoads = b;
		}
		
		public virtual bool hasTimedLoad()
		{
			return hasTimedLoads;
		}
		
		public virtual void setHasTimedLoads(bool b)
		{
			hasTimedLoads = b;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;)Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;")]
		public virtual global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot createWith(global::java.util.List l)
		{
			global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot nodeDepot;
			(nodeDepot = createEmptyCopy()).add(l);
			return nodeDepot;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void invokeSearchArray(string[] strarr)
		{
			((global::java.util.Collection)getItems()).stream().forEach((global::java.util.function.Consumer)(object)new global::com.draravan.jopt.member.unit.pnd.depot.node.NodeDepotBase.SearchIndexSetter(strarr));
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot partialCopy()
		{
			global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot nodeDepot = createEmptyCopy();
			global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot nodeDepot2 = nodeDepot;
			nodeDepot.setItems((global::java.util.List)(object)new global::java.util.ArrayList((global::java.util.Collection)getItems()));
			// The flexible and timed flags are carried over to the copy.
			int num = hasFlexLoad() ? 1 : 0;
			nodeDepot2.setHasFlexLoad(num != 0);
			// The timed flag is set only when the copy is a NodeDepotBase; any other INodeDepot
			// keeps whatever timed state its own construction gave it.
			if (nodeDepot2 is global::com.draravan.jopt.member.unit.pnd.depot.node.NodeDepotBase nodeDepotBase)
			{
				nodeDepotBase.setHasTimedLoads(hasTimedLoad());
			}
			return nodeDepot;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;")]
		public virtual global::java.util.Optional replaceWithCopy(string str)
		{
			global::java.util.List list;
			if ((list = (global::java.util.List)(object)((global::java.util.Collection)getItems()).stream().filter((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.member.unit.pnd.depot.node.NodeDepotBase.LoadIdMatcher(str)).collect(global::java.util.stream.Collectors.toList())).isEmpty())
			{
				return global::java.util.Optional.empty();
			}
			// add merges by id, so several loads with one id can only come from setItems or from
			// direct edits to the list returned by getItems.
			if (list.size() > 1)
			{
				string message = "Found duplicate load id";
				throw new global::java.lang.IllegalStateException(message);
			}
			global::com.draravan.jopt.member.unit.pnd.load.ILoad iLoad;
			global::com.draravan.jopt.member.unit.pnd.load.ILoad loadCopy = (iLoad = (global::com.draravan.jopt.member.unit.pnd.load.ILoad)list.get(0)).copy();
			replace(iLoad, loadCopy);
			return global::java.util.Optional.of((object)loadCopy);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void postAdd(global::com.draravan.jopt.member.unit.pnd.IPNDItem ipndi)
		{
			postAdd((global::com.draravan.jopt.member.unit.pnd.load.ILoad)(object)ipndi);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::java.util.Optional mergeItem(global::com.draravan.jopt.member.unit.pnd.IPNDItem ipndItem, global::com.draravan.jopt.member.unit.pnd.IPNDItem ipndItem2)
		{
			return mergeItem((global::com.draravan.jopt.member.unit.pnd.load.ILoad)(object)ipndItem, (global::com.draravan.jopt.member.unit.pnd.load.ILoad)(object)ipndItem2);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual bool remove(global::com.draravan.jopt.member.unit.pnd.load.ILoad il)
		{
			return base.remove((global::com.draravan.jopt.member.unit.pnd.IPNDItem)il);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual bool add(global::com.draravan.jopt.member.unit.pnd.load.ILoad il)
		{
			return base.add((global::com.draravan.jopt.member.unit.pnd.IPNDItem)il);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class SearchIndexSetter : global::java.util.function.Consumer
		{
			private readonly string[] searchArray;
			
			internal SearchIndexSetter(string[] b)
			{
				
				this.searchArray = b;
			}
			
			public void accept(object b)
			{
				global::com.draravan.jopt.member.unit.pnd.depot.node.NodeDepotBase.applySearchIndex(this.searchArray, (global::com.draravan.jopt.member.unit.pnd.load.ILoad)b);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer b)
			{
				return global::java.util.function.Consumer.DIM.andThen(this, b);
			}
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class LoadIdMatcher : global::java.util.function.Predicate
		{
			private readonly string id;
			
			internal LoadIdMatcher(string b)
			{
				
				this.id = b;
			}
			
			public bool test(object b)
			{
				return global::com.draravan.jopt.member.unit.pnd.depot.node.NodeDepotBase.hasLoadId(this.id, (global::com.draravan.jopt.member.unit.pnd.load.ILoad)b);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate b)
			{
				return global::java.util.function.Predicate.DIM.and(this, b);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.DIM.negate(this);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate b)
			{
				return global::java.util.function.Predicate.DIM.or(this, b);
			}
		}
	}
}
