using System;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;

namespace com.draravan.jopt.framework.outcomewrapper
{
	/// <summary>
	/// One progress report of a running optimization: the statistics of the entity reached so
	/// far, the reporting algorithm, its progress in percent and the progress text.
	/// </summary>
	[Serializable]
	public class OptimizationProgress : AbstractOptimizationOutcome, IOptimizationProgress
	{
		private const long serialVersionUID = 1L;

		private readonly string callerId;

		private readonly double progress;

		private readonly string progressString;

		private readonly int optimizationStage;

		public OptimizationProgress(IEntity ie, IOptimization io, string callerId, double progress, string progressString) : base(ie, io)
		{
			this.callerId = callerId;
			this.progress = progress;
			this.progressString = progressString;
			// The stage is read once, so a report keeps the stage in force when it was made.
			this.optimizationStage = io.getOptimizationStage();
		}

		public virtual string getProgressString() => progressString;

		public virtual string getCallerId() => callerId;

		public virtual double getProgress() => progress;

		public virtual int getOptimizationStage() => optimizationStage;

		/// <summary>
		/// Printing a report shows only the progress text, none of the statistics.
		/// </summary>
		public override string toString() => progressString;
	}
}
