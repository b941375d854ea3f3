/*
 * A constraint with no data that cannot be evaluated: assessConstraint and isSatisfied both throw
 * IllegalStateException. It is always hard; setIsHard refuses false and ignores true, and getTitle
 * returns the constant PILLAR_LATE. Wrapping it in a ConnectedConstraint keeps it unevaluable,
 * since that class calls isSatisfied or assessConstraint on its parts.
 */
#pragma warning disable 1718

namespace com.draravan.jopt.member.unit.condition.pillar
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.draravan.jopt.member.unit.condition.IConstraint"
	})]
	[global::System.Serializable]
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public class PillarLateConstraint : global::java.lang.Object, global::com.draravan.jopt.member.unit.condition.IConstraint, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		// Fixed title that getTitle returns for every instance.
		public const string MY_TITLE = "PILLAR_LATE";
		
		// Java serialization version stamp for this class; a serialized instance whose stamp
		// differs from this value is rejected when read back.
		private const long serialVersionUID = 7302487638572365806L;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PillarLateConstraint()
		{
		}
		
		// Always throws IllegalStateException; this constraint has no assessment of its own to
		// run.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult assessConstraint(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::com.draravan.jopt.member.unit.node.INode @in, global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster ica, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, bool flag)
		{
			throw new global::java.lang.IllegalStateException("This constraint can not be assessed directly.");
		}
		
		// Hardness cannot be lowered: false throws IllegalStateException, while true passes and
		// leaves nothing changed.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setIsHard(bool hard)
		{
			
			int i = (hard) ? (1) : (0);
			if (i == 0)
			{
				throw new global::java.lang.IllegalStateException("This constraint needs to be hard.");
			}
		}
		
		// Always hard, so a ConnectedConstraint holding it counts as hard, and an OR connection
		// accepts it as a part.
		public virtual bool isHard()
		{
			return true;
		}
		
		// Throws like assessConstraint, so any ConnectedConstraint evaluating this part throws
		// too.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isSatisfied(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.unit.node.INode @in, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
		{
			throw new global::java.lang.IllegalStateException("This constraint can not be assessed directly.");
		}
		
		public virtual string getTitle()
		{
			return MY_TITLE;
		}
		
		// Reports true unconditionally.
		public virtual bool hasMembers()
		{
			return true;
		}
		
		// Lets an instance be passed where the Java Serializable interface type is expected.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static implicit operator global::java.io.Serializable(PillarLateConstraint o)
		{
			return global::java.io.Serializable.Cast(o);
		}
		
		// Writes the object through IKVM's Java-style serialization; the class has no fields of
		// its own.
		[global::System.Security.SecurityCritical]
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.writeObject((object)this, info);
		}
		
		
		// Explicit interface entry point; it forwards to the protected virtual method so that a
		// subclass override runs.
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			this.GetObjectData(info, context);
		}
		
		// Deserialization constructor that restores the object through IKVM.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected PillarLateConstraint(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject((object)this, info);
		}
	}
}
