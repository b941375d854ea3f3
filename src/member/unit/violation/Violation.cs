/*
 * Holds one constraint-violation record. Four identifying values are fixed at construction:
 * category, attribute, sub-attribute and integer code. Alongside them sit a mutable description, a
 * value, and two lists for the involved elements and their routes. copy() rebuilds an instance
 * from the four identifying values only, and the interface copy() reaches it through
 * CopyAsInterface. toString prints the identity and description, then the actor ids. .NET
 * serialization is handed to IKVM's serialization helpers through GetObjectData and the protected
 * constructor.
 */
namespace com.draravan.jopt.member.unit.violation
{
	[global::IKVM.Attributes.Implements(new string[] {
		"com.draravan.jopt.member.unit.violation.IViolation"})]
	[global::System.Serializable]
	public class Violation : global::java.lang.Object, global::com.draravan.jopt.member.unit.violation.IViolation, global::java.io.Serializable.__Interface, global::java.lang.Cloneable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		// Java serialization stream identifier; changing it makes previously serialized Violation
		// data unreadable.
		private const long serialVersionUID = 948747703156175557L;

		private string category;

		private string attribute;

		private string subAttribute;

		private int violationCode;

		private string violationValue;

		private string violationDesc;

		// toString casts each entry to IOptimizationElement, so any other element type in this
		// list makes toString throw.
		[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private global::java.util.List violationActors;

		[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		private global::java.util.List violationActorRoutes;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Violation(string str1, string str2, string str3, int i)
		{
			// Description and value start as empty strings, so their getters and toString see ""
			// rather than null until setValue replaces them.
			this.violationValue = "";
			this.violationDesc = "";
			// Capacity 2 only sizes the backing array; both lists start empty, so toString prints
			// no actor block for a fresh instance.
			this.violationActors = new global::java.util.ArrayList(2);
			this.violationActorRoutes = new global::java.util.ArrayList();
			// Arguments are stored unchecked; a null one prints as "null" in toString, because
			// StringBuilder.append writes that for a null string.
			category = str1;
			attribute = str2;
			subAttribute = str3;
			violationCode = i;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.member.unit.violation.Violation copy()
		{
			// Only the four identifying values carry over; description and value reset to "", and
			// both lists are new and empty. Example: a copy of an instance whose description was
			// set to "x" has getViolationDescription() == "".
			return new global::com.draravan.jopt.member.unit.violation.Violation(this.getCategory(), this.getAttribute(), this.getSubAttribute(), this.getCode());
		}

		public virtual string getAttribute()
		{
			return this.attribute;
		}

		public virtual string getCategory()
		{
			return this.category;
		}

		public virtual int getCode()
		{
			return this.violationCode;
		}

		public virtual string getSubAttribute()
		{
			return this.subAttribute;
		}

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual global::java.util.List getViolationActors()
		{
			return this.violationActors;
		}

		public virtual string getViolationDescription()
		{
			return this.violationDesc;
		}

		// Stores the caller's list reference, not a copy, so later changes to that list show here.
		// Passing null makes toString throw at isEmpty().
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
		public virtual void setViolationActors(global::java.util.List l)
		{
			this.violationActors = l;
		}

		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;)V")]
		public virtual void setViolationActorRoutes(global::java.util.List l)
		{
			this.violationActorRoutes = l;
		}

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		public virtual global::java.util.List getViolationActorRoutes()
		{
			return this.violationActorRoutes;
		}

		// The first argument becomes the description and the second the value; swapping them
		// changes what toString prints.
		public virtual void setValue(string str1, string str2)
		{
			this.violationDesc = str1;
			this.violationValue = str2;
		}

		// Returns the description, not violationValue; getViolationValue is the getter for the
		// second setValue argument.
		[global::java.lang.Deprecated]
		[global::System.Obsolete]
		public virtual string getValue()
		{
			return this.violationDesc;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			global::java.lang.StringBuilder sb;
			(sb = new global::java.lang.StringBuilder()).append("[ ");
			// Example: category "CONSTRAINTVIOLATION", attribute "CAPACITY", sub-attribute
			// "OVERLOAD" and an empty description give "[ CONSTRAINTVIOLATION/CAPACITY/OVERLOAD/
			// ]".
			sb.append(new global::java.lang.StringBuilder().append(this.getCategory()).append("/").append(this.getAttribute()).append("/").append(this.getSubAttribute()).append("/").append(this.getViolationDescription()).toString());
			sb.append(" ]");
			if (!this.getViolationActors().isEmpty())
			{
				sb.append(" { Violation actors: ");
				// With actor ids a and b this appends " { Violation actors:  a , b }"; the check
				// below puts " ," between entries but not after the last.
				for (int i = 0; i < this.getViolationActors().size(); i++)
				{
					sb.append(new global::java.lang.StringBuilder(" ").append(((global::com.draravan.jopt.member.unit.IOptimizationElement)this.getViolationActors().get(i)).getId()).toString());
					if (i < this.getViolationActors().size() - 1)
					{
						sb.append(" ,");
					}
				}
				sb.append(" }");
			}
			return sb.toString();
		}

		public virtual string getViolationValue()
		{
			return this.violationValue;
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.member.unit.violation.IViolation CopyAsInterface()
		{
			// Bridge member marked synthetic: it lets copy(), which returns Violation, satisfy the
			// interface's copy(), which returns IViolation.
			return this.copy();
		}

		[global::IKVM.Attributes.HideFromJava]
		public static implicit operator global::java.io.Serializable(global::com.draravan.jopt.member.unit.violation.Violation v)
		{
			// Wraps the same object reference in IKVM's interface struct; no copy is made.
			global::java.io.Serializable _ = default(global::java.io.Serializable);
			_.__ref = v;
			return _;
		}

		[global::IKVM.Attributes.HideFromJava]
		public static implicit operator global::java.lang.Cloneable(global::com.draravan.jopt.member.unit.violation.Violation v)
		{
			global::java.lang.Cloneable _ = default(global::java.lang.Cloneable);
			_.__ref = v;
			return _;
		}

		global::com.draravan.jopt.member.unit.violation.IViolation com.draravan.jopt.member.unit.violation.IViolation.copy()
		{
			return CopyAsInterface();
		}

		[global::IKVM.Attributes.HideFromJava]
		[global::System.Security.SecurityCritical]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			// Field writing is delegated to IKVM's writeObject. It is protected virtual, so
			// subclasses can override it, and the explicit ISerializable member below forwards
			// here.
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}

		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		[global::IKVM.Attributes.HideFromJava]
		protected Violation(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			// Fields come only from readObject; the defaults set in the public constructor do not
			// run on this path.
			global::ikvm.@internal.Serialization.readObject(this, info);
		}
	}
}
