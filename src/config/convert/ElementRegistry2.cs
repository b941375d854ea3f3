/*
 * Keeps string-keyed lookup maps for nodes and for resources, plus one combined map that merges
 * both so an element can be found by key without knowing its kind.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.config.convert
{
	[SourceFile(null)]
	public sealed class ElementRegistry2 : java.lang.Object
	{
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/node/INode;>;")]
		private java.util.Map nodeMap;

		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		private java.util.Map resourceMap;

		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private java.util.Map elementMap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/node/INode;>;Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/resource/IResource;>;)V")]
		public ElementRegistry2(java.util.Map nodes, java.util.Map resources)
		{
			// The caller's maps are stored as given rather than copied, so later changes the
			// caller makes to them show up here.
			nodeMap = nodes;
			resourceMap = resources;
			elementMap = new ConfigMap(new java.util.HashMap());
			// Nodes are added first and resources after them. The combined map is filled only
			// here, so later changes to the source maps do not reach it.
			elementMap.putAll(nodes);
			elementMap.putAll(resources);
		}
	}
}
