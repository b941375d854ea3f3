/*
 * Reassigns resources and nodes into one entity, then hands the entity to a plausibility repair
 * step whose Optional result is returned. FindReassignEntity, the only public method, streams a
 * status message listing the ids in each group. It then feeds every resource to a RouteSeeder and
 * every node to a ReassignPointFinder, using small Consumer classes that call back into private
 * methods of the owning instance. The remaining nested classes implement java.util.function
 * Function and Consumer by hand: they supply the id mapping for the messages and the composition
 * methods those interfaces require.
 */
namespace com.draravan.jopt.framework.firstentitycreation.reassign
{
	public sealed class NodeReassigner
        : global::java.lang.Object
	{
		/// <summary>
		/// The constructor creates this finder, the seeder and the fixer, and they are never
		/// replaced, so every call on one instance shares the same three objects.
		/// </summary>
		private global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder reassignPointFinder;

		private global::com.draravan.jopt.framework.firstentitycreation.reassign.RouteSeeder routeSeeder;

		private global::com.draravan.jopt.framework.inputplausibility.IEntityFixer entityFixer;

		public NodeReassigner()
        {
			this.reassignPointFinder = new global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder();
			this.routeSeeder = new global::com.draravan.jopt.framework.firstentitycreation.reassign.RouteSeeder();
			// The fixer field is typed by its interface but always holds an
			// EntityPlausibilityValidator built here.
			this.entityFixer = new global::com.draravan.jopt.framework.inputplausibility.EntityPlausibilityValidator();
		}

		/// <summary>
		/// l1 holds nodes and l2 resources, as the casts in NodeIdMapper and ResourceIdMapper show.
		/// It returns an empty Optional without touching the entity when either list is null or
		/// both are empty; otherwise the Optional comes from TryRepairEntity.
		/// </summary>
		public global::java.util.Optional FindReassignEntity(global::java.util.List l1, global::java.util.List l2, global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner inu, global::com.draravan.jopt.framework.body.IOptimization io)
        {
			// A null list stops everything, even when the other list has entries.
			if (l1 == null || l2 == null)
			{
				return global::java.util.Optional.empty();
			}
			// With two empty lists, neither the status messages nor the repair step run.
			if (l1.isEmpty() && l2.isEmpty())
			{
				return global::java.util.Optional.empty();
			}
			// Resources are handled before nodes, so every AssignResourceRoutes call has finished
			// on the entity before the first node reaches ReassignNode.
			if (!l2.isEmpty())
			{
				global::com.draravan.jopt.framework.stream.info.IStatusStreamer resourceStreamer = ieca.getPropertyProvider().getStatusStreamer();
				global::com.draravan.jopt.framework.codedefinition.StatusCode resourceCode = global::com.draravan.jopt.framework.codedefinition.StatusCode.AdditionalElementCode;
				// For resources with ids A and B, the streamed text is the AdditionalElementCode
				// code message followed by "Reassigning Nodes: A, B".
				global::java.lang.StringBuilder resourceMessage = new global::java.lang.StringBuilder().append(global::com.draravan.jopt.framework.codedefinition.StatusCode.AdditionalElementCode.getCodeMessage()).append("Reassigning Nodes: ");
				// The stream is lazy: ids are read only when collect runs, and an element that is
				// not an IResource fails the cast at that point, before any resource is assigned.
				global::java.util.stream.Stream resourceIds = l2.stream().map(new global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner.ResourceIdMapper());
				global::java.lang.CharSequence resourceDelimiter = global::java.lang.CharSequence.Cast(", ");
				// Collectors.joining yields a java String, which is why the cast to string holds;
				// an empty stream would join to an empty text, but this branch runs only for a
				// non-empty list.
				resourceStreamer.stream(resourceCode, resourceMessage.append((string)resourceIds.collect(global::java.util.stream.Collectors.joining(resourceDelimiter))).toString());
				// A second stream over the same list does the work, because the first stream was
				// consumed by collect and a Java stream cannot be reused.
				l2.stream().forEach(new global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner.ResourceReassignAction(this, ie, ieca));
			}
			if (!l1.isEmpty())
			{
				global::com.draravan.jopt.framework.stream.info.IStatusStreamer nodeStreamer = ieca.getPropertyProvider().getStatusStreamer();
				global::com.draravan.jopt.framework.codedefinition.StatusCode nodeCode = global::com.draravan.jopt.framework.codedefinition.StatusCode.AdditionalElementCode;
				global::java.lang.StringBuilder nodeMessage = new global::java.lang.StringBuilder().append(global::com.draravan.jopt.framework.codedefinition.StatusCode.AdditionalElementCode.getCodeMessage()).append("Reassigning Nodes: ");
				global::java.util.stream.Stream nodeIds = l1.stream().map(new global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner.NodeIdMapper());
				global::java.lang.CharSequence nodeDelimiter = global::java.lang.CharSequence.Cast(", ");
				nodeStreamer.stream(nodeCode, nodeMessage.append((string)nodeIds.collect(global::java.util.stream.Collectors.joining(nodeDelimiter))).toString());
				// Unlike the resource action, this one also carries the unassigner, which
				// ReassignNode passes on to the finder.
				l1.stream().forEach(new global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner.NodeDetachAction(this, ie, ieca, inu));
			}
			// This runs on every path past the two guards, including when only one list had
			// entries.
			return this.entityFixer.TryRepairEntity(ie, ieca.getPropertyProvider(), ieca, inu);
		}

		/// <summary>
		/// Callback target for ResourceReassignAction; the nested class can call this private
		/// method because C# nested classes see the outer class's private members.
		/// </summary>
		private void AssignResource(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.unit.resource.IResource resource)
        {
			this.routeSeeder.AssignResourceRoutes(entity, resource, costAssessor);
		}

		private void ReassignNode(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner unassigner, global::com.draravan.jopt.member.unit.node.INode node)
        {
			// This class always passes false as the last argument.
			this.reassignPointFinder.ReassignNode(entity, node, costAssessor, unassigner, false);
		}

        /// <summary>
        /// Function that maps a stream element to its resource id for the status message. compose
        /// and andThen reject a null argument through requireNonNull before wrapping.
        /// </summary>
        private sealed class ResourceIdMapper
            : global::java.util.function.Function
        {
            internal ResourceIdMapper() { }

            public object apply(object d)
            {
                return ((global::com.draravan.jopt.member.unit.resource.IResource)d).getId();
            }

            public global::java.util.function.Function compose(global::java.util.function.Function d)
            {
                global::java.util.Objects.requireNonNull(d);
                // compose runs the given function first and this one second, so
                // compose(g).apply(x) equals this.apply(g.apply(x)).
                return new global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner.ComposedFunction(d, this);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function d)
            {
                global::java.util.Objects.requireNonNull(d);
                // andThen reverses the order: this mapper runs first and d receives the id.
                return new global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner.ComposedFunction(this, d);
            }
        }

        /// <summary>
        /// Consumer that captures owner, entity and cost assessor once per FindReassignEntity call,
        /// so every resource in the stream is seeded into the same entity with the same assessor.
        /// </summary>
        private sealed class ResourceReassignAction
            : global::java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner owner;

            private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;

            private readonly global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

            internal ResourceReassignAction(global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner d, global::com.draravan.jopt.member.bucket.entity.IEntity e, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor f)
            {
                this.owner = d;
                this.entity = e;
                this.costAssessor = f;
            }

            public void accept(object d)
            {
                // The element is cast to IResource here; any other type throws an
                // InvalidCastException and stops the remaining forEach.
                this.owner.AssignResource(this.entity, this.costAssessor, (global::com.draravan.jopt.member.unit.resource.IResource)d);
            }

            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer d)
            {
                global::java.util.Objects.requireNonNull(d);
                return new global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner.ChainedConsumer(this, d);
            }
        }

        /// <summary>
        /// Same as ResourceIdMapper, but it casts each element to INode, so it works only on the
        /// node list.
        /// </summary>
        private sealed class NodeIdMapper
            : global::java.util.function.Function
        {
            internal NodeIdMapper() { }

            public object apply(object d)
            {
                return ((global::com.draravan.jopt.member.unit.node.INode)d).getId();
            }

            public global::java.util.function.Function compose(global::java.util.function.Function d)
            {
                global::java.util.Objects.requireNonNull(d);
                return new global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner.ComposedFunction(d, this);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function d)
            {
                global::java.util.Objects.requireNonNull(d);
                return new global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner.ComposedFunction(this, d);
            }
        }

        /// <summary>
        /// Consumer that sends each node to ReassignNode with the entity, assessor and unassigner
        /// captured at construction.
        /// </summary>
        private sealed class NodeDetachAction
            : global::java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner owner;

            private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;

            private readonly global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

            private readonly global::com.draravan.jopt.member.unit.unassign.INodeUnassigner unassigner;

            internal NodeDetachAction(global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner d, global::com.draravan.jopt.member.bucket.entity.IEntity e, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor f, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner g)
            {
                this.owner = d;
                this.entity = e;
                this.costAssessor = f;
                this.unassigner = g;
            }

            public void accept(object d)
            {
                // Nodes are processed one at a time against the same entity, so each reassignment
                // sees the changes left by the ones before it.
                this.owner.ReassignNode(this.entity, this.costAssessor, this.unassigner, (global::com.draravan.jopt.member.unit.node.INode)d);
            }

            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer d)
            {
                global::java.util.Objects.requireNonNull(d);
                return new global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner.ChainedConsumer(this, d);
            }
        }

        /// <summary>
        /// Applies first, then second to that result. For example, with first mapping a node to its
        /// id and second mapping the id to its length, apply(node) gives the id's length.
        /// </summary>
        private sealed class ComposedFunction
            : global::java.util.function.Function
        {
            private readonly global::java.util.function.Function first;

            private readonly global::java.util.function.Function second;

            internal ComposedFunction(global::java.util.function.Function first, global::java.util.function.Function second)
            {
                this.first = first;
                this.second = second;
            }

            public object apply(object d)
            {
                return this.second.apply(this.first.apply(d));
            }

            public global::java.util.function.Function compose(global::java.util.function.Function d)
            {
                global::java.util.Objects.requireNonNull(d);
                // Composing again wraps this object instead of flattening it, so n successive
                // compositions nest n levels deep and apply recurses through each level.
                return new global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner.ComposedFunction(d, this);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function d)
            {
                global::java.util.Objects.requireNonNull(d);
                return new global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner.ComposedFunction(this, d);
            }
        }

        /// <summary>
        /// Passes the same element to first and then to second. An exception from first propagates,
        /// so second is not called for that element.
        /// </summary>
        private sealed class ChainedConsumer
            : global::java.util.function.Consumer
        {
            private readonly global::java.util.function.Consumer first;

            private readonly global::java.util.function.Consumer second;

            internal ChainedConsumer(global::java.util.function.Consumer first, global::java.util.function.Consumer second)
            {
                this.first = first;
                this.second = second;
            }

            public void accept(object d)
            {
                this.first.accept(d);
                this.second.accept(d);
            }

            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer d)
            {
                global::java.util.Objects.requireNonNull(d);
                // Each andThen adds one wrapper around the existing chain, keeping the earlier
                // consumers in front.
                return new global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner.ChainedConsumer(this, d);
            }
        }
    }
}
