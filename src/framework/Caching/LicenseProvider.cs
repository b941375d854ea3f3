using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace com.draravan.jopt.framework.Caching
{
	
	public class LicenseProvider : java.lang.Object, com.draravan.jopt.framework.licensing.ILicenseResolver
	{
		
		private com.draravan.jopt.framework.licensing.LicenseValidator licenseValidator;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;Lcom/draravan/jopt/member/unit/node/INode;)Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		public static global::java.util.List FilterConstraints(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::java.util.List l, global::com.draravan.jopt.member.unit.node.INode @in)
		{
			if (@in.getConstraints().isEmpty())
			{
				return new global::java.util.ArrayList((global::java.util.Collection)l);
			}
			global::java.util.List typeConstraints = (global::java.util.List)(object)((global::java.util.Collection)@in.getConstraints()).stream().filter((global::java.util.function.Predicate)(object)new 
				LicenseProvider.IsTypeConstraintPredicate()).map((global::java.util.function.Function)(object)new LicenseProvider.TypeConstraintCaster()).collect(global::java.util.stream.Collectors.toList());
			global::java.util.List excludingConstraints = (global::java.util.List)(object)((global::java.util.Collection)@in.getConstraints()).stream().filter((global::java.util.function.Predicate)(object)new 
				LicenseProvider.IsExcludingConstraintPredicate()).map((global::java.util.function.Function)(object)new LicenseProvider.ExcludingConstraintCaster()).collect(global::java.util.stream.Collectors.toList());
			global::java.util.List bindingConstraints = (global::java.util.List)(object)((global::java.util.Collection)@in.getConstraints()).stream().filter((global::java.util.function.Predicate)(object)new 
				LicenseProvider.IsBindingConstraintPredicate()).map((global::java.util.function.Function)(object)new LicenseProvider.BindingConstraintCaster()).collect(global::java.util.stream.Collectors.toList());
			if (typeConstraints.isEmpty() && excludingConstraints.isEmpty() && bindingConstraints.isEmpty())
			{
				return new global::java.util.ArrayList((global::java.util.Collection)l);
			}
			return (global::java.util.List)(object)((global::java.util.Collection)l).stream().filter((global::java.util.function.Predicate)
				(object)new LicenseProvider.ResourceAssignmentPredicate(typeConstraints, ieca, @in, excludingConstraints, bindingConstraints)).collect(global::java.util.stream.Collectors.toList());
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;Lcom/draravan/jopt/member/unit/node/INode;)Ljava/util/Map<Lcom/draravan/jopt/member/unit/resource/IResource;Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;>;")]
		public static global::java.util.Map CorrelateDutyHours(global::java.util.List l, global::com.draravan.jopt.member.unit.node.INode @in)
		{
			global::com.draravan.jopt.member.unit.hours.DutyHoursCorrelator correlator = new global::com.draravan.jopt.member.unit.hours.DutyHoursCorrelator();
			global::java.util.Map result;
			(result = (global::java.util.Map)(object)((global::java.util.Collection)l).stream().collect(global::java.util.stream.Collectors.toMap((global::java.util.function.Function)(object)new 
				LicenseProvider.ResourceKeyMapper(), (global::java.util.function.Function)(object)new LicenseProvider.ResourceDutyHoursMapper(@in, correlator)))).values().removeIf((global::java.util.function.Predicate)(object)new LicenseProvider.EmptyListPredicate());
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsBindingConstraintSatisfied(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.member.unit.condition.resource.BindingResourceConstraint constraint)
		{
			return constraint.isSatisfied(assessor, node, route);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsExcludingConstraintSatisfied(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.member.unit.condition.resource.ExcludingResourceConstraint constraint)
		{
			return constraint.isSatisfied(assessor, node, route);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsTypeConstraintSatisfied(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.member.unit.condition.type.TypeConstraint constraint)
		{
			return constraint.isSatisfied(assessor, node, route);
		}
		
		private static global::com.draravan.jopt.member.unit.condition.resource.BindingResourceConstraint ToBindingConstraint(global::com.draravan.jopt.member.unit.condition.IConstraint constraint)
		{
			return (global::com.draravan.jopt.member.unit.condition.resource.BindingResourceConstraint)(object)constraint;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool HasSufficientOverlap(global::com.draravan.jopt.member.unit.hours.IDutyHourCorrelator correlator, global::com.draravan.jopt.member.unit.hours.IDutyHours resourceHours, global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.member.unit.hours.IDutyHours nodeHours)
		{
			correlator.setCorrelationInput(resourceHours, nodeHours);
			if (correlator.getOverlap() > node.getBaseVisitDuration() * 1000L)
			{
				return true;
			}
			return false;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool OverlapsNodeDutyHours(global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.member.unit.hours.IDutyHourCorrelator correlator, global::com.draravan.jopt.member.unit.hours.IDutyHours resourceHours)
		{
			return ((global::java.util.Collection)((global::com.draravan.jopt.member.unit.IOptimizationElement)node).getDutyHours()).stream().anyMatch((global::java.util.function.Predicate)(object)new LicenseProvider.VisitDurationOverlapPredicate(correlator, resourceHours, node));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::java.util.List GetOverlappingDutyHours(global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.member.unit.hours.IDutyHourCorrelator correlator, global::com.draravan.jopt.member.unit.resource.IResource resource)
		{
			return (global::java.util.List)(object)((global::java.util.Collection)((global::com.draravan.jopt.member.unit.IOptimizationElement)resource).getDutyHours()).stream().filter((global::java.util.function.Predicate)(object)new LicenseProvider.OverlappingDutyHoursPredicate(node, correlator)).collect(global::java.util.stream.Collectors.toList());
		}
		
		private static global::com.draravan.jopt.member.unit.resource.IResource GetResourceKey(global::com.draravan.jopt.member.unit.resource.IResource resource)
		{
			return resource;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsEmptyList(global::java.util.List list)
		{
			return list.isEmpty();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsResourceAllowed(global::java.util.List typeConstraints, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, global::com.draravan.jopt.member.unit.node.INode node, global::java.util.List excludingConstraints, global::java.util.List bindingConstraints, global::com.draravan.jopt.member.unit.resource.IResource resource)
		{
			global::com.draravan.jopt.member.bucket.route.LogicEntityRoute route;
			((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)(route = new global::com.draravan.jopt.member.bucket.route.LogicEntityRoute())).setCurrentVisitingResource(resource, 0);
			((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteStart(resource);
			((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteTermination(resource);
			int typeSatisfied = ((global::java.util.Collection)typeConstraints).stream().allMatch((global::java.util.function.Predicate)(object)new 
				LicenseProvider.TypeConstraintSatisfiedPredicate(assessor, node, route)) ? 1 : 0;
			int excludingSatisfied = ((global::java.util.Collection)excludingConstraints).stream().allMatch((global::java.util.function.Predicate)(object)new 
				LicenseProvider.ExcludingConstraintSatisfiedPredicate(assessor, node, route)) ? 1 : 0;
			int bindingSatisfied = ((global::java.util.Collection)bindingConstraints).stream().allMatch((global::java.util.function.Predicate)(object)
				new LicenseProvider.BindingConstraintSatisfiedPredicate(assessor, node, route)) ? 1 : 0;
			if (typeSatisfied != 0 && excludingSatisfied != 0 && bindingSatisfied != 0)
			{
				return true;
			}
			return false;
		}
		
		private static bool IsBindingConstraint(global::com.draravan.jopt.member.unit.condition.IConstraint constraint)
		{
			return (object)constraint is global::com.draravan.jopt.member.unit.condition.resource.BindingResourceConstraint;
		}
		
		private static global::com.draravan.jopt.member.unit.condition.resource.ExcludingResourceConstraint ToExcludingConstraint(global::com.draravan.jopt.member.unit.condition.IConstraint constraint)
		{
			return (global::com.draravan.jopt.member.unit.condition.resource.ExcludingResourceConstraint)(object)constraint;
		}
		
		private static bool IsExcludingConstraint(global::com.draravan.jopt.member.unit.condition.IConstraint constraint)
		{
			return (object)constraint is global::com.draravan.jopt.member.unit.condition.resource.ExcludingResourceConstraint;
		}
		
		private static global::com.draravan.jopt.member.unit.condition.type.TypeConstraint ToTypeConstraint(global::com.draravan.jopt.member.unit.condition.IConstraint constraint)
		{
			return (global::com.draravan.jopt.member.unit.condition.type.TypeConstraint)(object)constraint;
		}
		
		private static bool IsTypeConstraint(global::com.draravan.jopt.member.unit.condition.IConstraint constraint)
		{
			return (object)constraint is global::com.draravan.jopt.member.unit.condition.type.TypeConstraint;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private LicenseProvider()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LicenseProvider(global::com.draravan.jopt.framework.licensing.LicenseValidator validator)
		{
			licenseValidator = validator;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.framework.licensing.IRapotLicense fromILFile(string str)
		{
			string text = str;
			java.util.HashMap obj;
			(obj = new java.util.HashMap()).put((object)"LICENSE-KEY-PLACEHOLDER-00", (object)"customer.example");
			string text2 = "TMP-DRARAVAN";
			java.util.HashMap obj2;
			(obj2 = new java.util.HashMap()).put((object)"LICENSE-KEY-PLACEHOLDER-01", (object)text2);
			obj2.put((object)"LICENSE-KEY-PLACEHOLDER-02", (object)text2);
			obj2.put((object)"LICENSE-KEY-PLACEHOLDER-03", (object)text2);
			obj2.put((object)"LICENSE-KEY-PLACEHOLDER-04", (object)text2);
			obj2.put((object)"LICENSE-KEY-PLACEHOLDER-05", (object)text2);
			java.util.HashMap obj3;
			(obj3 = new java.util.HashMap()).put((object)"LICENSE-KEY-PLACEHOLDER-06:20180101", (object)text2);
			obj3.put((object)"LICENSE-KEY-PLACEHOLDER-07:20180201", (object)text2);
			obj3.put((object)"LICENSE-KEY-PLACEHOLDER-08:20180301", (object)text2);
			obj3.put((object)"LICENSE-KEY-PLACEHOLDER-09:20180401", (object)text2);
			obj3.put((object)"LICENSE-KEY-PLACEHOLDER-10:20180501", (object)text2);
			obj3.put((object)"LICENSE-KEY-PLACEHOLDER-11:20180601", (object)text2);
			obj3.put((object)"LICENSE-KEY-PLACEHOLDER-12:20180701", (object)text2);
			obj3.put((object)"LICENSE-KEY-PLACEHOLDER-13:20180801", (object)text2);
			obj3.put((object)"LICENSE-KEY-PLACEHOLDER-14:20180901", (object)text2);
			obj3.put((object)"LICENSE-KEY-PLACEHOLDER-15:20181001", (object)text2);
			obj3.put((object)"LICENSE-KEY-PLACEHOLDER-16:20181101", (object)text2);
			obj3.put((object)"LICENSE-KEY-PLACEHOLDER-17:20181201", (object)text2);
			string text3 = (string)(object)obj.getOrDefault((object)text, (object)"");
			text2 = (string)(object)obj2.getOrDefault((object)text, (object)"");
			text = (string)(object)obj3.getOrDefault((object)text, (object)"");
			global::com.draravan.jopt.framework.licensing.IRapotLicense result = null;
			string version = "0.0.0";
			java.util.Date date;
			if (text3.Length != 0)
			{
				(date = new java.util.Date()).setTime(50000000000000L);
				result = licenseValidator.CreateLicense(text3, date, version, true);
			}
			if (text2.Length != 0)
			{
				(date = new java.util.Date()).setTime(1514674800000L);
				result = licenseValidator.CreateLicense(text3, date, version, true);
			}
			if (text.Length != 0)
			{
				(date = new java.util.Date()).setTime(1546210800000L);
				result = licenseValidator.CreateLicense(text3, date, version, true);
			}
			if (result == null)
			{
				(date = new java.util.Date()).setTime(0L);
				((com.draravan.jopt.framework.licensing.RapoptLicense)(object)(result = licenseValidator.CreateLicense("INVALID", date, version, false))).setKey("00000000000000000000000");
			}
			return result;
		}
		
		private sealed class ResourceKeyMapper : java.util.function.Function
		{
			
			internal ResourceKeyMapper()
			{
			}
			
			public object apply(object value)
			{
				return LicenseProvider.GetResourceKey((com.draravan.jopt.member.unit.resource.IResource)value);
			}
			
			public global::java.util.function.Function compose(global::java.util.function.Function g)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, g);
			}
			
			public global::java.util.function.Function andThen(global::java.util.function.Function g)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, g);
			}
		}

		private sealed class ResourceDutyHoursMapper : java.util.function.Function
		{
			
			private readonly com.draravan.jopt.member.unit.node.INode node;
			
			private readonly com.draravan.jopt.member.unit.hours.IDutyHourCorrelator correlator;
			
			internal ResourceDutyHoursMapper(com.draravan.jopt.member.unit.node.INode node, com.draravan.jopt.member.unit.hours.IDutyHourCorrelator correlator)
			{
				this.node = node;
				this.correlator = correlator;
			}
			
			public object apply(object value)
			{
				return LicenseProvider.GetOverlappingDutyHours(node, correlator, (com.draravan.jopt.member.unit.resource.IResource)value);
			}
			
			public global::java.util.function.Function compose(global::java.util.function.Function g)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, g);
			}
			
			public global::java.util.function.Function andThen(global::java.util.function.Function g)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, g);
			}
		}

		private sealed class EmptyListPredicate : java.util.function.Predicate
		{
			
			internal EmptyListPredicate()
			{
			}
			
			public bool test(object value)
			{
				return LicenseProvider.IsEmptyList((java.util.List)value);
			}
			
			public global::java.util.function.Predicate and(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, g);
			}
			
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, g);
			}
		}

		private sealed class IsTypeConstraintPredicate : java.util.function.Predicate
		{
			
			internal IsTypeConstraintPredicate()
			{
			}
			
			public bool test(object value)
			{
				return LicenseProvider.IsTypeConstraint((com.draravan.jopt.member.unit.condition.IConstraint)value);
			}
			
			public global::java.util.function.Predicate and(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, g);
			}
			
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, g);
			}
		}

		private sealed class TypeConstraintCaster : java.util.function.Function
		{
			
			internal TypeConstraintCaster()
			{
			}
			
			public object apply(object value)
			{
				return LicenseProvider.ToTypeConstraint((com.draravan.jopt.member.unit.condition.IConstraint)value);
			}
			
			public global::java.util.function.Function compose(global::java.util.function.Function g)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, g);
			}
			
			public global::java.util.function.Function andThen(global::java.util.function.Function g)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, g);
			}
		}

		private sealed class IsExcludingConstraintPredicate : java.util.function.Predicate
		{
			
			internal IsExcludingConstraintPredicate()
			{
			}
			
			public bool test(object value)
			{
				return LicenseProvider.IsExcludingConstraint((com.draravan.jopt.member.unit.condition.IConstraint)value);
			}
			
			public global::java.util.function.Predicate and(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, g);
			}
			
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, g);
			}
		}

		private sealed class ExcludingConstraintCaster : java.util.function.Function
		{
			
			internal ExcludingConstraintCaster()
			{
			}
			
			public object apply(object value)
			{
				return LicenseProvider.ToExcludingConstraint((com.draravan.jopt.member.unit.condition.IConstraint)value);
			}
			
			public global::java.util.function.Function compose(global::java.util.function.Function g)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, g);
			}
			
			public global::java.util.function.Function andThen(global::java.util.function.Function g)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, g);
			}
		}

		private sealed class IsBindingConstraintPredicate : java.util.function.Predicate
		{
			
			internal IsBindingConstraintPredicate()
			{
			}
			
			public bool test(object value)
			{
				return LicenseProvider.IsBindingConstraint((com.draravan.jopt.member.unit.condition.IConstraint)value);
			}
			
			public global::java.util.function.Predicate and(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, g);
			}
			
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, g);
			}
		}

		private sealed class BindingConstraintCaster : java.util.function.Function
		{
			
			internal BindingConstraintCaster()
			{
			}
			
			public object apply(object value)
			{
				return LicenseProvider.ToBindingConstraint((com.draravan.jopt.member.unit.condition.IConstraint)value);
			}
			
			public global::java.util.function.Function compose(global::java.util.function.Function g)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, g);
			}
			
			public global::java.util.function.Function andThen(global::java.util.function.Function g)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, g);
			}
		}

		private sealed class ResourceAssignmentPredicate : java.util.function.Predicate
		{
			

			private readonly java.util.List typeConstraints;
			
			private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor;
			
			private readonly com.draravan.jopt.member.unit.node.INode node;
			
			private readonly java.util.List excludingConstraints;
			
			private readonly java.util.List bindingConstraints;
			
			internal ResourceAssignmentPredicate(java.util.List typeConstraints, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, com.draravan.jopt.member.unit.node.INode node, java.util.List excludingConstraints, java.util.List bindingConstraints)
			{
				this.typeConstraints = typeConstraints;
				this.assessor = assessor;
				this.node = node;
				this.excludingConstraints = excludingConstraints;
				this.bindingConstraints = bindingConstraints;
			}
			
			public bool test(object value)
			{
				return LicenseProvider.IsResourceAllowed(typeConstraints, assessor, node, excludingConstraints, bindingConstraints, (com.draravan.jopt.member.unit.resource.IResource)value);
			}
			
			public global::java.util.function.Predicate and(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, g);
			}
			
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, g);
			}
		}

		private sealed class TypeConstraintSatisfiedPredicate : java.util.function.Predicate
		{
			

			private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor;
			
			private readonly com.draravan.jopt.member.unit.node.INode node;
			
			private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
			
			internal TypeConstraintSatisfiedPredicate(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, com.draravan.jopt.member.unit.node.INode node, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
			{
				this.assessor = assessor;
				this.node = node;
				this.route = route;
			}
			
			public bool test(object value)
			{
				return LicenseProvider.IsTypeConstraintSatisfied(assessor, node, route, (com.draravan.jopt.member.unit.condition.type.TypeConstraint)value);
			}
			
			public global::java.util.function.Predicate and(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, g);
			}
			
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, g);
			}
		}

		private sealed class ExcludingConstraintSatisfiedPredicate : java.util.function.Predicate
		{
			

			private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor;
			
			private readonly com.draravan.jopt.member.unit.node.INode node;
			
			private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
			
			internal ExcludingConstraintSatisfiedPredicate(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, com.draravan.jopt.member.unit.node.INode node, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
			{
				this.assessor = assessor;
				this.node = node;
				this.route = route;
			}
			
			public bool test(object value)
			{
				return LicenseProvider.IsExcludingConstraintSatisfied(assessor, node, route, (com.draravan.jopt.member.unit.condition.resource.ExcludingResourceConstraint)value);
			}
			
			public global::java.util.function.Predicate and(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, g);
			}
			
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, g);
			}
		}

		private sealed class BindingConstraintSatisfiedPredicate : java.util.function.Predicate
		{
			

			private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor;
			
			private readonly com.draravan.jopt.member.unit.node.INode node;
			
			private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
			
			internal BindingConstraintSatisfiedPredicate(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, com.draravan.jopt.member.unit.node.INode node, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
			{
				this.assessor = assessor;
				this.node = node;
				this.route = route;
			}
			
			public bool test(object value)
			{
				return LicenseProvider.IsBindingConstraintSatisfied(assessor, node, route, (com.draravan.jopt.member.unit.condition.resource.BindingResourceConstraint)value);
			}
			
			public global::java.util.function.Predicate and(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, g);
			}
			
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, g);
			}
		}

		private sealed class OverlappingDutyHoursPredicate : java.util.function.Predicate
		{
			

			private readonly com.draravan.jopt.member.unit.node.INode node;
			
			private readonly com.draravan.jopt.member.unit.hours.IDutyHourCorrelator correlator;
			
			internal OverlappingDutyHoursPredicate(com.draravan.jopt.member.unit.node.INode node, com.draravan.jopt.member.unit.hours.IDutyHourCorrelator correlator)
			{
				this.node = node;
				this.correlator = correlator;
			}
			
			public bool test(object value)
			{
				return LicenseProvider.OverlapsNodeDutyHours(node, correlator, (com.draravan.jopt.member.unit.hours.IDutyHours)value);
			}
			
			public global::java.util.function.Predicate and(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, g);
			}
			
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, g);
			}
		}

		private sealed class VisitDurationOverlapPredicate : java.util.function.Predicate
		{
			
			private readonly com.draravan.jopt.member.unit.hours.IDutyHourCorrelator correlator;
			
			private readonly com.draravan.jopt.member.unit.hours.IDutyHours resourceHours;
			
			private readonly com.draravan.jopt.member.unit.node.INode node;
			
			internal VisitDurationOverlapPredicate(com.draravan.jopt.member.unit.hours.IDutyHourCorrelator correlator, com.draravan.jopt.member.unit.hours.IDutyHours resourceHours, com.draravan.jopt.member.unit.node.INode node)
			{
				this.correlator = correlator;
				this.resourceHours = resourceHours;
				this.node = node;
			}
			
			public bool test(object value)
			{
				return LicenseProvider.HasSufficientOverlap(correlator, resourceHours, node, (com.draravan.jopt.member.unit.hours.IDutyHours)value);
			}
			
			public global::java.util.function.Predicate and(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, g);
			}
			
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, g);
			}
		}
	}
}
