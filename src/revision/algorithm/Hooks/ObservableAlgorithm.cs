/*
 * Collects results pushed by an RxJava Observable and hands the newest one to Apply when Bind is
 * called with an algorithm. The constructor subscribes a consumer that stores each emission as the
 * pending result under the instance lock, so a later emission replaces one not yet bound. Bind
 * takes the pending value under the lock, calls Apply outside it, and clears the slot only if
 * nothing newer arrived in the meantime.
 */
#pragma warning disable 1591, 0169, 0219, 0414
using System;

namespace com
{
	namespace draravan
	{
		namespace jopt
		{
			namespace revision
			{
				namespace algorithm
				{
					namespace Hooks
					{
						[global::IKVM.Attributes.SourceFile(null)]
						[global::IKVM.Attributes.Signature("<T:Ljava/lang/Object;>Lcom/draravan/jopt/revision/algorithm/c/b;Lcom/draravan/jopt/revision/algorithm/c/d<TT;>;")]
						[global::IKVM.Attributes.Implements(new string[]{"com.draravan.jopt.revision.algorithm.c.d"})]
						public abstract class ObservableAlgorithm : global::com.draravan.jopt.revision.algorithm.Hooks.OptimizationAlgorithmBase, global::com.draravan.jopt.revision.algorithm.Hooks.IAlgorithmHandler, global::com.draravan.jopt.revision.algorithm.Hooks.IAlgorithmHooks
						{
							// Empty until the first emission; afterwards it holds only the newest
							// result.
							[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private)]
							[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Optional<TT;>;")]
							private global::java.util.Optional pendingResult;
							
							[global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
							public abstract void Apply(object result, global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm algorithm);
							
							[global::IKVM.Attributes.Throws(new string[]{"java.lang.Exception"})]
							[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
							private void StorePendingResult(object result)
							{
								lock (this)
								{
									this.pendingResult = global::java.util.Optional.of(result);
								}
							}
							
							[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/body/IOptimization;Lio/reactivex/Observable<TT;>;)V")]
							public ObservableAlgorithm(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, global::com.draravan.jopt.framework.body.IOptimization optimization, global::io.reactivex.Observable results) : base(assessor, optimization)
							{
								// Set before subscribing, because an Observable that emits
								// synchronously would call the consumer during subscribe.
								this.pendingResult = global::java.util.Optional.empty();
								results.subscribe((global::io.reactivex.functions.Consumer) new ObservableAlgorithm.ResultConsumer(this));
							}
							
							// Forwards every emitted item into the owner's locked store.
							private sealed class ResultConsumer : global::io.reactivex.functions.Consumer
							{
								private readonly global::com.draravan.jopt.revision.algorithm.Hooks.ObservableAlgorithm owner;
								
								internal ResultConsumer(global::com.draravan.jopt.revision.algorithm.Hooks.ObservableAlgorithm owner)
								{
									this.owner = owner;
								}
								
								public void accept(object result)
								{
									this.owner.StorePendingResult(result);
								}
							}
							
							// Apply runs without holding the lock, so new emissions can be stored
							// while it works.
							public sealed override void Bind(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm algorithm)
							{
								global::java.util.Optional current;
								lock (this)
								{
									current = this.pendingResult;
								}
								if (current.isPresent())
								{
									this.Apply(current.@get(), algorithm);
									lock (this)
									{
										// Each store wraps its value in a new Optional, so
										// identity shows whether a result arrived during Apply. If
										// one did, it stays pending for the next Bind, even when
										// it equals the result just applied.
										if (object.ReferenceEquals(this.pendingResult, current))
										{
											this.pendingResult = global::java.util.Optional.empty();
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
