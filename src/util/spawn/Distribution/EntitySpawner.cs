/*
 * Splits the nodes and resources of one optimization into groups, and turns each group first into
 * an entity and then into a new optimization of its own. SpawnEntities reads the nodes and
 * resources from the given optimization's entity arranger. It passes them, with a freshly built
 * cost assessor, to the subclass's BuildRouteGroups, then reorders the resulting pairs through a
 * round-robin distributor. Each pair goes through AddEntityForPair, which builds a temporary
 * optimization holding that pair's resources and nodes and asks its arranger for an entity.
 * CreateOptimizationForEntity then wraps every entity in an optimization of the requested
 * category, and all of them share the assessor built at the start.
 */
using System;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.commons.lang3.tuple;

namespace com.draravan.jopt.util.spawn.Distribution
{
	/// <summary>
	/// Subclasses decide only how nodes and resources are grouped, while the spawning pipeline that
	/// follows the grouping is fixed here.
	/// </summary>
	public abstract class EntitySpawner : java.lang.Object
	{
		private com.draravan.jopt.util.spawn.OptimizationFactory factory;

		/// <summary>
		/// Returns one optimization per pair produced by BuildRouteGroups, in the order left after
		/// distribution, so an empty grouping yields an empty list.
		/// </summary>
		public java.util.List SpawnEntities(com.draravan.jopt.framework.body.IOptimization io, com.draravan.jopt.util.spawn.enums.SpawnCategory optimizationCategory, com.draravan.jopt.util.spawn.enums.SpawnCategory schemeCategory)
		{
			com.draravan.jopt.framework.firstentitycreation.IEntityArranger entityArranger = io.getOptimizationSetup().getEntityArranger();
			// CostAssessor's statics are initialized before its constructor runs, on every call.
			com.draravan.jopt.assessment.costassessor.CostAssessor.InitializeStatics();
			// This assessor gets its own new connector and unassigner rather than those of io, and
			// it is later handed to every spawned scheme, so they all share this one instance.
			com.draravan.jopt.assessment.costassessor.CostAssessor costAssessor = new com.draravan.jopt.assessment.costassessor.CostAssessor(io.getPropertyProvider(), (com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector)new com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector(), (com.draravan.jopt.member.unit.unassign.INodeUnassigner)new com.draravan.jopt.member.unit.unassign.NodeUnassigner());
			java.util.Set nodes = entityArranger.getNodesSet();
			java.util.Set resources = entityArranger.getResourcesSet();
			// Each element of the returned list must be a Pair whose left side is a list of
			// resources and whose right side is a list of nodes, because AddEntityForPair casts
			// both sides that way.
			java.util.List tuples = BuildRouteGroups(io.getPropertyProvider(), (com.draravan.jopt.assessment.costassessor.IEntityCostAssessor)costAssessor, nodes, resources);
			// The pairs are redistributed by a distributor constructed with 6, and the result
			// replaces the original list.
			RoundRobinDistributor grouper = new RoundRobinDistributor(6);
			tuples = grouper.Distribute(tuples);
			// Filled by PairCollector with one entity per pair, in pair order.
			java.util.List entities = (java.util.List)new java.util.LinkedList();
			tuples.forEach(new PairCollector(this, entities));
			// SpawnMapper turns each entity into an optimization by calling
			// CreateOptimizationForEntity with both categories and the shared assessor.
			return (java.util.List)entities.stream().map(new SpawnMapper(this, optimizationCategory, schemeCategory, costAssessor)).collect((java.util.stream.Collector)Collectors.toList());
		}

		/// <summary>
		/// Each element passed here must be a node, since any other element makes the cast fail.
		/// </summary>
		private static void AddNode(com.draravan.jopt.framework.body.Optimization optimization, com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			optimization.addElement((com.draravan.jopt.member.unit.node.INode)element);
		}

		/// <summary>
		/// Implemented by subclasses to group the nodes and resources, and the shape of each Pair
		/// is dictated by AddEntityForPair.
		/// </summary>
		internal abstract java.util.List BuildRouteGroups(com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, java.util.Set nodes, java.util.Set resources);

		/// <summary>
		/// Creates an optimization of optimizationCategory and sets the entity as its initial
		/// entity. It then builds a scheme of schemeCategory bound to that optimization, gives the
		/// scheme the assessor, and attaches the scheme last.
		/// </summary>
		private com.draravan.jopt.framework.body.IOptimization CreateOptimizationForEntity(com.draravan.jopt.util.spawn.enums.SpawnCategory optimizationCategory, com.draravan.jopt.util.spawn.enums.SpawnCategory schemeCategory, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			com.draravan.jopt.framework.body.IOptimization obj = com.draravan.jopt.util.spawn.OptimizationFactory.CreateOptimization(optimizationCategory);
			obj.setInitialEntity(entity);
			com.draravan.jopt.framework.body.scheme.IOptimizationScheme optimizationScheme = com.draravan.jopt.util.spawn.OptimizationFactory.CreateScheme(schemeCategory, obj);
			optimizationScheme.setCostAssessor(costAssessor);
			obj.setOptimizationScheme(optimizationScheme);
			return obj;
		}

		/// <summary>
		/// Builds a throwaway optimization from one pair just so its arranger can produce an
		/// entity, which is appended to entities.
		/// </summary>
		private void AddEntityForPair(java.util.List entities, org.apache.commons.lang3.tuple.Pair tuple)
		{
			java.util.List resources = (java.util.List)tuple.getLeft();
			java.util.List optimizationElements = (java.util.List)tuple.getRight();
			com.draravan.jopt.framework.body.Optimization optimization = new com.draravan.jopt.framework.body.Optimization();
			optimization.addResources(resources);
			((java.lang.Iterable)optimizationElements).forEach(new OptimizationElementAdder(optimization));
			// Default components are filled in only where the new optimization has none, so the
			// assessor initialization below receives a connector and an unassigner.
			if (((com.draravan.jopt.framework.body.IOptimization)optimization).getUnassignNodeManager() == null)
			{
				((com.draravan.jopt.framework.body.IOptimization)optimization).setUnassignNodeManager(new com.draravan.jopt.member.unit.unassign.NodeUnassigner((com.draravan.jopt.framework.body.IOptimization)optimization));
			}
			// The default connector wraps a flat-earth average-speed backup connector constructed
			// with true.
			if (((com.draravan.jopt.framework.body.IOptimization)optimization).getNodeConnector() == null)
			{
				((com.draravan.jopt.framework.body.IOptimization)optimization).setNodeConnector(new com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector((com.draravan.jopt.member.unit.nodeedge.backupconnector.IBackupElementConnector)new com.draravan.jopt.member.unit.nodeedge.backupconnector.DefaultFlatEarthAverageSpeedBackupElementConnector(true)));
			}
			// A scheme must exist before initAssessor and create are called on it below.
			if (((com.draravan.jopt.framework.body.IOptimization)optimization).getOptimizationScheme() == null)
			{
				((com.draravan.jopt.framework.body.IOptimization)optimization).setOptimizationScheme(new com.draravan.jopt.framework.body.scheme.DefaultOptimizationScheme((com.draravan.jopt.framework.body.IOptimization)optimization));
			}
			((com.draravan.jopt.framework.body.IOptimization)optimization).getOptimizationScheme().initAssessor(((com.draravan.jopt.framework.body.IOptimization)optimization).getOptimizationSetup().getPropertyProvider(), ((com.draravan.jopt.framework.body.IOptimization)optimization).getNodeConnector(), ((com.draravan.jopt.framework.body.IOptimization)optimization).getUnassignNodeManager());
			((com.draravan.jopt.framework.body.IOptimization)optimization).getOptimizationScheme().create();
			// The entity comes from this optimization's own arranger and uses its scheme's cost
			// assessor, not the shared one from SpawnEntities.
			com.draravan.jopt.framework.firstentitycreation.IEntityArranger entityArranger = optimization.getOptimizationSetup().getEntityArranger();
			optimization.getOptimizationScheme().create();
			entities.add(entityArranger.createEntity(optimization.getPropertyProvider(), optimization.getOptimizationScheme().getCostAssessor(), optimization.getUnassignNodeManager(), (com.draravan.jopt.framework.body.IOptimization)optimization));
		}

		public EntitySpawner(com.draravan.jopt.util.spawn.OptimizationFactory factory)
			: base()
		{
			this.factory = factory;
		}

		/// <summary>
		/// Consumer handed to forEach in SpawnEntities, so that each accepted pair becomes one
		/// entity in the shared list.
		/// </summary>
		private sealed class PairCollector : java.util.function.Consumer
		{
			private readonly EntitySpawner spawner;

			private readonly java.util.List entities;

			internal PairCollector(EntitySpawner spawner, java.util.List entities)
			{
				this.spawner = spawner;
				this.entities = entities;
			}

			public void accept(object pair)
			{
				spawner.AddEntityForPair(entities, (org.apache.commons.lang3.tuple.Pair)pair);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				// Chaining is delegated to the interface's default behaviour.
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Function used by the stream in SpawnEntities to map each entity to a new optimization,
		/// carrying both categories and the shared assessor.
		/// </summary>
		private sealed class SpawnMapper : java.util.function.Function
		{
			private readonly EntitySpawner spawner;

			private readonly com.draravan.jopt.util.spawn.enums.SpawnCategory optimizationCategory;

			private readonly com.draravan.jopt.util.spawn.enums.SpawnCategory schemeCategory;

			private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

			internal SpawnMapper(EntitySpawner spawner, com.draravan.jopt.util.spawn.enums.SpawnCategory optimizationCategory, com.draravan.jopt.util.spawn.enums.SpawnCategory schemeCategory, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor)
			{
				this.spawner = spawner;
				this.optimizationCategory = optimizationCategory;
				this.schemeCategory = schemeCategory;
				this.costAssessor = costAssessor;
			}

			public object apply(object entity)
			{
				return spawner.CreateOptimizationForEntity(optimizationCategory, schemeCategory, costAssessor, (com.draravan.jopt.member.bucket.entity.IEntity)entity);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Consumer that adds each element from a pair's right side to one optimization as a node.
		/// </summary>
		private sealed class OptimizationElementAdder : java.util.function.Consumer
		{
			private readonly com.draravan.jopt.framework.body.Optimization optimization;

			internal OptimizationElementAdder(com.draravan.jopt.framework.body.Optimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object element)
			{
				AddNode(optimization, (com.draravan.jopt.member.unit.IOptimizationElement)element);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
