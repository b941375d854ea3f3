/*
 * Adds to IAlgorithmHooks the registration of two callbacks and a parameterless Run method.
 */
#nullable enable
namespace com.draravan.jopt.revision.algorithm.Hooks
{
	[global::IKVM.Attributes.SourceFile("")]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.draravan.jopt.revision.algorithm.c.e"
	})]
	public interface IAlgorithmCallbacks : global::com.draravan.jopt.revision.algorithm.Hooks.IAlgorithmHooks
	{
		// The registered BiConsumer receives a list of IEntity together with the IOptimization,
		// while OnOptimization takes a Consumer of the IOptimization alone.
		[global::IKVM.Attributes.Signature("(Ljava/util/function/BiConsumer<Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Lcom/draravan/jopt/framework/body/IOptimization;>;)V")]
		void OnEntitiesAssigned(global::java.util.function.BiConsumer bc);

		[global::IKVM.Attributes.Signature("(Ljava/util/function/Consumer<Lcom/draravan/jopt/framework/body/IOptimization;>;)V")]
		void OnOptimization(global::java.util.function.Consumer c);

		[global::IKVM.Attributes.Signature("()V")]
		void Run();
	}
}
