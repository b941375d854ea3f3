/*
 * Summarizes a run of route detail items as an in value, an out value, a production time in
 * milliseconds and the list of items itself. Merge chains two summaries: it keeps the left in
 * value, the right out value and the summed time. It appends the right summary's items onto the
 * left summary's list, and the merged result then shares that list. GetAverageImportance averages
 * node importance across every item in the list. The constructor sets a joint-visit flag that only
 * a single-node summary can raise.
 */
using System;

namespace com.draravan.jopt.member.unit.filter.auto {
	[global::IKVM.Attributes.SourceFileAttribute("SchedulingElementProgressReportBuilder.java")]
	public sealed class RouteFilterSummary : global::java.lang.Object {
		/// <summary>
		/// Value at the start of the summarized run; Merge carries the left summary's value forward
		/// and drops the right one's.
		/// </summary>
		private double inValue;

		/// <summary>
		/// Value at the end of the run; after Merge it is the right-hand summary's out value.
		/// </summary>
		private double outValue;

		private double utilization;
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		internal global::java.util.List routeItems;

		/// <summary>
		/// Production time in milliseconds, as toString reads it through Duration.ofMillis; Merge
		/// adds the two summaries' times.
		/// </summary>
		private long productionTime;

		private bool excludesJointVisit;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(DDJLjava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;)V")]
		public RouteFilterSummary(double d1, double d2, long l1, global::java.util.List l2) : base() {
			utilization = 0f;
			routeItems = new global::java.util.ArrayList();
			excludesJointVisit = false;
			inValue = d1;
			outValue = d2;
			productionTime = l1;
			// The field now points at the caller's list, not at a copy. A null list fails at the
			// size check below with a NullReferenceException.
			routeItems = l2;
			// Only a single-item summary can set the flag, and only when its element is an
			// INode; a non-node element leaves it false. A summary of several items always
			// reports false.
			if (l2.size() == 1 && IsNode((global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)l2.get(0))) {
				global::com.draravan.jopt.member.unit.node.INode single = (global::com.draravan.jopt.member.unit.node.INode)((global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)l2.get(0)).getElement();
				// The flag is the inverse of the node's own setting, so a node that does use joint
				// visit duration leaves it false.
				excludesJointVisit = !single.isUseJointVisitDuration();
			}
		}

		public bool ExcludesJointVisit() {
			return excludesJointVisit;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RouteFilterSummary Merge(RouteFilterSummary h) {
			// Mutates this summary's list in place, so the receiver itself also gains h's items;
			// h's own list is only read.
			routeItems.addAll((global::java.util.Collection)h.routeItems);
			// Example: in 3, out 5, 1000 ms, [x] merged with in 5, out 8, 2000 ms, [y] gives in 3,
			// out 8, 3000 ms over [x, y]. With two items, the new summary's joint-visit flag is
			// false.
			return new com.draravan.jopt.member.unit.filter.auto.RouteFilterSummary(inValue, h.outValue, productionTime + h.productionTime, routeItems);
		}

		public double GetOutValue() {
			return outValue;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public double GetAverageImportance() {
			// Sums GetImportance over node items only, so non-node items add nothing to the sum.
			double d = (double)((global::java.util.Collection)routeItems).stream().filter((global::java.util.function.Predicate)(object)new com.draravan.jopt.member.unit.filter.auto.RouteFilterSummary.NodeElementPredicate()).mapToDouble((global::java.util.function.ToDoubleFunction)(object)new com.draravan.jopt.member.unit.filter.auto.RouteFilterSummary.ImportanceMapper()).sum();
			int i = routeItems.size();
			// Divides by the full item count, non-nodes included: node importances 4 and 2 plus
			// one non-node item give 6 / 3 = 2. An empty list returns 0 instead of dividing by
			// zero.
			if (!routeItems.isEmpty())
				return d/i;
			else
				return 0f;
		}

		/// <summary>
		/// Casts the element to INode and reads its importance. It is reached only through the
		/// stream after NodeElementPredicate has dropped non-node items; any other element would
		/// fail the cast.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static|global::IKVM.Attributes.Modifiers.Private|global::IKVM.Attributes.Modifiers.Synthetic)]
		private static double GetImportance(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem h) {
			return ((global::com.draravan.jopt.member.unit.node.INode)((global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)h).getElement()).getImportance();
		}

		/// <summary>
		/// True when the item's element is an INode; a null element gives false, because the is
		/// test fails on null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static|global::IKVM.Attributes.Modifiers.Private|global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool IsNode(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem h) {
			return ((global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)h).getElement() is global::com.draravan.jopt.member.unit.node.INode;
		}

		private double GetInValue() {
			return inValue;
		}

		private long GetProductionTime() {
			return productionTime;
		}
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		public global::java.util.List GetRouteItems() {
			return routeItems;
		}

		private double GetUtilization() {
			return 0f;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::System.String toString() {
			// Example: a production time of 90000 ms prints as PT1M30S, the ISO-8601 form that
			// Duration uses.
			global::java.time.Duration duration = global::java.time.Duration.ofMillis(productionTime);
			global::java.lang.StringBuilder sb = new global::java.lang.StringBuilder("Num: ");
			sb.append(routeItems.size()).append(" / In: ").append(inValue);
			sb.append(" / Out: ").append(outValue);
			sb.append(" ProdTime: ").append((object)duration);
			sb.append(" / Util.: ").append((double)0f);
			return sb.toString();
		}

		/// <summary>
		/// Stream filter that keeps only items whose element is an INode, delegating to IsNode. The
		/// and, negate and or members forward to the Java Predicate defaults so the class meets the
		/// full interface.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NodeElementPredicate : global::java.util.function.Predicate {
			internal NodeElementPredicate() : base() {
			}

			public bool test(object h) {
				return global::com.draravan.jopt.member.unit.filter.auto.RouteFilterSummary.IsNode((com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)h);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate h) {
				return global::java.util.function.Predicate.__DefaultMethods.@and((java.util.function.Predicate)this, (java.util.function.Predicate)h);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate h) {
				return global::java.util.function.Predicate.__DefaultMethods.@or((java.util.function.Predicate)this, (java.util.function.Predicate)h);
			}
		}

		/// <summary>
		/// Stream mapper that turns each item into its node importance through GetImportance. It
		/// must run after NodeElementPredicate, which is the order GetAverageImportance uses.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ImportanceMapper : global::java.util.function.ToDoubleFunction {
			internal ImportanceMapper() : base() {
			}

			public double applyAsDouble(object h) {
				return global::com.draravan.jopt.member.unit.filter.auto.RouteFilterSummary.GetImportance((com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)h);
			}
		}
	}
}
