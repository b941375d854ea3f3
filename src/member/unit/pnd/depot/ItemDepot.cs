/*
 * Keeps an ordered list of items and lets subclasses decide how two items with the same id
 * combine. Items enter through add, which looks for a stored item with the same id through
 * getItem. A new id is appended, while an existing one is passed to mergeItem together with the
 * newcomer, and a present result takes the stored item's slot. After each add that changes the
 * list, the subclass hook postAdd runs, so subclasses can keep state derived from what was added.
 */
namespace com.draravan.jopt.member.unit.pnd.depot
{
	
	
	[global::IKVM.Attributes.Signature("<T::Lcom/draravan/jopt/member/unit/pnd/IPNDItem;>Ljava/lang/Object;")]
	[global::IKVM.Attributes.SourceFile(null)]
	public abstract class ItemDepot : global::java.lang.Object
	{
		/// <summary>
		/// Set only by the constructor and never changed afterwards, since there is no setter for
		/// it.
		/// </summary>
		private string depotId;
		
		/// <summary>
		/// Starts as an empty ArrayList and is replaced wholesale by setItems. getItems hands out
		/// this same list, so edits made through it bypass the id lookup, mergeItem and postAdd.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/List<TT;>;")]
		private global::java.util.List items;
		
		/// <summary>
		/// add calls this with the incoming item first and the stored item with the same id second.
		/// A present result replaces the stored item, while an empty one makes add return false and
		/// leave the list untouched.
		/// </summary>
		[global::IKVM.Attributes.Signature("(TT;TT;)Ljava/util/Optional<TT;>;")]
		public abstract global::java.util.Optional mergeItem(IPNDItem ipndi1, IPNDItem ipndi2);
		
		/// <summary>
		/// Runs after each add that changed the list, whether it appended or merged. setItems,
		/// remove and replace never call it.
		/// </summary>
		[global::IKVM.Attributes.Signature("(TT;)V")]
		public abstract void postAdd(IPNDItem ipndi);
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(TT;)Z")]
		public virtual bool add(IPNDItem ipndi)
		{
			if (ipndi == null)
			{
				return false;
			}
			global::com.draravan.jopt.member.unit.pnd.IPNDItem ipndItem;
			// Only the first stored item with this id counts; any later item with the same id is
			// ignored.
			if ((ipndItem = getItem(ipndi.getId())) == null)
			{
				getItems().add((object)ipndi);
				postAdd(ipndi);
				return true;
			}
			global::java.util.Optional merged;
			if ((merged = mergeItem(ipndi, ipndItem)).isPresent())
			{
				// The merged result takes the stored item's place in the list. postAdd receives the
				// incoming item rather than the merged one, so the flags reflect the item that was
				// just supplied.
				int index = getItems().indexOf((object)ipndItem);
				ipndItem = (global::com.draravan.jopt.member.unit.pnd.IPNDItem)merged.get();
				getItems().set(index, (object)ipndItem);
				postAdd(ipndi);
				return true;
			}
			return false;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;)TT;")]
		private global::com.draravan.jopt.member.unit.pnd.IPNDItem getItem(string b)
		{
			global::java.util.Optional optional;
			if ((optional = ((global::java.util.Collection)this.items).stream().filter((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.member.unit.pnd.depot.ItemDepot.ItemIdMatcher(b)).findFirst()).isPresent())
			{
				return (global::com.draravan.jopt.member.unit.pnd.IPNDItem)optional.get();
			}
			return null;
		}
		
		[global::IKVM.Attributes.Signature("()Ljava/util/List<TT;>;")]
		public virtual global::java.util.List getItems()
		{
			return this.items;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private)]
		private static bool hasId(string b, global::com.draravan.jopt.member.unit.pnd.IPNDItem c)
		{
			return c.getId().Equals((object)b);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ItemDepot(string str)
		{
			
			this.items = (global::java.util.List)new global::java.util.ArrayList();
			depotId = str;
		}
		
		[global::com.fasterxml.jackson.annotation.JsonProperty(value = "depotId")]
		public virtual string getDepotId()
		{
			return depotId;
		}
		
		/// <summary>
		/// Takes the list as given: items with duplicate ids are not merged and postAdd does not
		/// run.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Ljava/util/List<TT;>;)V")]
		public virtual void setItems(global::java.util.List l)
		{
			this.items = l;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<TT;>;)V")]
		public virtual void add(global::java.util.List l)
		{
			((global::java.lang.Iterable)l).forEach((global::java.util.function.Consumer)(object)new global::com.draravan.jopt.member.unit.pnd.depot.ItemDepot.ItemAdder(this));
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(TT;)Z")]
		public virtual bool remove(IPNDItem ipndi)
		{
			if (ipndi == null)
			{
				return false;
			}
			return getItems().remove((object)ipndi);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(TT;TT;)Z")]
		public virtual bool replace(IPNDItem ipndi1, IPNDItem ipndi2)
		{
			if (ipndi1 == null || ipndi2 == null)
			{
				return false;
			}
			if (ipndi1 == ipndi2)
			{
				return false;
			}
			int num = getItems().indexOf((object)ipndi1);
			bool replaced = false;
			if (num >= 0)
			{
				getItems().add(num, (object)ipndi2);
				getItems().remove((object)ipndi1);
				replaced = true;
			}
			return replaced;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;)Ljava/util/Optional<TT;>;")]
		public virtual global::java.util.Optional get(string str)
		{
			return global::java.util.Optional.ofNullable((object)getItem(str));
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ItemIdMatcher : global::java.util.function.Predicate
		{
			private readonly string id;
			
			internal ItemIdMatcher(string b)
			{
				
				this.id = b;
			}
			
			public bool test(object b)
			{
				return global::com.draravan.jopt.member.unit.pnd.depot.ItemDepot.hasId(this.id, (global::com.draravan.jopt.member.unit.pnd.IPNDItem)b);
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
		
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ItemAdder : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.member.unit.pnd.depot.ItemDepot depot;
			
			internal ItemAdder(global::com.draravan.jopt.member.unit.pnd.depot.ItemDepot b)
			{
				
				this.depot = b;
			}
			
			public void accept(object b)
			{
				this.depot.add((global::com.draravan.jopt.member.unit.pnd.IPNDItem)b);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer b)
			{
				return global::java.util.function.Consumer.DIM.andThen(this, b);
			}
		}
	}
}
