/*
 * Declares Resource's nested Builder, whose Implements attribute lists six stage interfaces: id,
 * type, position, maximum time, maximum distance, and a final build stage. The class body itself
 * declares no members.
 */
using com.fasterxml.jackson.annotation;
using IKVM.Attributes;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
	[SourceFile(null)][ParametersAreNonnullByDefault][CheckReturnValue][JsonIgnoreProperties(ignoreUnknown=
	true)]
	public sealed partial class Resource : OptimizationConfigBase.ResourceBase
	{
		[SourceFile(null)][Implements(new string[] {"com.draravan.jopt.config.types.Resource$BuildFinal", "com.draravan.jopt.config.types.Resource$IdBuildStage", "com.draravan.jopt.config.types.Resource$MaxDistanceBuildStage", "com.draravan.jopt.config.types.Resource$MaxTimeBuildStage", "com.draravan.jopt.config.types.Resource$PositionBuildStage", "com.draravan.jopt.config.types.Resource$TypeBuildStage"})]
		public sealed class Builder : java.lang.Object
		{
		}
	}
}
