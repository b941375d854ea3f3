    /*
     * Compares two optimization results route by route and packages the per-metric advantages into
     * an optional summary. The constructor does all the work. It reads both outcomes' route lists
     * and rejects them if either is null or empty, if their sizes differ, or if any index pairs
     * routes with a different visitor id or working-hours index. It then sums violation metrics
     * for each side and takes their difference. CollectRouteAdvantages builds one ResultComparison
     * per route pair and files each entry's result into a list keyed by metric name, using the
     * nested functional-interface adapters. The lists are joined per metric and then joined again;
     * if that yields a value, it is decorated with the lists, labels and violation summaries and
     * stored for GetAdvantageResult.
     */
    #pragma warning disable 109

    namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison
    {
        public sealed class RouteAdvantageAnalyzer : java.lang.Object
        {
            /// <summary>
            /// Holds, in route-index order, every ResultComparison that produced at least one
            /// entry; filled by CollectRouteAdvantages.
            /// </summary>
            private global::java.util.List routeComparisons;

            /// <summary>
            /// Metric names in the order the catalog yields them; reassigned by
            /// CollectRouteAdvantages and later handed to WithLabels.
            /// </summary>
            private global::java.util.List itemNames;

            /// <summary>
            /// Maps each metric name to the RouteSingleAdvantageResult values gathered across all
            /// routes. The empty map created in the constructor is replaced by
            /// CollectRouteAdvantages before anything is added to it.
            /// </summary>
            private global::java.util.Map advantagesByItem;

            /// <summary>
            /// Starts empty and stays empty when the final join yields nothing.
            /// </summary>
            private global::java.util.Optional advantageResult;

            public RouteAdvantageAnalyzer(com.draravan.jopt.framework.outcomewrapper.IOptimizationResult outcome1, 
                    com.draravan.jopt.framework.outcomewrapper.IOptimizationResult outcome2)
            {
                routeComparisons = new java.util.ArrayList();
                itemNames = new java.util.ArrayList();
                advantagesByItem = new java.util.HashMap();
                advantageResult = global::java.util.Optional.empty();
                // Both outcomes are cast to IOptimizationOutcome, so each argument must also
                // implement that interface or the cast fails.
                global::java.util.List allRoutesDiffs_1 = ((com.draravan.jopt.framework.outcomewrapper.IOptimizationOutcome)outcome1).getResultEntity().getRoutes();
                global::java.util.List allRoutesDiffs_2 = ((com.draravan.jopt.framework.outcomewrapper.IOptimizationOutcome)outcome2).getResultEntity().getRoutes();
                global::java.util.List baseRouteList = allRoutesDiffs_1;
                global::java.util.List compareRouteList = allRoutesDiffs_2;
                // routesFromOptA starts as the base route list but is reassigned further down, so
                // it holds routes only until that point.
                global::java.util.List routesFromOptA = baseRouteList;
                // Null and empty lists are rejected before the size check, so the rangeClosed call
                // below always has an upper bound of at least zero.
                if (routesFromOptA is null || routesFromOptA.isEmpty() || compareRouteList is null || compareRouteList.isEmpty()) {
                    throw new com.draravan.jopt.util.optimizationresultanalyzer.exceptions.ResultStructureNotMatchingException("Result Routes are null or empty.");
                }
                if (!(routesFromOptA.size() == compareRouteList.size())) {
                    throw new com.draravan.jopt.util.optimizationresultanalyzer.exceptions.ResultStructureNotMatchingException("Results have a different number of routes.");
                }
                // rangeClosed(0, size - 1) visits every index once, and findFirst returns the
                // lowest index whose routes differ. With visitors A, B, C on the base side against
                // A, D, C, index 1 is reported.
                global::java.util.OptionalInt indexOfDiff = java.util.stream.IntStream.rangeClosed(0, routesFromOptA.size() - 1).filter(new RouteAdvantageAnalyzer.RouteMismatchFilter(routesFromOptA, 
                            compareRouteList)).findFirst();
                if (indexOfDiff.isPresent())
                {
                    // The exception message carries that lowest mismatching index so the caller
                    // can locate the offending route pair.
                    throw new com.draravan.jopt.util.optimizationresultanalyzer.exceptions.ResultStructureNotMatchingException(new java.lang.StringBuilder().append("Results shows at least one route with different visitors or workinghour indcies. Violating route index: ").append(indexOfDiff.getAsInt()).toString());
                }
                // Each side's routes are mapped to their violation summaries and summed. The
                // base-side mapper and the compare-side mapper read the same controller summary.
                com.draravan.jopt.member.unit.violation.IViolationMetrics violationSummaryResult1 = com.draravan.jopt.member.unit.violation.ViolationSummary.SumAll((global::java.util.List)routesFromOptA.stream().map(new RouteAdvantageAnalyzer.ReadViolationSummaryMapper()).collect(java.util.stream.Collectors.toList()));
                com.draravan.jopt.member.unit.violation.IViolationMetrics violationSummaryResult2 = com.draravan.jopt.member.unit.violation.ViolationSummary.SumAll((global::java.util.List)compareRouteList.stream().map(new RouteAdvantageAnalyzer.ViolationSummaryMapper()).collect(java.util.stream.Collectors.toList()));
                // The base summary is passed first and the compare summary second; the result
                // becomes the diff summary attached below.
                com.draravan.jopt.member.unit.violation.IViolationMetrics violationSummaryResultDiff = com.draravan.jopt.member.unit.violation.ViolationSummary.Subtract(violationSummaryResult1, 
                            violationSummaryResult2);
                // Must run before the stream on the next line, because it builds the
                // advantagesByItem and itemNames that the rest of the constructor reads.
                CollectRouteAdvantages(routesFromOptA, compareRouteList);
                // For each metric's list, AdvantageResult.JoinAll returns an Optional; empty ones
                // are dropped and the rest are unwrapped to RoutesSingleAdvantageResult. The
                // stream follows the map's value order, which Collectors.toMap does not guarantee,
                // so this list's order is not tied to the catalog order.
                global::java.util.List diffsWithAdvantages = (global::java.util.List)advantagesByItem.values().stream().map(new RouteAdvantageAnalyzer.RouteGroupMapper()).filter(new RouteAdvantageAnalyzer.PresentOptionFilter()).map(new RouteAdvantageAnalyzer.OptionalValueMapper()).collect(java.util.stream.Collectors.toList());
                // From here on routesFromOptA holds the per-metric advantage results rather than
                // routes; it is what WithSingleAdvantagesResults receives.
                routesFromOptA = diffsWithAdvantages;
                // Join combines all per-metric results into one optional JobAdvantageResult. When
                // Join returns empty, advantageResult keeps the empty Optional assigned at the top
                // of the constructor.
                global::java.util.Optional diffWithLargestCostAdvantage = com.draravan.jopt.util.optimizationresultanalyzer.advantages.Costs.Comparison.JobCostComparison.Join(diffsWithAdvantages);
                if (diffWithLargestCostAdvantage.isPresent())
                {
                    // The With calls attach the per-metric results, the name-to-list map, the
                    // metric labels, and the base, compare and diff violation summaries to the
                    // joined result.
                    com.draravan.jopt.util.optimizationresultanalyzer.advantages.Costs.Comparison.JobAdvantageResult resultDataContainerWithSummaryData = ((com.draravan.jopt.util.optimizationresultanalyzer.advantages.Costs.Comparison.JobAdvantageResult)diffWithLargestCostAdvantage.get()).WithSingleAdvantagesResults(routesFromOptA).WithRestrictionIdSingleAdvantagesMap(advantagesByItem).WithLabels((java.lang.Iterable)itemNames).WithBaseRoutesSummary(violationSummaryResult1).WithCompareRoutesSummary(violationSummaryResult2).WithDiffRoutesSummary(violationSummaryResultDiff);
                    advantageResult = global::java.util.Optional.of((object)resultDataContainerWithSummaryData);
                }
            }
            
            /// <summary>
            /// Returns the Optional computed once in the constructor; calling this never reruns the
            /// analysis.
            /// </summary>
            public global::java.util.Optional GetAdvantageResult()
            {
                return advantageResult;
            }
            
            /// <summary>
            /// Returns the same catalog list that CollectRouteAdvantages reads directly.
            /// </summary>
            private static global::java.util.List GetSupportedItems()
            {
                return com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.RouteMetricCatalog.AllMetrics;
            }
            
            /// <summary>
            /// Applies the constructor's three structural checks and returns true only when none of
            /// them throws. Any failure surfaces as ResultStructureNotMatchingException, never as
            /// false.
            /// </summary>
            private static bool ValidateRouteStructure(global::java.util.List allRoutesDiffs1, global::java.util.List allRoutesDiffs2)
            {
                if (allRoutesDiffs1 is null || allRoutesDiffs1.isEmpty() || allRoutesDiffs2 is null || allRoutesDiffs2.isEmpty())
                {
                    throw new com.draravan.jopt.util.optimizationresultanalyzer.exceptions.ResultStructureNotMatchingException("Result Routes are null or empty.");
                }
                if (!(allRoutesDiffs1.size() == allRoutesDiffs2.size()))
                {
                    throw new com.draravan.jopt.util.optimizationresultanalyzer.exceptions.ResultStructureNotMatchingException("Results have a different number of routes.");
                }
                global::java.util.OptionalInt indexOfDiff = java.util.stream.IntStream.rangeClosed(0, allRoutesDiffs1.size() - 1).filter(new RouteAdvantageAnalyzer.RouteMismatchValidator(allRoutesDiffs1, 
                            allRoutesDiffs2)).findFirst();
                if (indexOfDiff.isPresent())
                {
                    throw new com.draravan.jopt.util.optimizationresultanalyzer.exceptions.ResultStructureNotMatchingException(new java.lang.StringBuilder().append("Results shows at least one route with different visitors or workinghour indcies. Violating route index: ").append(indexOfDiff.getAsInt()).toString());
                }
                return true;
            }
            
            /// <summary>
            /// Rebuilds itemNames and the per-name map from the metric catalog, then compares the
            /// routes pairwise by index. compareRoutes must be at least as long as baseRoutes,
            /// which the constructor's size check ensures.
            /// </summary>
            private void CollectRouteAdvantages(global::java.util.List baseRoutes, 
                    global::java.util.List compareRoutes)
            {
                global::com.google.common.collect.ImmutableList supportedOptimizationFeatures = com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.RouteMetricCatalog.AllMetrics;
                itemNames = (global::java.util.List)((global::java.util.Collection)supportedOptimizationFeatures).stream().map(new RouteAdvantageAnalyzer.ItemIdMapper()).collect(java.util.stream.Collectors.toList());
                // Each name becomes a key with its own new empty list. Collectors.toMap throws
                // IllegalStateException if two metrics report the same name.
                advantagesByItem = (global::java.util.Map)((global::java.util.Collection)itemNames).stream().collect(java.util.stream.Collectors.toMap(new RouteAdvantageAnalyzer.KeyMapper(), 
                            new RouteAdvantageAnalyzer.EntryListFactory()));
                // A local alias of the field, so each add lands directly in routeComparisons.
                global::java.util.List comparisons = routeComparisons;
                // Pairs base and compare routes at the same position, which the earlier visitor
                // and working-hours checks make meaningful.
                for (int routeIndex = 0; routeIndex < baseRoutes.size(); routeIndex += 1)
                {
                    // Each ResultComparison receives the full metric catalog along with the route
                    // pair.
                    com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.ResultComparison diffContainer = new com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.ResultComparison((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)baseRoutes.get(routeIndex), 
                                (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)compareRoutes.get(routeIndex), 
                                supportedOptimizationFeatures);
                    // Pairs with no entries are skipped entirely, so routeComparisons can be
                    // shorter than the route list and its positions need not match route indices.
                    if (!diffContainer.GetEntries().isEmpty())
                    {
                        comparisons.add((object)diffContainer);
                        // Every entry's result is appended, through AddEntry, to the list under
                        // its metric name.
                        diffContainer.GetEntries().values().stream().forEach(new RouteAdvantageAnalyzer.EntryAdder(this));
                    }
                }
            }
            
            /// <summary>
            /// A pair mismatches when the visitors' ids differ, or when the ids match but the
            /// working-hours indices differ. For example, the same visitor with indices 0 and 1
            /// returns true.
            /// </summary>
            private static bool IsRouteMismatch(global::java.util.List baseRoutes, 
                    global::java.util.List compareRoutes, 
                    int index)
            {
                com.draravan.jopt.member.bucket.route.ILogicEntityRoute route1 = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)baseRoutes.get(index);
                com.draravan.jopt.member.bucket.route.ILogicEntityRoute route2 = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)compareRoutes.get(index);
                if (!((com.draravan.jopt.member.unit.IOptimizationElement)route1.getCurrentVisitingResource()).getId().Equals(((com.draravan.jopt.member.unit.IOptimizationElement)route2.getCurrentVisitingResource()).getId()))
                {
                    return true;
                }
                if (!(route1.getCurrentVisitingResourceWorkingHoursIndex() == route2.getCurrentVisitingResourceWorkingHoursIndex()))
                {
                    return true;
                }
                return false;
            }
            
            /// <summary>
            /// Reads the summary from the route's cost-and-violation controller; the compare-side
            /// mapper uses this method.
            /// </summary>
            private static com.draravan.jopt.member.unit.violation.IViolationMetrics GetViolationSummary(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
            {
                return route.getRouteCostAndViolationController().getViolationSummary();
            }

            /// <summary>
            /// Same read as GetViolationSummary, used by the base-side mapper.
            /// </summary>
            private static com.draravan.jopt.member.unit.violation.IViolationMetrics ReadViolationSummary(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
            {
                return route.getRouteCostAndViolationController().getViolationSummary();
            }

            /// <summary>
            /// The name is ignored; each call returns a new list, so no two metrics share one.
            /// </summary>
            private static global::java.util.List CreateEntryList(string name)
            {
                return new java.util.ArrayList();
            }

            /// <summary>
            /// An identity mapping, so the map keys are the metric names exactly as ItemIdMapper
            /// produced them.
            /// </summary>
            private static string ToKey(string name)
            {
                return name;
            }

            /// <summary>
            /// A result whose Name is not a catalog metric name has no list in the map. It triggers
            /// an IllegalStateException with an empty message, which aborts the constructor.
            /// </summary>
            private void AddEntry(com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteAdvantage2 diffCont)
            {
                com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteSingleAdvantageResult values = diffCont.GetResult();
                global::java.util.List diffs;
                if ((diffs = (global::java.util.List)advantagesByItem.get(values.Name())) is null)
                {
                    throw new java.lang.IllegalStateException("");
                }
                diffs.add((object)values);
            }

            /// <summary>
            /// Adapts IsRouteMismatch to IntPredicate for the constructor's index stream. The first
            /// constructor argument is the base list and the second is the compare list.
            /// </summary>
            private sealed class RouteMismatchFilter : java.util.function.IntPredicate
            {
                private readonly global::java.util.List capturedCompareRoutes;

                private readonly global::java.util.List capturedBaseRoutes;

                internal RouteMismatchFilter(global::java.util.List captured, 
                        global::java.util.List captured1)
                {
                    capturedBaseRoutes = captured;
                    capturedCompareRoutes = captured1;
                }
                
                public bool test(int index)
                {
                    return com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.RouteAdvantageAnalyzer.IsRouteMismatch(capturedBaseRoutes, capturedCompareRoutes, index);
                }
                
                public global::java.util.function.IntPredicate @and(global::java.util.function.IntPredicate other)
                {
                    return global::java.util.function.IntPredicate.__DefaultMethods.@and(this, other);
                }
                
                public global::java.util.function.IntPredicate negate()
                {
                    return global::java.util.function.IntPredicate.__DefaultMethods.negate(this);
                }
                
                public global::java.util.function.IntPredicate @or(global::java.util.function.IntPredicate other)
                {
                    return global::java.util.function.IntPredicate.__DefaultMethods.@or(this, other);
                }
            }
            
            /// <summary>
            /// Function adapter for the base-side violation stream; compose and andThen delegate to
            /// the interface defaults.
            /// </summary>
            private sealed class ReadViolationSummaryMapper : java.util.function.Function
            {
                internal ReadViolationSummaryMapper()
                {
                }
                
                public object apply(object route)
                {
                    return com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.RouteAdvantageAnalyzer.ReadViolationSummary((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route);
                }
                
                public global::java.util.function.Function compose(global::java.util.function.Function other)
                {
                    return global::java.util.function.Function.__DefaultMethods.compose(this, other);
                }
                
                public global::java.util.function.Function andThen(global::java.util.function.Function other)
                {
                    return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
                }
            }
            
            /// <summary>
            /// The same mapping for the compare-side violation stream, delegating to
            /// GetViolationSummary.
            /// </summary>
            private sealed class ViolationSummaryMapper : java.util.function.Function
            {
                internal ViolationSummaryMapper()
                {
                }
                
                public object apply(object route)
                {
                    return com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.RouteAdvantageAnalyzer.GetViolationSummary((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route);
                }
                
                public global::java.util.function.Function compose(global::java.util.function.Function other)
                {
                    return global::java.util.function.Function.__DefaultMethods.compose(this, other);
                }
                
                public global::java.util.function.Function andThen(global::java.util.function.Function other)
                {
                    return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
                }
            }
            
            /// <summary>
            /// Turns one metric's result list into the Optional returned by
            /// AdvantageResult.JoinAll.
            /// </summary>
            private sealed class RouteGroupMapper : java.util.function.Function
            {
                internal RouteGroupMapper()
                {
                }
                
                public object apply(object group)
                {
                    return com.draravan.jopt.util.optimizationresultanalyzer.advantages.Routes.AdvantageResult.JoinAll((global::java.util.List)group);
                }
                
                public global::java.util.function.Function compose(global::java.util.function.Function other)
                {
                    return global::java.util.function.Function.__DefaultMethods.compose(this, other);
                }
                
                public global::java.util.function.Function andThen(global::java.util.function.Function other)
                {
                    return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
                }
            }
            
            /// <summary>
            /// Keeps only non-empty Optionals, so OptionalValueMapper can call get without failing.
            /// </summary>
            private sealed class PresentOptionFilter : java.util.function.Predicate
            {
                internal PresentOptionFilter()
                {
                }
                
                public bool test(object option)
                {
                    return ((global::java.util.Optional)option).isPresent();
                }
                
                public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
                {
                    return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
                }
                
                public global::java.util.function.Predicate negate()
                {
                    return global::java.util.function.Predicate.__DefaultMethods.negate(this);
                }
                
                public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
                {
                    return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
                }
            }
            
            /// <summary>
            /// Unwraps the Optional and casts its value; it relies on PresentOptionFilter having
            /// run first in the stream.
            /// </summary>
            private sealed class OptionalValueMapper : java.util.function.Function
            {
                internal OptionalValueMapper()
                {
                }
                
                public object apply(object option)
                {
                    return (com.draravan.jopt.util.optimizationresultanalyzer.advantages.Routes.RoutesSingleAdvantageResult)((global::java.util.Optional)option).get();
                }
                
                public global::java.util.function.Function compose(global::java.util.function.Function other)
                {
                    return global::java.util.function.Function.__DefaultMethods.compose(this, other);
                }
                
                public global::java.util.function.Function andThen(global::java.util.function.Function other)
                {
                    return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
                }
            }
            
            /// <summary>
            /// Maps a catalog item to its name; every item must be a CostComparisonAdvantageItem or
            /// the cast fails.
            /// </summary>
            private sealed class ItemIdMapper : java.util.function.Function
            {
                internal ItemIdMapper()
                {
                }
                
                public object apply(object item)
                {
                    return ((com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem)item).Name();
                }
                
                public global::java.util.function.Function compose(global::java.util.function.Function other)
                {
                    return global::java.util.function.Function.__DefaultMethods.compose(this, other);
                }
                
                public global::java.util.function.Function andThen(global::java.util.function.Function other)
                {
                    return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
                }
            }
            
            /// <summary>
            /// Key function for Collectors.toMap, delegating to ToKey.
            /// </summary>
            private sealed class KeyMapper : java.util.function.Function
            {
                internal KeyMapper()
                {
                }
                
                public object apply(object name)
                {
                    return com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.RouteAdvantageAnalyzer.ToKey((string)name);
                }
                
                public global::java.util.function.Function compose(global::java.util.function.Function other)
                {
                    return global::java.util.function.Function.__DefaultMethods.compose(this, other);
                }
                
                public global::java.util.function.Function andThen(global::java.util.function.Function other)
                {
                    return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
                }
            }
            
            /// <summary>
            /// Value function for Collectors.toMap, giving each key a fresh list.
            /// </summary>
            private sealed class EntryListFactory : java.util.function.Function
            {
                internal EntryListFactory()
                {
                }
                
                public object apply(object name)
                {
                    return com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.RouteAdvantageAnalyzer.CreateEntryList((string)name);
                }
                
                public global::java.util.function.Function compose(global::java.util.function.Function other)
                {
                    return global::java.util.function.Function.__DefaultMethods.compose(this, other);
                }
                
                public global::java.util.function.Function andThen(global::java.util.function.Function other)
                {
                    return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
                }
            }
            
            /// <summary>
            /// Captures the analyzer so the stream's forEach can add into its advantagesByItem map
            /// through the private AddEntry.
            /// </summary>
            private sealed class EntryAdder : java.util.function.Consumer
            {
                private readonly global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.RouteAdvantageAnalyzer capturedThis0;

                internal EntryAdder(com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.RouteAdvantageAnalyzer capturedThis)
                    : base()
                {
                    capturedThis0 = capturedThis;
                }
                
                public void accept(object entry)
                {
                    capturedThis0.AddEntry((com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.Entries.RouteAdvantage2)entry);
                }
                
                public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
                {
                    return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
                }
            }
            
            /// <summary>
            /// The same check as RouteMismatchFilter, used by ValidateRouteStructure, with the base
            /// list first and the compare list second.
            /// </summary>
            private sealed class RouteMismatchValidator : java.util.function.IntPredicate
            {
                private readonly global::java.util.List capturedCompareRoutes;

                private readonly global::java.util.List capturedBaseRoutes;

                internal RouteMismatchValidator(global::java.util.List captured, 
                        global::java.util.List captured1)
                {
                    capturedBaseRoutes = captured;
                    capturedCompareRoutes = captured1;
                }
                
                public bool test(int index)
                {
                    return com.draravan.jopt.util.optimizationresultanalyzer.advantages.Comparison.RouteAdvantageAnalyzer.IsRouteMismatch(capturedBaseRoutes, capturedCompareRoutes, index);
                }
                
                public global::java.util.function.IntPredicate @and(global::java.util.function.IntPredicate other)
                {
                    return global::java.util.function.IntPredicate.__DefaultMethods.@and(this, other);
                }
                
                public global::java.util.function.IntPredicate negate()
                {
                    return global::java.util.function.IntPredicate.__DefaultMethods.negate(this);
                }
                
                public global::java.util.function.IntPredicate @or(global::java.util.function.IntPredicate other)
                {
                    return global::java.util.function.IntPredicate.__DefaultMethods.@or(this, other);
                }
            }
        }
    }
