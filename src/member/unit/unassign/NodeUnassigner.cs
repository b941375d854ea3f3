/*
 * Takes optimization elements out of route planning and keeps a record of which elements are
 * currently unassigned. unassignNodes drops pillar-extendable elements from the request and widens
 * it with every node reachable through node-to-node relations, honouring each relation's mode. It
 * then flags each INode in the widened list unassigned, detaches its resource constraints and
 * relations, and adds subsequent slave nodes. Finally it records the result in myUnassignedNodes
 * and strips those elements from the routes of the given entities. The relation walk is static and
 * keeps its visited state in a caller-supplied set; the record list is the only per-instance
 * mutable state. Relations must be walked before they are detached, because the walk reads exactly
 * the relations that detaching removes.
 */
namespace com.draravan.jopt.member.unit.unassign
{
    /// <summary>
    /// Instances can be serialized both through java.io.Serializable and through ISerializable; the
    /// latter forwards to the Java-style field serialization, so the record list travels with the
    /// object either way.
    /// </summary>
    [global::IKVM.Attributes.SourceFile(null)]
    [global::IKVM.Attributes.Implements(new string[] {
        "com.draravan.jopt.member.unit.unassign.INodeUnassigner"})]
    [global::System.Serializable]
    public class NodeUnassigner : global::java.lang.Object, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
    {
        // Elements recorded as unassigned, in the order they were added. addUnassignedNodes stops
        // an element from being recorded again across calls, but duplicates inside a single
        // argument list are kept. Lookups by id scan this list linearly and report matches in this
        // order.
        [global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        private global::java.util.List myUnassignedNodes;
        
        // Fixed stream version for Java serialization; changing it makes previously serialized
        // instances unreadable.
        private const long serialVersionUID = 3306421025370709236L;
        
        // Same text as the reason attached to every filter reason that unassignNodes returns;
        // createRelationFilterReason writes the literal itself, so changing this constant alone
        // does not change the reasons produced.
        public const string RELATION_FILTER_REASON = "RELATIONSHIP REMOVAL";
        
        public const string NON_INJECTABLE_REASON = "NODE NON-INJECTABLE";
        
        // Named after the runtime class, so a subclass logs under its own name; the only messages
        // written are the debug lines in unassignNodes.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private global::org.apache.logging.log4j.Logger logger;
        

        // Starts with an empty record and a logger named after the runtime class, the same state
        // the parameterless constructor produces.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NodeUnassigner(global::com.draravan.jopt.framework.body.IOptimization io)
        {
            this.myUnassignedNodes = new global::java.util.ArrayList();
            this.logger = global::org.apache.logging.log4j.LogManager.getLogger(global::java.lang.Object.instancehelper_getClass((object)this));
        }

        // Records the elements of l that are not recorded yet. It does this by removing the
        // already-recorded ones from l itself, so the caller's list changes in place and
        // afterwards holds only the newly recorded elements. Example: record [A], l = [A, B]
        // leaves l = [B] and record [A, B]. Duplicates within l are not collapsed, and l must be a
        // modifiable list for removeAll to succeed.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
        public virtual void addUnassignedNodes(global::java.util.List l)
        {
            l.removeAll(this.myUnassignedNodes);
            this.myUnassignedNodes.addAll(l);
        }

        // Extends elements with the subsequent slave nodes of each INode in it that has any, then
        // removes duplicates. Only one level is followed: slaves of the added slaves are not
        // examined. When no element has slaves, the very same list object is returned untouched.
        // Otherwise slaves are appended to elements itself and a new distinct list is returned.
        // Example: [N1, N2] where N1 has slaves [S1, N2] grows to [N1, N2, S1, N2] and comes back
        // as [N1, N2, S1].
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        private static global::java.util.List createCorrectSubsequentNodes(global::java.util.List elements)
        {
            global::java.util.List nodesWithSlaves;
            // The nodes with slaves are collected into their own list first, so the forEach below
            // can append to elements without altering the stream it is walking.
            if ((nodesWithSlaves = (global::java.util.List)((global::java.util.Collection)elements).stream().filter(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.IsNodeElementFilter()).filter(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.HasSubsequentSlaveFilter()).collect(global::java.util.stream.Collectors.toList())).isEmpty())
                return elements;
            ((global::java.util.Collection)nodesWithSlaves).stream().forEach(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.SubsequentSlaveCollector(elements));
            // distinct keeps the first occurrence, so the original elements keep their positions
            // and slaves already present are not repeated.
            return (global::java.util.List)((global::java.util.Collection)elements).stream().distinct().collect(global::java.util.stream.Collectors.toList());
        }

        // Keeps stream values that are INode, so the slave lookup that follows can cast without
        // checking.
        private sealed class IsNodeElementFilter : global::java.util.function.Predicate
        {
            internal IsNodeElementFilter()
            {
            }

            public bool test(global::System.Object value)
            {
                return global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.isNodeElement((global::com.draravan.jopt.member.unit.IOptimizationElement)value);
            }

            /// <summary>
            /// Composition helpers delegating to Predicate's default implementations; the filter
            /// logic itself is only in test.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        // Keeps nodes whose subsequent slave list is non-empty; its test casts to INode, so in a
        // pipeline it must come after IsNodeElementFilter.
        private sealed class HasSubsequentSlaveFilter : global::java.util.function.Predicate
        {
            internal HasSubsequentSlaveFilter()
            {
            }

            public bool test(global::System.Object value)
            {
                return global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.hasSubsequentSlaveNodes((global::com.draravan.jopt.member.unit.IOptimizationElement)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        // Appends each visited node's slaves to the captured list; the list reference is shared,
        // so every accept grows the caller's elements list directly.
        private sealed class SubsequentSlaveCollector : global::java.util.function.Consumer
        {
            private readonly global::java.util.List elements;

            internal SubsequentSlaveCollector(global::java.util.List elements)
            {
                this.elements = elements;
            }

            public void accept(global::System.Object value)
            {
                global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.addSubsequentSlaveNodes(this.elements, (global::com.draravan.jopt.member.unit.IOptimizationElement)value);
            }

            /// <summary>
            /// Composition helper delegating to Consumer's default andThen.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
            }
        }

        // Depth-first walk of the node-to-node relation graph from in, adding each reachable node
        // to s and returning s itself. s doubles as the visited set: getUnvisitedRelatedNode
        // returns null for a neighbour already in s, which stops cycles. b decides whether each
        // relation's mode limits the direction of travel. The start node is not put into s up
        // front, so it ends up in s whenever any path leads back to it. Example: with only A
        // related to B, the first step gives s = {B}, and recursing into B adds A, giving {B, A}.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/node/INode;Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/INode;>;Z)Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        public static global::java.util.Set extractConnectedNodes(global::com.draravan.jopt.member.unit.node.INode @in, global::java.util.Set s, bool b)
        {
            int num = (int)(b ? 1 : 0);
            global::java.util.List node2NodeRelations;
            // A node without relations adds nothing, and s comes back exactly as passed in.
            if ((node2NodeRelations = @in.getNode2NodeRelations()).isEmpty())
                return s;
            // Neighbours are checked against s before any of them are added, so two relations to
            // the same unseen node both yield it and distinct keeps one. The nulls produced by
            // relations that are not followed or lead to visited nodes are filtered out before
            // distinct.
            global::java.util.List list = (global::java.util.List)((global::java.util.Collection)node2NodeRelations).stream().filter(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.RelatedToNodeFilter(@in)).map(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.RelationOtherNodeMapper(num != 0, @in, s)).filter(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.NonNullFilter()).distinct().collect(global::java.util.stream.Collectors.toList());
            // The new neighbours are marked visited before recursing, so the recursive calls below
            // do not rediscover them from each other.
            s.addAll(list);
            if (list.isEmpty())
                return s;
            // Each recursive call adds into the same s and returns it, so streaming those sets
            // only yields elements s already holds. This addAll therefore adds nothing new; the
            // real growth happens inside the recursion. Recursion depth grows with the longest
            // chain of newly found nodes.
            s.addAll((global::java.util.Collection)((global::java.util.Collection)list).stream().map(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.ConnectedNodesExpander(s, num != 0)).flatMap(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.SetToStreamMapper()).distinct().collect(global::java.util.stream.Collectors.toList()));
            return s;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static bool isNodeElement(global::com.draravan.jopt.member.unit.IOptimizationElement element)
        {
            // Type test behind IsNodeElementFilter in createCorrectSubsequentNodes.
            return element is global::com.draravan.jopt.member.unit.node.INode;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static bool hasSubsequentSlaveNodes(global::com.draravan.jopt.member.unit.IOptimizationElement element)
        {
            // Casts without checking, so it is only reached after an INode type test in the same
            // pipeline.
            if (!((global::com.draravan.jopt.member.unit.node.INode)element).getSubsequentSlaveNodes().isEmpty())
                return true;
            return false;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static void addSubsequentSlaveNodes(global::java.util.List elements, global::com.draravan.jopt.member.unit.IOptimizationElement element)
        {
            // Appends the slaves in the order getSubsequentSlaveNodes returns them; duplicates are
            // left for the caller's distinct step.
            elements.addAll(((global::com.draravan.jopt.member.unit.node.INode)element).getSubsequentSlaveNodes());
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static bool isNode(global::com.draravan.jopt.member.unit.IOptimizationElement element)
        {
            // The same type test as isNodeElement, used through NodeTypeFilter in
            // extractConnectedNodes over a list.
            return element is global::com.draravan.jopt.member.unit.node.INode;
        }

        // Keeps INode values so that NodeToElementCast, the next stage, can cast them.
        private sealed class NodeTypeFilter : global::java.util.function.Predicate
        {
            internal NodeTypeFilter()
            {
            }

            public bool test(global::System.Object value)
            {
                return global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.isNode((global::com.draravan.jopt.member.unit.IOptimizationElement)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static global::com.draravan.jopt.member.unit.node.INode toNode(global::com.draravan.jopt.member.unit.IOptimizationElement element)
        {
            // Unchecked cast that throws InvalidCastException for a non-node, so it is only
            // applied after NodeTypeFilter.
            return (global::com.draravan.jopt.member.unit.node.INode)element;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static bool isRelatedToNode(global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation relation)
        {
            // Reference identity, not equals, decides whether node is one end of the relation. A
            // relation that names two other nodes is dropped by this test even if it appears in
            // node's relation list.
            if ((object)relation.getMasterNode() == (object)node || (object)relation.getRelatedNode() == (object)node)
                return true;
            return false;
        }

        // Gives the other end of relation as seen from node, or null when the relation is not
        // followed or that end is already in foundNodes. With respectRelationMode false every
        // relation is followed. With it true, StrongInstance is followed both ways and
        // WeakInstance never. WeakToMaterInstance is followed only when node is the master,
        // travelling master to related. WeakToRelatedInstance is followed only when node is not
        // the master, travelling related to master. Any other mode is followed.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static global::com.draravan.jopt.member.unit.node.INode getUnvisitedRelatedNode(bool respectRelationMode, global::com.draravan.jopt.member.unit.node.INode node, global::java.util.Set foundNodes, global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation relation)
        {
            // Modes not matched by the checks below keep this default, so they are followed.
            bool follow = true;
            if (respectRelationMode)
            {
                global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode mode = relation.getRelationMode();
                if (mode.equals((object)global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode.StrongInstance))
                    follow = true;
                if (mode.equals((object)global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode.WeakInstance))
                    follow = false;
                if (mode.equals((object)global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode.WeakToMaterInstance))
                    follow = (object)relation.getMasterNode() == (object)node;
                if (mode.equals((object)global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode.WeakToRelatedInstance))
                    follow = (object)relation.getMasterNode() != (object)node;
            }
            if (!follow)
                return null;
            // node is expected to be one end of the relation, which RelatedToNodeFilter ensures;
            // the candidate is the related end when node is the master and the master end
            // otherwise. For a relation whose both ends are node, node itself is the candidate.
            if ((object)relation.getMasterNode() == (object)node)
            {
                // The visited check uses the set's equals and hashCode, while the end selection
                // above uses reference identity.
                if (!foundNodes.contains(relation.getRelatedNode()))
                    return relation.getRelatedNode();
                return null;
            }
            if (!foundNodes.contains(relation.getMasterNode()))
                return relation.getMasterNode();
            return null;
        }

        // Narrows each element to INode through toNode so the next stage can pass it to the
        // relation walk.
        private sealed class NodeToElementCast : global::java.util.function.Function
        {
            internal NodeToElementCast()
            {
            }

            public global::System.Object apply(global::System.Object value)
            {
                return (object)global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.toNode((global::com.draravan.jopt.member.unit.IOptimizationElement)value);
            }

            /// <summary>
            /// Composition helpers delegating to Function's default implementations.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }

        // Maps each start node to its own fresh set of reachable nodes, so every start node is
        // walked independently of the others, with the captured flag deciding whether relation
        // modes apply.
        private sealed class NewConnectedNodesMapper : global::java.util.function.Function
        {
            private readonly bool respectRelationMode;

            internal NewConnectedNodesMapper(bool respectRelationMode)
            {
                this.respectRelationMode = respectRelationMode;
            }

            public global::System.Object apply(global::System.Object value)
            {
                return (object)global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.extractConnectedNodesOfNode(this.respectRelationMode, (global::com.draravan.jopt.member.unit.node.INode)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }

        // Turns a set into a stream for flatMap; it serves both for the fresh per-node sets and
        // for the shared visited set returned by the recursion.
        private sealed class SetToStreamMapper : global::java.util.function.Function
        {
            internal SetToStreamMapper()
            {
            }

            public global::System.Object apply(global::System.Object value)
            {
                return (object)((global::java.util.Collection)(global::java.util.Set)value).stream();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }

        // Drops nodes found in the captured list through List.contains, an equals-based linear
        // search. extractConnectedNodes over a list uses it to remove the starting elements,
        // including start nodes reached back through cycles.
        private sealed class NotInListFilter : global::java.util.function.Predicate
        {
            private readonly global::java.util.List elements;

            internal NotInListFilter(global::java.util.List elements)
            {
                this.elements = elements;
            }

            public bool test(global::System.Object value)
            {
                return global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.isNotContained(this.elements, (global::com.draravan.jopt.member.unit.node.INode)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        // Recursion step: continues the walk from node into the shared foundNodes set and returns
        // that same set rather than a copy.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static global::java.util.Set extractConnectedNodesInto(global::java.util.Set foundNodes, bool respectRelationMode, global::com.draravan.jopt.member.unit.node.INode node)
        {
            int num = (int)(respectRelationMode ? 1 : 0);
            return global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.extractConnectedNodes(node, foundNodes, num != 0);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static global::java.util.Set extractConnectedNodesOfNode(bool respectRelationMode, global::com.draravan.jopt.member.unit.node.INode node)
        {
            int num = (int)(respectRelationMode ? 1 : 0);
            // A new LinkedHashSet per start node keeps discovery order and shares no visited state
            // with any other start node.
            return global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.extractConnectedNodes(node, (global::java.util.Set)new global::java.util.LinkedHashSet(), num != 0);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static bool isNotContained(global::java.util.List elements, global::com.draravan.jopt.member.unit.node.INode node)
        {
            // Linear equals-based search, run once per candidate node in the final filter of
            // extractConnectedNodes.
            if (!elements.contains(node))
                return true;
            return false;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static bool matchesFirstNodeId(string id, global::com.draravan.jopt.member.unit.IOptimizationElement element)
        {
            // Case-insensitive id comparison; as with Java's equalsIgnoreCase, a null search id
            // matches nothing.
            return global::java.lang.String.instancehelper_equalsIgnoreCase(element.getId(), id);
        }

        // Keeps only relations that have the captured node at either end, compared by reference.
        private sealed class RelatedToNodeFilter : global::java.util.function.Predicate
        {
            private readonly global::com.draravan.jopt.member.unit.node.INode node;

            internal RelatedToNodeFilter(global::com.draravan.jopt.member.unit.node.INode node)
            {
                this.node = node;
            }

            public bool test(global::System.Object value)
            {
                return global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.isRelatedToNode(this.node, (global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        // Captures the live visited set, not a snapshot, so the visited check sees whatever the
        // set holds when the stream is consumed; in extractConnectedNodes that is before the new
        // neighbours are added.
        private sealed class RelationOtherNodeMapper : global::java.util.function.Function
        {
            private readonly bool respectRelationMode;
            private readonly global::com.draravan.jopt.member.unit.node.INode node;
            private readonly global::java.util.Set foundNodes;

            internal RelationOtherNodeMapper(bool respectRelationMode, global::com.draravan.jopt.member.unit.node.INode node, global::java.util.Set foundNodes)
            {
                this.respectRelationMode = respectRelationMode;
                this.node = node;
                this.foundNodes = foundNodes;
            }

            public global::System.Object apply(global::System.Object value)
            {
                return (object)global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.getUnvisitedRelatedNode(this.respectRelationMode, this.node, this.foundNodes, (global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }

        // Removes the nulls that getUnvisitedRelatedNode returns for skipped or already-visited
        // relations, so distinct and the later addAll only see real nodes.
        private sealed class NonNullFilter : global::java.util.function.Predicate
        {
            internal NonNullFilter()
            {
            }

            public bool test(global::System.Object value)
            {
                return global::java.util.Objects.nonNull((global::com.draravan.jopt.member.unit.node.INode)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        // Recurses from each newly found node into the shared set; apply both fills that set and
        // returns it.
        private sealed class ConnectedNodesExpander : global::java.util.function.Function
        {
            private readonly global::java.util.Set foundNodes;
            private readonly bool respectRelationMode;

            internal ConnectedNodesExpander(global::java.util.Set foundNodes, bool respectRelationMode)
            {
                this.foundNodes = foundNodes;
                this.respectRelationMode = respectRelationMode;
            }

            public global::System.Object apply(global::System.Object value)
            {
                return (object)global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.extractConnectedNodesInto(this.foundNodes, this.respectRelationMode, (global::com.draravan.jopt.member.unit.node.INode)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }

        // Matches recorded elements by id ignoring case; getUnassignedNodesById collects every
        // match rather than stopping at the first.
        private sealed class NodeIdFilter : global::java.util.function.Predicate
        {
            private readonly string id;

            internal NodeIdFilter(string id)
            {
                this.id = id;
            }

            public bool test(global::System.Object value)
            {
                return global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.matchesNodeId(this.id, (global::com.draravan.jopt.member.unit.IOptimizationElement)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        // The same case-insensitive comparison as matchesFirstNodeId, used for the all-matches
        // lookup.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static bool matchesNodeId(string id, global::com.draravan.jopt.member.unit.IOptimizationElement element)
        {
            return global::java.lang.String.instancehelper_equalsIgnoreCase(element.getId(), id);
        }

        // Elements implementing IPillarExtendableNode are kept out of unassignment by
        // unassignNodes; every other element, node or not, passes.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static bool isNotPillarExtendable(global::com.draravan.jopt.member.unit.IOptimizationElement element)
        {
            if (!(element is global::com.draravan.jopt.member.unit.node.@event.IPillarExtendableNode))
                return true;
            return false;
        }

        // Supplies node ids for the debug message listing connected nodes.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static global::System.String getNodeId(global::com.draravan.jopt.member.unit.node.INode node)
        {
            return node.getId();
        }

        // Builds the reason reported for a node pulled in only through relations: reason text
        // RELATIONSHIP REMOVAL, the node as its element, and a quotient of 1.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static global::com.draravan.jopt.member.unit.filter.auto.reason.INodeFilterReason createRelationFilterReason(global::com.draravan.jopt.member.unit.node.INode node)
        {
            global::com.draravan.jopt.member.unit.filter.auto.reason.NodeFilterReason nodeRemovalFilterReason;
            ((global::com.draravan.jopt.member.unit.filter.auto.reason.INodeFilterReason)(nodeRemovalFilterReason = new global::com.draravan.jopt.member.unit.filter.auto.reason.NodeFilterReason("RELATIONSHIP REMOVAL", (global::com.draravan.jopt.member.unit.IOptimizationElement)node))).setQuotient(1f);
            return (global::com.draravan.jopt.member.unit.filter.auto.reason.INodeFilterReason)nodeRemovalFilterReason;
        }

        // Supplies element ids for the debug message written when no connected nodes are found.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static global::System.String getElementId(global::com.draravan.jopt.member.unit.IOptimizationElement element)
        {
            return element.getId();
        }

        // Same initial state as the other constructor: an empty record and a logger named after
        // the runtime class.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NodeUnassigner()
        {
            this.myUnassignedNodes = new global::java.util.ArrayList();
            this.logger = global::org.apache.logging.log4j.LogManager.getLogger(global::java.lang.Object.instancehelper_getClass((object)this));
        }

        // First recorded element, in insertion order, whose id equals str ignoring case; an empty
        // Optional when nothing matches or str is null. findFirst stops the scan at the first
        // match.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        public virtual global::java.util.Optional getUnassignedFirstNodeById(string str)
        {
            return ((global::java.util.Collection)myUnassignedNodes).stream().filter(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.FirstNodeIdFilter(str)).findFirst();
        }

        // Unassigns the elements of l2 and removes them from every route of the entities in l1. It
        // returns one filter reason per node added only because it is related to a requested node;
        // requested nodes and added slaves get none. An empty list comes back when nothing was
        // added through relations. Null for either list throws IllegalStateException. Example:
        // requesting [A], where A has a StrongInstance relation to B, returns one reason for B,
        // and both A and B are unassigned and removed from routes.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/reason/INodeFilterReason;>;")]
        public virtual global::java.util.List unassignNodes(global::java.util.List l1, global::java.util.List l2)
        {
            if (l1 == null)
            {
                global::System.String message = "Entities can not be null.";
                global::java.lang.Throwable.__suppressFillInStackTrace();
                throw new global::java.lang.IllegalStateException(message);
            }
            if (l2 == null)
            {
                global::System.String message = "Node to be unassigned can not be null.";
                global::java.lang.Throwable.__suppressFillInStackTrace();
                throw new global::java.lang.IllegalStateException(message);
            }
            global::java.util.List list;
            {
                // Pillar-extendable elements are dropped first, so they are neither unassigned nor
                // used as starting points of the relation walk; duplicate requests collapse here.
                list = (global::java.util.List)((global::java.util.Collection)l2).stream().filter(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.NotPillarExtendableFilter()).distinct().collect(global::java.util.stream.Collectors.toList());
                // Relations are walked here, with relation modes honoured and before the loops
                // below detach them; the result leaves out the requested elements themselves.
                global::java.util.List connectedNodes = global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.extractConnectedNodes(list, true);
                global::java.util.List list2 = (global::java.util.List)new global::java.util.ArrayList();
                if (!connectedNodes.isEmpty())
                {
                    // The id list and message text are built whenever this branch runs, whether or
                    // not debug output is enabled.
                    this.logger.debug((global::System.Object)(new global::java.lang.StringBuilder().append("Found connected nodes: ").append((global::System.Object)((global::java.util.Collection)connectedNodes).stream().map(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.NodeIdMapper()).collect(global::java.util.stream.Collectors.toList())).toString()));
                    // Reasons are created only for the connected nodes, before those nodes are
                    // merged into list.
                    list2 = (global::java.util.List)((global::java.util.Collection)connectedNodes).stream().map(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.NodeToFilterReasonMapper()).collect(global::java.util.stream.Collectors.toList());
                    // Requested elements keep the front positions and connected nodes follow;
                    // distinct guards against any overlap between the two.
                    list = (global::java.util.List)global::java.util.stream.Stream.concat(((global::java.util.Collection)list).stream(), ((global::java.util.Collection)connectedNodes).stream()).distinct().collect(global::java.util.stream.Collectors.toList());
                }
                else
                    this.logger.debug((global::System.Object)(new global::java.lang.StringBuilder().append("No connected nodes are found for: ").append((global::System.Object)((global::java.util.Collection)list).stream().map(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.ElementIdMapper()).collect(global::java.util.stream.Collectors.toList())).toString()));
                // First pass: each INode in the widened list has its resource constraints detached
                // and is flagged unassigned. Elements that are not INode stay in list and are
                // still removed from routes later, but are skipped here.
                global::java.util.Iterator iterator = list.iterator();
                while (true)
                {
                    if (!iterator.hasNext())
                        break;
                    global::com.draravan.jopt.member.unit.IOptimizationElement element;
                    if ((element = (global::com.draravan.jopt.member.unit.IOptimizationElement)iterator.next()) is global::com.draravan.jopt.member.unit.node.INode)
                    {
                        ((global::com.draravan.jopt.member.unit.node.INode)element).detachResourceConstraints();
                        ((global::com.draravan.jopt.member.unit.node.INode)element).setUnassigned(true);
                    }
                }
                // Second pass: relations are detached only after every node in list has been
                // flagged unassigned, and after the walk above has already read those relations.
                iterator = list.iterator();
                while (true)
                {
                    if (!iterator.hasNext())
                        break;
                    global::com.draravan.jopt.member.unit.IOptimizationElement element;
                    if ((element = (global::com.draravan.jopt.member.unit.IOptimizationElement)iterator.next()) is global::com.draravan.jopt.member.unit.node.INode)
                        ((global::com.draravan.jopt.member.unit.node.INode)element).detachNodeRelations();
                }
                // Slave nodes join the list only now, so slaves that were not already in it are
                // not flagged unassigned or detached by the passes above; they are only recorded
                // and removed from routes.
                list = createCorrectSubsequentNodes(list);
                // After this call list holds only elements that were not recorded before, because
                // addUnassignedNodes removes the others from it in place; the route cleanup below
                // works on that reduced list.
                addUnassignedNodes(list);
                // Every route of every entity is examined, not only routes already known to hold
                // one of the elements.
                iterator = l1.iterator();
                while (true)
                {
                    if (!iterator.hasNext())
                        break;
                    global::com.draravan.jopt.member.bucket.entity.IEntity entity;
                    global::java.util.Iterator it = (entity = (global::com.draravan.jopt.member.bucket.entity.IEntity)iterator.next()).getRoutes().iterator();
                    while (true)
                    {
                        if (!it.hasNext())
                            break;
                        global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
                        // Only routes sharing at least one element with list are edited, and then
                        // both the route and its entity are flagged unassessed.
                        if (!global::java.util.Collections.disjoint((global::java.util.Collection)(route = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)it.next()).getRouteOptimizableElementsIncludingSubsequentNodes(), (global::java.util.Collection)list))
                        {
                            route.removeAllFromOptimizableElementsInlcudingSubsequentNodes(list);
                            entity.setIsUnassessed(true);
                            route.setIsUnassessed(true);
                        }
                        // Pillars are removed from the collection that getRoutePillars returns, so
                        // the removal reaches the route only if that is the route's own
                        // collection.
                        if (route.hasRoutePillars() && !global::java.util.Collections.disjoint((global::java.util.Collection)route.getRoutePillars(), (global::java.util.Collection)list))
                        {
                            route.getRoutePillars().removeAll(list);
                            entity.setIsUnassessed(true);
                            route.setIsUnassessed(true);
                        }
                        // A start being unassigned is replaced by the route's current visiting
                        // resource; the reference check skips this when the start already is that
                        // resource.
                        if (route.getRouteStart() != route.getCurrentVisitingResource() && list.contains(route.getRouteStart()))
                            route.setRouteStart(route.getCurrentVisitingResource());
                        // Same rule for the route termination: an unassigned termination falls
                        // back to the current visiting resource.
                        if (route.getRouteTermination() != route.getCurrentVisitingResource() && list.contains(route.getRouteTermination()))
                            route.setRouteTermination(route.getCurrentVisitingResource());
                    }
                }
                // Reasons cover relation-added nodes only; the unassigned elements themselves are
                // found in the record kept by this instance.
                return (global::java.util.List)list2;
            }
        }

        // For every INode in l, collects the nodes reachable through node-to-node relations,
        // merges them without duplicates in discovery order and removes every member of l.
        // Non-node elements are ignored. Each start node is walked with its own visited set, so
        // overlapping neighbourhoods are walked again per start node but reported once. Example: l
        // = [A, C] with A related to B and C related to B; each walk yields the set {A, B, C}, and
        // after removing A and C the result is [B].
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Z)Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        public static global::java.util.List extractConnectedNodes(global::java.util.List l, bool b)
        {
            int num = (int)(b ? 1 : 0);
            return (global::java.util.List)((global::java.util.Collection)l).stream().filter(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.NodeTypeFilter()).map(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.NodeToElementCast()).map(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.NewConnectedNodesMapper(num != 0)).flatMap(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.SetToStreamMapper()).distinct().filter(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.NotInListFilter(l)).collect(global::java.util.stream.Collectors.toList());
        }

        // Removes every occurrence of each element of l from the record and returns true when
        // anything was removed. The nodes' own unassigned flags and detached relations are left as
        // they are.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Z")]
        public virtual bool removeUnassignedNodes(global::java.util.List l)
        {
            return this.myUnassignedNodes.removeAll(l);
        }

        // All recorded elements whose id equals str ignoring case, in insertion order, as a new
        // list that is empty when nothing matches.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        public virtual global::java.util.List getUnassignedNodesById(string str)
        {
            return (global::java.util.List)((global::java.util.Collection)myUnassignedNodes).stream().filter(new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.NodeIdFilter(str)).collect(global::java.util.stream.Collectors.toList());
        }

        // Case-insensitive id match behind getUnassignedFirstNodeById, where findFirst stops at
        // the first element that passes.
        private sealed class FirstNodeIdFilter : global::java.util.function.Predicate
        {
            private readonly string id;

            internal FirstNodeIdFilter(string id)
            {
                this.id = id;
            }

            public bool test(global::System.Object value)
            {
                return global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.matchesFirstNodeId(this.id, (global::com.draravan.jopt.member.unit.IOptimizationElement)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        // Size of the record, counting any duplicates that were recorded together in one call.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual int getUnassignedNodesCount()
        {
            return this.myUnassignedNodes.size();
        }

        // Returns a copy of the record, so callers can change the returned list without affecting
        // it; the elements themselves are shared, not copied.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        public virtual global::java.util.List getUnassignedNodes()
        {
            global::java.util.ArrayList.__clinit();
            return (global::java.util.List)new global::java.util.ArrayList((global::java.util.Collection)myUnassignedNodes);
        }

        // Forgets all recorded elements; the elements' unassigned flags, detached constraints and
        // relations are not reset.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void cleanUnassignedNodeList()
        {
            this.myUnassignedNodes.clear();
        }

        // Removes only the first equal occurrence of ioe and returns false when it is not
        // recorded.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool removeUnassignedNode(global::com.draravan.jopt.member.unit.IOptimizationElement ioe)
        {
            return this.myUnassignedNodes.@remove((global::System.Object)ioe);
        }

        // True while at least one element is recorded.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool hasUnassignedNodes()
        {
            if (!this.myUnassignedNodes.isEmpty())
                return true;
            return false;
        }

        // Lets an instance be passed where the Java Serializable interface type is expected, by
        // wrapping the same reference rather than a copy.
        [global::IKVM.Attributes.HideFromJava]
        public static implicit operator global::java.io.Serializable(NodeUnassigner b)
        {
            global::java.io.Serializable serializable;
            serializable.__ref = (global::java.lang.Object)b;
            return serializable;
        }

        // Writes the object's fields, including the record list, into info using the Java-style
        // serialization routine.
        [global::System.Security.SecurityCritical]
        [global::IKVM.Attributes.HideFromJava]
        protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ikvm.@internal.Serialization.writeObject((global::System.Object)this, info);
        }

        // The explicit interface member forwards to the protected virtual method, so a subclass
        // can override what gets written.
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            this.GetObjectData(info, context);
        }

        // Deserialization constructor: the fields are restored by readObject from info rather than
        // set by the initialization the other constructors perform.
        [global::IKVM.Attributes.HideFromJava]
        protected NodeUnassigner(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ikvm.@internal.Serialization.readObject((global::System.Object)this, info);
        }
        
        // First filter in unassignNodes; keeps every element that does not implement
        // IPillarExtendableNode.
        private sealed class NotPillarExtendableFilter : global::java.util.function.Predicate
        {
            internal NotPillarExtendableFilter()
            {
            }

            public bool test(global::System.Object value)
            {
                return global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.isNotPillarExtendable((global::com.draravan.jopt.member.unit.IOptimizationElement)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        // Maps connected nodes to their ids for the debug message that lists them.
        private sealed class NodeIdMapper : global::java.util.function.Function
        {
            internal NodeIdMapper()
            {
            }

            public global::System.Object apply(global::System.Object value)
            {
                return (object)global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.getNodeId((global::com.draravan.jopt.member.unit.node.INode)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }

        // Creates one new relation filter reason object per connected node; these form the list
        // unassignNodes returns.
        private sealed class NodeToFilterReasonMapper : global::java.util.function.Function
        {
            internal NodeToFilterReasonMapper()
            {
            }

            public global::System.Object apply(global::System.Object value)
            {
                return (object)global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.createRelationFilterReason((global::com.draravan.jopt.member.unit.node.INode)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }

        // Maps requested elements, nodes or not, to their ids for the message written when no
        // connected nodes are found.
        private sealed class ElementIdMapper : global::java.util.function.Function
        {
            internal ElementIdMapper()
            {
            }

            public global::System.Object apply(global::System.Object value)
            {
                return (object)global::com.draravan.jopt.member.unit.unassign.NodeUnassigner.getElementId((global::com.draravan.jopt.member.unit.IOptimizationElement)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
    }
}
