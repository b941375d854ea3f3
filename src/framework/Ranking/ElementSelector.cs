/*
 * Filters and supplements lists of optimization elements of a generic type. It uses a map from
 * each concrete element class to a test over the entity's elements and a property provider.
 * RankEntityElements and RankElements keep the candidates whose class test fails and that also
 * pass the constructor's element filter. CreateMissingElements walks the registered classes, keeps
 * those that both the missing-check and the class's own test accept, and asks the factory for a
 * new instance of each. The nested predicate and function classes carry each call's arguments into
 * these stream steps, and subclasses supply the texts the entity-based methods log at debug level.
 */
using ikvm.@internal;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit;

using org.apache.logging.log4j;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.framework.Ranking
{

	[Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;Lcom/draravan/jopt/framework/Ranking/IElementRanker<TT;>;")]
	public abstract class ElementSelector : Object, IElementRanker
	{
		/// <summary>
		/// Shared by every instance and created once in the static constructor.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Logger logger;

		/// <summary>
		/// Keyed by exact runtime class, because lookups use getClass, so a predicate registered
		/// for a base class is not found for a subclass instance. It is filled only through
		/// RegisterPredicate, and its entries are also the only candidates CreateMissingElements
		/// can create.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Map<Ljava/lang/Class<+TT;>;Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;>;")]
		private Map predicates;

		/// <summary>
		/// Called with a class key, the list of existing items and the assessor. An empty Optional
		/// means no instance could be made, which CreateFromEntry logs and turns into null.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Lcom/draravan/jopt/framework/Ranking/InstanceFactory<Ljava/lang/Class<+TT;>;Ljava/util/List<+TT;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<+TT;>;>;")]
		private InstanceFactory factory;

		/// <summary>
		/// Given a registered class and the existing items, decides whether that class is a
		/// candidate for creation. Only classes for which it returns true reach the property test
		/// and the factory.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/function/BiPredicate<Ljava/lang/Class<+TT;>;Ljava/util/List<+TT;>;>;")]
		private BiPredicate missingCheck;

		/// <summary>
		/// Applied after the class test in both ranking methods, so an element is kept only if it
		/// fails its class test and passes this filter.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/function/Predicate<-TT;>;")]
		private Predicate elementFilter;

		/// <summary>
		/// Used for any element whose class has no registered predicate. It always returns true, so
		/// IsRejected reports such elements as not rejected and the ranking methods drop them.
		/// </summary>
		[Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
		private static BiPredicate defaultPredicate;

		/// <summary>
		/// Prefix of the debug line CollectEntityElements writes when it created at least one
		/// element.
		/// </summary>
		[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
		public abstract string GetTitle();

		/// <summary>
		/// Debug text CollectEntityElements writes when nothing was created.
		/// </summary>
		[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
		public abstract string GetEmptyListMessage();

		/// <summary>
		/// Prefix of the debug line RankEntityElements writes when its result is not empty.
		/// </summary>
		[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
		public abstract string GetCategory();

		/// <summary>
		/// Debug text RankEntityElements writes when its result is empty; RankElements logs none of
		/// these four texts.
		/// </summary>
		[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
		public abstract string GetLegend();

		[MethodImpl(
			MethodImplOptions.NoInlining
		)]
		[SpecialName]
		protected internal static void Initialize()
		{
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(
			MethodImplOptions.NoInlining
		)]
		private static string DescribeItem(object item)
		{
			// Yields the simple class name plus a trailing space, so an item of class Foo becomes
			// "Foo " and a logged list of two such items reads [Foo , Foo ].
			return new StringBuilder().append(Object.instancehelper_getClass(item).getSimpleName()).append(" ").toString();
		}

		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		[MethodImpl(
			MethodImplOptions.NoInlining
		)]
		private bool IsRejected(List elements, IEntityCostAssessor assessor, object element)
		{
			// Looks up the predicate by the element's exact class, falling back to the always-true
			// default, and returns the negation of its result. For example, a registered test that
			// returns false for these elements makes this method return true, which keeps the
			// element in the ranking stream.
			if (!(predicates.getOrDefault(Object.instancehelper_getClass(element), defaultPredicate) as BiPredicate).test(elements, assessor.getPropertyProvider()))
			{
				return true;
			}
			return false;
		}

		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		[MethodImpl(
			MethodImplOptions.NoInlining
		)]
		private object CreateFromEntry(List elements, IEntityCostAssessor assessor, Map.Entry entry)
		{
			Optional optional;
			// The class key of the map entry tells the factory which type to build, and the
			// existing items and the assessor are passed on unchanged.
			if ((optional = factory.apply(entry.getKey(), elements, assessor) as Optional).isPresent())
			{
				return optional.get();
			}
			// Returning null here lets the stream continue; the null is removed by
			// NonNullPredicate in CreateMissingElements.
			logger.debug("Creation of missing class failed.");
			return null;
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool AcceptAll(List elements, IPropertyProvider provider)
		{
			return true;
		}

		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		[MethodImpl(
			MethodImplOptions.NoInlining
		)]
		private bool IsEntryApplicable(List elements, Map.Entry entry)
		{
			// Delegates to the constructor's missing-check with the entry's class and the existing
			// items. The entry's predicate value is not consulted here.
			return missingCheck.test(entry.getKey(), elements);
		}

		[Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<TT;>;)Ljava/util/List<TT;>;")]
		[MethodImpl(
			MethodImplOptions.NoInlining
		)]
		public List CreateMissingElements(IEntityCostAssessor ieca, List l1, List l2)
		{
			// The steps run in this order: missing-check on the existing items, then the class's
			// own test against the context elements and the assessor's property provider, then
			// creation, then removal of nulls left by failed creations. Since predicates is a
			// HashMap, the order of created items follows its iteration order, not registration
			// order. With no registered classes the result is an empty list.
			return (List)((Collection)predicates.entrySet()).stream().filter((Predicate)(object)new ElementSelector.EntryPredicate(this, l2)).filter((Predicate)(object)new ElementSelector.EntryPropertyPredicate(l1, ieca)).map((Function)(object)new ElementSelector.EntryMapper(this, l2, ieca)).filter((Predicate)(object)new ElementSelector.NonNullPredicate()).collect(Collectors.toList());
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(
			MethodImplOptions.NoInlining
		)]
		private static string DescribeElement(object element)
		{
			// Same format as DescribeItem ("Foo " for a Foo), used for the RankEntityElements log
			// line.
			return new StringBuilder().append(Object.instancehelper_getClass(element).getSimpleName()).append(" ").toString();
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(
			MethodImplOptions.NoInlining
		)]
		private static bool TestEntry(List elements, IEntityCostAssessor assessor, Map.Entry entry)
		{
			// Runs the entry's own registered predicate, never the default, with a property
			// provider fetched from the assessor on each call.
			return (entry.getValue() as BiPredicate).test(elements, assessor.getPropertyProvider());
		}

		[Signature("(Lcom/draravan/jopt/framework/Ranking/InstanceFactory<Ljava/lang/Class<+TT;>;Ljava/util/List<+TT;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<+TT;>;>;Ljava/util/function/BiPredicate<Ljava/lang/Class<+TT;>;Ljava/util/List<+TT;>;>;Ljava/util/function/Predicate<-TT;>;)V")]
		[MethodImpl(
			MethodImplOptions.NoInlining
		)]
		public ElementSelector(InstanceFactory instanceFactory, BiPredicate bp, Predicate p)
		{
			// The map starts empty, so until RegisterPredicate is called every element falls back
			// to the default predicate and CreateMissingElements has nothing to create.
			predicates = new HashMap();
			factory = instanceFactory;
			missingCheck = bp;
			elementFilter = p;
		}

		[Signature("(Ljava/lang/Class<+TT;>;Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;)V")]
		[MethodImpl(
			MethodImplOptions.NoInlining
		)]
		public void RegisterPredicate(java.lang.Class elementClass, BiPredicate bp)
		{
			// Map put replaces any earlier predicate for the same class, so the last registration
			// wins.
			predicates.put((object)elementClass, (object)bp);
		}

		[Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<TT;>;)Ljava/util/List<TT;>;")]
		[MethodImpl(
			MethodImplOptions.NoInlining
		)]
		public List RankEntityElements(IEntityCostAssessor ieca, IEntity ie, List l)
		{
			// The entity's own elements are the context passed to every class test in this call.
			List entityElements = ie.getAllEntityElements();
			List list;
			// Stream order of l is kept, so the result is the sub-list of l that fails its class
			// test and passes elementFilter.
			if ((list = (List)(l as Collection).stream().filter((Predicate)(object)new ElementSelector.EntityElementPredicate(this, entityElements, ieca)).filter(elementFilter).collect(Collectors.toList())).isEmpty())
			{
				logger.debug(GetLegend());
			}
			else
			{
				// Appends the list's string form to the category text. For example, with category
				// "X: " and two Foo elements, the line reads X: [Foo , Foo ].
				logger.debug(new StringBuilder().append(GetCategory()).append((list as Collection).stream().map((Function)(object)new ElementSelector.ElementDescriber()).collect(Collectors.toList())).toString());
			}
			return list;
		}

		[Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<TT;>;)Ljava/util/List<TT;>;")]
		[MethodImpl(
			MethodImplOptions.NoInlining
		)]
		public List RankElements(IEntityCostAssessor ieca, List l1, List l2)
		{
			// Same filtering as RankEntityElements, but the test context is the caller's l1
			// instead of an entity's elements, and nothing is logged.
			return (List)(l2 as Collection).stream().filter(new ElementSelector.ListElementPredicate(this, l1, ieca)).filter(elementFilter).collect(Collectors.toList());
		}

		[Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<TT;>;)Ljava/util/List<TT;>;")]
		[MethodImpl(
			MethodImplOptions.NoInlining
		)]
		public List CollectEntityElements(IEntityCostAssessor ieca, IEntity ie, List l)
		{
			List list;
			// The entity's elements are the context for the class tests, and l is the list of
			// existing items that the missing-check and the factory see.
			if ((list = CreateMissingElements(ieca, ie.getAllEntityElements(), l)).isEmpty())
			{
				logger.debug(GetEmptyListMessage());
			}
			else
			{
				logger.debug(new StringBuilder().append(GetTitle()).append((list as Collection).stream().map((Function)(object)new ElementSelector.ItemDescriber()).collect(Collectors.toList())).toString());
			}
			return list;
		}

		/// <summary>
		/// Carries the entity's elements and the assessor into the stream filter of
		/// RankEntityElements.
		/// </summary>
		[SpecialName]
		private sealed class EntityElementPredicate : Object, Predicate
		{
			private readonly ElementSelector selector;

			private readonly List elements;

			private readonly IEntityCostAssessor assessor;

			internal EntityElementPredicate(ElementSelector selector, List elements, IEntityCostAssessor assessor)
			{
				this.selector = selector;
				this.elements = elements;
				this.assessor = assessor;
			}

			public bool test(object item)
			{
				// Passes IsRejected straight through, so true here keeps the element.
				return selector.IsRejected(elements, assessor, item);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or(this, other);
			}
		}

		[SpecialName]
		private sealed class ElementDescriber : Object, Function
		{
			public object apply(object item)
			{
				return ElementSelector.DescribeElement(item);
			}

			[SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			[SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		[SpecialName]
		private sealed class ListElementPredicate : Object, Predicate
		{
			private readonly ElementSelector selector;

			private readonly List elements;

			private readonly IEntityCostAssessor assessor;

			internal ListElementPredicate(ElementSelector selector, List elements, IEntityCostAssessor assessor)
			{
				this.selector = selector;
				this.elements = elements;
				this.assessor = assessor;
			}

			public bool test(object item)
			{
				return selector.IsRejected(elements, assessor, item);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or(this, other);
			}
		}

		[SpecialName]
		private sealed class ItemDescriber : Object, Function
		{
			public object apply(object item)
			{
				return ElementSelector.DescribeItem(item);
			}

			[SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			[SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		[SpecialName]
		private sealed class EntryPredicate : Object, Predicate
		{
			private readonly ElementSelector selector;

			private readonly List elements;

			internal EntryPredicate(ElementSelector selector, List elements)
			{
				this.selector = selector;
				this.elements = elements;
			}

			public bool test(object item)
			{
				// The cast holds because this predicate is only applied to the entry set of
				// predicates.
				return selector.IsEntryApplicable(elements, (Map.Entry)item);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or(this, other);
			}
		}

		[SpecialName]
		private sealed class EntryPropertyPredicate : Object, Predicate
		{
			private readonly List elements;

			private readonly IEntityCostAssessor assessor;

			internal EntryPropertyPredicate(List elements, IEntityCostAssessor assessor)
			{
				this.elements = elements;
				this.assessor = assessor;
			}

			public bool test(object item)
			{
				return ElementSelector.TestEntry(elements, assessor, (Map.Entry)item);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or(this, other);
			}
		}

		[SpecialName]
		private sealed class EntryMapper : Object, Function
		{
			private readonly ElementSelector selector;

			private readonly List elements;

			private readonly IEntityCostAssessor assessor;

			internal EntryMapper(ElementSelector selector, List elements, IEntityCostAssessor assessor)
			{
				this.selector = selector;
				this.elements = elements;
				this.assessor = assessor;
			}

			public object apply(object item)
			{
				// May return null when the factory yields an empty Optional.
				return selector.CreateFromEntry(elements, assessor, (Map.Entry)item);
			}

			[SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			[SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		[SpecialName]
		private sealed class NonNullPredicate : Object, Predicate
		{
			public bool test(object item)
			{
				// Drops the nulls that failed creations leave in the stream.
				return Objects.nonNull(item);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or(this, other);
			}
		}

		[SpecialName]
		private sealed class AlwaysTruePredicate : Object, BiPredicate
		{
			public bool test(object elements, object provider)
			{
				// Always accepts, regardless of the list or provider passed in.
				return ElementSelector.AcceptAll((List)elements, (IPropertyProvider)provider);
			}

			[SpecialName]
			public BiPredicate and(BiPredicate other)
			{
				return BiPredicate.__DefaultMethods.@and(this, other);
			}

			[SpecialName]
			public BiPredicate negate()
			{
				return BiPredicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public BiPredicate or(BiPredicate other)
			{
				return BiPredicate.__DefaultMethods.@or(this, other);
			}
		}

		static ElementSelector()
		{
			// Runs once before first use, so logger and defaultPredicate are set before any
			// instance method can reach them.
			logger = LogManager.getLogger(ClassLiteral<ElementSelector>.Value);
			defaultPredicate = new ElementSelector.AlwaysTruePredicate();
		}
	}
}
