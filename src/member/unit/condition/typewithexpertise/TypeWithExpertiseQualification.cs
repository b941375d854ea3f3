/*
 * Holds the typed, levelled entries a route offers; TypeWithExpertiseConstraint fetches it from
 * the route's qualifications map by this class and checks its own requirements against getTypes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using ikvm.@internal;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
namespace com.draravan.jopt.member.unit.condition.typewithexpertise
{
	[Implements(new[]
	{
		"com.draravan.jopt.member.unit.condition.IQualification"
	})]
	[Serializable]
	[SourceFile(null)]
	public class TypeWithExpertiseQualification : java.lang.Object, IQualification, Serializable.__Interface, ISerializable
	{
		// Java serialization stream version id; changing it stops previously stored instances from
		// being read back.
		private const long serialVersionUID = -2223105598792838610L;

		// Offered entries; addType drops null names, but setTypes can store any list.
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;>;")]
		private List types;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TypeWithExpertiseQualification()
		{
			types = new ArrayList();
		}

		// A null name adds nothing; duplicate names are kept as separate entries.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addType(string str, double d, bool b)
		{
			int c = b ? 1 : 0;
			if (str == null)
			{
				return;
			}
			types.add((object)new TypeWithExpertise(str, d, c != 0));
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;>;")]
		public virtual List getTypes()
		{
			return types;
		}

		// Passes false as the flag, the opposite of the constraint's shorter addType overloads.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addType(string str, double d)
		{
			this.addType(str, d, false);
		}

		// Stores the list by reference, so the caller's later changes show up here.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;>;)V")]
		public virtual void setTypes(List l)
		{
			types = l;
		}

		[HideFromJava]
		public static implicit operator Serializable(TypeWithExpertiseQualification _)
		{
			Serializable result;
			result.__ref = _;
			return result;
		}

		// Fields go through Java serialization; the protected constructor below reads them back.
		[HideFromJava]
		[SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
		{
			this.GetObjectData(p0, p1);
		}

		[HideFromJava]
		protected TypeWithExpertiseQualification(SerializationInfo info, StreamingContext context)
		{
			Serialization.readObject(this, info);
		}
	}
}
