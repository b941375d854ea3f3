/*
 * Base for result reporting. stream sends the final entity to stream2Optimization, prints
 * getAsResultString(ie) followed by the debug string to each print stream, and writes a serialized
 * form to each registered object output stream. Standard output is added when neither an
 * optimization nor a print stream is set; object streams do not count in that check. The
 * optimization reference decides both whether a subclass publishes and what gets serialized.
 */
using System;
namespace com.draravan.jopt.framework.stream.result
{
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using DebuggableAttribute = global::System.Diagnostics.DebuggableAttribute;

	using IOptimization = com.draravan.jopt.framework.body.IOptimization;
	using EntityContainer = com.draravan.jopt.io.shared.EntityContainer;
	using IEntityContainer = com.draravan.jopt.io.shared.IEntityContainer;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using IOptimizationAlgorithm = com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm;
	using IKVM.Attributes;
	using ikvm.@internal;

	using JavaIterator = java.util.Iterator;
	using JavaList = java.util.List;

	public abstract class AbstractResultStreamer : java.lang.Object, IResultStreamer
	{
		private IOptimization opti;

		[Signature("Ljava/util/List<Ljava/io/PrintStream;>;")]
		private JavaList printStreamer;

		private IOptimizationAlgorithm algo;

		private string debugString;

		/// <summary>
		/// Filled by addObjectOutputStream and empty by default, so nothing is serialized until a
		/// stream is added.
		/// </summary>
		[Signature("Ljava/util/List<Ljava/io/ObjectOutputStream;>;")]
		private JavaList objectStreamer;

		public abstract string getAsResultString(IEntity ie);

		public abstract void stream2Optimization(IEntity ie);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addPrintStream(global::java.io.PrintStream ps)
		{
			printStreamer.add(ps);
		}

		[Signature("()Ljava/util/List<Ljava/io/ObjectOutputStream;>;")]
		public virtual JavaList getObjectOutputStreams()
		{
			return objectStreamer;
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
		public AbstractResultStreamer(IOptimizationAlgorithm ioa)
		{
			printStreamer = new java.util.ArrayList();debugString = "";objectStreamer = new java.util.ArrayList();if (ioa == null)
			{
				throw new global::java.lang.IllegalArgumentException("IOptimizationAlgorithm can not be null");
			}
			algo = ioa;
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
					stream2Optimization(ie);
					if (!getPrintStreamer().isEmpty())
					{
						// The debug string is appended with no separator, and the result text is
						// rebuilt for each stream.
						for (global::java.util.Iterator i = getPrintStreamer().iterator(); i.hasNext();)
						{
							((global::java.io.PrintStream)i.next()).println(getAsResultString(ie) + debugString);
						}
					}
					if (!getObjectOutputStreams().isEmpty())
					{
						object recipient;
						// Without an optimization, the entity itself is written. With one, it is
						// wrapped in an EntityContainer tied to that optimization.
						if (getOptimization() == null)
						{
							recipient = ie;
						}
						else
						{
							// One container is built per call and written to every object stream.
							EntityContainer ec;
							((IEntityContainer)(ec = new EntityContainer())).setEntity(ie);
							((IEntityContainer)ec).invokeOptimization(getOptimization());
							recipient = ec;
						}
						for (global::java.util.Iterator i = getObjectOutputStreams().iterator(); i.hasNext();)
						{
							global::java.io.ObjectOutputStream oos = (global::java.io.ObjectOutputStream)i.next();
							// An IOException on one stream is dropped so the remaining streams
							// still receive the object, and the caller gets no sign of the
							// failure.
							try
							{
								oos.writeObject(recipient);
							}
							catch (global::java.io.IOException)
							{
							}
						}
					}
					return;
				}
			
		}

		public virtual void setOptimization(IOptimization io)
		{
			opti = io;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addObjectOutputStream(global::java.io.ObjectOutputStream oos)
		{
			objectStreamer.add(oos);
		}

		/// <summary>
		/// Replaces any earlier value rather than adding to it.
		/// </summary>
		public virtual void addDebugData(string str)
		{
			debugString = str;
		}
	}
}
