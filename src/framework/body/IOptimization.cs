/*
 * Declares the central optimization contract. It takes in nodes, pillar nodes, resources and
 * properties, and holds the initial and work entity, node connector, unassign manager, scheme and
 * setup. It exposes run control such as proceed, pause, stop, stage jump and sync or async start,
 * along with requests for results, progress and state export. Because it extends
 * IOptimizationEventListener, an implementation must also provide all the listener callbacks.
 * Lists, sets, maps and optionals are raw java.util types whose element types appear only in the
 * Signature attributes.
 */
using System;
using System.Collections.Generic;

namespace com.draravan.jopt.framework.body
{
	/// <summary>
	/// The Implements attribute names the same listener interface by its Java name, matching the
	/// .NET base list.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.framework.body.event.IOptimizationEventListener" })]
	public interface IOptimization : global::com.draravan.jopt.framework.body.@event.IOptimizationEventListener
	{
		// The set holds String values, which is also the key type of the map returned by
		// getNoneOptimizableElementsDetails.
		[global::IKVM.Attributes.Signature("(Ljava/util/Set<Ljava/lang/String;>;)V")]
		void cleanUpNoneOptimizableElementsDetailHolder(global::java.util.Set s);

		// Returns List<IOptimizationElement>, the same element type as getOptimizableElements and
		// getNoneOptimizableElements.
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.List getAllElements();

		global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector getNodeConnector();

		global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm getCurrentOptimizationAlgo();

		global::com.draravan.jopt.member.bucket.entity.IEntity getWorkEntity();

		// addElement is overloaded for INode, IResource, Properties and IPillarNode. The overload
		// is chosen by static type, so an object implementing more than one of these interfaces
		// needs a cast.
		void addElement(global::com.draravan.jopt.member.unit.node.INode @in);

		void addElement(global::com.draravan.jopt.member.unit.resource.IResource ir);

		void addElement(global::java.util.Properties p);

		global::com.draravan.jopt.member.unit.unassign.INodeUnassigner getUnassignNodeManager();

		void setInitialEntity(global::com.draravan.jopt.member.bucket.entity.IEntity ie);

		void setNodeConnector(global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec);

		void setUnassignNodeManager(global::com.draravan.jopt.member.unit.unassign.INodeUnassigner inu);

		void setUserEntityCoreBuildOptions(global::java.util.Properties p);

		global::java.util.Properties getCoreVersionProperties();

		global::com.draravan.jopt.framework.body.setup.IOptimizationSetup getOptimizationSetup();

		global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider getPropertyProvider();

		void proceed();

		void pause();

		void stopOptimization();

		void jumpToNextStage();

		void requestResult();

		// Redeclared with new, so this interface and IOptimizationEventListener each own a member
		// of this signature. One public method in the implementing class fills both, but explicit
		// implementations must cover each one separately.
		new void requestedAsynchronousOptimizationResult(global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult ior);

		// This overload of setInitialEntity adds a bool argument that the one-argument form lacks.
		void setInitialEntity(global::com.draravan.jopt.member.bucket.entity.IEntity ie, bool b);

		void setThreadPrefix(string str);

		// Marked both Obsolete for .NET and Deprecated for Java, as are the setLicense overloads
		// below.
		[global::System.Obsolete]
		[global::java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void setLicenceKey(string str);

		[global::System.Obsolete]
		[global::java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void setLicense(global::com.draravan.jopt.framework.licensing.IRapotLicense irl);

		[global::System.Obsolete]
		[global::java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void setLicense(global::java.io.ObjectInputStream ois);

		// The declared IOException lets reading the File fail. Java callers must handle it as a
		// checked exception.
		[global::System.Obsolete]
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		[global::java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void setLicense(global::java.io.File f);

		void addElement(global::com.draravan.jopt.member.unit.node.IPillarNode ipn);

		void setOptimizationScheme(global::com.draravan.jopt.framework.body.scheme.IOptimizationScheme ios);

		global::com.draravan.jopt.framework.body.scheme.IOptimizationScheme getOptimizationScheme();

		void settleOptimization();

		// Deprecated. It declares InvalidLicenceException, which is raised by the call itself.
		[global::System.Obsolete]
		[global::java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[global::IKVM.Attributes.Throws(new string[] { "com.draravan.jopt.framework.exception.caught.InvalidLicenceException" })]
		void startAsynchronousOptimizationRun();

		string getVersion();

		[global::System.Obsolete]
		[global::java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void addDistanceMatrix(double[][] darr);

		[global::System.Obsolete]
		[global::java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void addTimeMatrix(double[][] darr);

		int getOptimizationStage();

		string getThreadPrefix();

		bool isStopOptimization();

		void setWorkEntity(global::com.draravan.jopt.member.bucket.entity.IEntity ie);

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.List getNoneOptimizableElements();

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.List getOptimizableElements();

		// The String argument selects which route elements are returned, as
		// List<IOptimizationElement>.
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.List getAllRoutesElements(string str);

		// Returns Map<String, ILogicRouteElementDetailItem>. The single-item getter and putter
		// below use the same String key type.
		[global::IKVM.Attributes.Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		global::java.util.Map getNoneOptimizableElementsDetails();

		global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem getNoneOptimizableNodDetail(string str);

		void putNoneOptimizableNodDetail(string str, global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem ilredi);

		// The list holds INode objects. addResources takes IResource objects in the same way.
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;)V")]
		void addNodes(global::java.util.List l);

		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;)V")]
		void addResources(global::java.util.List l);

		bool hasEntitySetByUser();

		long getId();

		global::com.draravan.jopt.framework.body.@event.OptimizationEvents getOptimizationEvents();

		void setOptimizationAlgorithmStart(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart ioaoas1, global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart ioaoas2);

		// The long and TimeUnit pair has the timeout form used by java.util.concurrent waits.
		// TimeoutException, ExecutionException and InterruptedException are the exceptions such
		// waits raise, and InvalidLicenceException is declared as well.
		[global::IKVM.Attributes.Throws(new string[] { "com.draravan.jopt.framework.exception.caught.InvalidLicenceException",
			"java.lang.InterruptedException",
			"java.util.concurrent.ExecutionException",
			"java.util.concurrent.TimeoutException" })]
		global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult startRunSync(long l, global::java.util.concurrent.TimeUnit tu);

		// Returns CompletableFuture<IOptimizationResult>. A declared InvalidLicenceException is
		// thrown by this call directly, not delivered through the future.
		[global::IKVM.Attributes.Signature("()Ljava/util/concurrent/CompletableFuture<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;")]
		[global::IKVM.Attributes.Throws(new string[] { "com.draravan.jopt.framework.exception.caught.InvalidLicenceException" })]
		global::java.util.concurrent.CompletableFuture startRunAsync();

		void setInitialEntityRenewAutoFilterControllers(global::com.draravan.jopt.member.bucket.entity.IEntity ie);

		// The list holds boxed java.lang.Double values, not .NET double.
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/Double;>;)V")]
		void setAutoFilterExecutionSchedule(global::java.util.List l);

		// Returns Optional<Properties>, so an empty Optional is a possible result, as it is for
		// getUserEntityCoreBuildOptions.
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/util/Properties;>;")]
		global::java.util.Optional getUserProperties();

		bool cleanUpOptimization();

		string getCoreVersion();

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/util/Properties;>;")]
		global::java.util.Optional getUserEntityCoreBuildOptions();

		// Returns Optional<ILogicEntityRoute>, looked up by a String here and by an INode in the
		// next overload. A result may be absent.
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		global::java.util.Optional getFirstMatchingRoute(string str);

		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/node/INode;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		global::java.util.Optional getFirstMatchingRoute(global::com.draravan.jopt.member.unit.node.INode @in);

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		global::java.util.List getAnchoredRoutes();

		// The list holds INode objects. getReassignNodes returns a list of that same type.
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;)V")]
		void addReassignNodes(global::java.util.List l);

		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;)V")]
		void addReassignResources(global::java.util.List l);

		// Deprecated async start that takes an ObjectInputStream. Like the no-argument form, it
		// returns a CompletableFuture of IOptimizationResult.
		[global::System.Obsolete]
		[global::java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[global::IKVM.Attributes.Signature("(Ljava/io/ObjectInputStream;)Ljava/util/concurrent/CompletableFuture<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;")]
		[global::IKVM.Attributes.Throws(new string[] { "com.draravan.jopt.framework.exception.caught.InvalidLicenceException" })]
		global::java.util.concurrent.CompletableFuture startRunAsync(global::java.io.ObjectInputStream ois);

		void setLicenseJSON(string str);

		// The File overload declares IOException, while the String overload declares none.
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		void setLicenseJSON(global::java.io.File f);

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
		global::java.util.List getReassignNodes();

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		global::java.util.List getReassignResources();

		void requestProgress();

		// Takes an OutputStream together with a String, and returns nothing to the caller.
		void requestExportState(global::java.io.OutputStream os, string str);

		void resetInitialEntity();
	}
}
