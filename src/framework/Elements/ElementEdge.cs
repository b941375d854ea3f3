/*
 * Wraps an optimization element together with its distance/angle connector, and adds a score and
 * four state flags (marked, queued, settled, closed) that callers set as they work through
 * candidates. Three shared static comparators, built once in the static constructor, order any
 * IElementCandidate by connector distance, by connector angle or by score. The score is never
 * computed here; callers set it with SetScore before sorting by it. The AngleOrder property hands
 * out the score comparator, not the angle one.
 */
namespace com.draravan.jopt.framework.Elements
{
	public sealed class ElementEdge : java.lang.Object, IElementCandidate
	{
		private com.draravan.jopt.member.unit.IOptimizationElement element;
		private double score;
		private bool marked;
		private bool queued;
		private bool settled;
		private bool closed;
		/// <summary>
		/// Orders candidates by GetDistance, ascending, through Double.compare.
		/// </summary>
		internal static java.util.Comparator distanceOrder;
		/// <summary>
		/// Orders candidates by GetDuration, which returns the connector angle. No public property
		/// exposes it.
		/// </summary>
		private static java.util.Comparator angleOnlyOrder;
		/// <summary>
		/// Orders candidates by GetScore, ascending, so the lowest score sorts first.
		/// </summary>
		internal static java.util.Comparator angleOrder;
		private com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.DistanceAngle connector;

		static ElementEdge()
		{
			distanceOrder = new DistanceComparer();
			angleOnlyOrder = new AngleComparer();
			angleOrder = new DeltaComparer();
		}

		/// <summary>
		/// Returns true only when an element is set and it implements IResource. A null element
		/// gives false rather than an exception.
		/// </summary>
		private bool ConnectsResource()
		{
			bool result;
			if (element == null)
			{
				result = false;
			}
			else if (!(element is com.draravan.jopt.member.unit.resource.IResource))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Double.compare puts NaN after every number and -0.0 before 0.0, so sorting stays
		/// consistent even with odd scores.
		/// </summary>
		private static int CompareScore(IElementCandidate left, IElementCandidate right)
		{
			return java.lang.Double.compare(left.GetScore(), right.GetScore());
		}

		public com.draravan.jopt.member.unit.IOptimizationElement GetElement()
		{
			return this.element;
		}

		private static int CompareDistance(IElementCandidate left, IElementCandidate right)
		{
			return java.lang.Double.compare(left.GetDistance(), right.GetDistance());
		}

		/// <summary>
		/// Despite the name, this compares GetDuration, which returns the connector's angle in
		/// degrees.
		/// </summary>
		private static int CompareAngle(IElementCandidate left, IElementCandidate right)
		{
			return java.lang.Double.compare(left.GetDuration(), right.GetDuration());
		}

		/// <summary>
		/// All flags start false and the score keeps its default of 0.0 until SetScore is called.
		/// </summary>
		public ElementEdge(com.draravan.jopt.member.unit.IOptimizationElement ioe, com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.DistanceAngle nec)
		{
			this.marked = false;
			this.queued = false;
			this.settled = false;
			this.closed = false;
			this.element = ioe;
			this.connector = nec;
		}

		public sealed override string toString()
		{
			// Reads the element id and both connector fields, so the element and connector must be
			// non-null. The "delta" label shows the score field.
			return new java.lang.StringBuilder().append(this.element.getId()).append(" distance[m]: ").append(this.connector.distanceMeters).append(" angle:").append(this.connector.angleDegrees).append(" delta:")
				.append(this.score)
				.toString();
		}

		public double GetDistance()
		{
			return this.connector.distanceMeters;
		}

		public com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.DistanceAngle GetDistanceAngle()
		{
			return this.connector;
		}

		public double GetDuration()
		{
			return this.connector.angleDegrees;
		}

		public bool IsSettled()
		{
			return this.settled;
		}

		public bool IsClosed()
		{
			return this.closed;
		}

		public bool IsFinished()
		{
			// An edge counts as finished only when it is both closed and settled; either flag
			// alone gives false.
			if (this.closed && this.settled)
			{
				return true;
			}
			return false;
		}

		public void SetClosed(bool value)
		{
			this.closed = value;
		}

		public void SetSettled(bool value)
		{
			this.settled = value;
		}

		public void SetQueued(bool value)
		{
			this.queued = value;
		}

		public double GetScore()
		{
			return this.score;
		}

		public void SetMarked(bool value)
		{
			this.marked = value;
		}

		private bool IsMarked()
		{
			return this.marked;
		}

		public void SetScore(double value)
		{
			this.score = value;
		}

		private bool IsQueued()
		{
			return this.queued;
		}

		public static java.util.Comparator DistanceOrder
		{
			get
			{
				return ElementEdge.distanceOrder;
			}
		}

		/// <summary>
		/// Returns the score comparator, so sorting with it ranks edges by the score set through
		/// SetScore.
		/// </summary>
		public static java.util.Comparator AngleOrder
		{
			get
			{
				return ElementEdge.angleOrder;
			}
		}

		/// <summary>
		/// Shared base for the three comparators. Each subclass casts both arguments to
		/// IElementCandidate, so passing any other type throws InvalidCastException. The remaining
		/// members forward to the Comparator interface's default methods.
		/// </summary>
		private abstract class EdgeComparer : java.util.Comparator
		{
			public abstract int compare(object left, object right);

			public bool equals(object other)
			{
				return java.lang.Object.instancehelper_equals(this, other);
			}

			public java.util.Comparator reversed()
			{
				return java.util.Comparator.__DefaultMethods.reversed(this);
			}

			public java.util.Comparator thenComparing(java.util.Comparator other)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, other);
			}

			public java.util.Comparator thenComparing(java.util.function.Function keyExtractor, java.util.Comparator keyComparator)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			public java.util.Comparator thenComparing(java.util.function.Function keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			public java.util.Comparator thenComparingInt(java.util.function.ToIntFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			public java.util.Comparator thenComparingLong(java.util.function.ToLongFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			public java.util.Comparator thenComparingDouble(java.util.function.ToDoubleFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}

		private sealed class DistanceComparer : EdgeComparer
		{
			public override int compare(object left, object right)
			{
				return ElementEdge.CompareDistance((IElementCandidate)left, (IElementCandidate)right);
			}
		}

		private sealed class AngleComparer : EdgeComparer
		{
			public override int compare(object left, object right)
			{
				return ElementEdge.CompareAngle((IElementCandidate)left, (IElementCandidate)right);
			}
		}

		private sealed class DeltaComparer : EdgeComparer
		{
			public override int compare(object left, object right)
			{
				return ElementEdge.CompareScore((IElementCandidate)left, (IElementCandidate)right);
			}
		}
	}
}
