/*
 * Three revision operators each map every entity in a list to a possibly edited partial copy,
 * changing at most two randomly chosen routes of it. SegmentSwapOperator exchanges random
 * contiguous runs of optimizable elements between two routes, or moves a run inside one route.
 * ReinsertOperator pulls the elements that the condition watchdog filters out of two routes,
 * shuffles them and appends them back onto those routes. RouteExchangeOperator moves all elements
 * of one route onto an empty route, but only after a chain of checks passes. Each operator picks
 * routes with the inherited nextInt, calls partialCopy on the chosen routes, finds the copied
 * routes by their original index, edits them and flags each edited route with
 * setIsUnassessed(true).
 */
namespace com
{
	namespace draravan
	{
		namespace jopt
		{
			namespace revision
			{
				namespace @operator
				{
					namespace c
					{
						namespace b
						{
							public class SegmentSwapOperator : com.draravan.jopt.revision.@operator.RevisionOperatorCore
							{
								/// <summary>
								/// Starts at 10000 and is only read and written through the score
								/// overrides below.
								/// </summary>
								private int maxAssignableProbabilityScore;

								/// <summary>
								/// A fresh watchdog per operator; it audits moves between routes
								/// and is never replaced after construction.
								/// </summary>
								private com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog conditionWatchdog;

								public SegmentSwapOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
									: base(ieca)
								{
									maxAssignableProbabilityScore = 10000;
									conditionWatchdog = new com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();
								}

								/// <summary>
								/// Returns the original entity when it has no routes or when either
								/// chosen route is finalized. Otherwise it returns a partial copy.
								/// In that copy, two distinct routes may have swapped one segment
								/// each, or a single route may have moved one segment to its front
								/// or end.
								/// </summary>
								private com.draravan.jopt.member.bucket.entity.IEntity SwapSegments(com.draravan.jopt.member.bucket.entity.IEntity entity)
								{
									int routeCount;
									if ((routeCount = entity.getRouteCount()) == 0)
									{
										return entity;
									}
									// The two indexes are drawn independently and may be equal,
									// which sends control to the single-route branch further down.
									int firstIndex = nextInt(routeCount).intValue();
									int secondIndex = nextInt(routeCount).intValue();
									com.draravan.jopt.member.bucket.route.ILogicEntityRoute originalFirst = entity.getRoute(firstIndex);
									com.draravan.jopt.member.bucket.route.ILogicEntityRoute originalSecond = entity.getRoute(secondIndex);
									// The check runs before copying, so a finalized route never
									// causes a copy to be made.
									if (originalFirst.isFinalized() || originalSecond.isFinalized())
									{
										return entity;
									}
									java.util.ArrayList routesToCopy = new java.util.ArrayList(2);
									routesToCopy.add(originalFirst);
									routesToCopy.add(originalSecond);
									com.draravan.jopt.member.bucket.entity.IEntity copy = entity.partialCopy(routesToCopy);
									// Copied routes are found at the same indexes as the
									// originals, so the edits below touch only the copy's routes.
									com.draravan.jopt.member.bucket.route.ILogicEntityRoute first = copy.getRoute(firstIndex);
									com.draravan.jopt.member.bucket.route.ILogicEntityRoute second = copy.getRoute(secondIndex);
									int firstCount = first.getRouteOptimizableElementCount();
									int secondCount = second.getRouteOptimizableElementCount();
									int firstStart = 0;
									int firstLength = 0;
									// An empty route keeps start and length at 0. For example,
									// with 5 elements and a start of 2, the length is drawn with
									// bound 3, so the segment covers indexes 2 up to 2 plus that
									// length, exclusive.
									if (firstCount > 0)
									{
										firstStart = nextInt(firstCount).intValue();
										firstLength = nextInt(firstCount - firstStart).intValue();
									}
									// The coin flip picks where the second route's segment lands
									// in the first route: the front when true, the end otherwise.
									bool insertIntoFirstAtFront = java.lang.Math.random() < 0.5;
									if (!object.ReferenceEquals(first, second))
									{
										int secondStart = 0;
										int secondLength = 0;
										if (secondCount > 0)
										{
											secondStart = nextInt(secondCount).intValue();
											secondLength = nextInt(secondCount - secondStart).intValue();
										}
										bool insertIntoSecondAtFront = java.lang.Math.random() < 0.5;
										// Forces a negative start back to 0 before it is used in
										// the bounds check.
										if (secondStart < 0)
										{
											secondStart = 0;
										}
										// Both segments must end (exclusive) at or before count -
										// 1. With 5 elements, a start of 2 and a length of 2 give
										// end 4, which passes; a length of 3 gives end 5, which
										// fails. When either check fails, the copy is returned
										// with no changes and no unassessed flag.
										if (firstStart + firstLength <= firstCount - 1 && secondStart + secondLength <= secondCount - 1)
										{
											// Each segment is copied into its own list, so it
											// stays intact after its elements are removed from the
											// route.
											java.util.ArrayList firstSegment = new java.util.ArrayList(first.getOptimizableElementsSubList(firstStart, firstStart + firstLength));
											java.util.ArrayList secondSegment = new java.util.ArrayList(second.getOptimizableElementsSubList(secondStart, secondStart + secondLength));
											conditionWatchdog.auditRoute2Route(GetAssessor(), first, second, (java.util.List)firstSegment);
											conditionWatchdog.auditRoute2Route(GetAssessor(), second, first, (java.util.List)secondSegment);
											// The route's own termination is dropped from the
											// segment that will move, so it stays in its route and
											// is never inserted into the other one.
											firstSegment.remove((object)first.getRouteTermination());
											secondSegment.remove((object)second.getRouteTermination());
											// The segment is removed by value before the other
											// route's segment is inserted, so the elements that
											// arrive are not removed again.
											first.removeAllFromOptimizableElements(firstSegment);
											if (insertIntoFirstAtFront)
											{
												first.addAllToOptimizableElements(0, (java.util.List)secondSegment);
											}
											else
											{
												first.addAllToOptimizableElements((java.util.List)secondSegment);
											}
											first.setIsUnassessed(true);
											// The second route gets the mirror treatment, with its
											// own coin flip choosing front or end.
											second.removeAllFromOptimizableElements(secondSegment);
											if (insertIntoSecondAtFront)
											{
												second.addAllToOptimizableElements(0, (java.util.List)firstSegment);
											}
											else
											{
												second.addAllToOptimizableElements((java.util.List)firstSegment);
											}
											second.setIsUnassessed(true);
										}
									}
									else if (firstCount > 0)
									{
										// A route swapped with itself moves one segment. There is
										// no bounds check here, and a length of 0 gives an empty
										// segment that still marks the route unassessed.
										java.util.ArrayList segment = new java.util.ArrayList(first.getOptimizableElementsSubList(firstStart, firstStart + firstLength));
										first.removeAllFromOptimizableElements(segment);
										// Segments starting in the back half go to the front, the
										// others to the end. With 6 elements, start 3 goes to the
										// front and start 2 goes to the end.
										if (firstStart >= firstCount / 2)
										{
											first.addAllToOptimizableElements(0, (java.util.List)segment);
										}
										else
										{
											first.addAllToOptimizableElements((java.util.List)segment);
										}
										first.setIsUnassessed(true);
									}
									// The copy is returned whenever the finalized check passed,
									// whether or not any elements moved.
									return copy;
								}

								/// <summary>
								/// Builds a new list with one result per input entity, in input
								/// order, because the stream is sequential. A null or empty list
								/// raises IllegalArgumentException.
								/// </summary>
								public override java.util.List invoke(java.util.List l)
								{
									if (l == null || l.isEmpty())
									{
										string text = "Entities can't be empty or null!";
										throw new java.lang.IllegalArgumentException(text);
									}
									return (java.util.List)l.stream().map(new RouteSwapMapper(this)).collect(java.util.stream.Collectors.toList());
								}

								public override int getMaxAssignableProbabilityScore()
								{
									return maxAssignableProbabilityScore;
								}

								public override void setMaxAssignableProbabilityScore(int i)
								{
									maxAssignableProbabilityScore = i;
								}

								/// <summary>
								/// Each entity is revised on its own, so one entity is enough per
								/// call.
								/// </summary>
								public override int getNumRequiredEntites()
								{
									return 1;
								}

								/// <summary>
								/// Adapts SwapSegments to java.util.function.Function for the
								/// stream map step. compose and andThen delegate to the interface's
								/// default-method helpers.
								/// </summary>
								private sealed class RouteSwapMapper : java.util.function.Function
								{
									private readonly SegmentSwapOperator owner;

									internal RouteSwapMapper(SegmentSwapOperator k)
									{
										this.owner = k;
									}

									public object apply(object k)
									{
										return owner.SwapSegments((com.draravan.jopt.member.bucket.entity.IEntity)k);
									}

									public java.util.function.Function compose(java.util.function.Function k)
									{
										return java.util.function.Function.__DefaultMethods.compose(this, k);
									}

									public java.util.function.Function andThen(java.util.function.Function k)
									{
										return java.util.function.Function.__DefaultMethods.andThen(this, k);
									}
								}
							}

							public sealed class ReinsertOperator : com.draravan.jopt.revision.@operator.RevisionOperatorCore
							{
								private int maxAssignableProbabilityScore;

								private com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog conditionWatchdog;

								public ReinsertOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
									: base(ieca)
								{
									maxAssignableProbabilityScore = 10000;
									conditionWatchdog = new com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();
								}

								/// <summary>
								/// Returns null for a null entity and the same entity when it has
								/// no routes. Otherwise it returns a partial copy where the
								/// watchdog-filtered elements of the two chosen routes have been
								/// moved and appended back onto those same routes in random order.
								/// </summary>
								private com.draravan.jopt.member.bucket.entity.IEntity ReinsertHardNodes(com.draravan.jopt.member.bucket.entity.IEntity entity)
								{
									// The two lists grow together, since elements are added only
									// in the same block that records their route as changed.
									java.util.ArrayList removedElements = new java.util.ArrayList();
									java.util.ArrayList changedRoutes = new java.util.ArrayList();
									if (entity == null)
									{
										return entity;
									}
									int routeCount;
									if ((routeCount = entity.getRouteCount()) == 0)
									{
										return entity;
									}
									int firstIndex = nextInt(routeCount).intValue();
									int secondIndex = nextInt(routeCount).intValue();
									java.util.ArrayList routes = new java.util.ArrayList(2);
									routes.add(entity.getRoute(firstIndex));
									routes.add(entity.getRoute(secondIndex));
									// The parameter is reassigned to the copy, and the routes are
									// then fetched again from it by index, so the original routes
									// are never edited.
									entity = entity.partialCopy(routes);
									// When both indexes match, this list holds the same route
									// twice, and the loop below visits that route twice.
									routes = new java.util.ArrayList(2);
									routes.add(entity.getRoute(firstIndex));
									routes.add(entity.getRoute(secondIndex));
									java.util.Iterator routeIterator = routes.iterator();
									while (routeIterator.hasNext())
									{
										com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routeIterator.next();
										if (!route.isFinalized())
										{
											java.util.ArrayList elements = new java.util.ArrayList(route.getRouteOptimizableElements());
											// The filtered elements are removed from the route.
											// The route is recorded as changed only when something
											// was filtered.
											java.util.List hardNodes = conditionWatchdog.filterHardNode(GetAssessor(), route, elements, true, false);
											if (!hardNodes.isEmpty())
											{
												removedElements.addAll(hardNodes);
												route.removeAllFromOptimizableElements(hardNodes);
												route.setIsUnassessed(true);
												changedRoutes.add(route);
											}
										}
									}
									// The shuffle is seeded from nanoTime instead of nextInt, so
									// its order does not depend on the operator's own draws.
									long seed = java.lang.System.nanoTime();
									java.util.Collections.shuffle(removedElements, new java.util.Random(seed));
									java.util.Iterator elementIterator = removedElements.iterator();
									while (elementIterator.hasNext())
									{
										com.draravan.jopt.member.unit.IOptimizationElement element = (com.draravan.jopt.member.unit.IOptimizationElement)elementIterator.next();
										int routeIndex = 0;
										// removedElements is non-empty only when changedRoutes is
										// too, so the get below always has a route to return while
										// the loop runs.
										if (!changedRoutes.isEmpty())
										{
											routeIndex = nextInt(changedRoutes.size()).intValue();
										}
										com.draravan.jopt.member.bucket.route.ILogicEntityRoute targetRoute = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)changedRoutes.get(routeIndex);
										// Each element goes to the end of a randomly chosen
										// changed route, which may be the route it came from.
										targetRoute.addOptimizableElement(element);
										targetRoute.setIsUnassessed(true);
									}
									return entity;
								}

								public sealed override java.util.List invoke(java.util.List l)
								{
									if (l == null || l.isEmpty())
									{
										string text = "Entities can't be empty or null!";
										throw new java.lang.IllegalArgumentException(text);
									}
									return (java.util.List)l.stream().map(new ReinsertMapper(this)).collect(java.util.stream.Collectors.toList());
								}

								public sealed override int getMaxAssignableProbabilityScore()
								{
									return maxAssignableProbabilityScore;
								}

								public sealed override void setMaxAssignableProbabilityScore(int i)
								{
									maxAssignableProbabilityScore = i;
								}

								public sealed override int getNumRequiredEntites()
								{
									return 1;
								}

								private sealed class ReinsertMapper : java.util.function.Function
								{
									private readonly ReinsertOperator owner;

									internal ReinsertMapper(ReinsertOperator k)
									{
										this.owner = k;
									}

									public object apply(object k)
									{
										return owner.ReinsertHardNodes((com.draravan.jopt.member.bucket.entity.IEntity)k);
									}

									public java.util.function.Function compose(java.util.function.Function k)
									{
										return java.util.function.Function.__DefaultMethods.compose(this, k);
									}

									public java.util.function.Function andThen(java.util.function.Function k)
									{
										return java.util.function.Function.__DefaultMethods.andThen(this, k);
									}
								}
							}

							public sealed class RouteExchangeOperator : com.draravan.jopt.revision.@operator.RevisionOperatorCore
							{
								private int maxAssignableProbabilityScore;

								private com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog conditionWatchdog;

								public RouteExchangeOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
									: base(ieca)
								{
									maxAssignableProbabilityScore = 10000;
									conditionWatchdog = new com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();
								}

								/// <summary>
								/// Returns null for an entity with no routes, which
								/// CanTransferRoute then rejects.
								/// </summary>
								private com.draravan.jopt.member.bucket.route.ILogicEntityRoute PickRandomRoute(com.draravan.jopt.member.bucket.entity.IEntity k)
								{
									int routeCount;
									if ((routeCount = k.getRouteCount()) == 0)
									{
										return null;
									}
									return k.getRoute(nextInt(routeCount).intValue());
								}

								/// <summary>
								/// When the checks pass, moves every element of a random source
								/// route onto an empty random target route in a partial copy.
								/// Otherwise it returns the entity unchanged.
								/// </summary>
								private com.draravan.jopt.member.bucket.entity.IEntity TransferRoute(com.draravan.jopt.member.bucket.entity.IEntity k)
								{
									com.draravan.jopt.member.bucket.route.ILogicEntityRoute source = PickRandomRoute(k);
									com.draravan.jopt.member.bucket.route.ILogicEntityRoute target = PickRandomRoute(k);
									if (!CanTransferRoute(source, target))
									{
										return k;
									}
									java.util.ArrayList routesToCopy = new java.util.ArrayList(2);
									routesToCopy.add(source);
									routesToCopy.add(target);
									com.draravan.jopt.member.bucket.entity.IEntity copy = k.partialCopy(routesToCopy);
									// Copied routes are found through each original's position in
									// the original entity's route list.
									com.draravan.jopt.member.bucket.route.ILogicEntityRoute copiedSource = copy.getRoute(k.getRoutes().indexOf((object)source));
									com.draravan.jopt.member.bucket.route.ILogicEntityRoute copiedTarget = copy.getRoute(k.getRoutes().indexOf((object)target));
									// The target is empty beforehand, so after the add its
									// elements are exactly the source's. Removing them then
									// empties the source: a source of [a, b, c] and a target of []
									// become a source of [] and a target of [a, b, c].
									copiedTarget.addAllToOptimizableElements(copiedSource.getRouteOptimizableElements());
									copiedSource.removeAllFromOptimizableElements(copiedTarget.getRouteOptimizableElements());
									copiedTarget.setIsUnassessed(true);
									copiedSource.setIsUnassessed(true);
									return copy;
								}

								/// <summary>
								/// Checks run in order, and the first failure returns false. The
								/// routes must be non-null and distinct, the target empty and the
								/// source non-empty. Timing, finalization and resource checks
								/// follow, and last every source element must pass the audit.
								/// </summary>
								private bool CanTransferRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute k, com.draravan.jopt.member.bucket.route.ILogicEntityRoute l)
								{
									if (k == null || l == null)
									{
										return false;
									}
									if (object.ReferenceEquals(k, l))
									{
										return false;
									}
									if (!l.getRouteOptimizableElements().isEmpty() || k.getRouteOptimizableElements().isEmpty())
									{
										return false;
									}
									// The target must stop no later than the source starts; equal
									// times pass.
									if (l.getRouteStopTime() > k.getRouteStartTime())
									{
										return false;
									}
									if (k.isFinalized() || l.isFinalized())
									{
										return false;
									}
									// For both routes, the start and the termination must equal
									// the current visiting resource, or the transfer is refused.
									if (!k.getRouteStart().Equals(k.getCurrentVisitingResource()))
									{
										return false;
									}
									if (!k.getRouteTermination().Equals(k.getCurrentVisitingResource()))
									{
										return false;
									}
									if (!l.getRouteStart().Equals(l.getCurrentVisitingResource()))
									{
										return false;
									}
									if (!l.getRouteTermination().Equals(l.getCurrentVisitingResource()))
									{
										return false;
									}
									// Audits each source element for a move from k to l. The first
									// element that fails stops the loop.
									java.util.Iterator iterator = k.getRouteOptimizableElements().iterator();
									while (iterator.hasNext())
									{
										com.draravan.jopt.member.unit.IOptimizationElement optimizationElement = (com.draravan.jopt.member.unit.IOptimizationElement)iterator.next();
										if (!conditionWatchdog.auditRoute2Route(GetAssessor(), k, l, optimizationElement))
										{
											return false;
										}
									}
									return true;
								}

								public sealed override java.util.List invoke(java.util.List l)
								{
									if (l == null || l.isEmpty())
									{
										string text = "Entities can't be empty or null!";
										throw new java.lang.IllegalArgumentException(text);
									}
									return (java.util.List)l.stream().map(new ExchangeMapper(this)).collect(java.util.stream.Collectors.toList());
								}

								public sealed override int getMaxAssignableProbabilityScore()
								{
									return maxAssignableProbabilityScore;
								}

								public sealed override void setMaxAssignableProbabilityScore(int i)
								{
									maxAssignableProbabilityScore = i;
								}

								public sealed override int getNumRequiredEntites()
								{
									return 1;
								}

								private sealed class ExchangeMapper : java.util.function.Function
								{
									private readonly RouteExchangeOperator owner;

									internal ExchangeMapper(RouteExchangeOperator k)
									{
										this.owner = k;
									}

									public object apply(object k)
									{
										return owner.TransferRoute((com.draravan.jopt.member.bucket.entity.IEntity)k);
									}

									public java.util.function.Function compose(java.util.function.Function k)
									{
										return java.util.function.Function.__DefaultMethods.compose(this, k);
									}

									public java.util.function.Function andThen(java.util.function.Function k)
									{
										return java.util.function.Function.__DefaultMethods.andThen(this, k);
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
