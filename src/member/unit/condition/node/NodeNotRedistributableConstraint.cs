/*
 * A constraint with no data that cannot be evaluated: both assessConstraint and isSatisfied throw
 * IllegalStateException. It is always hard; setIsHard accepts true and refuses false, and getTitle
 * returns the constant NODE_NOT_REDISTRIBUTABLE. Placing it inside a ConnectedConstraint does not
 * change this, because that class calls isSatisfied or assessConstraint on its parts.
 */
#pragma warning disable 1718

namespace com.draravan.jopt.member.unit.condition.node
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.draravan.jopt.member.unit.condition.IConstraint"
	})]
	[global::System.Serializable]
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public class NodeNotRedistributableConstraint : global::java.lang.Object, global::com.draravan.jopt.member.unit.condition.IConstraint, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		// Java serialization version stamp for this class; a serialized instance whose stamp
		// differs from this value is rejected when read back.
		private const long serialVersionUID = 5610555407480075286L;
		
		// Fixed title that getTitle returns for every instance.
		public const string MY_TITLE = "NODE_NOT_REDISTRIBUTABLE";
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public NodeNotRedistributableConstraint()
		{
		}
		
		// Always throws IllegalStateException; code that handles this constraint must not call
		// this method.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult assessConstraint(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::com.draravan.jopt.member.unit.node.INode @in, global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster ica, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, bool flag)
		{
			throw new global::java.lang.IllegalStateException("This constraint can not be assessed directly.");
		}
		
		// Hardness is fixed: false is refused with IllegalStateException, while true is accepted
		// and changes nothing.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setIsHard(bool hard)
		{
			
			int i = (hard) ? (1) : (0);
			if (i == 0)
			{
				throw new global::java.lang.IllegalStateException("This constraint needs to be hard.");
			}
		}
		
		// Always hard, so a ConnectedConstraint holding it counts as hard, and it meets OR's
		// requirement that both parts be hard.
		public virtual bool isHard()
		{
			return true;
		}
		
		// Throws like assessConstraint; a ConnectedConstraint whose isSatisfied or
		// assessConstraint reaches this part throws as well.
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
		public static implicit operator global::java.io.Serializable(NodeNotRedistributableConstraint o)
		{
			return global::java.io.Serializable.Cast(o);
		}
		
		// Writes the object through IKVM's Java-style serialization; the class declares no fields
		// of its own.
		[global::System.Security.SecurityCritical]
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.writeObject((object)this, info);
		}
		
		
		// Explicit interface entry point; it forwards to the protected virtual method so that a
		// subclass override is used.
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			this.GetObjectData(info, context);
		}
		
		// Deserialization constructor that restores the object through IKVM.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected NodeNotRedistributableConstraint(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject((object)this, info);
		}
	}
}
