namespace com.draravan.jopt.config.types
{
	public sealed partial class Route
	{
		/// <summary>First stage of the ordered builder: the route id.</summary>
		public interface IdBuildStage
		{
			/// <summary>
			/// Each stage returns only the next stage's interface, so id, resourceId, startTime,
			/// startElementId and endElementId must be given in this order, and build can be
			/// reached only after all five.
			/// </summary>
			ResourceIdBuildStage id(int arg0);
		}

		/// <summary>Second stage: the id of the resource that drives the route.</summary>
		public interface ResourceIdBuildStage
		{
			StartTimeBuildStage resourceId(string arg0);
		}

		/// <summary>Third stage: the start time.</summary>
		public interface StartTimeBuildStage
		{
			StartElementIdBuildStage startTime(java.time.Instant arg0);
		}

		/// <summary>Fourth stage: the id of the start element.</summary>
		public interface StartElementIdBuildStage
		{
			EndElementIdBuildStage startElementId(string arg0);
		}

		/// <summary>Fifth stage: the id of the end element; it opens BuildFinal.</summary>
		public interface EndElementIdBuildStage
		{
			BuildFinal endElementId(string arg0);
		}

		/// <summary>Final stage: optional settings in any order, then build.</summary>
		public interface BuildFinal
		{
			Route build();
			/// <summary>
			/// Every optional setter returns BuildFinal, so the optional settings can be chained in
			/// any order and any number of times before build.
			/// </summary>
			BuildFinal header(java.util.Optional arg0);
			BuildFinal addOptimizableElementIds(string arg0);
			BuildFinal addOptimizableElementIds(params string[] arg0);
			BuildFinal addAllOptimizableElementIds(java.lang.Iterable arg0);
			BuildFinal addNonOptimizableElementIds(string arg0);
			BuildFinal addNonOptimizableElementIds(params string[] arg0);
			BuildFinal addAllNonOptimizableElementIds(java.lang.Iterable arg0);
			BuildFinal addOptionalOptimizableElementIds(string arg0);
			BuildFinal addOptionalOptimizableElementIds(params string[] arg0);
			BuildFinal addAllOptionalOptimizableElementIds(java.lang.Iterable arg0);
			BuildFinal addPillarElementIds(string arg0);
			BuildFinal addPillarElementIds(params string[] arg0);
			BuildFinal addAllPillarElementIds(java.lang.Iterable arg0);
			BuildFinal addElementDetails(RouteElementDetail arg0);
			BuildFinal addElementDetails(params RouteElementDetail[] arg0);
			BuildFinal addAllElementDetails(java.lang.Iterable arg0);
			BuildFinal isFinalized(bool arg0);
			BuildFinal isInactive(bool arg0);
			BuildFinal isLockedDown(bool arg0);
			BuildFinal pillarLatestEffectiveArrivalOffsetMap(java.util.Map arg0);
			BuildFinal flags(java.util.List arg0);
		}
	}
}
