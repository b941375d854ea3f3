/*
 * Holds the inputs and results of one network assignment: elements, resources, a constraint, three
 * ring centroids, recorded savings, an optional element map, an element-to-route map and a
 * completion flag. Each setter only stores or appends, with no checks, and callers read values
 * back through IAssignmentResult. The constructor creates the lists and the route map empty. The
 * centroids, constraint and optional map stay null until set.
 */
using com.draravan.jopt.framework.Caching;
using com.draravan.jopt.framework.Geometry;

namespace com.draravan.jopt.framework.Elements
{
	public sealed class NetworkModel : java.lang.Object, IAssignmentResult
	{
		private java.util.List revisions;
		private RingCentroid secondaryCandidate;
		private java.util.Map optionalElementMap;
		private RingCentroid primaryCandidate;
		private RingCentroid boundCandidate;
		private java.util.List resources;
		private IElementConstraint constraint;
		private bool valid;
		private java.util.List elements;
		private java.util.HashMap elementRouteMap;

		public NetworkModel()
		{
			this.resources = new java.util.ArrayList();
			this.elements = new java.util.ArrayList();
			this.revisions = new java.util.ArrayList();
			this.elementRouteMap = new java.util.HashMap();
			this.valid = false;
		}

		/// <summary>
		/// Optional map. It stays null until this is called, which is why GetOptionalElementMap
		/// wraps it in Optional.
		/// </summary>
		public void SetElementMap(java.util.Map map)
		{
			this.optionalElementMap = map;
		}

		public java.util.Optional GetOptionalElementMap()
		{
			return java.util.Optional.ofNullable(this.optionalElementMap);
		}

		public void AddElement(com.draravan.jopt.member.unit.IOptimizationElement ioe)
		{
			this.elements.add(ioe);
		}

		/// <summary>
		/// Removes the first equal element and returns false if none was present.
		/// </summary>
		public bool RemoveElement(com.draravan.jopt.member.unit.IOptimizationElement ioe)
		{
			return this.elements.remove(ioe);
		}

		/// <summary>
		/// Replaces the whole resource list with the caller's list instead of appending to it, so
		/// later changes to that list show up here.
		/// </summary>
		public void AddResources(java.util.List list)
		{
			this.resources = list;
		}

		public void AddCandidate(RingCentroid candidate)
		{
			this.primaryCandidate = candidate;
		}

		/// <summary>
		/// Stores the centroid as the bound candidate that MaxBound returns. Nothing is removed.
		/// </summary>
		public void RemoveCandidate(RingCentroid candidate)
		{
			this.boundCandidate = candidate;
		}

		public java.util.List GetResources()
		{
			return this.resources;
		}

		public RingCentroid GetPrimaryCandidate()
		{
			return this.primaryCandidate;
		}

		public RingCentroid MaxBound()
		{
			return this.boundCandidate;
		}

		public void AddConstraint(IElementConstraint value)
		{
			this.constraint = value;
		}

		public IElementConstraint GetConstraint()
		{
			return this.constraint;
		}

		public java.util.List GetElements()
		{
			return this.elements;
		}

		public void AddRevision(com.draravan.jopt.revision.algorithm.Connections.Saving revision)
		{
			this.revisions.add(revision);
		}

		public java.util.List GetRevisions()
		{
			return this.revisions;
		}

		public void SetCandidate(RingCentroid candidate)
		{
			this.secondaryCandidate = candidate;
		}

		public RingCentroid GetSecondaryCandidate()
		{
			return this.secondaryCandidate;
		}

		public sealed override string toString()
		{
			// The trailing figure is a fixed 0.0 text, not read from any field.
			return new java.lang.StringBuilder().append(" Num Nodes: ").append(this.elements.size()).append(" Num Res: ").append(this.resources.size()).append(" Left WOH [s]: 0.0")
				.toString();
		}

		public double GetTotalCost()
		{
			// Needs SetCandidate to have been called first, or this dereferences null. For
			// example, widths 10 and 12 give (10 + 12) / 44 = 0.5, times 4 elements = 2.0.
			return (this.secondaryCandidate.GetMinRingWidth() + this.secondaryCandidate.GetMaxRingWidth()) / 44d * this.elements.size();
		}

		public java.util.Map GetElementRouteMap()
		{
			return this.elementRouteMap;
		}

		public void SetValid(bool value)
		{
			this.valid = value;
		}

		/// <summary>
		/// Returns whatever the last SetValid stored. It starts false.
		/// </summary>
		public bool IsComplete()
		{
			return this.valid;
		}
	}
}
