/*
 * Checks whether nodes and routes fit together under constraints, and every check takes an entity
 * cost assessor. Node-to-route audits return either one IConstraint or a list of IConstraint.
 * Route-to-route audits return either a bool for one element or a list of elements, and
 * filterHardNode returns a list of elements for one route. The trailing boolean flags on several
 * overloads are unnamed.
 */
#nullable enable
namespace com.draravan.jopt.revision.@operator.helper.condition
{
	[global::IKVM.Attributes.SourceFile("")]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"java.io.Serializable"
	})]
	public interface IConditionWatchdog : global::java.io.Serializable.__Interface
	{
		// Returns a single IConstraint, while the five-argument overload at the end returns a list
		// of IConstraint instead.
		global::com.draravan.jopt.member.unit.condition.IConstraint auditNode2Route(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::com.draravan.jopt.member.unit.node.INode @in, bool b);

		// Two bool overloads exist for a single element: this one ends with a flag and the one
		// after the list overload does not. The list overload between them takes and returns a
		// list of elements.
		bool auditRoute2Route(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, global::com.draravan.jopt.member.unit.IOptimizationElement ioe, bool b);

		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.List auditRoute2Route(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, global::java.util.List l);

		bool auditRoute2Route(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, global::com.draravan.jopt.member.unit.IOptimizationElement ioe);

		// Takes one route, a list of elements and two flags, and returns a list of
		// IOptimizationElement.
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;ZZ)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.List filterHardNode(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::java.util.List l, bool b1, bool b2);

		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/unit/node/INode;ZZ)Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/IConstraint;>;")]
		global::java.util.List auditNode2Route(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::com.draravan.jopt.member.unit.node.INode @in, bool b1, bool b2);
	}
}
