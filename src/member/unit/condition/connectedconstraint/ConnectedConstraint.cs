/*
 * Joins two constraints into one, connected by AND or OR. The constructor checks both parts,
 * stores them with the connection type and builds a BiPredicate from that type. isSatisfied runs
 * the parts' own checks and feeds their booleans to that predicate, while assessConstraint asks
 * the parts for restriction results and merges them through joinResults and the two consumer
 * classes. Hardness comes only from the parts, so setIsHard just logs. The predicate field is not
 * serialized, so it is read through a getter that rebuilds it from the stored connection type when
 * it is null.
 */
#pragma warning disable 1718

namespace com.draravan.jopt.member.unit.condition.connectedconstraint
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.draravan.jopt.member.unit.condition.IConstraint"
	})]
	[global::System.Serializable]
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public partial class ConnectedConstraint : global::java.lang.Object, global::com.draravan.jopt.member.unit.condition.IConstraint, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		// Java serialization version stamp for this class; a serialized instance whose stamp
		// differs from this value is rejected when read back.
		private const long serialVersionUID = 3265623287201718697L;
		
		// Shared debug logger, assigned in the static constructor; setIsHard is its only writer
		// here.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::org.apache.logging.log4j.Logger debuglogger;
		
		// The body is empty, but calling it still runs the static constructor first if it has not
		// run yet, because the type declares one, so the logger gets created.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void RunStaticInitializer()
		{
		}
		
		// Rejects a null part with IllegalStateException, and for OR also rejects any part that is
		// not hard; AND accepts hard and soft parts alike. The connection type is dereferenced in
		// the check, so it must not be null. For example, AND with two soft parts passes, while OR
		// with one soft part throws before any field is set.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ConnectedConstraint(global::com.draravan.jopt.member.unit.condition.IConstraint ic1, global::com.draravan.jopt.member.unit.condition.IConstraint ic2, global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType ccct)
		{
			
			if (((object)ic1) == null || ((object)ic2) == null)
			{
				throw new global::java.lang.IllegalStateException("Both constraints need to be non-null.");
			}
			else if (ccct.Equals((object)global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType.OR_CONNECTION_TYPE))
			{
				// Hardness is checked only here, at construction; a part whose hardness changes
				// later is not checked again.
				if (!ic1.isHard() || !ic2.isHard())
				{
					throw new global::java.lang.IllegalStateException("OR and XOR connections are only allowed if both constraints are hard.");
				}
			}
			
			this.subConstraintOne = ic1;
			this.subConstraintTwo = ic2;
			this.connectionType = ccct;
			// Built right away from the same type, so isSatisfied normally finds the predicate
			// ready without going through the rebuild path.
			this.connectionFunction = createConnectionFunction(ccct);
		}
		
		// Gives the infix word for getTitle, padded with a space on each side; any type other than
		// AND and OR yields an empty string, and the two titles are then joined with nothing
		// between them.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string connectionType2String(global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType type)
		{
			
			if (type.Equals((object)global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType.AND_CONNECTION_TYPE))
			{
				return " AND ";
			}
			else if (type.Equals((object)global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType.OR_CONNECTION_TYPE))
			{
				return " OR ";
			}
			
			return "";
		}
		
		// AND gets a predicate that is true only when both inputs are true, OR one that is true
		// when at least one is; any other value falls back to a predicate that, like AND, needs
		// both.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/condition/connectedconstraint/ConnectedConstraint$Conne" +
			"ctionType;)Ljava/util/function/BiPredicate<Ljava/lang/Boolean;Ljava/lang/Boolea" +
			"n;>;")]
		private static global::java.util.function.BiPredicate createConnectionFunction(global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType type)
		{
			
			if (type.Equals((object)global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType.AND_CONNECTION_TYPE))
			{
				return (global::java.util.function.BiPredicate)(object)new ConnectedConstraint.AndPredicate();
			}
			
			if (type.Equals((object)global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType.OR_CONNECTION_TYPE))
			{
				return (global::java.util.function.BiPredicate)(object)new ConnectedConstraint.OrPredicate();
			}
			
			return (global::java.util.function.BiPredicate)(object)new ConnectedConstraint.FallbackPredicate();
		}
		
		// Returns the cached predicate, first rebuilding it from connectionType when the field is
		// null, as on an object restored from serialized form, since the field is not serialized.
		[global::IKVM.Attributes.Signature("()Ljava/util/function/BiPredicate<Ljava/lang/Boolean;Ljava/lang/Boolean;>;")]
		private global::java.util.function.BiPredicate getConenctionFunction()
		{
			if (connectionFunction == null)
			{
				connectionFunction = createConnectionFunction(connectionType);
			}
			return connectionFunction;
		}
		
		// assessConstraint branches on this stored type directly, while isSatisfied uses the
		// predicate built from it.
		public virtual global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType getConenctionType()
		{
			return connectionType;
		}
		
		// The first part exactly as passed to the constructor; isSatisfied, isHard and
		// assessConstraint all reach the parts through these two getters.
		public virtual global::com.draravan.jopt.member.unit.condition.IConstraint getConstraintOne()
		{
			return subConstraintOne;
		}
		
		public virtual global::com.draravan.jopt.member.unit.condition.IConstraint getConstraintTwo()
		{
			return subConstraintTwo;
		}
		
		// Body of AndPredicate.test: unboxes both values and is true only for true and true.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool bothTrue(global::java.lang.Boolean first, global::java.lang.Boolean second)
		{
			
			if (first.booleanValue() && second.booleanValue())
			{
				return true;
			}
			
			return false;
		}
		
		// Body of OrPredicate.test: only false and false gives false.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool eitherTrue(global::java.lang.Boolean first, global::java.lang.Boolean second)
		{
			
			if (first.booleanValue() || second.booleanValue())
			{
				return true;
			}
			
			return false;
		}
		
		// Body of FallbackPredicate.test; it has the same truth table as bothTrue, so an unmatched
		// connection type behaves like AND.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool fallbackBothTrue(global::java.lang.Boolean first, global::java.lang.Boolean second)
		{
			
			if (first.booleanValue() && second.booleanValue())
			{
				return true;
			}
			
			return false;
		}
		
		// For AND, both parts are always assessed and their results merged. For OR, each part's
		// isSatisfied is checked first; only when neither holds are both assessed and merged.
		// Otherwise an empty result comes back; for example, OR with the first part satisfied and
		// the second not returns a result with no invalid nodes and no violations. The flag
		// reaches both parts unchanged.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult assessConstraint(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::com.draravan.jopt.member.unit.node.INode @in, global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster ica, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, bool flag)
		{
			
			int i = (flag) ? (1) : (0);
			global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult res;
			if (this.getConenctionType().Equals((object)global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType.AND_CONNECTION_TYPE))
			{
				res = this.getConstraintOne().assessConstraint(ie, iler, @in, ica, ieca, ipp, i != 0);
				global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult res2 = this.getConstraintTwo().assessConstraint(ie, iler, @in, ica, ieca, ipp, i != 0);
				return this.joinResults(res, res2);
			}
			else if (this.getConenctionType().Equals((object)global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType.OR_CONNECTION_TYPE))
			{
				// Both checks run before the test, with no short-circuit, so a part whose
				// isSatisfied throws makes this branch throw.
				int j = (this.getConstraintOne().isSatisfied(ieca, @in, iler)) ? (1) : (0);
				int k = (this.getConstraintTwo().isSatisfied(ieca, @in, iler)) ? (1) : (0);
				if (j == 0 && k == 0)
				{
					res = this.getConstraintOne().assessConstraint(ie, iler, @in, ica, ieca, ipp, i != 0);
					global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult res3 = this.getConstraintTwo().assessConstraint(ie, iler, @in, ica, ieca, ipp, i != 0);
					return this.joinResults(res, res3);
				}
			}
			
			
			// Reached by OR when at least one part is satisfied, and by any type that is neither
			// AND nor OR; joinResults with two nulls returns a new empty result, never null.
			return this.joinResults(null, null);
		}
		
		// One result holding the invalid nodes and violations of both sub-results; a missing
		// (null) sub-result adds nothing.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult joinResults(global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult first, global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult second)
		{
			// A fresh result on every call; the merge only adds to this new object and reads the
			// parts' results.
			var result = new global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
			// The first part's entries are added before the second's, so the merged order follows
			// the parts.
			foreach (var part in new[] { first, second })
			{
				if (part != null)
				{
					part.getInvalidNodes().forEach(new InvalidNodeConsumer(result));
					part.getViolations().forEach(new ViolationConsumer(result));
				}
			}
			return result;
		}
		
		// Ignores the argument and only logs at debug level; hardness has to be changed on the
		// parts, and isHard derives it from them.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setIsHard(bool hard)
		{
			
			ConnectedConstraint.debuglogger.debug("Set is hard needs to be set on individual sub constraints.");
		}
		
		// Hard when at least one part is hard. An OR constraint therefore starts out hard, since
		// its constructor required both parts to be hard.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isHard()
		{
			
			if (this.getConstraintOne().isHard() || this.getConstraintTwo().isHard())
			{
				return true;
			}
			
			return false;
		}
		
		// The result depends on which sub-constraints are hard. If only the first is hard, the
		// first decides. If only the second is hard, the second decides. In every other case both
		// are checked, and the connection function combines the two results.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isSatisfied(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.unit.node.INode @in, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
		{
			
			// Hardness is read on every call rather than cached, so the outcome reflects the
			// parts' current state.
			int i = (this.getConstraintOne().isHard()) ? (1) : (0);
			int j = (this.getConstraintTwo().isHard()) ? (1) : (0);
			if (i != 0 && j == 0)
			{
				// The soft second part is not evaluated at all here, whatever the connection type.
				return this.getConstraintOne().isSatisfied(ieca, @in, iler);
			}
			else if (i == 0 && j != 0)
			{
				// Likewise the soft first part is skipped, even for AND.
				return this.getConstraintTwo().isSatisfied(ieca, @in, iler);
			}
			
			// Here both sub-constraints are hard or both are soft. Both are evaluated before combining. For
			// example, with OR, false and true gives true.
			i = (this.getConstraintOne().isSatisfied(ieca, @in, iler)) ? (1) : (0);
			int k = (this.getConstraintTwo().isSatisfied(ieca, @in, iler)) ? (1) : (0);
			// The values are boxed to java.lang.Boolean because the predicate takes objects; the
			// predicate classes cast them back.
			return this.getConenctionFunction().test((object)global::java.lang.Boolean.valueOf(i != 0), (object)global::java.lang.Boolean.valueOf(k != 0));
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getTitle()
		{
			// Parts titled X and Y joined by AND give (X AND Y); a connected part contributes its
			// own parenthesised title, so nesting shows as nested parentheses.
			return new global::java.lang.StringBuilder().append("(").append(this.subConstraintOne.getTitle()).append(connectionType2String(this.connectionType)).append(this.subConstraintTwo.getTitle()).append(")").toString();
		}
		
		// Reports true regardless of the parts.
		public virtual bool hasMembers()
		{
			return true;
		}
		
		// Lets an instance be passed where the Java Serializable interface type is expected.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static implicit operator global::java.io.Serializable(ConnectedConstraint o)
		{
			return global::java.io.Serializable.Cast(o);
		}
		
		// Writes the fields through IKVM's Java-style serialization; the non-serialized predicate
		// field is left out.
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
		
		// Deserialization constructor: restores the fields through IKVM, while connectionFunction
		// stays null until getConenctionFunction rebuilds it.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected ConnectedConstraint(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject((object)this, info);
		}
		
		// Creates the class logger once, before any static member is first used.
		static ConnectedConstraint()
		{
			debuglogger = global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<ConnectedConstraint>.Value);
		}
		
		// First part; the public constructor refuses null for it.
		private global::com.draravan.jopt.member.unit.condition.IConstraint subConstraintOne;
		
		private global::com.draravan.jopt.member.unit.condition.IConstraint subConstraintTwo;
		
		// Selects both the predicate and the branch taken in assessConstraint.
		private global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionType;
		
		// Cached predicate over the two parts' booleans; because it is marked non-serialized, it
		// is read through the lazy getter.
		[global::System.NonSerialized]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Transient)]
		[global::IKVM.Attributes.Signature("Ljava/util/function/BiPredicate<Ljava/lang/Boolean;Ljava/lang/Boolean;>;")]
		private global::java.util.function.BiPredicate connectionFunction;
		
		// Stateless AND predicate; test casts both arguments to java.lang.Boolean, so any other
		// argument type fails the cast.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class AndPredicate : global::java.util.function.BiPredicate
		{
			internal AndPredicate()
			{
			}
			
			public bool test(object first, object second)
			{
				return ConnectedConstraint.bothTrue((global::java.lang.Boolean)first, (global::java.lang.Boolean)second);
			}
			
			/// <summary>
			/// and, negate and or delegate to the interface's default implementations, which
			/// compose this predicate with others.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
			{
				return global::java.util.function.BiPredicate.__DefaultMethods.and(this, other);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.BiPredicate negate()
			{
				return global::java.util.function.BiPredicate.__DefaultMethods.negate(this);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
			{
				return global::java.util.function.BiPredicate.__DefaultMethods.or(this, other);
			}
		}
		
		// Stateless OR predicate, consulted by isSatisfied when both parts have the same hardness.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class OrPredicate : global::java.util.function.BiPredicate
		{
			internal OrPredicate()
			{
			}
			
			public bool test(object first, object second)
			{
				return ConnectedConstraint.eitherTrue((global::java.lang.Boolean)first, (global::java.lang.Boolean)second);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
			{
				return global::java.util.function.BiPredicate.__DefaultMethods.and(this, other);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.BiPredicate negate()
			{
				return global::java.util.function.BiPredicate.__DefaultMethods.negate(this);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
			{
				return global::java.util.function.BiPredicate.__DefaultMethods.or(this, other);
			}
		}
		
		// Predicate for any type not matched in createConnectionFunction; it applies the AND rule.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class FallbackPredicate : global::java.util.function.BiPredicate
		{
			internal FallbackPredicate()
			{
			}
			
			public bool test(object first, object second)
			{
				return ConnectedConstraint.fallbackBothTrue((global::java.lang.Boolean)first, (global::java.lang.Boolean)second);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
			{
				return global::java.util.function.BiPredicate.__DefaultMethods.and(this, other);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.BiPredicate negate()
			{
				return global::java.util.function.BiPredicate.__DefaultMethods.negate(this);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
			{
				return global::java.util.function.BiPredicate.__DefaultMethods.or(this, other);
			}
		}
		
		// Callback for forEach over a part's invalid nodes; each item is cast to INode and added
		// to the result given at construction.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class InvalidNodeConsumer : global::java.util.function.Consumer
		{
			internal InvalidNodeConsumer(global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult result)
			{
				this.result = result;
			}
			
			public void accept(object item)
			{
				result.addInvalidNode((global::com.draravan.jopt.member.unit.node.INode)item);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
			
			private readonly global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult result;
		}
		
		// Callback for forEach over a part's violations; each item is cast to IViolation and added
		// to the result given at construction.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ViolationConsumer : global::java.util.function.Consumer
		{
			internal ViolationConsumer(global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult result)
			{
				this.result = result;
			}
			
			public void accept(object item)
			{
				result.addViolation((global::com.draravan.jopt.member.unit.violation.IViolation)item);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
			
			private readonly global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult result;
		}
		
		// Java-style enum with two constants, AND at ordinal 0 and OR at ordinal 1; the constants
		// are single shared instances, and java.lang.Enum equality is identity.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/draravan/jopt/member/unit/condition/connectedconstraint/ConnectedCons" +
			"traint$ConnectionType;>;")]
		[global::System.Serializable]
		[global::IKVM.Attributes.InnerClassAttribute((string)null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.SourceFileAttribute((string)null)]
		public sealed class ConnectionType : global::java.lang.Enum
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void RunStaticInitializer()
			{
			}
			
			/// <summary>
			/// Only the static constructor creates instances, passing the constant's name and
			/// ordinal to java.lang.Enum.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()V")]
			private ConnectionType(string name, int ordinal) :
				base(name, ordinal)
			{
			}
			
			/// <summary>
			/// Returns a copy of the constants array, so changing the returned array leaves the
			/// type's own array intact.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType[] values()
			{
				return (global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType[])AND_OR_CONNECTION_TYPE.Clone();
			}
			
			/// <summary>
			/// Looks up a constant by its exact name; for example "OR_CONNECTION_TYPE" gives OR,
			/// and an unknown name makes java.lang.Enum.valueOf throw IllegalArgumentException.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType valueOf(string str)
			{
				return (ConnectedConstraint.ConnectionType)global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType>.Value, str);
			}
			
			/// <summary>
			/// Builds both constants, then the array in ordinal order that values() copies.
			/// </summary>
			static ConnectionType()
			{
				AndInstance = new global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType("AND_CONNECTION_TYPE", 0);
				OrInstance = new global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType("OR_CONNECTION_TYPE", 1);
				AND_OR_CONNECTION_TYPE = new global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType[]{AndInstance, OrInstance};
			}
			
			
			/// <summary>
			/// Java-visible AND constant, read from its backing field.
			/// </summary>
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum)]
			public static global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType AND_CONNECTION_TYPE
			{
				[global::IKVM.Attributes.HideFromJavaAttribute]
				get
				{
					return AndInstance;
				}
			}
			
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum)]
			public static global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType OR_CONNECTION_TYPE
			{
				[global::IKVM.Attributes.HideFromJavaAttribute]
				get
				{
					return OrInstance;
				}
			}
			
			/// <summary>
			/// Backing fields for the two properties, assigned in the static constructor.
			/// </summary>
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum)]
			internal static global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType AndInstance;
			
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum)]
			internal static global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType OrInstance;
			
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			private static global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType[] AND_OR_CONNECTION_TYPE;
			
			/// <summary>
			/// Numeric mirror of the constants, with values matching their ordinals.
			/// </summary>
			[global::System.Serializable]
			[global::IKVM.Attributes.HideFromJavaAttribute]
			public enum __Enum
			{
				AND_CONNECTION_TYPE = 0,
				OR_CONNECTION_TYPE = 1,
			}
		}
	}
}
