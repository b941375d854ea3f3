/*
 * Declares a ranker over a type parameter T. Four methods take a cost assessor plus either one
 * entity or a list of IOptimizationElement objects, and both take and return lists of T. Four
 * string getters supply a title, a category, a legend and a message for an empty list.
 */
using System;
using System.Collections.Generic;

namespace com.draravan.jopt.framework.Ranking
{
	/// <summary>
	/// The Signature attribute gives the interface one type parameter T with Object as its only
	/// bound. The .NET signatures below use raw java.util.List, so the element type T is not
	/// checked at compile time on this side.
	/// </summary>
	[global::IKVM.Attributes.Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
	public interface IElementRanker
	{
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<TT;>;)Ljava/util/List<TT;>;")]
		global::java.util.List RankEntityElements(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::java.util.List l);

		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<TT;>;)Ljava/util/List<TT;>;")]
		global::java.util.List CollectEntityElements(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::java.util.List l);

		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<TT;>;)Ljava/util/List<TT;>;")]
		global::java.util.List CreateMissingElements(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::java.util.List l1, global::java.util.List l2);

		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<TT;>;)Ljava/util/List<TT;>;")]
		global::java.util.List RankElements(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::java.util.List l1, global::java.util.List l2);

		string GetTitle();

		string GetEmptyListMessage();

		string GetCategory();

		string GetLegend();
	}
}
