/*
 * Holds the type strings a route offers. TypeConstraint fetches this object from the route's
 * qualification map and uses contains to check its required types against this list. Entries are
 * added one at a time with addType, which skips null, or replaced all at once with setTypes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.condition.type
{
	[Implements(new string[]
	{
		"com.draravan.jopt.member.unit.condition.IQualification"
	})]
	[SourceFile(null)]
	[Serializable]
	public class TypeQualification : java.lang.Object, IQualification, java.io.Serializable.__Interface, ISerializable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TypeQualification()
			: base()
		{
			this.types = (global::java.util.List)new global::java.util.ArrayList();
		}

		// Null is ignored; duplicates are kept.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addType(string str)
		{
			if (str == null)
			{
				return;
			}

			this.types.add((object)str);
		}

		// Returns the live list, so callers can change it directly.
		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual global::java.util.List getTypes()
		{
			return (global::java.util.List)this.types;
		}

		// Replaces the list reference without copying it.
		[Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
		public virtual void setTypes(global::java.util.List types)
		{
			this.types = types;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return this.getTypes().ToString();
		}

		[SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.writeObject((object)this, info);
		}

		void global::System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		// Deserialization constructor; the list is restored through IKVM, not created empty as in
		// the public constructor.
		[HideFromJava]
		protected TypeQualification(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject((object)this, info);
		}

		private const long serialVersionUID = -2223105598792838610L;

		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private global::java.util.List types;
	}
}
