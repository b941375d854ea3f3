/*
 * Declares callbacks for an optimization run. Error, status and warning each have an
 * int-plus-String form and a typed event form, and progress has a String form and an
 * IOptimizationProgress form. It also covers results, node filtering and finished request codes.
 * IOptimizationTask is a separate single-method contract.
 */
using System;
using System.Collections.Generic;

namespace com.draravan.jopt.framework.body.@event
{
	public interface IOptimizationEventListener
	{
		void onError(int i, string str);

		void onError(global::com.draravan.jopt.framework.codedefinition.IErrorEvent iee);

		void onStatus(int i, string str);

		void onStatus(global::com.draravan.jopt.framework.codedefinition.IStatusEvent ise);

		void onWarning(int i, string str);

		void onWarning(global::com.draravan.jopt.framework.codedefinition.IWarningEvent iwe);

		void onProgress(string str);

		void onProgress(global::com.draravan.jopt.framework.outcomewrapper.IOptimizationProgress iop);

		void onAsynchronousOptimizationResult(global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult ior);

		/// <summary>
		/// The list holds INodeFilterReason objects.
		/// </summary>
		[global::IKVM.Attributes.Signature("(ILjava/lang/String;Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/reason/INodeFilterReason;>;)V")]
		void onNodeFiltering(int i, string str, global::java.util.List l);

		void onNodeFiltering(global::com.draravan.jopt.framework.stream.info.autofilter.NodeFilteringEvent nfe);

		void onRequestCodeExecutionDone(string str);

		/// <summary>
		/// IOptimization redeclares this member with new.
		/// </summary>
		void requestedAsynchronousOptimizationResult(global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult ior);
	}

	public interface IOptimizationTask
	{
		void Run();
	}
}
