/*
 * Runs an optimization as a thread-safe loop of single steps, which concrete subclasses supply
 * through the abstract members. run prepares the initial entities, adjusts operator probabilities
 * from the first entity, then repeats a pass of repetitions, each cut into 101 percent slices of
 * stepsPerPercent steps. Between steps the loop polls flags that pause, proceed, jumpToEnd and the
 * request methods set under the instance lock. Through those flags it blocks while paused, runs a
 * queued supplier with a timeout, and streams results or progress. Post-step hooks are bound after
 * each step and switched on and off around the run.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.OperatorPresence;
using com.draravan.jopt.framework.Ranking;
using com.draravan.jopt.framework.stream.progress;
using com.draravan.jopt.framework.stream.result;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm.Hooks;
using com.draravan.jopt.revision.algorithm.Roulette;
using com.draravan.jopt.revision.@operator;
using java.lang;
using java.util;
using java.util.concurrent;
using java.util.function;
using org.apache.logging.log4j;

namespace com.draravan.jopt.revision.algorithm;

/// <summary>
/// Holds the run state and control flags shared by run and the public control methods; every write
/// made under lock(this) is followed by notifyAll so a thread waiting in WaitForSignal re-checks
/// its condition.
/// </summary>
public abstract class OptimizationAlgorithmBase : java.lang.Object, IOptimizationAlgorithm, Runnable
{
	// Static-initializer trigger of the Java original (.NET runs static constructors itself).
	public static void RunStaticInitializer() { }

	/// <summary>
	/// Assigned once in the static constructor at the end of the class.
	/// </summary>
	private static Logger logger;

	/// <summary>
	/// Set when the global step counter reaches getNumTotalIterations; RunRepetition skips its
	/// remaining slices once it is true, and it is cleared again at the start of each repetition.
	/// </summary>
	private bool finished;

	private IEntityCostAssessor assessor;

	private IOptimization optimization;

	private IProgressStreamer progressStreamer;

	/// <summary>
	/// True only while performSingleStep executes and for the whole of run before the loop starts;
	/// isOptimizing reads it without the lock.
	/// </summary>
	private bool optimizing;

	private bool paused;

	/// <summary>
	/// Once set, the step loops skip the remaining steps and the outer while loop ends;
	/// MarkRunSettled clears it so a later run starts normally.
	/// </summary>
	private bool jumpToEndRequested;

	private bool resultRequested;

	private bool progressRequested;

	private bool asynchExecutionRequested;

	/// <summary>
	/// Together with batchRun, decides whether the outer loop of run goes round again; a batch run
	/// makes exactly one pass because firstRun is false after it.
	/// </summary>
	private bool firstRun;

	private bool batchRun;

	/// <summary>
	/// Number of steps per percent slice, derived in run as total iterations / 100 with integer
	/// division, so 1000 iterations give 10 and 50 give 0.
	/// </summary>
	private int stepsPerPercent;

	private List initialEntities;

	private int currentRepetition;

	private IResultStreamer resultStreamer;

	private int currentProcessStep;

	private List postStepManagers;

	private Thread.UncaughtExceptionHandler uncaughtExceptionHandler;

	/// <summary>
	/// Percent index of the last completed slice; progress reports add the fraction of the current
	/// slice to it.
	/// </summary>
	private double progressInPercentage;

	private IElementRanker operatorRanker;

	/// <summary>
	/// Multiplies stepsPerPercent to get the progress interval; subclasses can change it by
	/// overriding GetScalingFactor.
	/// </summary>
	private double scalingFactor;

	private Supplier asynchSupplier;

	private long asynchTimeOut;

	private TimeUnit asynchTimeUnit;

	public abstract IEntity getCurrentBestEntity();

	public abstract string getDebugData();

	public abstract int getNumRepetions();

	public abstract int getNumTotalIterations();

	public abstract IOperatorChain getOperatorSelector();

	public abstract string getTitle();

	public abstract void performSingleStep();

	public abstract void prepareRun(List list);

	public abstract void reset();

	public abstract void settleRun();

	public abstract List getDistinctEntityWorkingList();

	public abstract List getEntityWorkingList();

	public abstract IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour();

	public abstract void forceResortEntityWorkingList();

	/// <summary>
	/// Validates the assessor and its property provider before anything is streamed. A null
	/// assessor or provider throws IllegalArgumentException, leaving the object unusable.
	/// </summary>
	public OptimizationAlgorithmBase(IEntityCostAssessor ieca, IOptimization io)
	{
		finished = false;
		optimizing = false;
		paused = false;
		jumpToEndRequested = false;
		resultRequested = false;
		progressRequested = false;
		asynchExecutionRequested = false;
		firstRun = true;
		batchRun = true;
		stepsPerPercent = 1;
		currentRepetition = 0;
		currentProcessStep = 0;
		progressInPercentage = 0f;
		scalingFactor = 1f;
		// The optimization may be null; every use in this class checks for null first.
		setOptimization(io);
		if (ieca == null)
		{
			string s = "Cost Assessor can not be null";
			throw new IllegalArgumentException(s);
		}
		assessor = ieca;
		if (ieca.getPropertyProvider() == null)
		{
			string s2 = "Property Provider can not be null";
			throw new IllegalArgumentException(s2);
		}
		// Calls the abstract getTitle, so a subclass override runs before the subclass's own
		// constructor body has run.
		ieca.getPropertyProvider().getStatusStreamer().stream(StatusCode.AlgoInitializedCode, getTitle());
		postStepManagers = new ArrayList();
		// Used by updateOperators and addMissingOperators to pick which operators get their
		// probability score changed.
		operatorRanker = new OperatorPresenceCheck();
	}

	/// <summary>
	/// Plain floating division, so a zero divisor yields infinity or NaN rather than an exception.
	/// </summary>
	private static double Ratio(double iq, double ir)
	{
		return iq / ir;
	}

	/// <summary>
	/// Compares references, not equality, so only the very same assessor instance counts as a
	/// match.
	/// </summary>
	private static bool IsAssessedBy(IEntityCostAssessor entityCostAssessor, RevisionOperatorCore revisionOperator)
	{
		if ((object)revisionOperator.GetAssessor() == (object)entityCostAssessor)
		{
			return true;
		}
		return false;
	}

	private static RevisionOperatorCore ToRevisionOperator(IOperator o)
	{
		return (RevisionOperatorCore)o;
	}

	/// <summary>
	/// Wrapped in the lock so threads waiting on this object are woken whenever the optimizing
	/// state flips.
	/// </summary>
	private void SetOptimizing(bool b)
	{
		lock (this)
		{
			optimizing = b;
			java.lang.Object.instancehelper_notifyAll(this);
		}
	}

	public virtual double GetScalingFactor()
	{
		return scalingFactor;
	}

	/// <summary>
	/// Runs one slice of up to numSteps steps. After each step it records the best entity, binds
	/// the hooks, advances the global counter, then handles pause, async work, result and progress
	/// in that order. A progressInterval of -1 reports every step; otherwise progress is requested
	/// when step % progressInterval is 0. For example, with interval 10 and 10 steps per slice,
	/// only step 0 of each slice reports.
	/// </summary>
	private void PerformSteps(int numSteps, int progressInterval)
	{
		for (int step = 0; step < numSteps; step++)
		{
			// Uses continue rather than break, so the loop still counts through the remaining
			// indices but does no work.
			if (jumpToEndRequested)
			{
				continue;
			}
			SetOptimizing(true);
			performSingleStep();
			SetOptimizing(false);
			if (optimization != null)
			{
				optimization.setWorkEntity(getCurrentBestEntity());
			}
			if (!getPostStepManager().isEmpty())
			{
				Iterator iterator = getPostStepManager().iterator();
				while (iterator.hasNext())
				{
					((IAlgorithmHooks)iterator.next()).Bind(this);
				}
			}
			currentProcessStep = getCurrentProcessStep() + 1;
			WaitWhilePaused();
			ExecuteAsynchIfRequested();
			StreamResultIfRequested();
			int remainder;
			if (progressInterval == -1)
			{
				remainder = 0;
			}
			else
			{
				remainder = step % progressInterval;
			}
			if (remainder == 0)
			{
				requestProgress();
			}
			StreamProgressIfRequested(step, numSteps);
			// Ends the slice early once the global counter equals the total; the counter is
			// compared for equality, so it must not overshoot between checks.
			if (getNumTotalIterations() == getCurrentProcessStep())
			{
				finished = true;
				break;
			}
		}
	}

	private static bool IsRevisionOperator(IOperator o)
	{
		return o is RevisionOperatorCore;
	}

	/// <summary>
	/// The reported value is the completed percent plus step/numSteps. For example, with
	/// progressInPercentage 4, step 3 and numSteps 10, the report is 4.3.
	/// </summary>
	private void StreamProgressIfRequested(int step, int numSteps)
	{
		if (!progressRequested)
		{
			return;
		}
		lock (this)
		{
			progressRequested = false;
			java.lang.Object.instancehelper_notifyAll(this);
			double processInPercentage = getProgressInPercentage();
			double num = Ratio(step, numSteps);
			invokeProgressStream(getCurrentBestEntity(), processInPercentage + num, currentRepetition);
		}
	}

	private static void ResetProbability(IOperator o)
	{
		o.setProbabilityScore(1);
	}

	private static void BoostProbability(IOperator o)
	{
		o.setProbabilityScore(1);
	}

	private static void ZeroProbability(IOperator o)
	{
		o.setProbabilityScore(0);
	}

	/// <summary>
	/// Runs at most one queued supplier per step. It starts the supplier with
	/// CompletableFuture.supplyAsync, then blocks the run thread, still holding the lock, for up to
	/// asynchTimeOut in asynchTimeUnit.
	/// </summary>
	private void ExecuteAsynchIfRequested()
	{
		if (!asynchExecutionRequested || asynchSupplier == null)
		{
			return;
		}
		lock (this)
		{
			asynchExecutionRequested = false;
			java.lang.Object.instancehelper_notifyAll(this);
			logger.debug(new StringBuilder().append("Executing AsynchExecution - Is Optimizing ").append(optimizing).toString());
			CompletableFuture completableFuture = CompletableFuture.supplyAsync(asynchSupplier);
			try
			{
				logger.debug("Getting future");
				// The supplier's result is cast to string and passed to the code-execution-done
				// subject of the optimization events.
				string value = (string)completableFuture.get(asynchTimeOut, asynchTimeUnit);
				if (getOptimization() != null)
				{
					getOptimization().getOptimizationEvents().requestCodeExecutionDoneSubject().onNext(value);
				}
				logger.debug("Done AsynchExecution");
				asynchSupplier = null;
			}
			catch (java.lang.Exception ex) when (ex is InterruptedException || ex is ExecutionException || ex is TimeoutException)
			{
				asynchSupplier = null;
				if (getUncaughtExceptionHanlder() != null)
				{
					logger.error(ex.getMessage(), ex);
					getUncaughtExceptionHanlder().uncaughtException(Thread.currentThread(), ex);
				}
				else
				{
					logger.error(ex.getMessage(), ex);
				}
				// On interruption, failure or timeout, the supplier is dropped and the thread's
				// interrupt flag is set. WaitWhilePaused then sees the interrupt and returns
				// without pausing.
				Thread.currentThread().interrupt();
			}
			logger.debug(new StringBuilder().append("Executing AsynchExecution done - Is Optimizing ").append(optimizing).toString());
		}
	}

	/// <summary>
	/// Reassesses the current best entity with the assessor before streaming it, so the streamed
	/// entity carries fresh cost data; the flag is cleared before streaming.
	/// </summary>
	private void StreamResultIfRequested()
	{
		if (!resultRequested)
		{
			return;
		}
		lock (this)
		{
			IEntity currentBestEntity = getCurrentBestEntity();
			getAssessor().assess(currentBestEntity, true);
			if (getOptimization() != null)
			{
				getOptimization().setWorkEntity(currentBestEntity);
			}
			lock (this)
			{
				resultRequested = false;
				java.lang.Object.instancehelper_notifyAll(this);
			}
			invokeResultStream(getCurrentBestEntity(), "");
		}
	}

	public virtual IEntityCostAssessor getAssessor()
	{
		return assessor;
	}

	public virtual int getCurrentProcessStep()
	{
		return currentProcessStep;
	}

	/// <summary>
	/// Throws until setInitialEntities has been called, so run fails at prepareRun if no entities
	/// were set.
	/// </summary>
	public virtual List getInitialEntities()
	{
		if (initialEntities == null)
		{
			string s = "List of entities was not set";
			throw new IllegalArgumentException(s);
		}
		return initialEntities;
	}

	public virtual IOptimization getOptimization()
	{
		return optimization;
	}

	public virtual List getPostStepManager()
	{
		return postStepManagers;
	}

	public virtual double getProgressInPercentage()
	{
		return progressInPercentage;
	}

	public virtual IProgressStreamer getProgressStreamer()
	{
		return progressStreamer;
	}

	public virtual IResultStreamer getResultStreamer()
	{
		return resultStreamer;
	}

	public virtual Thread.UncaughtExceptionHandler getUncaughtExceptionHanlder()
	{
		return uncaughtExceptionHandler;
	}

	/// <summary>
	/// Blocks the run thread while paused is set. An interrupt, checked both before and inside the
	/// loop, ends the wait at once.
	/// </summary>
	private void WaitWhilePaused()
	{
		if (Thread.interrupted())
		{
			return;
		}
		lock (this)
		{
			while (paused && !Thread.interrupted())
			{
				WaitForSignal();
			}
		}
	}

	/// <summary>
	/// Any exception from wait is logged, passed to the handler if one is set, and turned into an
	/// interrupt flag, which ends the pause loop.
	/// </summary>
	private void WaitForSignal()
	{
		try
		{
			java.lang.Object.instancehelper_wait(this);
		}
		catch (java.lang.Exception ex)
		{
			if (getUncaughtExceptionHanlder() != null)
			{
				logger.error(ex.getMessage(), ex);
				getUncaughtExceptionHanlder().uncaughtException(Thread.currentThread(), ex);
			}
			else
			{
				logger.error(ex.getMessage(), ex);
			}
			Thread.currentThread().interrupt();
		}
	}

	/// <summary>
	/// Links the streamer to the optimization only if it has none yet, then streams the entity with
	/// the current debug data and progress; init must have supplied a streamer first.
	/// </summary>
	public virtual void invokeProgressStream(IEntity entity, double currentProgress, int i)
	{
		if (getProgressStreamer().getOptimization() == null && getOptimization() != null)
		{
			getProgressStreamer().setOptimization(getOptimization());
		}
		getProgressStreamer().setDebugData(getDebugData());
		getProgressStreamer().setCurrentProgress(currentProgress);
		getProgressStreamer().stream(entity);
	}

	/// <summary>
	/// Same linking rule as invokeProgressStream; the debug text is added to the streamer before
	/// the entity is streamed.
	/// </summary>
	public virtual void invokeResultStream(IEntity entity, string debugData)
	{
		if (getResultStreamer().getOptimization() == null && getOptimization() != null)
		{
			getResultStreamer().setOptimization(getOptimization());
		}
		getResultStreamer().addDebugData(debugData);
		getResultStreamer().stream(entity);
	}

	/// <summary>
	/// Sets a flag that the run loop consumes after its next step; repeated calls before then
	/// produce a single report.
	/// </summary>
	public virtual void requestProgress()
	{
		lock (this)
		{
			progressRequested = true;
			java.lang.Object.instancehelper_notifyAll(this);
		}
	}

	public virtual void setOptimization(IOptimization optimization)
	{
		this.optimization = optimization;
	}

	public virtual void setRunModeBatch()
	{
		lock (this)
		{
			batchRun = true;
			java.lang.Object.instancehelper_notifyAll(this);
		}
	}

	public virtual void setRunModeContinuous()
	{
		lock (this)
		{
			batchRun = false;
			java.lang.Object.instancehelper_notifyAll(this);
		}
	}

	/// <summary>
	/// The ranker takes the assessor, a sample entity and the selector's operators. Operators
	/// returned by RankEntityElements get score 0; operators returned by CollectEntityElements then
	/// get score 1. Because the second pass runs last, an operator found by both ends at 1.
	/// </summary>
	public virtual void updateOperators(IEntity sample)
	{
		if (getOperatorSelector() != null)
		{
			List o = getOperatorSelector().GetOperators();
			((Collection)operatorRanker.RankEntityElements(getAssessor(), sample, o)).stream().forEach(new ZeroProbabilityConsumer());
			((Collection)operatorRanker.CollectEntityElements(getAssessor(), sample, o)).stream().forEach(new BoostProbabilityConsumer());
			// Resets the selector after the scores change.
			getOperatorSelector().Reset();
		}
	}

	public virtual bool isBatchRun()
	{
		return batchRun;
	}

	public virtual void setProgressStreamer(IProgressStreamer ips)
	{
		progressStreamer = ips;
	}

	public virtual void setResultStreamer(IResultStreamer irs)
	{
		resultStreamer = irs;
	}

	/// <summary>
	/// Fills in default streamers only where none were set, so custom streamers must be set before
	/// init to take effect.
	/// </summary>
	public virtual void init()
	{
		if (progressStreamer == null)
		{
			progressStreamer = new SimpleProgressStreamer(this);
		}
		if (resultStreamer == null)
		{
			resultStreamer = new SimpleResultStreamer(this);
		}
	}

	public virtual void setUncaughtExceptionHanlder(Thread.UncaughtExceptionHandler h)
	{
		if (h == null)
		{
			string s = "Uncaught Exception Hanlder can not be null!";
			throw new IllegalArgumentException(s);
		}
		uncaughtExceptionHandler = h;
	}

	public OptimizationAlgorithmBase(IEntityCostAssessor ieca)
		: this(ieca, null)
	{
	}

	/// <summary>
	/// Rejects a null or empty list, so the later isEmpty check in run never finds an empty list
	/// set through this method.
	/// </summary>
	public virtual void setInitialEntities(List list)
	{
		if (list == null)
		{
			string s = "List of entities can not be null";
			throw new IllegalArgumentException(s);
		}
		if (list.isEmpty())
		{
			string s2 = "List of entities can not be empty";
			throw new IllegalArgumentException(s2);
		}
		initialEntities = list;
	}

	/// <summary>
	/// Binds the hooks only when the optimization reports an entity set by the user; run calls it
	/// once, on the first pass.
	/// </summary>
	private void VisitPostStepManagers()
	{
		if (!getPostStepManager().isEmpty() && getOptimization() != null && getOptimization().hasEntitySetByUser())
		{
			Iterator iterator = getPostStepManager().iterator();
			while (iterator.hasNext())
			{
				((IAlgorithmHooks)iterator.next()).Bind(this);
			}
		}
	}

	/// <summary>
	/// Tells each post-step manager whether a run is under way; at the end of a run a manager
	/// releases what it holds for it, such as a report timer.
	/// </summary>
	private void SetPostStepManagersRunning(bool running)
	{
		Iterator iterator = getPostStepManager().iterator();
		while (iterator.hasNext())
		{
			((IAlgorithmHooks)iterator.next()).SetRunning(running);
		}
	}

	private IElementRanker GetElementRanker()
	{
		return operatorRanker;
	}

	/// <summary>
	/// Operators that CreateMissingElements returns for the sample list get score 1, and the
	/// selector is then reset.
	/// </summary>
	public virtual void addMissingOperators(List sample)
	{
		if (getOperatorSelector() != null)
		{
			List o = getOperatorSelector().GetOperators();
			((Collection)operatorRanker.CreateMissingElements(getAssessor(), sample, o)).stream().forEach(new ResetProbabilityConsumer());
			getOperatorSelector().Reset();
		}
	}

	/// <summary>
	/// The run thread's entry point. The pass loop continues while not in batch mode after the
	/// first pass and no jumpToEnd is pending. Continuous mode therefore repeats passes until
	/// jumpToEnd or a switch to batch mode.
	/// </summary>
	public virtual void run()
	{
		SetOptimizing(true);
		SetPostStepManagersRunning(true);
		prepareRun(getInitialEntities());
		if (!getInitialEntities().isEmpty())
		{
			updateOperators((IEntity)getInitialEntities().get(0));
		}
		stepsPerPercent = getNumTotalIterations() / 100;
		int progressInterval;
		// A product below 1, for example 0 steps per percent, would make the modulo in
		// PerformSteps divide by zero, so the interval falls back to 1.
		if ((progressInterval = (int)(stepsPerPercent * GetScalingFactor())) == 0)
		{
			progressInterval = 1;
		}
		while (!(batchRun && !firstRun) && !jumpToEndRequested)
		{
			reset();
			if (firstRun)
			{
				VisitPostStepManagers();
			}
			finished = false;
			firstRun = false;
			// getNumRepetions is called on every check, so a subclass can change the count during
			// the run.
			for (int repetition = 0; repetition < getNumRepetions(); repetition++)
			{
				getAssessor().getPropertyProvider().getStatusStreamer().stream(StatusCode.AlgoStartingCode, getTitle());
				SetCurrentRepetition(repetition);
				// Each repetition runs its own slices, so the end reached in the one before does not
				// carry over.
				finished = false;
				// With fewer than 100 iterations, for example 50, slicing yields 0 steps per
				// slice. Each iteration runs singly instead, with progress requested every step
				// and streamed before the pause check.
				if (stepsPerPercent == 0 && getNumTotalIterations() > 0)
				{
					for (int step = 0; step < getNumTotalIterations(); step++)
					{
						if (jumpToEndRequested)
						{
							continue;
						}
						SetOptimizing(true);
						performSingleStep();
						SetOptimizing(false);
						if (optimization != null)
						{
							optimization.setWorkEntity(getCurrentBestEntity());
						}
						if (!getPostStepManager().isEmpty())
						{
							Iterator iterator = getPostStepManager().iterator();
							while (iterator.hasNext())
							{
								((IAlgorithmHooks)iterator.next()).Bind(this);
							}
						}
						currentProcessStep = getCurrentProcessStep() + 1;
						requestProgress();
						StreamProgressIfRequested(step, getNumTotalIterations());
						WaitWhilePaused();
						ExecuteAsynchIfRequested();
						StreamResultIfRequested();
					}
				}
				else if (getNumTotalIterations() > 0)
				{
					// Skipped entirely when there are no iterations, so only the starting and done
					// statuses are streamed.
					RunRepetition(repetition, progressInterval);
				}
				getAssessor().getPropertyProvider().getStatusStreamer().stream(StatusCode.AlgoDoneCode, getTitle());
			}
		}
		// settleRun runs even after jumpToEnd, before the hooks are told the run has stopped.
		settleRun();
		SetPostStepManagersRunning(false);
		MarkRunSettled();
		SetOptimizing(false);
	}

	/// <summary>
	/// Restores the flags so the next call to run behaves like a fresh first run.
	/// </summary>
	private void MarkRunSettled()
	{
		firstRun = true;
		finished = false;
		jumpToEndRequested = false;
	}

	private void SetCurrentRepetition(int i)
	{
		currentRepetition = i;
	}

	public int GetCurrentRepetition()
	{
		return currentRepetition;
	}

	public void SetCurrentProcessStep(int i)
	{
		currentProcessStep = i;
	}

	/// <summary>
	/// Runs 101 slices, percents 0 to 100. Slices after finished or jumpToEnd are skipped, so the
	/// global step count caps the total. For example, 1000 iterations run 100 full slices of 10
	/// steps.
	/// </summary>
	private void RunRepetition(int repetition, int progressInterval)
	{
		for (int percent = 0; percent <= 100; percent++)
		{
			if (!jumpToEndRequested && !finished)
			{
				PerformSteps(stepsPerPercent, progressInterval);
				SetProgressInPercentage(percent);
			}
		}
	}

	private void SetProgressInPercentage(double progress)
	{
		progressInPercentage = progress;
	}

	public virtual void addPostStepManager(IAlgorithmHooks stepManager)
	{
		postStepManagers.add(stepManager);
	}

	public virtual void requestResult()
	{
		lock (this)
		{
			resultRequested = true;
			java.lang.Object.instancehelper_notifyAll(this);
		}
	}

	/// <summary>
	/// Queues one supplier; a new request before the run loop consumes the old one replaces it. The
	/// optimization and text arguments are not stored.
	/// </summary>
	public virtual void requestAsynchExecution(IOptimization io, Supplier s, string str, long timeOut, TimeUnit timeUnit)
	{
		logger.debug("Requesting AsynchExecution");
		lock (this)
		{
			asynchSupplier = s;
			asynchTimeOut = timeOut;
			asynchTimeUnit = timeUnit;
			asynchExecutionRequested = true;
			java.lang.Object.instancehelper_notifyAll(this);
		}
	}

	/// <summary>
	/// Takes effect between steps: the current step finishes, later steps and passes are skipped,
	/// and settleRun still runs.
	/// </summary>
	public virtual void jumpToEnd()
	{
		lock (this)
		{
			jumpToEndRequested = true;
			java.lang.Object.instancehelper_notifyAll(this);
		}
	}

	public virtual void proceed()
	{
		lock (this)
		{
			paused = false;
			java.lang.Object.instancehelper_notifyAll(this);
		}
	}

	/// <summary>
	/// Written without the lock; the loop sees it only at its next pause check.
	/// </summary>
	public virtual void pause()
	{
		paused = true;
	}

	public virtual bool isOptimizing()
	{
		return optimizing;
	}

	/// <summary>
	/// Any other value leaves the run mode unchanged.
	/// </summary>
	public virtual void setRunMode(IOptimizationAlgorithm.OptimizationAlgorithmStart start)
	{
		if ((object)start == (object)IOptimizationAlgorithm.OptimizationAlgorithmStart.BatchStart)
		{
			setRunModeBatch();
		}
		if ((object)start == (object)IOptimizationAlgorithm.OptimizationAlgorithmStart.ContinuousStart)
		{
			setRunModeContinuous();
		}
	}

	/// <summary>
	/// Keeps only RevisionOperatorCore items, casts them, and requires each one's assessor to be
	/// the same instance as the one given.
	/// </summary>
	public static bool AllOperatorsMatch(List list, IEntityCostAssessor entityCostAssessor)
	{
		// Only RevisionOperatorCore instances are checked, so other operator types never cause a
		// mismatch. An empty or fully filtered list yields true.
		return ((Collection)list).stream().filter(new AdaptiveOperatorFilter()).map(new AdaptiveOperatorCast()).allMatch(new AssessorMatchPredicate(entityCostAssessor));
	}

	/// <summary>
	/// Gets the logger for this class once, before any instance logs.
	/// </summary>
	static OptimizationAlgorithmBase()
	{
		logger = LogManager.getLogger(ikvm.@internal.ClassLiteral<OptimizationAlgorithmBase>.Value);
	}

	/// <summary>
	/// Stream callback that applies ZeroProbability to each operator.
	/// </summary>
	private sealed class ZeroProbabilityConsumer : Consumer
	{
		internal ZeroProbabilityConsumer()
		{
		}

		public void accept(object o)
		{
			ZeroProbability((IOperator)o);
		}

		public Consumer andThen(Consumer after)
		{
			return Consumer.__DefaultMethods.andThen(this, after);
		}
	}

	/// <summary>
	/// Stream callback that applies BoostProbability to each operator.
	/// </summary>
	private sealed class BoostProbabilityConsumer : Consumer
	{
		internal BoostProbabilityConsumer()
		{
		}

		public void accept(object o)
		{
			BoostProbability((IOperator)o);
		}

		public Consumer andThen(Consumer after)
		{
			return Consumer.__DefaultMethods.andThen(this, after);
		}
	}

	/// <summary>
	/// Stream callback that applies ResetProbability to each operator.
	/// </summary>
	private sealed class ResetProbabilityConsumer : Consumer
	{
		internal ResetProbabilityConsumer()
		{
		}

		public void accept(object o)
		{
			ResetProbability((IOperator)o);
		}

		public Consumer andThen(Consumer after)
		{
			return Consumer.__DefaultMethods.andThen(this, after);
		}
	}

	/// <summary>
	/// Filter for AllOperatorsMatch that keeps only RevisionOperatorCore operators.
	/// </summary>
	private sealed class AdaptiveOperatorFilter : Predicate
	{
		internal AdaptiveOperatorFilter()
		{
		}

		public bool test(object o)
		{
			return IsRevisionOperator((IOperator)o);
		}

		public Predicate @and(Predicate other)
		{
			return Predicate.__DefaultMethods.@and(this, other);
		}

		public Predicate negate()
		{
			return Predicate.__DefaultMethods.negate(this);
		}

		public Predicate @or(Predicate other)
		{
			return Predicate.__DefaultMethods.@or(this, other);
		}
	}

	/// <summary>
	/// Mapping step for AllOperatorsMatch that casts each operator, which is safe only after
	/// AdaptiveOperatorFilter has run.
	/// </summary>
	private sealed class AdaptiveOperatorCast : Function
	{
		internal AdaptiveOperatorCast()
		{
		}

		public object apply(object o)
		{
			return ToRevisionOperator((IOperator)o);
		}

		public Function compose(Function before)
		{
			return Function.__DefaultMethods.compose(this, before);
		}

		public Function andThen(Function after)
		{
			return Function.__DefaultMethods.andThen(this, after);
		}
	}

	/// <summary>
	/// Captures the assessor to compare against, by reference, for each operator tested.
	/// </summary>
	private sealed class AssessorMatchPredicate : Predicate
	{
		private readonly IEntityCostAssessor assessor;

		internal AssessorMatchPredicate(IEntityCostAssessor assessor)
		{
			this.assessor = assessor;
		}

		public bool test(object o)
		{
			return IsAssessedBy(assessor, (RevisionOperatorCore)o);
		}

		public Predicate @and(Predicate other)
		{
			return Predicate.__DefaultMethods.@and(this, other);
		}

		public Predicate negate()
		{
			return Predicate.__DefaultMethods.negate(this);
		}

		public Predicate @or(Predicate other)
		{
			return Predicate.__DefaultMethods.@or(this, other);
		}
	}
}
