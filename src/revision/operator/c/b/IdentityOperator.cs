namespace com.draravan.jopt.revision.@operator.c.b
{
	using SourceFileAttribute = IKVM.Attributes.SourceFileAttribute;
	using IEntityCostAssessor = com.draravan.jopt.assessment.costassessor.IEntityCostAssessor;

	/// <summary>
	/// A do-nothing revision operator implementation. 
	/// 
	/// </summary>
	[SourceFile(null)]
	public sealed class IdentityOperator : com.draravan.jopt.revision.@operator.RevisionOperatorCore
	{
		/// <summary>
		/// Default upper bound 10000, changeable through setMaxAssignableProbabilityScore.
		/// </summary>
		private int maxAssignableProbabilityScore;

		private IdentityOperator(IEntityCostAssessor k) : base(k)
		{
			this.maxAssignableProbabilityScore = 10000;
		}

		/// <summary>
		/// Returns the given list of entities itself. Which means,
		/// the call to this method will return the same list
		/// from its parameter.
		/// 
		/// <p>
		/// The reason of existence of this method, is to detect whether
		/// the object has changed its state once it has been passed to this method.
		/// As it simply is used for this purpose, it was not
		/// used as an void method.
		/// <p> 
		/// </summary>
		/// <returns> l </returns>
		public override java.util.List invoke(java.util.List l)
		{
			// Rejects null or empty input like the other operators. Otherwise returns the very
			// same list instance with the same entity references.
			if (l == null || l.isEmpty())
			{
				string message = "Entities can't be empty or null!";
				throw new java.lang.IllegalArgumentException(message);
			}
			return l;
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int i)
		{
			maxAssignableProbabilityScore = i;
		}

		public override int getNumRequiredEntites()
		{
			return 1;
		}
	}

}
