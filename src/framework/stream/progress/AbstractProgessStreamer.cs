/*
 * Base for reporting progress on an entity. It keeps the algorithm, the current progress value,
 * the repetition number and a debug string, which subclasses read when building text. stream first
 * hands the entity to stream2Optimization, then prints getAsProgressString(ie) to each print
 * stream. It adds standard output when neither an optimization nor a print stream is set. The
 * setters only store values, so callers must update progress and repetition before each stream
 * call.
 */
using System;
namespace com.draravan.jopt.framework.stream.progress
{
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using DebuggableAttribute = global::System.Diagnostics.DebuggableAttribute;

	using IOptimization = com.draravan.jopt.framework.body.IOptimization;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using IOptimizationAlgorithm = com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm;
	using IKVM.Attributes;

	using ikvm.@internal;
	using JavaIterator = java.util.Iterator;
	using JavaList = java.util.List;

	public abstract class AbstractProgessStreamer : java.lang.Object, IProgressStreamer
	{
		private IOptimization opti;

		[Signature("Ljava/util/List<Ljava/io/PrintStream;>;")]
		private JavaList printStreamer;

		private IOptimizationAlgorithm algo;

		private double progress;

		private string debugString;

		/// <summary>
		/// Starts at 1. Nothing in this class changes it, so callers set it through
		/// setCurrentRepetion.
		/// </summary>
		private int repetion;

		public abstract string getAsProgressString(IEntity ie);

		public abstract void stream2Optimization(IEntity ie);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addPrintStream(global::java.io.PrintStream ps)
		{
			printStreamer.add(ps);
		}

		public virtual IOptimization getOptimization()
		{
			return opti;
		}

		[Signature("()Ljava/util/List<Ljava/io/PrintStream;>;")]
		public virtual JavaList getPrintStreamer()
		{
			return printStreamer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractProgessStreamer(IOptimizationAlgorithm ioa)
		{
			// A null algorithm throws IllegalArgumentException, so getOptimizationAlgorithm never
			// returns null to the subclasses that read its title.
			printStreamer = new java.util.ArrayList();debugString = "";repetion = 1;if (ioa == null)
			{
				throw new global::java.lang.IllegalArgumentException("IOptimizationAlgorithm can not be null");
			}
			algo = ioa;
		}

		public virtual void setCurrentProgress(double d)
		{
			 this.progress = d;
		}

		public virtual double getCurrentProgress()
		{
			return this.progress;
		}

		public virtual void setCurrentRepetion(int i)
		{
			repetion = i;
		}

		public virtual int getCurrentRepetion()
		{
			return repetion;
		}

		public virtual IOptimizationAlgorithm getOptimizationAlgorithm()
		{
			return algo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void stream(IEntity ie)
		{
			
				{
					if (getOptimization() == null && getPrintStreamer().isEmpty())
					{
						addPrintStream(global::java.lang.System.@out);
					}
					// Always runs, even without an optimization; the subclass decides whether to
					// publish.
					stream2Optimization(ie);
					if (!getPrintStreamer().isEmpty())
					{
						// getAsProgressString is called again for each print stream, so any work
						// it does is repeated once per stream.
						for (global::java.util.Iterator i = getPrintStreamer().iterator(); i.hasNext();)
						{
							((global::java.io.PrintStream)i.next()).println(getAsProgressString(ie));
						}
					}
					return;
				}
			
		}

		public virtual void setOptimization(IOptimization io)
		{
			opti = io;
		}

		public virtual void setDebugData(string str)
		{
			debugString = str;
		}

		public virtual string getDebugData()
		{
			return debugString;
		}
	}
}
