using System;
using System.Runtime.CompilerServices;
using java.io;
using java.util;
using java.util.concurrent;
using com.draravan.jopt.framework.body.@event;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.body.setup;
using com.draravan.jopt.framework.body.buildinfo;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.framework.inputplausibility;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.framework.licensing;
using com.draravan.jopt.framework.stream.info.autofilter;
using com.draravan.jopt.framework.firstentitycreation.reassign;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.member.unit.filter.auto;
using com.draravan.jopt.member.unit.pnd.util;
using com.draravan.jopt.revision.algorithm;

namespace com.draravan.jopt.framework.body
{
	/// <summary>
	/// The optimization class is the main element to proceed an optimization. The
	/// class manages the complete call chain of calls to starting a route optimization.
	/// A given optimization task can be created through {@code setInitialEntity} or
	/// with a set of nodes and resources. The run is asynchronous: the main runnable is
	/// executed in a separate thread pool and the result is delivered through the
	/// returned future and the {@code OptimizationEvents}.
	/// 
	/// If the optimization is running, calls like {@code proceed}, {@code pause} or
	/// {@code jumpToNextStage()} can be used for further adjustments.
	/// </summary>
	/// <seealso cref= IOptimizationEventListener </seealso>
	public class Optimization : object, IOptimization, com.draravan.jopt.framework.body.@event.IOptimizationEventListener
	{
		/// <summary>
		///  Has the user set an entity via {@code setInitialEntity}.
		/// 
		/// @since 3.0.0
		/// </summary>
		/// <seealso cref= #setInitialEntity(IEntity) </seealso>
		private bool hasUserEntity = false;

		/// <summary>
		///  Initial start mode of the first algorithm.
		///  @since 3.0.0
		/// </summary>
		protected internal IOptimizationAlgorithm.OptimizationAlgorithmStart initialOptimizationModeSA = IOptimizationAlgorithm.OptimizationAlgorithmStart.BatchStart;

		/// <seealso cref= initialOptimizationModeSA </seealso>
		protected internal IOptimizationAlgorithm.OptimizationAlgorithmStart initialOptimizationModeGE = IOptimizationAlgorithm.OptimizationAlgorithmStart.BatchStart;

		/// <summary>
		///  Thread name prefix of all threads belonging to the optimization.
		///  Usefull to track the optmization thread pool in 3rd party tools.
		///  
		///  @since 3.11.3
		/// </summary>
		private string threadPrefix = "JOPT-";

		/// <summary>
		///  Core thread pool main thread name prefix. After the prefix the thread pool
		///  index is appended.
		///  
		///  @Since 3.11.3
		/// </summary>
		private string mainThreadPrefix = "main";

		/// <summary>
		///  Switch to denote if the user has invoked the {@code stopOptimization()} method.
		/// </summary>
		/// <seealso cref= #stopOptimization() </seealso>
		private bool optimizationWasStopped = false;

		/// <summary>
		///  Set if the user has provided an entity, so the auto filter is
		///  re-initialized with it.
		///  @since 3.1.0
		/// </summary>
		private bool tryRenewAutoFilterController = false;

		/// <summary>
		///  Auto filter user execution list. 
		/// </summary>
		/// <seealso cref= #setAutoFilterExecutionSchedule(List) </seealso>
		private List userExecutionList = new ArrayList();

		/// <summary>
		///  Help variable for processing the core build options passed by the user.
		///  This value is empty if {@code setUserEntityCoreBuildOptions(Properties)} is
		///  not called.
		/// 
		///  @since 3.6.2
		/// </summary>
		private Optional userEntityCoreBuildOptionsOpt = Optional.empty();

		/// <summary>
		///  If during creation of an entity from the given parent elements there are elements
		///  which are not supported as transportation atom or not orderable transportation
		///  atom they are added here. This allows to track any element which won't optimized
		///  during optimization.
		///  
		/// @since 3.7.0
		/// </summary>
		private Map noneOptimizableElementsDetailHolder = new HashMap();

		private readonly OptimizationEvents optimizationEvents;

		/// <summary>
		///  Has the user provided a auto filter execution list. 
		///  @since 3.21.7
		/// </summary>
		/// <seealso cref= #setAutoFilterExecutionSchedule(List) </seealso>
		private bool hasUserAutoFilterExectuionList = false;

		/// <summary>
		///  Optimization properties etc.
		///  @since 3.21.8
		/// </summary>
		private Properties userProperties;

		private static readonly org.apache.logging.log4j.Logger debuglogger = org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<Optimization>.Value);

		private static readonly org.apache.logging.log4j.Logger errorlogger = org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<Optimization>.Value);

		/// <summary>
		///  Version object.
		///  @since 3.9.1
		/// </summary>
		private readonly BuildInfo myVersionHelper = new BuildInfo();

		/// <summary>
		///  Help variable for processing the reassign nodes passed by the user. This list is
		///  only added to the optimization if the user has not deliverd a ready made entity.
		///  Otherwise the reassign nodes are applied to the user entity.
		/// </summary>
		private List userReassignNodes = new ArrayList();

		/// <summary>
		///  Help variable for processing the reassign resources passed by the user. This list is
		///  only added to the optimization if the user has not deliverd a ready made entity.
		///  Otherwise the reassign resources are applied to the user entity.
		/// </summary>
		private List userReassignResources = new ArrayList();

		/// <summary>
		///  Set once the optimization was started. An optimization can only be started once.
		///  @since 3.4.3
		/// </summary>
		private bool wasStarted = false;

		private IOptimizationSetup optimizationSetup;

		/// <summary>
		///  The optimization scheme providing the cost assessor, the auto filter and the algorithms.
		/// </summary>
		private IOptimizationScheme optimizationScheme;

		/// <summary>
		///  The main runnable to perform the optimization process.
		///  @since JOpt 3.8.1
		/// </summary>
		private OptimizationRunner mainThread;

		/// <summary>
		///  Factory for the named worker threads of the optimization thread pool.
		/// </summary>
		private readonly ForkJoinPool.ForkJoinWorkerThreadFactory myThreadFactory;

		/// <summary>
		///  License data in JSON format.
		///  @since JOpt 3.8.1
		/// </summary>
		protected internal string jsonLic = "";

		/// <summary>
		///  Wrapper for legacy distance and time matrices.
		/// </summary>
		internal com.draravan.jopt.member.unit.Connectivity.IEntityLinker myMatrixLegacyWrapper = new com.draravan.jopt.member.unit.Connectivity.LegacyMatrixWrapperImpl();

		/// <summary>
		///  Licensing manager.
		/// </summary>
		private ILicenseManager myLicenseManager = new LicenseValidator("[K$NidHRu7-C2n?oel+l|&f-EIGuZehs&)B%5O#F>G+-i')");

		private IEntity workEntity;

		private INodeEdgeConnector nodeConnector;

		private INodeUnassigner unassignNodeManager;

		private CompletableFuture jobDoneFuture;

		private const int WARN_LICENSE_EXPIRE_SOON_NUM_DAYS = 30;

		/// <summary>
		///  General purpose constructor. Creates all required resources and register the default
		///  optimization event notifier.
		/// 
		///  @since 3.15.4
		/// </summary>
		public Optimization() : this(new DefaultOptimizationSetup(), new OptimizationEvents())
		{
			// Do nothing else
		}

		/// <summary>
		///  General purpose constructor. It requires to call {@code setInitialEntity(IEntity)}
		///  or to add nodes and resources to set the start point of the optimization.
		///  
		///  @param ios A user defined {@code IOptimizationSetup}.
		///  
		///  @since JOpt 3.15.4
		/// </summary>
		public Optimization(IOptimizationSetup ios) : this(ios, new OptimizationEvents())
		{
			// Do nothing else
		}

		/// <summary>
		///  General purpose constructor. Creates all required resources and register the given optimization event notifier.
		///  
		///  @param ios A user defined {@code IOptimizationSetup}.
		///  @param oe  A user provided {@code OptimizationEvents}.
		///  
		///  @since JOpt 4.2.0
		/// </summary>
		public Optimization(IOptimizationSetup ios, OptimizationEvents oe)
		{
			// The thread factory must exist before anything can create the pool, and the setup
			// needs its back reference to this optimization before create() runs.
			this.myThreadFactory = new ThreadFactoryAdapter(this);
			ios.setOptimization(this);
			setOptimizationSetup(ios);
			getOptimizationSetup().create();
			// The main runnable is built once per instance, which matches the rule that an
			// optimization can only be started once.
			this.mainThread = new OptimizationRunner(this);
			// The events must be assigned before the job-done future is built, because that future
			// is wired to the same event source and error consumer.
			this.optimizationEvents = oe;
			// Errors reported by the reactive event stream go to the setup's uncaught exception
			// handler through this consumer.
			global::io.reactivex.functions.Consumer onError = new ExceptionConsumer(this);

			this.jobDoneFuture = LicenseValidator.CreateJobDoneFuture(this, oe, onError);
		}

		/// <seealso cref= IOptimization#addElement(INode) </seealso>
		public virtual void addElement(INode @in)
		{
			// Pillar nodes are routed to their own overload so that the pillar-specific overload
			// is chosen, even when the node arrives typed as INode.
			if (@in is IPillarNode)
			{
				addElement((IPillarNode) @in);
				return;
			}

			getOptimizationSetup().getEntityArranger().addOptimizationElement(@in);
		}

		public virtual void addElement(IPillarNode ipn)
		{
			getOptimizationSetup().getEntityArranger().addOptimizationElement(ipn);
		}

		/// <seealso cref= IOptimization#addElement(IResource) </seealso>
		public virtual void addElement(IResource ir)
		{
			getOptimizationSetup().getEntityArranger().addOptimizationElement(ir);
		}

		/// <summary>
		/// Each element goes through addElement, so pillar nodes in the list still get their own
		/// overload.
		/// </summary>
		public virtual void addNodes(List l)
		{
			((java.lang.Iterable) l).forEach(new NodeAddingConsumer(this));
		}

		public virtual void addResources(List l)
		{
			((java.lang.Iterable) l).forEach(new ResourceAddingConsumer(this));
		}

		/// <summary>
		///  Helper method to check a license. Replaces all previous license checks.
		///  @since 3.3.0
		/// </summary>
		[Obsolete("Since 4.2.0")]
		private bool checkLicense()
		{
			// An unlicensed manager returns false at once, with no status or warning.
			bool result = getLicenseManager().IsLicensed();
			if (!result)
			{
				return false;
			}

			string expiryDate = "";
			if (getLicenseManager().GetExpiryDate() != null)
			{
				expiryDate = getLicenseManager().GetExpiryDate().toString();
			}

			// The status is streamed even when no expiry date is known; in that case the text ends
			// after "Expiry date: ".
			getPropertyProvider().getStatusStreamer().stream(StatusCode.LicenseValidCode, new java.lang.StringBuilder("Expiry date: ").append(expiryDate).toString());
			java.time.LocalDate now = java.time.LocalDate.now();
			long expiryInDays;
			// The warning fires when fewer than 30 days remain. For example, an expiry 12 days
			// ahead warns with "12 days", and a date already past gives a negative count, which
			// also warns.
			if (getLicenseManager().GetExpiryDate() != null && (expiryInDays = java.time.temporal.ChronoUnit.DAYS.between(now, (java.time.temporal.Temporal) getLicenseManager().GetExpiryDate())) < WARN_LICENSE_EXPIRE_SOON_NUM_DAYS)
			{
				getPropertyProvider().getWarningStreamer().stream(WarningCode.LicenseExpiringWarning, new java.lang.StringBuilder("Your license expires in ").append(expiryInDays).append(" days").toString());
			}

			return true;
		}

		/// <seealso cref= IOptimization#getCoreVersionProperties() </seealso>
		public virtual Properties getCoreVersionProperties()
		{
			return myVersionHelper.GetProperties();
		}

		/// <seealso cref= IOptimization#getCurrentOptimizationAlgo() </seealso>
		public virtual IOptimizationAlgorithm getCurrentOptimizationAlgo()
		{
			return getMainRunnable().GetCurrentAlgorithm();
		}

		/// <summary>
		///  License management interface.
		///  @since 3.8.1
		/// </summary>
		[Obsolete("Since 4.2.0")]
		private ILicenseManager getLicenseManager()
		{
			return myLicenseManager;
		}

		/// <summary>
		///  Main thread provider method. </summary>
		/// <returns> the main thread. </returns>
		private OptimizationRunner getMainRunnable()
		{
			return mainThread;
		}

		public virtual INodeEdgeConnector getNodeConnector()
		{
			return nodeConnector;
		}

		/// <summary>
		///  All none optimizable nodes are collected to remove them from the optimization.
		///  @since 3.7.0
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal virtual Map getNoneOptimizableElementsDetailHolder()
		{
			return noneOptimizableElementsDetailHolder;
		}

		public virtual OptimizationEvents getOptimizationEvents()
		{
			return optimizationEvents;
		}

		public virtual IOptimizationScheme getOptimizationScheme()
		{
			return optimizationScheme;
		}

		public virtual IOptimizationSetup getOptimizationSetup()
		{
			return optimizationSetup;
		}

		/// <seealso cref= IOptimization#getPropertyProvider() </seealso>
		public virtual IPropertyProvider getPropertyProvider()
		{
			return getOptimizationSetup().getPropertyProvider();
		}

		/// <seealso cref= IOptimization#getUnassignNodeManager() </seealso>
		public virtual INodeUnassigner getUnassignNodeManager()
		{
			return unassignNodeManager;
		}

		/// <summary>
		///  Helper method which returns a set of version informations as a formatted string.
		///  @since 4.2.3
		/// </summary>
		/// <param name="str1"> Name of core component. </param>
		/// <param name="str2"> Prefix of all core component properties. </param>
		/// <param name="p"> Version information from version.properties file. </param>
		/// <returns> formated and ready to use output. </returns>
		public virtual string getVersionForStatus(string str1, string str2, Properties p)
		{
			java.lang.StringBuilder versions = new java.lang.StringBuilder();
			versions.append("\n\n====================================================================================");
			versions.append("\n" + str1 + ":");
			versions.append("\n===================");
			// Every key is the component prefix plus a fixed suffix. For example, "jopt.core."
			// gives "jopt.core.build.time.utc". A missing key is appended as "null".
			versions.append(" \nClosest Git Tag   : ").append(p.getProperty(str2 + "git.closest.tag.name"));
			versions.append(" \nBuildtime (UTC)   : ").append(p.getProperty(str2 + "build.time.utc"));
			versions.append(" \nGit short desc.   : ").append(p.getProperty(str2 + "git.commit.id.describe-short"));
			versions.append(" \nGit commit abbrev : ").append(p.getProperty(str2 + "git.commit.id.abbrev"));
			versions.append("\n====================================================================================\n");
			return versions.toString();
		}

		/// <seealso cref= IOptimization#getWorkEntity() </seealso>
		public virtual IEntity getWorkEntity()
		{
			return workEntity;
		}

		/// <summary>
		///  Creates the node connector from the legacy distance and time matrices if matrix
		///  values are set and notifies the user with a warning about the deprecated feature.
		///  
		///  @since 4.2.0
		/// </summary>
		private void invokeCreateLegacyDistanceAndTimeMatrix()
		{
			// This does nothing unless a distance or time matrix was added through the matrix
			// methods.
			if (myMatrixLegacyWrapper.HasMatrix())
			{
				if (getOptimizationSetup().getPropertyProvider().getWarningStreamer() != null)
				{
					getOptimizationSetup().getPropertyProvider().getWarningStreamer().stream(WarningCode.MatrixDeprecatedWarning, "");
				}

				// A work entity, if present, is the source the connector is built from; otherwise
				// the elements collected by the entity arranger are used.
				if (getWorkEntity() != null)
				{
					myMatrixLegacyWrapper.CreateNodeConnector(getWorkEntity());
					setNodeConnector(myMatrixLegacyWrapper.GetNodeConnector());
				}
				else
				{
					myMatrixLegacyWrapper.CreateNodeConnector(getOptimizationSetup().getEntityArranger());
					setNodeConnector(myMatrixLegacyWrapper.GetNodeConnector());
				}
			}
		}

		[Obsolete("Since 4.2.0")]
		private void invokeLicense(ObjectInputStream ois)
		{
			getLicenseManager().ReadLicense(ois);
		}

		/// <summary>
		///  Creates a worker thread of the optimization thread pool. The thread name is the
		///  thread prefix, the main thread prefix and the pool index of the worker.
		///  @since 4.2.0
		/// </summary>
		private ForkJoinWorkerThread OptimizationThreadFactory(ForkJoinPool pool)
		{
			ForkJoinWorkerThread worker = ForkJoinPool.defaultForkJoinWorkerThreadFactory.newThread(pool);
			// The name is built from the prefix, the main prefix and the pool index. With the
			// defaults, worker 3 is named "JOPT-main3". Changing the prefix only affects threads
			// created after the change.
			worker.setName(threadPrefix + mainThreadPrefix + worker.getPoolIndex());
			return worker;
		}

		private void ReportUncaughtException(Exception ex)
		{
			getOptimizationSetup().getUncaughtExceptionHandler().uncaughtException(java.lang.Thread.currentThread(), ex);
		}

		/// <summary>
		/// The tag string is returned whether or not the write succeeded; failures are only
		/// reported through the handler and logs.
		/// </summary>
		private string ExportState(OutputStream os, string arg)
		{
			try
			{
				// The state is written as bzip2-compressed JSON to the caller's stream. The stream
				// is not closed here.
				com.draravan.jopt.io.IOptimizationIO poj = new com.draravan.jopt.io.BZip2JsonOptimizationIO();
				poj.write(os, com.draravan.jopt.config.convert.ExportTarget.of(this));
				return arg;
			}
			catch (com.draravan.jopt.config.convert.ConvertException e)
			{
				HandleExportException(e);
			}
			catch (com.draravan.jopt.config.serialize.SerializationException e)
			{
				HandleExportException(e);
			}
			catch (IOException e)
			{
				HandleExportException(e);
			}

			return arg;
		}

		private void HandleExportException(Exception ex)
		{
			if (getOptimizationSetup().getUncaughtExceptionHandler() != null)
			{
				errorlogger.fatal(ex.Message, ex);
				getOptimizationSetup().getUncaughtExceptionHandler().uncaughtException(java.lang.Thread.currentThread(), ex);
			}
			else
			{
				errorlogger.fatal(ex.Message, ex);
			}

			// The interrupt flag is set on the current thread after every export failure, so later
			// blocking calls on that thread will see it.
			java.lang.Thread.currentThread().interrupt();
		}

		/// <summary>
		/// The pool is shut down on any completion of the result future, normal or exceptional. The
		/// result and exception are ignored. Shutdown lets tasks that were already submitted
		/// finish.
		/// </summary>
		private static void ShutdownPool(ForkJoinPool pool, IOptimizationResult result, Exception ex)
		{
			pool.shutdown();
		}

		/// <summary>
		/// The job-done future carries no value, so the combined future's value is the optimization
		/// result alone.
		/// </summary>
		private static IOptimizationResult CombineResults(java.lang.Void done, IOptimizationResult result)
		{
			return result;
		}

		public virtual void onRequestCodeExecutionDone(string str)
		{
			// Callback for an export request which is completed after the optimization is done.
		}

		/// <seealso cref= IOptimization#prePreparation() </seealso>
		public virtual void prePreparation()
		{
			// Log version of build components - but do not write into log, just
			// into PropertySetter status stack.
			getPropertyProvider().getStatusStreamer().stream(StatusCode.VersionCode, getVersionForStatus("Core lib version", "jopt.core.", getCoreVersionProperties()));
		}

		/// <summary>
		/// Helper method to call the prepare auto filter functionality and handle those dependend of the
		/// tryRenewAutoFilterController switch state.
		/// </summary>
		private void prepareAutoFilter()
		{
			// Without an auto filter in the scheme, no filter preparation happens, and the user
			// execution list is ignored.
			IAutoFilterRunner afc;
			if ((afc = getOptimizationScheme().getAutoFilter()) != null)
			{
				// The filter is rerun on the work entity only when the entity came from
				// setInitialEntity.
				if (tryRenewAutoFilterController)
				{
					getOptimizationScheme().getAutoFilter().RunForEntity(getWorkEntity());
				}

				// The user execution list is applied if the user has set one.
				if (hasUserAutoFilterExectuionList)
				{
					afc.RunForValues(userExecutionList);
				}

				// The entity is released after the filter steps have run, whichever of them took
				// place.
				getOptimizationScheme().getAutoFilter().ReleaseEntity(getWorkEntity());
			}
		}

		/// <summary>
		/// Helper method which prepares all components of the run and throws an exception if the
		/// user has not deliverd the license data or it is not valid anymore.
		/// 
		/// @throws InvalidLicenseException
		///  Thrown if no license is available or expired.
		/// </summary>
		private void prepareOptimizationStart()
		{
			// Setup default processors if not set in initial setup procedure.
			if (getUnassignNodeManager() == null)
			{
				// The unassign manager and node connector must be in place before the scheme's
				// assessor is initialised below, because initAssessor receives both of them.
				setUnassignNodeManager(new com.draravan.jopt.member.unit.unassign.NodeUnassigner(this));
			}

			// The legacy matrix runs first, so the default flat-earth connector is used only when
			// no matrix connector was set.
			invokeCreateLegacyDistanceAndTimeMatrix();
			if (getNodeConnector() == null)
			{
				setNodeConnector(new com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector(new com.draravan.jopt.member.unit.nodeedge.backupconnector.DefaultFlatEarthAverageSpeedBackupElementConnector(true)));
			}

			if (getOptimizationScheme() == null)
			{
				setOptimizationScheme(new com.draravan.jopt.framework.body.scheme.DefaultOptimizationScheme(this));
			}

			// Initialize the scheme because all objects a created and the optimization algorithms must be fetched.
			getOptimizationScheme().initAssessor(this.getOptimizationSetup().getPropertyProvider(), getNodeConnector(), getUnassignNodeManager());
			// The scheme must be created before the license check, because validateLicense reads
			// the scheme's algorithm list.
			getOptimizationScheme().create();
			// Override hasUserEntity if a user has set an entity.
			if (getWorkEntity() != null && !hasUserEntity)
			{
				// An entity placed directly through setWorkEntity counts as a user entity from
				// here on, so reassign lists are then applied to it instead of being added as
				// elements.
				hasUserEntity = true;
			}

			// Add the reassign nodes if no user entity is available.
			if (!userReassignNodes.isEmpty() && !hasUserEntity)
			{
				// Reassign nodes and resources must be added before the entity arranger builds the
				// entity, so that they are part of it.
				addNodes(userReassignNodes);
			}

			// Add the reassign resources if no user entity is available.
			if (!userReassignResources.isEmpty() && !hasUserEntity)
			{
				addResources(userReassignResources);
			}

			// Check if the license is set and valid.
			if (!validateLicense(this, this.jsonLic))
			{
				string exceptionText = "The provided license data is not valid or no license is available. Please provide a valid license.";

				throw new com.draravan.jopt.framework.exception.caught.InvalidLicenceException(exceptionText);
			}

			// Without a user entity the entity arranger builds the initial entity.
			if (getWorkEntity() == null && !hasUserEntity)
			{
				// Create entity with all available data, e.g. transportation fleet and
				// transportation orders or reassign orders.
				IEntity entityOpt = getOptimizationSetup().getEntityArranger().createEntity(getOptimizationSetup().getPropertyProvider(), getOptimizationScheme().getCostAssessor(), getUnassignNodeManager(), this);

				Optional entity; // The checked entity.

				// The repair step may return a changed entity. Only the returned one is kept, and
				// an empty result aborts the start.
				if (!(entity = ((IEntityFixer) new EntityPlausibilityValidator()).TryRepairEntity(entityOpt, getOptimizationSetup().getPropertyProvider(), getOptimizationScheme().getCostAssessor(), getUnassignNodeManager())).isPresent())
				{
					string exceptionText = "The provided entity is not valid and a correction attempt failed.";
					throw new java.lang.IllegalStateException(exceptionText);
				}
				else
				{
					setWorkEntity((IEntity) entity.get());
				}
			}
			else
			{
				// Check predefined entity supplied by the user.
				Optional entity; // The checked entity.

				if (!(entity = ((IEntityFixer) new EntityPlausibilityValidator()).TryRepairEntity(getWorkEntity(), getOptimizationSetup().getPropertyProvider(), getOptimizationScheme().getCostAssessor(), getUnassignNodeManager())).isPresent())
				{
					string exceptionText = "The provided entity is not valid and a correction attempt failed.";
					throw new java.lang.IllegalStateException(exceptionText);
				}
				else
				{
					// Update core entity set.
					setWorkEntity((IEntity) entity.get());

					getPropertyProvider().getStatusStreamer().stream(StatusCode.ProvidedSolutionCode, StatusCode.ProvidedSolutionCode.getCodeMessage());

					// Apply the user reassignments to the user entity.
					if (!userReassignNodes.isEmpty() || !userReassignResources.isEmpty())
					{
						NodeReassigner reassignEntityManager = new NodeReassigner();
						// The reassignment runs on the already-repaired user entity, and its
						// result replaces that entity.
						if (!(entity = reassignEntityManager.FindReassignEntity(userReassignNodes, userReassignResources, getWorkEntity(), getOptimizationScheme().getCostAssessor(), getUnassignNodeManager(), this)).isPresent())
						{
							string exceptionText = "The provided entity is not valid and a correction attempt failed.";
							throw new java.lang.IllegalStateException(exceptionText);
						}
						else
						{
							setWorkEntity((IEntity) entity.get());
						}
					}
				}
			}

			// Recalculates the min and max values for all attributes in the restrictions class
			// at this point because the entity is complete.
			getOptimizationScheme().getCostAssessor().updateRestrictions(getWorkEntity());

			prepareAutoFilter();

			// The depot search needs the final entity, so it stays after all entity replacements
			// and the filter step.
			DepotSearch.SearchAllDepots(getWorkEntity());

			// Pass the initial start modes to the main runnable.
			getMainRunnable().SetSimulatedAnnealingStart(initialOptimizationModeSA);
			getMainRunnable().SetGeneticEvolutionStart(initialOptimizationModeGE);
		}

		/// <summary>
		///  Sets a given initial entity which is taken as initial state for the following
		///  optimization run. This method overrules all other predefined way to build an initial entity.
		///  
		///  @Since 3.4.0
		///  @param ie
		///  	Any {@code IEntity} generated by the core of the framework. A corupted initial entity
		///  	will be checked and an exception is thrown.
		/// </summary>
		public virtual void setInitialEntity(IEntity ie)
		{
			hasUserEntity = true; // Important in the check up process during optimization initialisation!
			tryRenewAutoFilterController = true;
			if (ie == null)
			{
				string exceptionText = "Initial entity can not be null.";
				throw new java.lang.IllegalStateException(exceptionText);
			}

			setWorkEntity(ie);
		}

		[Obsolete("Since 4.2.0")]
		public virtual void setLicense(ObjectInputStream ois)
		{
			getLicenseManager().ReadLicense(ois);
		}

		public virtual void setLicenseJSON(string str)
		{
			this.jsonLic = str;
		}

		/// <summary>
		///  Setter method for the node connector. It is used for any time and distance requests.
		///  
		///  @param inec
		///  		The {@code INodeEdgeConnector} instance to set.
		/// </summary>
		public virtual void setNodeConnector(INodeEdgeConnector inec)
		{
			if (inec == null)
			{
				string exceptionText = "NodeConnector can not be null.";
				throw new java.lang.IllegalStateException(exceptionText);
			}

			this.nodeConnector = inec;
		}

		public virtual void setOptimizationScheme(IOptimizationScheme ios)
		{
			this.optimizationScheme = ios;
		}

		private void setOptimizationSetup(IOptimizationSetup a)
		{
			this.optimizationSetup = a;
		}

		/// <seealso cref= IOptimization#setUnassignNodeManager(INodeUnassigner) </seealso>
		public virtual void setUnassignNodeManager(INodeUnassigner inu)
		{
			if (inu == null)
			{
				string exceptionText = "unassignNodeManager can not be null.";
				throw new java.lang.IllegalStateException(exceptionText);
			}
			this.unassignNodeManager = inu;
		}

		/// <summary>
		///  Worker for effective local initial entity. </summary>
		/// <seealso cref= #setInitialEntity(IEntity ie) </seealso>
		public virtual void setWorkEntity(IEntity ie)
		{
			// There is no validation and no flag change here; the flags are only adjusted later in
			// prepareOptimizationStart.
			this.workEntity = ie;
		}

		/// <summary>
		///  Asynchrone start used in the thread pool executor.
		///  
		///  @Since 3.11.3
		/// </summary>
		private void startInThreadPool()
		{
			// Main job execute method.
			int threadPoolSize = getPropertyProvider().getPropertyProviderHelper().getjOptNumCPUCores();
			// The pool size comes from the configured number of CPU cores. The setup's exception
			// handler receives errors from worker threads, and the last argument selects non-async
			// (LIFO) task mode.
			ForkJoinPool exec = new ForkJoinPool(threadPoolSize, myThreadFactory, (java.lang.Thread.UncaughtExceptionHandler) getOptimizationSetup().getUncaughtExceptionHandler(), false);

			exec.execute((java.lang.Runnable) getMainRunnable());

			java.util.function.BiConsumer finishThreadPool = new PoolShutdownHandler(exec);
			// Shutdown is bound to the result future, not the job future, so the pool lives until
			// a result or an error is delivered.
			getOptimizationEvents().ResultFuture.whenComplete(finishThreadPool);
		}

		/// <seealso cref= IOptimization#startRunAsync() </seealso>
		public virtual CompletableFuture startRunAsync()
		{
			if (wasStarted)
			{
				string exceptionText = "Main thread already started. You can only start an optimization once.";
				throw new java.lang.IllegalStateException(exceptionText);
			}
			// The flag is set before preparation, so a start that fails during preparation still
			// cannot be retried on this instance.
			wasStarted = true;

			// Perform global pre-initial core tasks.
			prePreparation();

			// Initialise optimization depending of user input.
			prepareOptimizationStart();

			// Ensure that future is initialized.
			if (jobDoneFuture == null)
			{
				string exceptionText = "The run was not properly initialized.";
				throw new java.lang.IllegalStateException(exceptionText);
			}

			// Start the thread pool.
			startInThreadPool();

			// Merge job execution and optimization result into one Future result.
			java.util.function.BiFunction combineOptimizationFutures = new ResultCombiner();
			// The returned future completes only after both the job-done future and the result
			// future have completed; if either fails, it fails as well.
			return jobDoneFuture.thenCombine(getOptimizationEvents().ResultFuture, combineOptimizationFutures);
		}

		/// <seealso cref= IOptimization#startRunSync() </seealso>
		public virtual IOptimizationResult startRunSync(long l, TimeUnit tu)
		{
			// Thrown errors will be handled in event source.
			return (IOptimizationResult) startRunAsync().get(l, tu);
		}

		/// <summary>
		///  Helper method to process the license validation and reporting.
		///  
		///  @param ios Optimization
		///  	used for core or user setups for licensing.
		///  @param str Licence
		///  	as JSON string.
		///  
		///  @throws InvalidLicenseException if no valid license is available.
		/// </summary>
		private bool validateLicense(IOptimization ios, string str)
		{
			bool result = com.draravan.jopt.framework.Checks.OptimizationValidator.IsOptimizationValid(ios, str);
			// When there are no algorithms, the skip status is streamed on both paths, whether the
			// new-style validation passes or not.
			if (!result && getOptimizationScheme().getOptimizationAlgorithms().isEmpty())
			{
				getPropertyProvider().getStatusStreamer().stream(StatusCode.SingleAssessSkipCode, StatusCode.SingleAssessSkipCode.getCodeMessage());
			}

			if (!result)
			{
				// Check legacy license information and throw exception if not valid.
				result = checkLicense();
				if (!result)
				{
					string exceptionText = "The provided license data is not valid or no license is available. Please provide a valid license.";
					throw new com.draravan.jopt.framework.exception.caught.InvalidLicenceException(exceptionText);
				}
			}
			else if (getOptimizationScheme().getOptimizationAlgorithms().isEmpty())
			{
				getPropertyProvider().getStatusStreamer().stream(StatusCode.SingleAssessSkipCode, StatusCode.SingleAssessSkipCode.getCodeMessage());
			}

			return result;
		}

		/// <summary>
		///  Sets the execution schedule of the auto filter.
		///  
		///  @since 3.21.7
		/// </summary>
		public virtual void setAutoFilterExecutionSchedule(List l)
		{
			hasUserAutoFilterExectuionList = true;
			// The list is stored as given, not copied. It is applied in prepareAutoFilter only if
			// the scheme has an auto filter.
			this.userExecutionList = l;
		}

		/// <seealso cref= IOptimization#getId() </seealso>
		public virtual long getId()
		{
			// This is the id of the calling thread, so it differs depending on which thread asks.
			return java.lang.Thread.currentThread().getId();
		}

		public virtual void setOptimizationAlgorithmStart(IOptimizationAlgorithm.OptimizationAlgorithmStart ioaoas1, IOptimizationAlgorithm.OptimizationAlgorithmStart ioaoas2)
		{
			// The first argument is the simulated annealing start and the second is the genetic
			// evolution start.
			this.initialOptimizationModeGE = ioaoas2;
			this.initialOptimizationModeSA = ioaoas1;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void putNoneOptimizableNodDetail(string str, ILogicRouteElementDetailItem ilredi)
		{
			this.noneOptimizableElementsDetailHolder.put(str, ilredi);
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal virtual void putAllNoneOptimizableNodDetail(Map m)
		{
			this.noneOptimizableElementsDetailHolder.putAll(m);
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual ILogicRouteElementDetailItem getNoneOptimizableNodDetail(string str)
		{
			return (ILogicRouteElementDetailItem) this.noneOptimizableElementsDetailHolder.get(str);
		}

		/// <summary>
		///  Removes the details of the given element ids.
		/// 
		/// @since 3.9.1
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void cleanUpNoneOptimizableElementsDetailHolder(Set s)
		{
			// Removing keys from the key set removes the matching entries from the backing map.
			// Ids that are not present are ignored.
			getNoneOptimizableElementsDetailHolder().keySet().removeAll(s);
		}

		/// <summary>
		///  Returns the details of the not optimizable nodes. Can be empty. 
		///  
		///  @since 3.7.0
		/// </summary>
		public virtual Map getNoneOptimizableElementsDetails()
		{
			// This returns the backing map itself, without the lock that the other accessors take.
			return noneOptimizableElementsDetailHolder;
		}

		public virtual void requestedAsynchronousOptimizationResult(IOptimizationResult ior)
		{
		}

		/// <summary>
		/// Access method for the ordered list of reassign nodes.
		/// 
		/// @since 3.8.1
		/// </summary>
		/// <returns> all requested reassign nodes. </returns>
		public virtual List getReassignNodes()
		{
			return userReassignNodes;
		}

		/// <summary>
		/// Access method for the ordered list of reassign resources.
		/// 
		/// @since 3.8.1
		/// </summary>
		/// <returns> all requested reassign resources. </returns>
		public virtual List getReassignResources()
		{
			return userReassignResources;
		}

		/// <seealso cref= IOptimization#addReassignNodes(List) </seealso>
		public virtual void addReassignNodes(List l)
		{
			userReassignNodes.addAll(l);
		}

		/// <seealso cref= IOptimization#addReassignResources(List) </seealso>
		public virtual void addReassignResources(List l)
		{
			userReassignResources.addAll(l);
		}

		/// <summary>
		///  Adds any user properties.
		///  
		///  @since 3.19.8
		/// </summary>
		public virtual void addElement(Properties p)
		{
			// The properties are stored and handed to the property provider immediately, not at
			// start.
			userProperties = p;

			getOptimizationSetup().getPropertyProvider().invokeUserProperties(p);
		}

		/// <summary>
		///  Returns the user properties if available as an optional otherwise
		///  an empty optional value.
		///  
		///  @since 3.19.8
		/// </summary>
		/// <returns> Optional properties instance or empty optional without any value. </returns>
		public virtual Optional getUserProperties()
		{
			// A null stored value becomes an empty Optional.
			return userProperties == null ? Optional.empty() : Optional.of(userProperties);
		}

		/// <summary>
		///  Reads the license JSON from the given file.
		///  
		///  @since 3.9.3
		/// </summary>
		public virtual void setLicenseJSON(File f)
		{
			// The whole file is read and decoded as UTF-8.
			string content = java.lang.String.newhelper(java.nio.file.Files.readAllBytes(f.toPath()), java.nio.charset.StandardCharsets.UTF_8);
			setLicenseJSON(content);
		}

		[Obsolete("Since 4.2.0")]
		public virtual void setLicense(File f)
		{
			ObjectInputStream ois = new ObjectInputStream(new FileInputStream(f));
			setLicense(ois);
		}

		/// <summary>
		///  Set the license key.
		///  
		///  @since 3.9.3
		/// </summary>
		[Obsolete("Since 4.2.0")]
		public virtual void setLicenceKey(string str)
		{
			getLicenseManager().ImportLicense(str);
		}

		/// <summary>
		///  Sets the license for legacy licences.
		/// </summary>
		[Obsolete("Since 4.2.0")]
		public virtual void setLicense(IRapotLicense irl)
		{
			getLicenseManager().WriteLicense(irl);
		}

		/// <summary>
		///  Performs startRunSync(Long.MAX_VALUE, TimeUnit.MILLISECONDS);
		/// 
		/// @since 3.9.8
		/// </summary>
		[Obsolete("Since 4.2.0")]
		public virtual void startAsynchronousOptimizationRun()
		{
			try
			{
				// Long.MAX_VALUE milliseconds makes this wait effectively unbounded.
				startRunSync(long.MaxValue, TimeUnit.MILLISECONDS);
			}
			catch (Exception e) when (e is java.lang.InterruptedException || e is ExecutionException || e is TimeoutException)
			{
				// Only the cause is logged, and the exception is not rethrown to the caller.
				debuglogger.error("InterruptedException,TimeoutException or ExecutionException.", ((java.lang.Throwable) e).getCause());
			}
		}

		/// <summary>
		///  Reads the license from the stream and starts the optimization.
		///  This method is here for providing backward compatibility.
		/// </summary>
		[Obsolete("Since 4.2.0")]
		public virtual CompletableFuture startRunAsync(ObjectInputStream ois)
		{
			invokeLicense(ois);
			return startRunAsync();
		}

		/// <seealso cref= IOptimization#resetInitialEntity() </seealso>
		public virtual void resetInitialEntity()
		{
			// A reset clears both entity flags, so the next start builds the entity from added
			// elements again.
			if (wasStarted)
			{
				string exceptionText = "A reset of the entity is only possible before the optimization is started.";
				throw new java.lang.IllegalStateException(exceptionText);
			}
			this.hasUserEntity = false;
			this.tryRenewAutoFilterController = false;
			this.setWorkEntity(null);
		}

		/// <seealso cref= IOptimization#setInitialEntityRenewAutoFilterControllers(IEntity) </seealso>
		[Obsolete("This method has been renamed to setInitialEntity(IEntity)")]
		public virtual void setInitialEntityRenewAutoFilterControllers(IEntity ie)
		{
			this.setInitialEntity(ie);
		}

		/// <seealso cref= IOptimization#hasEntitySetByUser() </seealso>
		public virtual bool hasEntitySetByUser()
		{
			return hasUserEntity;
		}

		/// <seealso cref= IOptimization#setInitialEntity(IEntity) </seealso>
		public virtual void setInitialEntity(IEntity ie, bool b)
		{
			// The boolean is ignored, and the auto filter is always renewed.
			setInitialEntity(ie);
		}

		/// <summary>
		///  Sets the optional core build options for a user entity.
		///  
		///  @since JOpt 3.6.2
		/// </summary>
		public virtual void setUserEntityCoreBuildOptions(Properties p)
		{
			this.userEntityCoreBuildOptionsOpt = Optional.ofNullable(p);
		}

		/// <summary>
		///  Returns the optional core build options for a user entity.
		///  
		///  @since JOpt 3.6.2
		/// </summary>
		public virtual Optional getUserEntityCoreBuildOptions()
		{
			return userEntityCoreBuildOptionsOpt;
		}

		/// <summary>
		///  Returns all elements of the entity and all unassigned nodes.
		///  @since 3.10.4
		/// </summary>
		public virtual List getAllElements()
		{
			if (getWorkEntity() != null)
			{
				List set = getWorkEntity().getAllEntityElements();
				if (getUnassignNodeManager() != null)
				{
					// Unassigned nodes are appended to the list returned by the entity.
					set.addAll(getUnassignNodeManager().getUnassignedNodes());
				}

				return set;
			}

			return new ArrayList();
		}

		/// <summary>
		///  Returns all not optimizable elements.
		///  @since 3.7.0
		/// </summary>
		public virtual List getNoneOptimizableElements()
		{
			if (getWorkEntity() != null)
			{
				return getWorkEntity().getNoneOptimizableElements();
			}

			return new ArrayList();
		}

		/// <summary>
		/// Returns all available optimizable elements.
		/// 
		/// @since 3.13.10
		/// </summary>
		public virtual List getOptimizableElements()
		{
			if (getWorkEntity() != null)
			{
				return getWorkEntity().getOptimizableElements();
			}

			return new ArrayList();
		}

		/// <summary>
		/// Returns all elements of the routes with the given id. The list can be empty.
		/// 
		/// @param str Id of the route.
		/// </summary>
		public virtual List getAllRoutesElements(string str)
		{
			if (getWorkEntity() != null)
			{
				return getWorkEntity().getAllRoutesElements(str);
			}

			return new ArrayList();
		}

		/// <summary>
		/// Returns the first matching route with the given id. The optional value can be empty.
		/// 
		/// @param str Id of the route.
		/// </summary>
		public virtual Optional getFirstMatchingRoute(string str)
		{
			if (getWorkEntity() != null)
			{
				return getWorkEntity().getFirstMatchingRoute(str);
			}

			return Optional.empty();
		}

		/// <summary>
		/// Returns the first route containing the given node. The optional value can be empty.
		/// </summary>
		public virtual Optional getFirstMatchingRoute(INode @in)
		{
			if (getWorkEntity() != null)
			{
				return getWorkEntity().getFirstMatchingRoute(@in);
			}

			return Optional.empty();
		}

		/// <summary>
		/// Returns the anchored routes of the entity.
		/// </summary>
		public virtual List getAnchoredRoutes()
		{
			if (getWorkEntity() != null)
			{
				return getWorkEntity().getAnchoredRoutes();
			}

			return new ArrayList();
		}

		/// <summary>
		///  Sets a custom arbitrary prefix for all threads within optimization.
		///  Useful to track the optmization thread pool in 3rd party tools.
		/// 
		///  @param str Name of prefix.
		///  
		///  @since 3.9.9
		/// </summary>
		public virtual void setThreadPrefix(string str)
		{
			this.threadPrefix = str;
		}

		/// <seealso cref= IOptimization#getThreadPrefix() </seealso>
		public virtual string getThreadPrefix()
		{
			return threadPrefix;
		}

		/// <summary>
		/// Returns the optimization stage of the main runnable.
		/// 
		/// @since 3.12.19
		/// </summary>
		public virtual int getOptimizationStage()
		{
			return this.getMainRunnable().GetAlgorithmIndex();
		}

		/// <summary>
		///  Drop existing entity and start an entirely new optimization.
		///  
		///  @since 3.9.9
		/// </summary>
		public virtual void settleOptimization()
		{
			// A user needs to create a new instance. Therefore this should not be
			// required.
		}

		/// <summary>
		///  Request the optimization result at any time during or after the optimization.
		///  This will lead into an optimization event.
		///  
		///  @since 3.13.10
		/// </summary>
		public virtual void requestResult()
		{
			if (getCurrentOptimizationAlgo() != null)
			{
				getCurrentOptimizationAlgo().requestResult();
			}
		}

		/// <summary>
		///  Request the progress of the optimization at any time during the optimization.
		///  This will lead into an optimization event.
		///  
		///  @since 3.13.10
		/// </summary>
		public virtual void requestProgress()
		{
			if (getCurrentOptimizationAlgo() != null)
			{
				getCurrentOptimizationAlgo().requestProgress();
			}
		}

		/// <summary>
		///  Request the optimization to export its current state as a bzip2 compressed json
		///  stream. This can be executed during optimization or after it.
		///  
		///  @since 3.19.11
		/// </summary>
		public virtual void requestExportState(OutputStream os, string str)
		{
			java.util.function.Supplier change = new ExportStateSupplier(this, os, str);

			// The export runs right away when the result is already done or no algorithm is
			// running yet. Otherwise the current algorithm schedules it.
			if (optimizationEvents.resultFuture().isDone() || getCurrentOptimizationAlgo() == null)
			{
				CompletableFuture json = CompletableFuture.supplyAsync(change); // Direct call

				string jsonStr;
				try
				{
					// This blocks the caller until the export finishes.
					jsonStr = (string) json.get(long.MaxValue, TimeUnit.MILLISECONDS);
					// Once the subject has completed, onNext would no longer reach subscribers, so
					// the local callback is used instead.
					if (!getOptimizationEvents().requestCodeExecutionDoneSubject().hasComplete())
					{
						optimizationEvents.requestCodeExecutionDoneSubject().onNext(jsonStr);
					}
					else
					{
						debuglogger.debug("Using direct call to callback method. After optimization is done, usually the saving event should not be required.");
						onRequestCodeExecutionDone(jsonStr); // Revert to callback method
					}
				}
				catch (Exception e) when (e is java.lang.InterruptedException || e is ExecutionException || e is TimeoutException)
				{
					Exception ex = e;
					if (getOptimizationSetup().getUncaughtExceptionHandler() != null)
					{
						errorlogger.fatal(ex.Message, ex);
						getOptimizationSetup().getUncaughtExceptionHandler().uncaughtException(java.lang.Thread.currentThread(), ex);
					}
					else
					{
						errorlogger.fatal(ex.Message, ex);
					}

					// The interrupt status is restored after it was consumed by the failed wait.
					java.lang.Thread.currentThread().interrupt();
				}
			}
			else if (getCurrentOptimizationAlgo() != null)
			{
				// The same supplier is passed to the algorithm, which runs it at a point of its
				// own choosing.
				getCurrentOptimizationAlgo().requestAsynchExecution(this, change, str, long.MaxValue, TimeUnit.MILLISECONDS);
			}
		}

		/// <summary>
		///  Jumps to the next stage - possible if there is a kind of pause or if algorithm never ends.
		///  
		///  @since 3.13.10 Renamed.
		/// </summary>
		public virtual void jumpToNextStage()
		{
			if (getCurrentOptimizationAlgo() != null)
			{
				// Only the current stage is ended. The runner may go on to the next algorithm.
				getCurrentOptimizationAlgo().jumpToEnd();
			}
		}

		/// <summary>
		///  Stop the optimization.
		///  
		///  @since 3.13.10
		/// </summary>
		public virtual void stopOptimization()
		{
			if (getCurrentOptimizationAlgo() != null)
			{
				// The stopped flag is set only when an algorithm is running, so a stop before or
				// after the run is not recorded.
				optimizationWasStopped = true;
				getCurrentOptimizationAlgo().jumpToEnd();
			}
		}

		/// <summary>
		///  Queries if the optimization was stopped by the user.
		///  
		///  @since 3.13.10
		/// </summary>
		public virtual bool isStopOptimization()
		{
			return optimizationWasStopped;
		}

		/// <summary>
		///  Continue the optimization if it was pausead.
		///  
		///  @since 3.13.10
		/// </summary>
		public virtual void proceed()
		{
			if (getCurrentOptimizationAlgo() != null)
			{
				getCurrentOptimizationAlgo().proceed();
			}
		}

		/// <summary>
		///  Pauses the current running optimization.
		///  
		///  @since 3.13.10
		/// </summary>
		public virtual void pause()
		{
			if (getCurrentOptimizationAlgo() != null)
			{
				getCurrentOptimizationAlgo().pause();
			}
		}

		/// <summary>
		///  Retrieve any version information.
		///  
		///  @since 3.12.10
		/// </summary>
		[Obsolete("Since 4.2.0")]
		public virtual string getVersion()
		{
			return myVersionHelper.GetReport();
		}

		/// <summary>
		///  Retrieve any core version information.
		///  
		///  @since 4.2.0
		/// </summary>
		public virtual string getCoreVersion()
		{
			return myVersionHelper.GetReport();
		}

		/// <summary>
		///  Invoking will clean up all optimization related resources.
		///  @since 3.14.3
		/// 
		///  @return True as no clean up is required.
		/// </summary>
		public virtual bool cleanUpOptimization()
		{
			// No cleanup is required at the moment.
			return true;
		}

		/// <summary>
		///  Short hand method to deliver the matrix for distances between any enlisted elements.
		///  
		///  @since 3.12.7
		/// </summary>
		[Obsolete]
		public virtual void addDistanceMatrix(double[][] darr)
		{
			myMatrixLegacyWrapper.AddDistanceMatrix(darr);
		}

		/// <summary>
		///  Short hand method to deliver the matrix for times between any enlisted elements.
		///  
		///  @since 3.12.7
		/// </summary>
		[Obsolete]
		public virtual void addTimeMatrix(double[][] darr)
		{
			myMatrixLegacyWrapper.AddTimeMatrix(darr);
		}

		/// <summary>
		///  Provides an optimization progress information as string.
		///  @deprecated Use onProgress(IOptimizationProgress) instead with reactive API use.
		/// </summary>
		[Obsolete]
		public virtual void onProgress(string str)
		{
		}

		public virtual void onProgress(IOptimizationProgress iop)
		{
		}

		public virtual void onAsynchronousOptimizationResult(IOptimizationResult ior)
		{
		}

		/// <summary>
		///  Returns an error code and the error message as a string. 
		/// </summary>
		public virtual void onError(int i, string str)
		{
		}

		public virtual void onError(IErrorEvent iee)
		{
		}

		/// <summary>
		///  Returns a warning code and the warning message as string. 
		/// </summary>
		public virtual void onWarning(int i, string str)
		{
		}

		public virtual void onWarning(IWarningEvent iwe)
		{
		}

		/// <summary>
		///  Returns a status code and the status message as string. 
		/// </summary>
		public virtual void onStatus(int i, string str)
		{
		}

		public virtual void onStatus(IStatusEvent ise)
		{
		}

		/// <summary>
		///  Returns on node filtering a filter code, the text message and the filter reasons. 
		/// </summary>
		public virtual void onNodeFiltering(int i, string str, List l)
		{
		}

		public virtual void onNodeFiltering(NodeFilteringEvent nfe)
		{
		}

		private sealed class ThreadFactoryAdapter : ForkJoinPool.ForkJoinWorkerThreadFactory
		{
			private readonly Optimization optimization;

			internal ThreadFactoryAdapter(Optimization optimization)
			{
				this.optimization = optimization;
			}

			public ForkJoinWorkerThread newThread(ForkJoinPool pool)
			{
				return optimization.OptimizationThreadFactory(pool);
			}
		}

		private sealed class ExceptionConsumer : global::io.reactivex.functions.Consumer
		{
			private readonly Optimization optimization;

			internal ExceptionConsumer(Optimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object ex)
			{
				optimization.ReportUncaughtException((Exception) ex);
			}
		}

		private sealed class NodeAddingConsumer : java.util.function.Consumer
		{
			private readonly Optimization optimization;

			internal NodeAddingConsumer(Optimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object node)
			{
				optimization.addElement((INode) node);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class ResourceAddingConsumer : java.util.function.Consumer
		{
			private readonly Optimization optimization;

			internal ResourceAddingConsumer(Optimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object resource)
			{
				optimization.addElement((IResource) resource);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class ResultCombiner : java.util.function.BiFunction
		{
			internal ResultCombiner()
			{
			}

			public object apply(object done, object result)
			{
				return Optimization.CombineResults((java.lang.Void) done, (IOptimizationResult) result);
			}

			public java.util.function.BiFunction andThen(java.util.function.Function after)
			{
				return java.util.function.BiFunction.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class PoolShutdownHandler : java.util.function.BiConsumer
		{
			private readonly ForkJoinPool pool;

			internal PoolShutdownHandler(ForkJoinPool pool)
			{
				this.pool = pool;
			}

			public void accept(object result, object ex)
			{
				Optimization.ShutdownPool(pool, (IOptimizationResult) result, (Exception) ex);
			}

			public java.util.function.BiConsumer andThen(java.util.function.BiConsumer after)
			{
				return java.util.function.BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class ExportStateSupplier : java.util.function.Supplier
		{
			private readonly Optimization optimization;
			private readonly OutputStream os;
			private readonly string str;

			internal ExportStateSupplier(Optimization optimization, OutputStream os, string str)
			{
				this.optimization = optimization;
				this.os = os;
				this.str = str;
			}

			public object get()
			{
				return optimization.ExportState(os, str);
			}
		}
	}
}
