/*
 * Configures a cost convergence check with an int threshold and execution algorithm names. It
 * reads a convergence cost from an IOptimizationProgress and reacts to an IOptimization through
 * onDone and onConverged.
 */
#nullable enable
namespace com.draravan.jopt.util.costconverger
{
	[global::IKVM.Attributes.SourceFile("")]
	public interface ICostConverger
	{
		void setConvergenceThreshold(int i);

		void addExecutionAlgorithm(string str);

		double getConvergenceCost(global::com.draravan.jopt.framework.outcomewrapper.IOptimizationProgress iop);

		void onDone(global::com.draravan.jopt.framework.body.IOptimization io);

		/// <summary>
		/// Returns a CompletableFuture of Void, so a caller waits on it or chains onto it instead
		/// of receiving a value. setOnConvergedTimeOut takes the amount and its TimeUnit.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/body/IOptimization;)Ljava/util/concurrent/CompletableFuture<Ljava/lang/Void;>;")]
		global::java.util.concurrent.CompletableFuture onConverged(global::com.draravan.jopt.framework.body.IOptimization io);

		void setOnConvergedTimeOut(long l, global::java.util.concurrent.TimeUnit tu);
	}
}
