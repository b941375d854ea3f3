/*
 * Holds what a restriction check found: a list of violations and a list of invalid nodes, both
 * created empty by the constructor. EntityRestrictionResult is the concrete type that the
 * restrictions return. .NET serialization goes through the IKVM serialization helpers, with
 * GetObjectData writing the object and the protected constructor reading it back.
 */
using System;
using System.Runtime.Serialization;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.violation;
using java.util;

namespace com.draravan.jopt.assessment.costassessorrestriction.restrictionresult
{
	[Serializable]
	public abstract class AbstractEntityRestrictionResult : java.lang.Object, IEntityRestrictionResult, java.io.Serializable.__Interface, ISerializable
	{
		private const long serialVersionUID = 5188876044218876562L;

		private List violations;

		private List invalidNodes;

		public virtual void addViolation(IViolation iv)
		{
			// A null violation is ignored, so callers may pass null when nothing was violated.
			if (iv != null)
				this.violations.add(iv);
		}

        public virtual void addViolations(List l)
        {
            // A null list is ignored; addAll appends every element, duplicates included.
            if (l == null)
                return;
            this.violations.addAll(l);
        }

		public AbstractEntityRestrictionResult()
		{
			this.violations = new ArrayList(10);
			this.invalidNodes = new ArrayList();
		}

		/// <summary>
		/// Returns the live list, so changes made by the caller show up in this result.
		/// </summary>
		public virtual List getInvalidNodes()
		{
			return this.invalidNodes;
		}

		/// <summary>
		/// Unlike addViolation, this does not filter out null.
		/// </summary>
		public virtual void addInvalidNode(INode @in)
		{
			this.invalidNodes.add(@in);
		}

		public virtual List getViolations()
		{
			return this.violations;
		}

		[System.Security.SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		protected AbstractEntityRestrictionResult(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.readObject(this, info);
		}
	}

	[Serializable]
	public class EntityRestrictionResult : AbstractEntityRestrictionResult
	{
		private const long serialVersionUID = -3193189476622116339L;

		public EntityRestrictionResult()
		{
		}

		protected EntityRestrictionResult(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
