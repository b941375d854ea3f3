/*
 * Checks an algorithm's operator list against a fixed set of revision operator classes. It reports
 * an operator as missing, or as pointless when the input has nothing for it to act on, and
 * supplies the messages for both outcomes. The static constructor builds one shared instance of
 * every test before any object exists. The instance constructor hands the operator lookup, the
 * missing test and the positive-probability test to the ElementSelector base, then pairs nine
 * operator classes with element tests through RegisterPredicate. Seven element tests stream a List
 * of optimization elements, keep only INode elements, cast them and ask one node property with
 * anyMatch; the two cluster tests read only flags from the property provider's helper.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.framework.Ranking;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.revision.@operator;
using IKVM.Attributes;

namespace com.draravan.jopt.framework.OperatorPresence
{
    /// <summary>
    /// Declares no instance fields of its own. Every field below is static readonly and assigned
    /// once in the static constructor, so all instances, and any caller of JointVisitNodeTest,
    /// share the same predicate and function objects.
    /// </summary>
    public sealed class OperatorPresenceCheck : ElementSelector
    {
        /// <summary>
        /// Mapping step of HasJointVisitNodes, reached through JointVisitNodeMapper.
        /// JointVisitNodeElementFilter runs first in that stream and keeps only INode elements, so
        /// on that path the cast cannot fail. Called directly with a non-node element, it throws
        /// InvalidCastException.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static INode ToJointVisitNode(IOptimizationElement element)
        {
            return (INode) element;
        }
        
        /// <summary>
        /// Final step of HasJointVisitNodes, reached through JointVisitDurationNodeMatcher. The
        /// first node that answers true ends the anyMatch, and the joint-visit test then passes for
        /// the whole list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool UsesJointVisitDuration(INode node)
        {
            return node.isUseJointVisitDuration();
        }
        
        /// <summary>
        /// Backs PositiveProbabilityPredicate, which the constructor passes to the base as its
        /// third argument. The comparison is strict: a score of exactly 0 gives false, and any
        /// score above 0 gives true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool HasPositiveProbability(IOperator op)
        {
            if (op.getProbabilityScore() > 0)
            {
                return true;
            }
            
            return false;
        }
        
        /// <summary>
        /// Matches when the operator's runtime class is operatorClass itself or a superclass or
        /// interface of it, because isAssignableFrom is called on the operator's class. For
        /// example, an ExchangeOperator instance matches the ExchangeOperator class literal, but an
        /// operator of a subclass of operatorClass does not. IsOperatorMissing uses this test for
        /// its lookup step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool OperatorTypeMatchTest(global::java.lang.Class operatorClass, IOperator op)
        {
            return global::java.lang.Object.instancehelper_getClass(op).isAssignableFrom(operatorClass);
        }
        
        /// <summary>
        /// Returns true in two cases: no operator passes the class test, or the first operator that
        /// passes has a probability score of exactly zero. Trace with class A: an empty list gives
        /// true; [A score 0] gives true; [A score 0.3] gives false; [B, A score 0] gives true when
        /// B's class does not match. Reached through MissingOperatorTest, the second argument to
        /// the base constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsOperatorMissing(global::java.lang.Class operatorClass, global::java.util.List operators)
        {
            // noneMatch on an empty stream yields true, so an empty operator list reports every
            // registered class as missing.
            bool missing = ((global::java.util.Collection) operators).stream().noneMatch(new OperatorTypeMissingPredicate(operatorClass));
            if (!missing)
            {
                // get() finds a value here because noneMatch just returned false. That holds only
                // while OperatorTypeMatchTest applies the same comparison as
                // OperatorTypeMissingTest and the list is unchanged between the two streams;
                // otherwise get() throws NoSuchElementException. Only the first match is examined,
                // and later operators of a matching class are not read.
                IOperator found = (IOperator) ((global::java.util.Collection) operators).stream().filter(new OperatorTypeMatchPredicate(operatorClass)).findFirst().get();
                // Only an exact zero counts as missing. Any other score, including a negative one,
                // leaves the operator counted as present.
                if (found.getProbabilityScore() == 0)
                {
                    return true;
                }
                
                return false;
            }
            
            // At this point noneMatch returned true, so this always returns true.
            return missing;
        }
        
        /// <summary>
        /// Returns an Optional holding the first operator whose class passes
        /// OperatorTypeFilterTest, or an empty Optional when none passes. Because the filter uses
        /// the same comparison as IsOperatorMissing, both methods settle on the same operator for a
        /// given class and list. Reached through FindOperatorFunction, the first argument to the
        /// base constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static global::java.util.Optional FindOperator(global::java.lang.Class operatorClass, global::java.util.List operators, IEntityCostAssessor assessor)
        {
            return ((global::java.util.Collection) operators).stream().filter(new OperatorTypeFilter(operatorClass)).findFirst();
        }
        
        /// <summary>
        /// The answer comes from the property provider's helper alone, so it is the same for any
        /// element list, including an empty one. The constructor combines it with
        /// jointVisitNodeTest for ExchangeOperator, so that operator's test is true only when this
        /// flag is set and some node uses a joint visit duration.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsClusterInsertionUsed(global::java.util.List elements, IPropertyProvider propertyProvider)
        {
            return propertyProvider.getPropertyProviderHelper().isTryUsedClusterInsertion();
        }
        
        /// <summary>
        /// Filter step of HasJointVisitNodes. An `is` test never throws and yields false for null,
        /// so null elements and non-node elements are dropped before the cast in ToJointVisitNode.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsJointVisitElementNode(IOptimizationElement element)
        {
            return element is global::com.draravan.jopt.member.unit.node.INode;
        }
        
        /// <summary>
        /// Matcher for the flex-load test, paired with LoadTransferMutator. A node without a depot
        /// gives false; with a depot, the result is that depot's hasFlexLoad answer. The Optional
        /// content is cast to INodeDepot, so a depot of another type would throw
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool HasFlexLoadDepot(INode node)
        {
            global::java.util.Optional depot;
            // Assigning inside the condition calls getNodeDepot only once, so the presence check
            // and the get below read the same Optional.
            if ((depot = node.getNodeDepot()).isPresent())
            {
                return ((INodeDepot) depot.get()).hasFlexLoad();
            }
            
            return false;
        }
        
        /// <summary>
        /// Test used inside noneMatch in IsOperatorMissing. It must keep the same comparison as
        /// OperatorTypeMatchTest, or the get() that follows could throw when this test matches an
        /// operator that the match test rejects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool OperatorTypeMissingTest(global::java.lang.Class operatorClass, IOperator op)
        {
            return global::java.lang.Object.instancehelper_getClass(op).isAssignableFrom(operatorClass);
        }
        
        /// <summary>
        /// Like IsClusterInsertionUsed, reads only a helper flag, here isTryUsedCluster2Opt. The
        /// constructor ANDs it with jointVisitNodeTest for ReversalOperator, and BiPredicate.and
        /// skips the node stream whenever this flag is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsCluster2OptUsed(global::java.util.List elements, IPropertyProvider propertyProvider)
        {
            return propertyProvider.getPropertyProviderHelper().isTryUsedCluster2Opt();
        }
        
        /// <summary>
        /// Mapping step of HasFlexLoadNodes. FlexLoadNodeElementFilter has already dropped non-node
        /// elements, so the cast holds on that path.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static INode ToFlexLoadNode(IOptimizationElement element)
        {
            return (INode) element;
        }
        
        /// <summary>
        /// Matcher for the relation test, which the constructor pairs with TimeWindowOperator. One
        /// node with relations is enough for that test to pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool HasRelations(INode node)
        {
            return node.hasRelations();
        }
        
        /// <summary>
        /// Class test behind FindOperator. It uses the same isAssignableFrom direction as the other
        /// two operator tests; changing only one of them would let FindOperator and
        /// IsOperatorMissing disagree about which operator belongs to a class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool OperatorTypeFilterTest(global::java.lang.Class operatorClass, IOperator op)
        {
            return global::java.lang.Object.instancehelper_getClass(op).isAssignableFrom(operatorClass);
        }        

        /// <summary>
        /// Filters to INode, casts, then asks each node whether it uses a joint visit duration,
        /// stopping at the first yes. Trace: [non-node, node false, node true] drops the first,
        /// checks the second, and returns true at the third; an empty list or one with no nodes
        /// returns false. The result depends only on the elements; the property provider is not
        /// consulted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool HasJointVisitNodes(global::java.util.List elements, IPropertyProvider propertyProvider)
        {
            return ((global::java.util.Collection) elements).stream().filter(new JointVisitNodeElementFilter()).map(new JointVisitNodeMapper()).anyMatch(new JointVisitDurationNodeMatcher());
        }
        
        /// <summary>
        /// Filter step of HasFlexLoadNodes; drops null and non-node elements without throwing.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsFlexLoadElementNode(IOptimizationElement element)
        {
            return element is global::com.draravan.jopt.member.unit.node.INode;
        }
        
        /// <summary>
        /// Matcher for the pillar test, which the constructor registers for both PillarSwapOperator
        /// and ProbabilityAssigner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsPillarNode(INode node)
        {
            return node.isPillarNode();
        }
        
        /// <summary>
        /// True when at least one INode element has a depot whose hasFlexLoad is true. Elements
        /// that are not nodes, and nodes without a depot, never make it true; an empty list gives
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool HasFlexLoadNodes(global::java.util.List elements, IPropertyProvider propertyProvider)
        {
            return ((global::java.util.Collection) elements).stream().filter(new FlexLoadNodeElementFilter()).map(new FlexLoadNodeMapper()).anyMatch(new FlexLoadNodeMatcher());
        }
        
        /// <summary>
        /// Mapping step of HasRelationNodes; safe on that path because RelationNodeElementFilter
        /// runs first.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static INode ToRelationNode(IOptimizationElement element)
        {
            return (INode) element;
        }
        
        /// <summary>
        /// Matcher for the optional-node test, which the constructor pairs with
        /// OptionalElementMutator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsOptionalNode(INode node)
        {
            return node.isOptional();
        }
        
        /// <summary>
        /// True when any INode element reports hasRelations. An empty list, or a list without
        /// nodes, gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool HasRelationNodes(global::java.util.List elements, IPropertyProvider propertyProvider)
        {
            return ((global::java.util.Collection) elements).stream().filter(new RelationNodeElementFilter()).map(new RelationNodeMapper()).anyMatch(new RelationNodeMatcher());
        }
        
        /// <summary>
        /// Filter step of HasRelationNodes.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsRelationElementNode(IOptimizationElement element)
        {
            return element is global::com.draravan.jopt.member.unit.node.INode;
        }
        
        /// <summary>
        /// Importance must be strictly above 1. A node with importance 1 gives false and one with
        /// importance 2 gives true, so a list whose nodes all have importance 1 or less makes the
        /// ImportanceExchangeOperator test fail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsImportantNode(INode node)
        {
            if (node.getImportance() > 1)
            {
                return true;
            }
            
            return false;
        }
        
        /// <summary>
        /// True when any INode element is a pillar node. One shared instance of this test is
        /// registered for two operator classes, so both are judged by the same node property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool HasPillarNodes(global::java.util.List elements, IPropertyProvider propertyProvider)
        {
            return ((global::java.util.Collection) elements).stream().filter(new PillarNodeElementFilter()).map(new PillarNodeMapper()).anyMatch(new PillarNodeMatcher());
        }
        
        /// <summary>
        /// Mapping step of HasPillarNodes; the preceding filter guarantees an INode.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static INode ToPillarNode(IOptimizationElement element)
        {
            return (INode) element;
        }
        
        /// <summary>
        /// Matcher for the stay-node test, paired with StayOutMutationOperator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsStayNode(INode node)
        {
            return node.isStayNode();
        }
        
        /// <summary>
        /// True when any INode element reports isOptional; false for an empty list or a list
        /// without nodes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool HasOptionalNodes(global::java.util.List elements, IPropertyProvider propertyProvider)
        {
            return ((global::java.util.Collection) elements).stream().filter(new OptionalNodeElementFilter()).map(new OptionalNodeMapper()).anyMatch(new OptionalNodeMatcher());
        }
        
        /// <summary>
        /// Filter step of HasPillarNodes.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsPillarElementNode(IOptimizationElement element)
        {
            return element is global::com.draravan.jopt.member.unit.node.INode;
        }
        
        /// <summary>
        /// True when any INode element has importance above 1. Example: importances 0, 1, 3 give
        /// true at the third node; 1, 1 give false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool HasImportantNodes(global::java.util.List elements, IPropertyProvider propertyProvider)
        {
            return ((global::java.util.Collection) elements).stream().filter(new ImportantNodeElementFilter()).map(new ImportantNodeMapper()).anyMatch(new ImportantNodeMatcher());
        }
        
        /// <summary>
        /// Mapping step of HasOptionalNodes.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static INode ToOptionalNode(IOptimizationElement element)
        {
            return (INode) element;
        }
        
        /// <summary>
        /// True when any INode element reports isStayNode, stopping at the first one found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool HasStayNodes(global::java.util.List elements, IPropertyProvider propertyProvider)
        {
            return ((global::java.util.Collection) elements).stream().filter(new StayNodeElementFilter()).map(new StayNodeMapper()).anyMatch(new StayNodeMatcher());
        }
        
        /// <summary>
        /// Filter step of HasOptionalNodes.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsOptionalElementNode(IOptimizationElement element)
        {
            return element is global::com.draravan.jopt.member.unit.node.INode;
        }
        
        /// <summary>
        /// Mapping step of HasImportantNodes.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static INode ToImportantNode(IOptimizationElement element)
        {
            return (INode) element;
        }
        
        /// <summary>
        /// Filter step of HasImportantNodes.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsImportantElementNode(IOptimizationElement element)
        {
            return element is global::com.draravan.jopt.member.unit.node.INode;
        }
        
        /// <summary>
        /// Mapping step of HasStayNodes.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static INode ToStayNode(IOptimizationElement element)
        {
            return (INode) element;
        }
        
        /// <summary>
        /// Filter step of HasStayNodes; non-node elements never reach the cast in ToStayNode.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsStayElementNode(IOptimizationElement element)
        {
            return element is global::com.draravan.jopt.member.unit.node.INode;
        }
        
        /// <summary>
        /// C# runs the static constructor before the first instance is created, so the three static
        /// fields handed to the base here are already assigned. Each RegisterPredicate call then
        /// passes an operator class, obtained as a java.lang.Class through ClassLiteral, together
        /// with the BiPredicate that tests the element list for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OperatorPresenceCheck() : base(operatorFinder, missingOperatorTest, positiveProbabilityTest) 
        {
            // ImportanceExchangeOperator is tied to the check for nodes with importance above 1.
            base.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.@operator.c.b.ImportanceExchangeOperator>.Value, importantNodeTest);
            base.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.@operator.a.c.StayOutMutationOperator>.Value, stayNodeTest);
            base.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.@operator.a.c.OptionalElementMutator>.Value, optionalNodeTest);
            // PillarSwapOperator and ProbabilityAssigner both receive the same pillarNodeTest
            // instance, so a list without pillar nodes fails the test for both classes at once.
            base.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.@operator.a.e.PillarSwapOperator>.Value, pillarNodeTest);
            base.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.@operator.a.e.ProbabilityAssigner>.Value, pillarNodeTest);
            // TimeWindowOperator is tied to the check for nodes with relations.
            base.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.@operator.a.c.TimeWindowOperator>.Value, relationNodeTest);
            // LoadTransferMutator is tied to the check for nodes whose depot has flex load.
            base.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.@operator.a.c.LoadTransferMutator>.Value, flexLoadNodeTest);
            // BiPredicate.and yields true only when both the Cluster2Opt flag and the joint-visit
            // node check hold, and it evaluates the second only after the first is true.
            base.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.@operator.a.b.ReversalOperator>.Value, cluster2OptTest.and(jointVisitNodeTest));
            // Same shape as the ReversalOperator entry, but gated by the cluster-insertion flag
            // instead of the Cluster2Opt flag.
            base.RegisterPredicate(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.@operator.a.b.ExchangeOperator>.Value, clusterInsertionTest.and(jointVisitNodeTest));
        }
        
        /// <summary>Gets the missing-operator-class-failure message.</summary>
        /// <returns>the message</returns>
        public sealed override string GetTitle()
        {
            // The trailing colon and space are part of the returned text, so any text joined after
            // it follows directly.
            return "Found missing operator in algorithm: ";
        }
        
        /// <summary>Gets the no-missing-operator-class-failure message.</summary>
        /// <returns>the message</returns>
        public sealed override string GetEmptyListMessage()
        {
            // Has no trailing separator, unlike the title text.
            return "Found no missing operator in algorithm.";
        }
        
        /// <summary>Gets the pointless-operator-class-failure message.</summary>
        /// <returns>the message</returns>
        public sealed override string GetCategory()
        {
            // Like the title, ends with a colon and a space.
            return "Found pointless operator in algorithm: ";
        }
        
        /// <summary>Gets the no-pointless-operator-class-failure message.</summary>
        /// <returns>the message</returns>
        public sealed override string GetLegend()
        {
            // Ends with a full stop and no separator, matching the empty-list message.
            return "Found no pointless operator in algorithm.";
        }
        
        /// <summary>
        /// Three-argument function taking an operator class, an operator list and a cost assessor;
        /// it yields the Optional from FindOperator.
        /// </summary>
        private static readonly InstanceFactory operatorFinder;
        /// <summary>
        /// Takes an operator class and an operator list; true when the class is absent from the
        /// list or its first match has a zero score.
        /// </summary>
        private static readonly global::java.util.function.BiPredicate missingOperatorTest;
        /// <summary>
        /// True for an operator whose probability score is above zero.
        /// </summary>
        private static readonly global::java.util.function.Predicate positiveProbabilityTest;
        /// <summary>
        /// The node tests below each take an element list and a property provider; the seven node
        /// tests stream only the list.
        /// </summary>
        private static readonly global::java.util.function.BiPredicate stayNodeTest;
        private static readonly global::java.util.function.BiPredicate importantNodeTest;
        private static readonly global::java.util.function.BiPredicate optionalNodeTest;
        private static readonly global::java.util.function.BiPredicate pillarNodeTest;
        private static readonly global::java.util.function.BiPredicate relationNodeTest;
        private static readonly global::java.util.function.BiPredicate flexLoadNodeTest;
        private static readonly global::java.util.function.BiPredicate jointVisitNodeTest;
        /// <summary>
        /// The two cluster tests read only the property provider's helper flags.
        /// </summary>
        private static readonly global::java.util.function.BiPredicate cluster2OptTest;
        private static readonly global::java.util.function.BiPredicate clusterInsertionTest;
        
        /// <summary>
        /// Each field gets one instance, and none of these assignments reads another field, so
        /// their order makes no difference. The instances hold no state, so sharing them across all
        /// objects of this class is harmless.
        /// </summary>
        static OperatorPresenceCheck()
        {
            operatorFinder = new FindOperatorFunction();
            missingOperatorTest = new MissingOperatorTest();
            positiveProbabilityTest = new PositiveProbabilityPredicate();
            stayNodeTest = new StayNodeProviderTest();
            importantNodeTest = new ImportantNodeProviderTest();
            optionalNodeTest = new OptionalNodeProviderTest();
            pillarNodeTest = new PillarNodeProviderTest();
            relationNodeTest = new RelationNodeProviderTest();
            flexLoadNodeTest = new FlexLoadNodeProviderTest();
            jointVisitNodeTest = new JointVisitNodeProviderTest();
            cluster2OptTest = new Cluster2OptProviderTest();
            clusterInsertionTest = new ClusterInsertionProviderTest();
        }
        
        /// <summary>Gets the predicate that tests whether any node uses a joint visit duration.</summary>
        /// <returns>the predicate</returns>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static global::java.util.function.BiPredicate JointVisitNodeTest
        {
            // Returns the same JointVisitNodeProviderTest instance on every call. Its answer
            // depends only on the element list, so callers can combine it with other BiPredicates,
            // as the constructor does with the cluster flags.
            [HideFromJava]
            get
            {
                return jointVisitNodeTest;
            }
            
        }
        
        /// <summary>
        /// Predicate adapter that keeps only INode elements in the joint-visit stream; it holds no
        /// state.
        /// </summary>
        [SpecialName]
        private sealed class JointVisitNodeElementFilter : global::java.util.function.Predicate
        {
            internal JointVisitNodeElementFilter()
            {}
            
            /// <summary>
            /// The cast to IOptimizationElement throws InvalidCastException for a stream item of
            /// any other type; a null item passes the cast and is then rejected by the `is` test.
            /// </summary>
            public bool test(object element)
            {
                return OperatorPresenceCheck.IsJointVisitElementNode((global::com.draravan.jopt.member.unit.IOptimizationElement) element);
            }
            
            /// <summary>
            /// The three composition members delegate to the default methods of Java's Predicate,
            /// giving the usual short-circuit and, negation and short-circuit or.
            /// </summary>
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// Function adapter that turns each filtered element into an INode for the joint-visit
        /// matcher.
        /// </summary>
        [SpecialName]
        private sealed class JointVisitNodeMapper : global::java.util.function.Function
        {
            internal JointVisitNodeMapper()
            {}
            
            /// <summary>
            /// Relies on the filter before it; on an unfiltered stream, a non-node element makes
            /// the cast inside ToJointVisitNode throw.
            /// </summary>
            public object apply(object element)
            {
                return OperatorPresenceCheck.ToJointVisitNode((IOptimizationElement) element);
            }
            
            /// <summary>
            /// compose and andThen follow Java's Function defaults: compose applies before first,
            /// andThen applies after last.
            /// </summary>
            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
            
        }
        
        /// <summary>
        /// Predicate adapter that ends the joint-visit stream; anyMatch stops at its first true.
        /// </summary>
        [SpecialName]
        private sealed class JointVisitDurationNodeMatcher : global::java.util.function.Predicate
        {
            internal JointVisitDurationNodeMatcher()
            {}
            
            /// <summary>
            /// Casts to INode; the mapper before it has already produced that type.
            /// </summary>
            public bool test(object node)
            {
                return OperatorPresenceCheck.UsesJointVisitDuration((global::com.draravan.jopt.member.unit.node.INode) node);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// Predicate adapter that keeps only INode elements in the flex-load stream.
        /// </summary>
        [SpecialName]
        private sealed class FlexLoadNodeElementFilter : global::java.util.function.Predicate
        {
            internal FlexLoadNodeElementFilter()
            {}
            
            /// <summary>
            /// Delegates to IsFlexLoadElementNode, so null items are dropped rather than throwing.
            /// </summary>
            public bool test(object element)
            {
                return OperatorPresenceCheck.IsFlexLoadElementNode((global::com.draravan.jopt.member.unit.IOptimizationElement) element);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// Function adapter that casts filtered elements to INode for the flex-load matcher.
        /// </summary>
        [SpecialName]
        private sealed class FlexLoadNodeMapper : global::java.util.function.Function
        {
            internal FlexLoadNodeMapper()
            {}
            
            public object apply(object element)
            {
                return OperatorPresenceCheck.ToFlexLoadNode((global::com.draravan.jopt.member.unit.IOptimizationElement) element);
            }
            
            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
            
        }
        
        /// <summary>
        /// Predicate adapter that asks each node's depot about flex load; a node without a depot
        /// answers false.
        /// </summary>
        [SpecialName]
        private sealed class FlexLoadNodeMatcher : global::java.util.function.Predicate
        {
            internal FlexLoadNodeMatcher()
            {}
            
            public bool test(object node)
            {
                return OperatorPresenceCheck.HasFlexLoadDepot((global::com.draravan.jopt.member.unit.node.INode) node);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// Predicate adapter that keeps only INode elements in the relation stream.
        /// </summary>
        [SpecialName]
        private sealed class RelationNodeElementFilter : global::java.util.function.Predicate
        {
            internal RelationNodeElementFilter()
            {}
            
            public bool test(object element)
            {
                return OperatorPresenceCheck.IsRelationElementNode((global::com.draravan.jopt.member.unit.IOptimizationElement) element);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// Function adapter that casts filtered elements to INode for the relation matcher.
        /// </summary>
        [SpecialName]
        private sealed class RelationNodeMapper : global::java.util.function.Function
        {
            internal RelationNodeMapper()
            {}
            
            public object apply(object element)
            {
                return OperatorPresenceCheck.ToRelationNode((global::com.draravan.jopt.member.unit.IOptimizationElement) element);
            }
            
            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
            
        }
        
        /// <summary>
        /// Predicate adapter that asks each node whether it has relations.
        /// </summary>
        [SpecialName]
        private sealed class RelationNodeMatcher : global::java.util.function.Predicate
        {
            internal RelationNodeMatcher()
            {}
            
            public bool test(object node)
            {
                return OperatorPresenceCheck.HasRelations((global::com.draravan.jopt.member.unit.node.INode) node);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// Predicate adapter that keeps only INode elements in the pillar stream.
        /// </summary>
        [SpecialName]
        private sealed class PillarNodeElementFilter : global::java.util.function.Predicate
        {
            internal PillarNodeElementFilter()
            {}
            
            public bool test(object element)
            {
                return OperatorPresenceCheck.IsPillarElementNode((global::com.draravan.jopt.member.unit.IOptimizationElement) element);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// Function adapter that casts filtered elements to INode for the pillar matcher.
        /// </summary>
        [SpecialName]
        private sealed class PillarNodeMapper : global::java.util.function.Function
        {
            internal PillarNodeMapper()
            {}
            
            public object apply(object element)
            {
                return OperatorPresenceCheck.ToPillarNode((global::com.draravan.jopt.member.unit.IOptimizationElement) element);
            }
            
            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
            
        }
        
        /// <summary>
        /// Predicate adapter that asks each node whether it is a pillar node; the result feeds two
        /// registered operator classes.
        /// </summary>
        [SpecialName]
        private sealed class PillarNodeMatcher : global::java.util.function.Predicate
        {
            internal PillarNodeMatcher()
            {}
            
            public bool test(object node)
            {
                return OperatorPresenceCheck.IsPillarNode((global::com.draravan.jopt.member.unit.node.INode) node);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// Predicate adapter that keeps only INode elements in the optional-node stream.
        /// </summary>
        [SpecialName]
        private sealed class OptionalNodeElementFilter : global::java.util.function.Predicate
        {
            internal OptionalNodeElementFilter()
            {}
            
            public bool test(object element)
            {
                return OperatorPresenceCheck.IsOptionalElementNode((global::com.draravan.jopt.member.unit.IOptimizationElement) element);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// Function adapter that casts filtered elements to INode for the optional-node matcher.
        /// </summary>
        [SpecialName]
        private sealed class OptionalNodeMapper : global::java.util.function.Function
        {
            internal OptionalNodeMapper()
            {}
            
            public object apply(object element)
            {
                return OperatorPresenceCheck.ToOptionalNode((global::com.draravan.jopt.member.unit.IOptimizationElement) element);
            }
            
            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
            
        }
        
        /// <summary>
        /// Predicate adapter that asks each node whether it is optional.
        /// </summary>
        [SpecialName]
        private sealed class OptionalNodeMatcher : global::java.util.function.Predicate
        {
            internal OptionalNodeMatcher()
            {}
            
            public bool test(object node)
            {
                return OperatorPresenceCheck.IsOptionalNode((global::com.draravan.jopt.member.unit.node.INode) node);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// Predicate adapter that keeps only INode elements in the importance stream.
        /// </summary>
        [SpecialName]
        private sealed class ImportantNodeElementFilter : global::java.util.function.Predicate
        {
            internal ImportantNodeElementFilter()
            {}
            
            public bool test(object element)
            {
                return OperatorPresenceCheck.IsImportantElementNode((global::com.draravan.jopt.member.unit.IOptimizationElement) element);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// Function adapter that casts filtered elements to INode for the importance matcher.
        /// </summary>
        [SpecialName]
        private sealed class ImportantNodeMapper : global::java.util.function.Function
        {
            internal ImportantNodeMapper()
            {}
            
            public object apply(object element)
            {
                return OperatorPresenceCheck.ToImportantNode((global::com.draravan.jopt.member.unit.IOptimizationElement) element);
            }
            
            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
            
        }
        
        /// <summary>
        /// Predicate adapter that passes nodes with importance above 1.
        /// </summary>
        [SpecialName]
        private sealed class ImportantNodeMatcher : global::java.util.function.Predicate
        {
            internal ImportantNodeMatcher()
            {}
            
            public bool test(object node)
            {
                return OperatorPresenceCheck.IsImportantNode((global::com.draravan.jopt.member.unit.node.INode) node);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// Predicate adapter that keeps only INode elements in the stay-node stream.
        /// </summary>
        [SpecialName]
        private sealed class StayNodeElementFilter : global::java.util.function.Predicate
        {
            internal StayNodeElementFilter()
            {}
            
            public bool test(object element)
            {
                return OperatorPresenceCheck.IsStayElementNode((global::com.draravan.jopt.member.unit.IOptimizationElement) element);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// Function adapter that casts filtered elements to INode for the stay-node matcher.
        /// </summary>
        [SpecialName]
        private sealed class StayNodeMapper : global::java.util.function.Function
        {
            internal StayNodeMapper()
            {}
            
            public object apply(object element)
            {
                return OperatorPresenceCheck.ToStayNode((global::com.draravan.jopt.member.unit.IOptimizationElement) element);
            }
            
            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
            
        }
        
        /// <summary>
        /// Predicate adapter that asks each node whether it is a stay node.
        /// </summary>
        [SpecialName]
        private sealed class StayNodeMatcher : global::java.util.function.Predicate
        {
            internal StayNodeMatcher()
            {}
            
            public bool test(object node)
            {
                return OperatorPresenceCheck.IsStayNode((global::com.draravan.jopt.member.unit.node.INode) node);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// Captures the operator class once per IsOperatorMissing call, so noneMatch can test each
        /// operator in the list against it.
        /// </summary>
        [SpecialName]
        private sealed class OperatorTypeMissingPredicate : global::java.util.function.Predicate
        {
            internal OperatorTypeMissingPredicate(global::java.lang.Class operatorClass)
            {
                this.operatorClass = operatorClass;
            }
            
            /// <summary>
            /// Items that are not IOperator make the cast throw InvalidCastException, which ends
            /// the whole stream.
            /// </summary>
            public bool test(object op)
            {
                return OperatorPresenceCheck.OperatorTypeMissingTest(operatorClass, (global::com.draravan.jopt.revision.@operator.IOperator) op);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
            
            /// <summary>
            /// Set only in the constructor and never changed, so one instance gives the same
            /// answers for its whole life.
            /// </summary>
            private readonly global::java.lang.Class operatorClass;
            
        }
        
        /// <summary>
        /// Captures the operator class for the lookup step of IsOperatorMissing, which runs only
        /// after noneMatch has found a match.
        /// </summary>
        [SpecialName]
        private sealed class OperatorTypeMatchPredicate : global::java.util.function.Predicate
        {
            internal OperatorTypeMatchPredicate(global::java.lang.Class operatorClass)
            {
                this.operatorClass = operatorClass;
            }
            
            /// <summary>
            /// Applies the same comparison as OperatorTypeMissingPredicate.test; keeping the two
            /// aligned is what makes the get() in IsOperatorMissing succeed.
            /// </summary>
            public bool test(object op)
            {
                return OperatorPresenceCheck.OperatorTypeMatchTest(operatorClass, (global::com.draravan.jopt.revision.@operator.IOperator) op);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
            
            private readonly global::java.lang.Class operatorClass;
            
        }
        
        /// <summary>
        /// Captures the operator class for FindOperator's filter; a new instance is made on each
        /// FindOperator call.
        /// </summary>
        [SpecialName]
        private sealed class OperatorTypeFilter : global::java.util.function.Predicate
        {
            internal OperatorTypeFilter(global::java.lang.Class operatorClass)
            {
                this.operatorClass = operatorClass;
            }
            
            /// <summary>
            /// findFirst stops the stream at the first operator this accepts, so operators after it
            /// are never tested.
            /// </summary>
            public bool test(object op)
            {
                return OperatorPresenceCheck.OperatorTypeFilterTest(operatorClass, (global::com.draravan.jopt.revision.@operator.IOperator) op);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
            
            private readonly global::java.lang.Class operatorClass;
            
        }
        
        /// <summary>
        /// Adapter that unpacks three untyped arguments, casts them to Class, List and
        /// IEntityCostAssessor, and forwards them to FindOperator.
        /// </summary>
        [SpecialName]
        private sealed class FindOperatorFunction : InstanceFactory
        {
            internal FindOperatorFunction()
            {}
            
            /// <summary>
            /// Each argument is cast before the call, so an argument of the wrong type throws
            /// InvalidCastException before any stream starts.
            /// </summary>
            public object apply(object operatorClass, object operators, object assessor)
            {
                return OperatorPresenceCheck.FindOperator((global::java.lang.Class) operatorClass, (global::java.util.List) operators, (global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor) assessor);
            }
            
            /// <summary>
            /// Passes this function and after to InstanceFactory.hpb and returns whatever that call
            /// returns.
            /// </summary>
            [SpecialName]
            public InstanceFactory a(global::java.util.function.Function after)
            {
                return global::com.draravan.jopt.framework.Ranking.InstanceFactory.hpb(this, after);
            }
            
        }
        
        /// <summary>
        /// BiPredicate adapter over IsOperatorMissing, shared through the missingOperatorTest
        /// field.
        /// </summary>
        [SpecialName]
        private sealed class MissingOperatorTest : global::java.util.function.BiPredicate
        {
            internal MissingOperatorTest()
            {}
            
            /// <summary>
            /// The first argument must be a java.lang.Class and the second a java.util.List, or the
            /// casts throw.
            /// </summary>
            public bool test(object operatorClass, object operators)
            {
                return OperatorPresenceCheck.IsOperatorMissing((global::java.lang.Class) operatorClass, (global::java.util.List) operators);
            }
            
            /// <summary>
            /// and, negate and or follow Java's BiPredicate defaults, so combined tests
            /// short-circuit in the usual way.
            /// </summary>
            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// Predicate adapter over HasPositiveProbability; a zero score makes it reject the
        /// operator.
        /// </summary>
        [SpecialName]
        private sealed class PositiveProbabilityPredicate : global::java.util.function.Predicate
        {
            internal PositiveProbabilityPredicate()
            {}
            
            /// <summary>
            /// The single argument must be an IOperator, or the cast throws before any score is
            /// read.
            /// </summary>
            public bool test(object op)
            {
                return OperatorPresenceCheck.HasPositiveProbability((global::com.draravan.jopt.revision.@operator.IOperator) op);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// BiPredicate adapter over HasStayNodes, registered for StayOutMutationOperator.
        /// </summary>
        [SpecialName]
        private sealed class StayNodeProviderTest : global::java.util.function.BiPredicate
        {
            internal StayNodeProviderTest()
            {}
            
            /// <summary>
            /// Both arguments are cast first; the list is streamed, while the provider is only
            /// passed through.
            /// </summary>
            public bool test(object elements, object propertyProvider)
            {
                return OperatorPresenceCheck.HasStayNodes((global::java.util.List) elements, (global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) propertyProvider);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// BiPredicate adapter over HasImportantNodes, registered for ImportanceExchangeOperator.
        /// </summary>
        [SpecialName]
        private sealed class ImportantNodeProviderTest : global::java.util.function.BiPredicate
        {
            internal ImportantNodeProviderTest()
            {}
            
            public bool test(object elements, object propertyProvider)
            {
                return OperatorPresenceCheck.HasImportantNodes((global::java.util.List) elements, (global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) propertyProvider);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// BiPredicate adapter over HasOptionalNodes, registered for OptionalElementMutator.
        /// </summary>
        [SpecialName]
        private sealed class OptionalNodeProviderTest : global::java.util.function.BiPredicate
        {
            internal OptionalNodeProviderTest()
            {}
            
            public bool test(object elements, object propertyProvider)
            {
                return OperatorPresenceCheck.HasOptionalNodes((global::java.util.List) elements, (global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) propertyProvider);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// BiPredicate adapter over HasPillarNodes; its single instance is registered twice in the
        /// constructor.
        /// </summary>
        [SpecialName]
        private sealed class PillarNodeProviderTest : global::java.util.function.BiPredicate
        {
            internal PillarNodeProviderTest()
            {}
            
            public bool test(object elements, object propertyProvider)
            {
                return OperatorPresenceCheck.HasPillarNodes((global::java.util.List) elements, (global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) propertyProvider);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// BiPredicate adapter over HasRelationNodes, registered for TimeWindowOperator.
        /// </summary>
        [SpecialName]
        private sealed class RelationNodeProviderTest : global::java.util.function.BiPredicate
        {
            internal RelationNodeProviderTest()
            {}
            
            public bool test(object elements, object propertyProvider)
            {
                return OperatorPresenceCheck.HasRelationNodes((global::java.util.List) elements, (global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) propertyProvider);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// BiPredicate adapter over HasFlexLoadNodes, registered for LoadTransferMutator.
        /// </summary>
        [SpecialName]
        private sealed class FlexLoadNodeProviderTest : global::java.util.function.BiPredicate
        {
            internal FlexLoadNodeProviderTest()
            {}
            
            public bool test(object elements, object propertyProvider)
            {
                return OperatorPresenceCheck.HasFlexLoadNodes((global::java.util.List) elements, (global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) propertyProvider);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// BiPredicate adapter over HasJointVisitNodes. It never stands alone in a registration; it
        /// is the second operand of both cluster conjunctions and is also exposed through
        /// JointVisitNodeTest.
        /// </summary>
        [SpecialName]
        private sealed class JointVisitNodeProviderTest : global::java.util.function.BiPredicate
        {
            internal JointVisitNodeProviderTest()
            {}
            
            public bool test(object elements, object propertyProvider)
            {
                return OperatorPresenceCheck.HasJointVisitNodes((global::java.util.List) elements, (global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) propertyProvider);
            }
            
            /// <summary>
            /// This default and is what the constructor calls on the cluster tests, with this
            /// instance as the right-hand operand.
            /// </summary>
            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// BiPredicate adapter over IsCluster2OptUsed; the left-hand operand of the
        /// ReversalOperator conjunction.
        /// </summary>
        [SpecialName]
        private sealed class Cluster2OptProviderTest : global::java.util.function.BiPredicate
        {
            internal Cluster2OptProviderTest()
            {}
            
            /// <summary>
            /// Casts both arguments, but the outcome comes from the provider's helper flag alone.
            /// </summary>
            public bool test(object elements, object propertyProvider)
            {
                return OperatorPresenceCheck.IsCluster2OptUsed((global::java.util.List) elements, (global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) propertyProvider);
            }
            
            /// <summary>
            /// The constructor calls this and with jointVisitNodeTest, so the node stream runs only
            /// when the Cluster2Opt flag is set.
            /// </summary>
            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or(this, other);
            }
            
        }
        
        /// <summary>
        /// BiPredicate adapter over IsClusterInsertionUsed; the left-hand operand of the
        /// ExchangeOperator conjunction.
        /// </summary>
        [SpecialName]
        private sealed class ClusterInsertionProviderTest : global::java.util.function.BiPredicate
        {
            internal ClusterInsertionProviderTest()
            {}
            
            /// <summary>
            /// Casts both arguments, but the outcome comes from the provider's
            /// isTryUsedClusterInsertion flag alone.
            /// </summary>
            public bool test(object elements, object propertyProvider)
            {
                return OperatorPresenceCheck.IsClusterInsertionUsed((global::java.util.List) elements, (global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) propertyProvider);
            }
            
            /// <summary>
            /// The constructor calls this and with jointVisitNodeTest, so the node stream runs only
            /// when the cluster-insertion flag is set.
            /// </summary>
            [SpecialName]
            public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@and(this, other);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate negate()
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
            {
                return global::java.util.function.BiPredicate.__DefaultMethods.@or(this, other);
            }
            
        }
    }
}
