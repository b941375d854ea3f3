/*
 * Holds a catalogue of known configuration properties and checks user-supplied
 * java.util.Properties against it. Each property is a PropertyItem that carries its accepted
 * names, expected type, allowed values or range, and a description. The constructor fills a list
 * in registration order and a map keyed by validated name, seeds every item's validated value, and
 * hands the map to PropertyProviderHelper. invokeUserProperties resolves each user key to the
 * nearest catalogue item, collects the results in a separate user map, checks ranges and relations
 * once all keys are collected, writes each item back into the main map, and streams warnings. The
 * getters expose the merged values as Properties, or as sorted lists that leave out items with
 * category 10.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using com.draravan.jopt.config.convert.ConfigMapping;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.inputplausibility.properties.validation;
using com.draravan.jopt.framework.stream.info.autofilter;
using com.draravan.jopt.framework.stream.info;
using com.draravan.jopt.member.unit.unassign;

using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

using org.apache.logging.log4j;

namespace com.draravan.jopt.framework.inputplausibility.properties {

/// <summary>
/// Three containers share the same items. propertyItems keeps registration order and is filled only
/// during construction. propertyItemMap is the lookup and merge target. userPropertyItemMap gathers
/// every item resolved from user input; nothing in this class ever clears it, so it keeps growing
/// across invokeUserProperties calls.
/// </summary>
public class InputPlausibilityPropertyProvider : IPropertyProvider {

	/// <summary>
	/// Class-wide logger, created in the static constructor. In this class it is written only by
	/// validateProperty, when copying the chosen item throws CloneNotSupportedException.
	/// </summary>
	[Modifiers(Modifiers.Private|Modifiers.Static|Modifiers.Final)]
	private static Logger logger;
	/// <summary>
	/// Placed between a warning's main text and the item's description. Each warning builder adds
	/// it only when hasPropDescription reports a description, so items without one get warnings
	/// that end after the value or name part.
	/// </summary>
	private const string DescriptionPrefix = "\nDescritpion: ";
	/// <summary>
	/// Created in the constructor and never replaced. It receives propertyItemMap once at the end
	/// of construction and again after every batch of user properties is merged.
	/// </summary>
	private PropertyProviderHelper propertyProviderHelper;
	/// <summary>
	/// Built-in items in the order InitializeDefaultProperties and the constructor add them, with
	/// the debug item last. Nothing after the constructor adds to it or replaces its entries.
	/// </summary>
	[Signature("Ljava/util/List<Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;")]
	private List propertyItems;
	/// <summary>
	/// Keyed by whatever getValidatedPropName returns when an item is stored. ApplyPropertyItem
	/// puts the item built by validateProperty under the same key, so after user input an entry may
	/// no longer be the object that was registered.
	/// </summary>
	[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;")]
	private Map propertyItemMap;
	/// <summary>
	/// Items resolved from user keys, keyed by validated name. If a later key resolves to the same
	/// name, it overwrites the earlier one. Entries persist between calls, so each call of
	/// ApplyUserProperties re-checks and re-applies every earlier user item as well.
	/// </summary>
	[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;")]
	private Map userPropertyItemMap;
	/// <summary>
	/// Stays null until setInvalidNodeBucket is called. This class only stores the collector and
	/// hands it back.
	/// </summary>
	private INodeCollector invalidNodeBucket;
	/// <summary>
	/// Gates all warning output in ApplyPropertyItem. It is set to true in the constructor, and no
	/// code in this class changes it afterwards.
	/// </summary>
	private bool showWarnings;
	/// <summary>
	/// The error, status and auto-filter streamers are created here with their default
	/// implementations, and are only stored and returned. The warning streamer is the only one this
	/// class calls itself.
	/// </summary>
	private IErrorStreamer errorStreamer;
	private IStatusStreamer statusStreamer;
	/// <summary>
	/// Read at the moment each warning is sent. Replacing it before invokeUserProperties therefore
	/// sends all warnings from that call to the new streamer.
	/// </summary>
	private IWarningStreamer warningStreamer;
	private IAutoFilterStreamer autoFilterStreamer;
	/// <summary>
	/// Type names and boolean spellings shared by all the registrations. Every boolean item uses
	/// the same two strings both as its initial value and as its allowed values, so a user value is
	/// compared against exactly these spellings.
	/// </summary>
	private string doubleType;
	private string booleanType;
	private string stringType;
	private string falseValue;
	private string trueValue;

	/// <summary>
	/// Runs once per type before first use and binds the shared logger to this class.
	/// </summary>
	static InputPlausibilityPropertyProvider() {
		logger = LogManager.getLogger(ikvm.@internal.ClassLiteral<InputPlausibilityPropertyProvider>.Value);
	}

	/// <summary>
	/// Builds the full catalogue in a fixed order: the string fields, then the built-in items, then
	/// the debug item, then a seeding pass, then one helper call. The string fields must be
	/// assigned before InitializeDefaultProperties runs, because every registration reads them.
	/// Called earlier, the items would receive null type names and null allowed values.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public InputPlausibilityPropertyProvider() {
		this.propertyProviderHelper = new PropertyProviderHelper();
		this.propertyItems = new ArrayList();
		this.propertyItemMap = new HashMap();
		this.userPropertyItemMap = new HashMap();
		this.showWarnings = true;
		this.errorStreamer = new ErrorStreamer();
		this.statusStreamer = new StatusStreamer();
		this.warningStreamer = new WarningStreamer();
		this.autoFilterStreamer = new AutoFilterStreamer();
		this.doubleType = "double";
		this.booleanType = "boolean";
		this.stringType = "String";
		this.falseValue = "FALSE";
		this.trueValue = "TRUE";
		this.InitializeDefaultProperties();
		// The debug item is registered after all the defaults and is the only item given category
		// 0. That keeps it in both sorted getters and outside the deprecation check.
		PropertyItem item;
		(item = new PropertyItem("JOpt.EntityValidation.Debug", this.falseValue)).setCategoryIdent(0);
		item.addKey("JOpt.EntityValidation.Debug");
		item.addKey("EntityValidation.Debug");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("TRUE: Post Step Manager debug mode.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		// Seeds each item's validated value from getActualValue, for the built-in items and the
		// debug item alike. This happens before the map reaches the helper, so
		// getValidatedPropertiesAsProps returns a value for every entry even when no user
		// properties have been applied.
		Iterator entries = this.propertyItemMap.entrySet().iterator();
		while (entries.hasNext()) {
			PropertyItem entryItem = (PropertyItem) ((Map.Entry) entries.next()).getValue();
			entryItem.setValidatedPropertyValue(entryItem.getActualValue());
		}
		// First hand-off of the populated map. ApplyUserProperties repeats this call after merging
		// each batch of user input.
		this.propertyProviderHelper.invokePropertyItems(this.propertyItemMap);
	}

	/// <summary>
	/// Returns the live list itself, not a snapshot, so a caller that changes it changes this
	/// provider's list. It holds the objects registered during construction; after user properties
	/// are applied, some map entries may be other objects.
	/// </summary>
	[Signature("()Ljava/util/List<Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;")]
	public virtual List getPropertyItems() {
		return this.propertyItems;
	}

	/// <summary>
	/// Registers the built-in items. Most blocks follow one pattern: construct the item with a name
	/// and an initial string, set a category, add alias keys, declare the expected data type,
	/// optionally add allowed values, a numeric range, a description and the hidden flag, then
	/// store it in the map and append it to the list. Category 10 is the only value the rest of
	/// this class acts on. Such items are left out of both sorted getters, and when a user sets
	/// one, only the deprecation warning is streamed for it.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void InitializeDefaultProperties() {
		// Text form of int.MaxValue, matching the upper bound passed as 2147483647 to addRangeInt
		// below. It serves as the initial value for the NOptLimit items, one PND early-arrival
		// tolerance and Max2OptIterations.
		string maxIntValue = "2147483647";
		PropertyItem item;
		(item = new PropertyItem("JOpt.PropertyChecker.ShowWarnings", this.trueValue)).setCategoryIdent(2);
		item.addKey("JOpt.PropertyChecker.ShowWarnings");
		item.addKey("PropertyChecker.ShowWarnings");
		item.addKey("ShowWarnings");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Property for enabling and disabling the output of the propertyChecker.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.PropertyChecker.ReplaceWrongStatements", this.trueValue)).setCategoryIdent(10);
		item.addKey("JOpt.PropertyChecker.ReplaceWrongStatements");
		item.addKey("PropertyChecker.ReplaceWrongStatements");
		item.addKey("ReplaceWrongStatements");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Property for enabling and disabling the replace-functionality of wrong properties of the propertyChecker.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.CO.AutoWakeUp", this.trueValue)).setCategoryIdent(10);
		item.addKey("JOpt.CO.AutoWakeUp");
		item.addKey("CO.AutoWakeUp");
		item.addKey("AutoWakeUp");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Property for enabling and disabling the autoWakeUp from idle in continuous optimization when new continuous task is injected.");
		item.setHidden(true);
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.DebugMode", "")).setCategoryIdent(10);
		item.addKey("JOpt.DebugMode");
		item.addKey("DebugMode");
		item.addExpectedValueDataType(this.stringType);
		item.addDescription("Property for setting JOPt to Debug mode. This mode is key protected because it is only for developing purpose.");
		item.disableCheckDataValue();
		item.setHidden(true);
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("os.name", "Windows")).setCategoryIdent(10);
		item.addKey("os.name");
		item.addKey("os");
		item.addAllowedValues("Windows");
		item.addAllowedValues("Linux");
		item.addExpectedValueDataType(this.stringType);
		item.addDescription("Property for defining the operating system for JOpt.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.SystemDirectory", "")).setCategoryIdent(10);
		item.addKey("JOpt.SystemDirectory");
		item.addKey("SystemDirectory");
		item.addExpectedValueDataType(this.stringType);
		item.addDescription("Property for defining the system directory of JOpt.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.Algorithm.LimitedOX", "0")).setCategoryIdent(10);
		item.addKey("JOpt.Algorithm.LimitedOX");
		item.addKey("Algorithm.LimitedOX");
		item.addKey("LimitedOX");
		item.addExpectedValueDataType("int");
		item.addAllowedValues("0");
		item.addAllowedValues("1");
		item.addRangeInt(0, 1);
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.TimewindowIncludesServiceTime", this.trueValue)).setCategoryIdent(10);
		item.addKey("JOpt.TimewindowIncludesServiceTime");
		item.addKey("TimewindowIncludesServiceTime");
		item.addKey("IncludesServiceTime");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Property for defining if JOPt will include the service times into the optimization or not.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.TimeWindow", "1.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.TimeWindow");
		item.addKey("TimeWindow");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'timeWindow' during the optimization. A higher value results in a higher optimization cost penalty for violating a time window of a node.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.NodeImportance", "1.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.NodeImportance");
		item.addKey("NodeImportance");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for nodeImportance during the optimization. A higher value results in a higher optimization cost penalty for violating nodes with higher importance.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.ResourceRadiusDrivingDistance", "1.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.ResourceRadiusDrivingDistance");
		item.addKey("ResourceRadiusDrivingDistance");
		item.addKey("ResourceRadiusDistance");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'distance' radius during the optimization. If a maximal driving radius (distance) for a certain resource is defined as a soft constraint, a higher value of this property results in a higher cost penalty if the resource is violating its maximal allowed radius.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.ResourceRadiusDrivingTime", "1.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.ResourceRadiusDrivingTime");
		item.addKey("ResourceRadiusDrivingTime");
		item.addKey("ResourceRadiusTime");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'driving time' radius during the optimization.If a maximal driving radius (time) for a certain resource is defined as a soft constraint, a higher value of this property results in a higher cost penalty if the resource is violating its maximal allowed radius.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.DistanceVariationPattern", "0.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.DistanceVariationPattern");
		item.addKey("DistanceVariationPattern");
		item.addKey("DistanceVariation");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOpt weight for 'distance variation pattern'. A higher value, triggers a higher importance of matching a desired distance pattern of each individual route.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.TimeWindow.AfterEndPillarAnchor", "1000.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.TimeWindow.AfterEndPillarAnchor");
		item.addKey("TimeWindow.AfterEndPillarAnchor");
		item.addKey("AfterEndPillarAnchor");
		item.addExpectedValueDataType(this.doubleType);
		item.setHidden(true);
		item.addRangeDouble(0.0f, 1.0E+4);
		item.addDescription("JOPt weight for preventing elements are place after an endanchor pillar.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.TimeWindow.OfferedNodeCostMulitplier", "2.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.TimeWindow.OfferedNodeCostMulitplier");
		item.addKey("TimeWindow.OfferedNodeCostMulitplier");
		item.addKey("OfferedNodeCostMulitplier");
		item.addExpectedValueDataType(this.doubleType);
		item.addRangeDouble(1.0f, 100.0);
		item.setHidden(true);
		item.addDescription("JOPt global OfferedNodeCostMulitplier for TimeWindows. If an offered node's timewindow is violated the usual optimization cost is multiplied by this multiplier.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.TimeWindow.TimeWindowEarlyFactor", "10.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.TimeWindow.TimeWindowEarlyFactor");
		item.addKey("JOptWeight.TimeWindowEarlyFactor");
		item.addKey("TimeWindowEarlyFactor");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'TimeWindowEarlyFactor' during the optimization. If a resource is early at a node (creating idle time) an optimzation cost is assgined taking this value as cost multiplier.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.TimeWindow.TimeWindowLateFactor", "100.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.TimeWindow.TimeWindowLateFactor");
		item.addKey("JOptWeight.TimeWindowLateFactor");
		item.addKey("TimeWindowLateFactor");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'TimeWindowLateFactor' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.TimeWindow.ServiceHours", "10.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.TimeWindow.ServiceHours");
		item.addKey("JOptWeight.ServiceHours");
		item.addKey("ServiceHours");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for meeting 'ServiceHours' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.TimeWindow.TimeWindowEarlyFactorAtFirstNode", "1.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.TimeWindow.TimeWindowEarlyFactorAtFirstNode");
		item.addKey("JOptWeight.TimeWindowEarlyFactorAtFirstNode");
		item.addKey("TimeWindowEarlyFactorAtFirstNode");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'TimeWindowEarlyFactorAtFirstNode' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.Relationships", "100.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.Relationships");
		item.addKey("Relationships");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'Relationships' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.TotalDistance", "1.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.TotalDistance");
		item.addKey("TotalDistance");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'TotalDistance' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.Capacity", "1.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.Capacity");
		item.addKey("Capacity");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'Capacity' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.UselessUnloadAllVisitation", "1.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.UselessUnloadAllVisitation");
		item.addKey("UselessUnloadAllVisitation");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'UselessUnloadAllVisitation' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.RouteDistance", "1.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.RouteDistance");
		item.addKey("RouteDistance");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'RouteDistance' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.DistanceExceeded", "10.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.DistanceExceeded");
		item.addKey("DistanceExceeded");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for exceedance of 'RouteDistance' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.TimeExceeded", "100.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.TimeExceeded");
		item.addKey("TimeExceeded");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for exceedance of 'TimeExceeded' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.ResourceLocationBias", "0.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.ResourceLocationBias");
		item.addKey("ResourceLocationBias");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'ResourceLocationBias' during the optimization. For, the last element of a previous route and the first element of the current route the distanceis extracted. The higher this distance is, the more cost will be assigned. Therefore,a global clustering (over different route of the same resource) is motivated.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.RouteTime", "1.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.RouteTime");
		item.addKey("RouteTime");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'RouteTime' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.TotalTime", "1.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.TotalTime");
		item.addKey("TotalTime");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'TotalTime' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.ColorCapacity", "10.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.ColorCapacity");
		item.addKey("ColorCapacity");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'ColorCapacity' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.Break", "1.0")).setCategoryIdent(10);
		item.addKey("JOptWeight.Break");
		item.addKey("Break");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("DEPRECATED JOPt weight for 'Break' during the optimization. DEPRECATED");
		item.setHidden(true);
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.ResourceLoadBalance", "0.0")).setCategoryIdent(10);
		item.addKey("JOptWeight.ResourceLoadBalance");
		item.addKey("ResourceLoadBalance");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOpt weight for 'ResourceLoadBalance' during the optimization. Use JOptWeight.ResourceWorkingTimeBalance and JOptWeight.ResourceActive instead.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.ResourceActive", "0.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.ResourceActive");
		item.addKey("ResourceActive");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'ResourceActive' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.ResourceWorkingTimeBalance", "0.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.ResourceWorkingTimeBalance");
		item.addKey("ResourceWorkingTimeBalance");
		item.addKey("WorkingTimeBalance");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOpt weight for 'ResourceWorkingTimeBalance' during the optimization. A higher value will lead to a higher balance in terms of the working time for each route.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.NodeType", "1.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.NodeType");
		item.addKey("NodeType");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'NodeType' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.ExpertiseLevelPreference", "1.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.ExpertiseLevelPreference");
		item.addKey("ExpertiseLevelPreference");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'ExpertiseLevelPreference' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.PreferableResource", "1.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.PreferableResource");
		item.addKey("PreferableResource");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'PreferableResource' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.UnPreferableResource", "1.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.UnPreferableResource");
		item.addKey("UnPreferableResource");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'UnPreferableResource' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.MandatoryResource", "1.0")).setCategoryIdent(10);
		item.addKey("JOptWeight.MandatoryResource");
		item.addKey("MandatoryResource");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'MandatoryResource' during the optimization.");
		item.setHidden(true);
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.WorkingTime", "5.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.WorkingTime");
		item.addKey("WorkingTime");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'WorkingTime' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.CompactingFactor", "1.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.CompactingFactor");
		item.addKey("CompactingFactor");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'CompactingFactor' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.NodeCompactingFactor", "0.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.NodeCompactingFactor");
		item.addKey("NodeCompactingFactor");
		item.addExpectedValueDataType(this.doubleType);
		item.addRangeDouble(0.0f, 100.0);
		item.addDescription("JOPt weight for 'NodeCompactingFactor' during the optimization. In case a node is visited in time but not at the beginning of its opening hours a cost is arising the later it is visited.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptWeight.ZoneCode", "10.0")).setCategoryIdent(7);
		item.addKey("JOptWeight.ZoneCode");
		item.addKey("ZoneCode");
		item.addExpectedValueDataType(this.doubleType);
		item.addDescription("JOPt weight for 'ZoneCode' during the optimization. A higher value results in a higher optimization cost penalty for violating a ZoneCode of a node.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.OptimizationRule", "DAILY")).setCategoryIdent(10);
		item.addKey("JOpt.OptimizationRule");
		item.addKey("OptimizationRule");
		item.addAllowedValues("DAILY");
		item.addAllowedValues("WEEKLY");
		item.addAllowedValues("AUTOBREAKS");
		item.addExpectedValueDataType(this.stringType);
		item.addDescription("DEPRECATED The 'OptimizationRule' during the optimization.");
		item.setHidden(true);
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.RouteType", "CLOSED")).setCategoryIdent(10);
		item.addKey("JOpt.RouteType");
		item.addKey("RouteType");
		item.addAllowedValues("CLOSED");
		item.addAllowedValues("OPEN");
		item.addExpectedValueDataType(this.stringType);
		item.addDescription("The 'RouteType' during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		// The generation-count key is built from these two locals. Later, the convergence-count
		// item names the same composed key as a literal in addRelatedProp, and the exit-condition
		// type item uses generationCountKey as its initial value and as one allowed value. These
		// strings must therefore stay in step.
		string exitConditionKey = "JOptExitCondition";
		string generationCountKey = "JOptGenerationCount";
		(item = new PropertyItem(exitConditionKey+"."+generationCountKey, "5000")).setCategoryIdent(5);
		item.addKey(exitConditionKey+"."+generationCountKey);
		item.addKey(generationCountKey);
		item.addKey("GenerationCount");
		item.addExpectedValueDataType("int");
		item.addRangeInt(0, 2147483647);
		item.addDescription("After a certain number of generation JOPT terminates the Optinization");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.Algorithm.GE.OnProgressOutPercentage", "1.0")).setCategoryIdent(4);
		item.addKey("JOpt.Algorithm.GE.OnProgressOutPercentage");
		item.addKey("Algorithm.GE.OnProgressOutPercentage");
		item.addKey("GE.OnProgressOutPercentage");
		item.addExpectedValueDataType(this.doubleType);
		item.addRangeDouble(0.0f, 1.0f);
		item.addDescription("By default the optimization reports an onProgress after 1.0% of progress. Setting this property to 0.1, will causethe optimizer to report at every 0.1% percentage of progress.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.AutoFilter.LateArrivalMargin", "0")).setCategoryIdent(8);
		item.addKey("JOpt.AutoFilter.LateArrivalMargin");
		item.addKey("AutoFilter.LateArrivalMargin");
		item.addKey("LateArrivalMargin");
		item.addExpectedValueDataType("int");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.AutoFilter.EarlyArrivalMargin", "0")).setCategoryIdent(8);
		item.addKey("JOpt.AutoFilter.EarlyArrivalMargin");
		item.addKey("AutoFilter.EarlyArrivalMargin");
		item.addKey("EarlyArrivalMargin");
		item.addExpectedValueDataType("int");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.AutoFilter.WorkingHoursExceedMargin", "0")).setCategoryIdent(8);
		item.addKey("JOpt.AutoFilter.WorkingHoursExceedMargin");
		item.addKey("AutoFilter.WorkingHoursExceedMargin");
		item.addKey("WorkingHoursExceedMargin");
		item.addExpectedValueDataType("int");
		item.addDescription("Margin for overtime in seconds");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.AutoForceFilter.WorkingHoursExceedMargin", "0")).setCategoryIdent(8);
		item.addKey("JOpt.AutoForceFilter.WorkingHoursExceedMargin");
		item.addKey("AutoForceFilter.WorkingHoursExceedMargin");
		item.addKey("ForceWorkingHoursExceedMargin");
		item.addExpectedValueDataType("int");
		item.addDescription("Margin for AutoForceFilter overtime in seconds");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.AutoFilter.RouteDistanceExceedMargin", "0")).setCategoryIdent(8);
		item.addKey("JOpt.AutoFilter.RouteDistanceExceedMargin");
		item.addKey("AutoFilter.RouteDistanceExceedMargin");
		item.addKey("RouteDistanceExceedMargin");
		item.addExpectedValueDataType("int");
		item.addDescription("Margin for overdistance in meter");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.AutoForceFilter.RouteDistanceExceedMargin", "0")).setCategoryIdent(8);
		item.addKey("JOpt.AutoForceFilter.RouteDistanceExceedMargin");
		item.addKey("AutoForceFilter.RouteDistanceExceedMargin");
		item.addKey("ForceRouteDistanceExceedMargin");
		item.addExpectedValueDataType("int");
		item.addDescription("Margin for AutoForceFilter overdistance in meter");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.SelectiveAutoFilter", this.falseValue)).setCategoryIdent(8);
		item.addKey("JOpt.SelectiveAutoFilter");
		item.addKey("SelectiveAutoFilter");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Turns on or off the selective AutoFilter. The selective AutoFilter is able to sort out nodes that are violating the optimization to often. In addition to this property the desired violations that should be considered need to be defined.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.SelectiveAutoFilter.TimeWindow.Early", this.falseValue)).setCategoryIdent(8);
		item.addKey("JOpt.SelectiveAutoFilter.TimeWindow.Early");
		item.addKey("SelectiveAutoFilter.TimeWindow.Early");
		item.addKey("Filter.TimeWindow.Early");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Nodes that are visited to early in too many optimization steps are filtered out.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.SelectiveAutoFilter.TimeWindow.Late", this.falseValue)).setCategoryIdent(8);
		item.addKey("JOpt.SelectiveAutoFilter.TimeWindow.Late");
		item.addKey("SelectiveAutoFilter.TimeWindow.Late");
		item.addKey("Filter.TimeWindow.Late");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Nodes that are visited to late in too many optimization steps are filtered out.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.SelectiveAutoFilter.DoubleBooking", this.falseValue)).setCategoryIdent(8);
		item.addKey("JOpt.SelectiveAutoFilter.DoubleBooking");
		item.addKey("SelectiveAutoFilter.DoubleBooking");
		item.addKey("Filter.DoubleBooking");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Nodes that are potentially double booked in to many optimization steps are filtered out.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.SelectiveAutoFilter.ResourceMismatch", this.falseValue)).setCategoryIdent(8);
		item.addKey("JOpt.SelectiveAutoFilter.ResourceMismatch");
		item.addKey("SelectiveAutoFilter.ResourceMismatch");
		item.addKey("AutoFilter.ResourceMismatch");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Nodes that are visited to often by wrong resources (either prefered or mandatory) are filtered out.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.SelectiveAutoFilter.NodeType", this.falseValue)).setCategoryIdent(8);
		item.addKey("JOpt.SelectiveAutoFilter.NodeType");
		item.addKey("SelectiveAutoFilter.NodeType");
		item.addKey("AutoFilter.NodeType");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Nodes that are visited by the worng type of resource are filtered out.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.SelectiveAutoFilter.RelationShip", this.falseValue)).setCategoryIdent(8);
		item.addKey("JOpt.SelectiveAutoFilter.RelationShip");
		item.addKey("SelectiveAutoFilter.RelationShip");
		item.addKey("AutoFilter.RelationShip");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Nodes that have wrong relations to other nodes.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.SelectiveAutoFilter.CapacityOverload", this.falseValue)).setCategoryIdent(8);
		item.addKey("JOpt.SelectiveAutoFilter.CapacityOverload");
		item.addKey("SelectiveAutoFilter.CapacityOverload");
		item.addKey("AutoFilter.CapacityOverload");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Nodes that are causing an overload of the resources are filtered out.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.SelectiveAutoFilter.WorkingHoursExceeded", this.falseValue)).setCategoryIdent(8);
		item.addKey("JOpt.SelectiveAutoFilter.WorkingHoursExceeded");
		item.addKey("SelectiveAutoFilter.WorkingHoursExceeded");
		item.addKey("AutoFilter.WorkingHoursExceeded");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Nodes that are causing a working hours exceedance of a resource are filtered out.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.SelectiveAutoFilter.MaximalRouteDistanceExceeded", this.falseValue)).setCategoryIdent(8);
		item.addKey("JOpt.SelectiveAutoFilter.MaximalRouteDistanceExceeded");
		item.addKey("SelectiveAutoFilter.MaximalRouteDistanceExceeded");
		item.addKey("AutoFilter.MaximalRouteDistanceExceeded");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Nodes that are causing the maximal allowed route distace to be exceeded are filtered out.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.SelectiveAutoFilter.AfterEndAnchor", this.falseValue)).setCategoryIdent(8);
		item.addKey("JOpt.SelectiveAutoFilter.AfterEndAnchor");
		item.addKey("SelectiveAutoFilter.AfterEndAnchor");
		item.addKey("AutoFilter.AfterEndAnchor");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Nodes which are positioned after an end anchor are filtered out.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.NumCPUCores", "4")).setCategoryIdent(2);
		item.addKey("JOpt.NumCPUCores");
		item.addKey("NumCPUCores");
		item.addKey("CPUCores");
		item.addExpectedValueDataType("int");
		item.addRangeInt(1, 2147483647);
		item.addDescription("NumCPUCores defines the number of cores JOPT will use.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.FuzzyDemand", "0")).setCategoryIdent(2);
		item.addKey("JOpt.FuzzyDemand");
		item.addKey("FuzzyDemand");
		item.addExpectedValueDataType("int");
		item.setHidden(true);
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.MultidepotMixedFleet.EarlyArrivalTimeTolerance", "0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.MultidepotMixedFleet.EarlyArrivalTimeTolerance");
		item.addKey("MultidepotMixedFleet.EarlyArrivalTimeTolerance");
		item.addExpectedValueDataType("int");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.MultidepotMixedFleet.LateArrivalTimeTolerance", "0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.MultidepotMixedFleet.LateArrivalTimeTolerance");
		item.addKey("MultidepotMixedFleet.LateArrivalTimeTolerance");
		item.addExpectedValueDataType("int");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.MultidepotMixedFleet.NOptLimit", maxIntValue)).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.MultidepotMixedFleet.NOptLimit");
		item.addKey("MultidepotMixedFleet.NOptLimit");
		item.addExpectedValueDataType("int");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.MultidepotMixedFleet.Clustering", "0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.MultidepotMixedFleet.Clustering");
		item.addKey("MultidepotMixedFleet.Clustering");
		item.addExpectedValueDataType("int");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.SingledepotMixedFleetPND.TraceLevel", "0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.SingledepotMixedFleetPND.TraceLevel");
		item.addKey("SingledepotMixedFleetPND.TraceLevel");
		item.addExpectedValueDataType("int");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.SingledepotMixedFleetPND.EvaluateRoute", "1")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.SingledepotMixedFleetPND.EvaluateRoute");
		item.addKey("SingledepotMixedFleetPND.EvaluateRoute");
		item.addAllowedValues("0");
		item.addAllowedValues("1");
		item.addExpectedValueDataType("int");
		item.addRangeInt(0, 1);
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.SingledepotMixedFleetPND.UseNOpt", "1")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.SingledepotMixedFleetPND.UseNOpt");
		item.addKey("SingledepotMixedFleetPND.UseNOpt");
		item.addAllowedValues("0");
		item.addAllowedValues("1");
		item.addExpectedValueDataType("int");
		item.addRangeInt(0, 1);
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.SingledepotMixedFleetPND.SegmentationRate", "300")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.SingledepotMixedFleetPND.SegmentationRate");
		item.addKey("SingledepotMixedFleetPND.SegmentationRate");
		item.addRangeInt(1, 2147483647);
		item.addExpectedValueDataType("int");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.SingledepotMixedFleetPND.EarlyArrivalTimeTolerance", maxIntValue)).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.SingledepotMixedFleetPND.EarlyArrivalTimeTolerance");
		item.addKey("SingledepotMixedFleetPND.EarlyArrivalTimeTolerance");
		item.addExpectedValueDataType("int");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.SingledepotMixedFleetPND.EarlyArrivalTimeToleranceWhenLoaded", "0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.SingledepotMixedFleetPND.EarlyArrivalTimeToleranceWhenLoaded");
		item.addKey("SingledepotMixedFleetPND.EarlyArrivalTimeToleranceWhenLoaded");
		item.addExpectedValueDataType("int");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.SingledepotMixedFleetPND.LateArrivalTimeTolerance", "0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.SingledepotMixedFleetPND.LateArrivalTimeTolerance");
		item.addKey("SingledepotMixedFleetPND.LateArrivalTimeTolerance");
		item.addExpectedValueDataType("int");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.SingledepotMixedFleetPND.CapacityTolerance", "0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.SingledepotMixedFleetPND.CapacityTolerance");
		item.addKey("SingledepotMixedFleetPND.CapacityTolerance");
		item.addExpectedValueDataType("int");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.SingledepotMixedFleetPND.MaxTimeTolerance", "0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.SingledepotMixedFleetPND.MaxTimeTolerance");
		item.addKey("SingledepotMixedFleetPND.MaxTimeTolerance");
		item.addExpectedValueDataType("int");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.SingledepotMixedFleet.TraceLevel", "0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.SingledepotMixedFleet.TraceLevel");
		item.addKey("SingledepotMixedFleet.TraceLevel");
		item.addExpectedValueDataType("int");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.SingledepotMixedFleet.CutoffDistance", "0.0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.SingledepotMixedFleet.CutoffDistance");
		item.addKey("SingledepotMixedFleet.CutoffDistance");
		item.addExpectedValueDataType(this.doubleType);
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.SingledepotMixedFleet.EarlyArrivalTimeTolerance", "0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.SingledepotMixedFleet.EarlyArrivalTimeTolerance");
		item.addKey("SingledepotMixedFleet.EarlyArrivalTimeTolerance");
		item.addExpectedValueDataType("int");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.SingledepotMixedFleet.LateArrivalTimeTolerance", "0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.SingledepotMixedFleet.LateArrivalTimeTolerance");
		item.addKey("SingledepotMixedFleet.LateArrivalTimeTolerance");
		item.addExpectedValueDataType("int");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.SingledepotMixedFleet.NOptLimit", maxIntValue)).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.SingledepotMixedFleet.NOptLimit");
		item.addKey("SingledepotMixedFleet.NOptLimit");
		item.addExpectedValueDataType("int");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.StrictMultidepotMixedFleet.EarlyArrivalTimeTolerance", "0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.StrictMultidepotMixedFleet.EarlyArrivalTimeTolerance");
		item.addKey("StrictMultidepotMixedFleet.EarlyArrivalTimeTolerance");
		item.addExpectedValueDataType("int");
		item.setHidden(true);
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.StrictMultidepotMixedFleet.LateArrivalTimeTolerance", "0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.StrictMultidepotMixedFleet.LateArrivalTimeTolerance");
		item.addKey("StrictMultidepotMixedFleet.LateArrivalTimeTolerance");
		item.addExpectedValueDataType("int");
		item.setHidden(true);
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.StrictMultidepotMixedFleet.NOptLimit", maxIntValue)).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.StrictMultidepotMixedFleet.NOptLimit");
		item.addKey("StrictMultidepotMixedFleet.NOptLimit");
		item.addExpectedValueDataType("int");
		item.setHidden(true);
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.StrictMultidepotMixedFleet.TraceLevel", "0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.StrictMultidepotMixedFleet.TraceLevel");
		item.addKey("StrictMultidepotMixedFleet.TraceLevel");
		item.addExpectedValueDataType("int");
		item.setHidden(true);
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.StrictSingledepotMixedFleet.CutoffDistance", "0.0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.StrictSingledepotMixedFleet.CutoffDistance");
		item.addKey("StrictSingledepotMixedFleet.CutoffDistance");
		item.addExpectedValueDataType(this.doubleType);
		item.setHidden(true);
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.StrictSingledepotMixedFleet.EarlyArrivalTimeTolerance", "0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.StrictSingledepotMixedFleet.EarlyArrivalTimeTolerance");
		item.addKey("StrictSingledepotMixedFleet.EarlyArrivalTimeTolerance");
		item.addExpectedValueDataType("int");
		item.setHidden(true);
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.StrictSingledepotMixedFleet.LateArrivalTimeTolerance", "0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.StrictSingledepotMixedFleet.LateArrivalTimeTolerance");
		item.addKey("StrictSingledepotMixedFleet.LateArrivalTimeTolerance");
		item.addExpectedValueDataType("int");
		item.setHidden(true);
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptAssistedMode.StrictMultidepotMixedFleet.CutoffDistance", "0.0")).setCategoryIdent(10);
		item.addKey("JOptAssistedMode.StrictMultidepotMixedFleet.CutoffDistance");
		item.addKey("StrictMultidepotMixedFleet.CutoffDistance");
		item.addExpectedValueDataType(this.doubleType);
		item.setHidden(true);
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.Algorithm.PreOptimization.SA.Ratio", "0.1")).setCategoryIdent(10);
		item.addKey("JOpt.Algorithm.PreOptimization.SA.Ratio");
		item.addKey("Algorithm.PreOptimization.SA.Ratio");
		item.addKey("SA.Ratio");
		item.addExpectedValueDataType(this.doubleType);
		item.addRangeDouble(0.0f, 1.0f);
		item.addDescription("SA.Ratio defines the number of individuums that are obtained from simulated annealing in percent from the total number of individuums.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.Algorithm.PreOptimization.SA.OnProgressOutPercentage", "1.0")).setCategoryIdent(4);
		item.addKey("JOpt.Algorithm.PreOptimization.SA.OnProgressOutPercentage");
		item.addKey("Algorithm.PreOptimization.SA.OnProgressOutPercentage");
		item.addKey("SA.OnProgressOutPercentage");
		item.addExpectedValueDataType(this.doubleType);
		item.addRangeDouble(0.0f, 1.0f);
		item.addDescription("By default the optimization reports an onProgress after 1.0% of progress. Setting this property to 0.1, will causethe optimizer to report at every 0.1% percentage of progress.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.Algorithm.PreOptimization.SA.NumIterations", "150000")).setCategoryIdent(4);
		item.addKey("JOpt.Algorithm.PreOptimization.SA.NumIterations");
		item.addKey("Algorithm.PreOptimization.SA.NumIterations");
		item.addKey("SA.NumIterations");
		item.addExpectedValueDataType("int");
		item.addRangeInt(0, 2147483647);
		item.addDescription("SA.NumIterations defines the number of iterations for simulated annealing.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.Algorithm.Operator.2Opt.Threshold", "10")).setCategoryIdent(4);
		item.addKey("JOpt.Algorithm.Operator.2Opt.Threshold");
		item.addKey("Algorithm.Operator.2Opt.Threshold");
		item.addKey("Operator.2Opt.Threshold");
		item.addKey("2Opt.Threshold");
		item.addExpectedValueDataType("int");
		item.addRangeInt(0, 2147483647);
		item.addDescription("Defines the threshold for the 2Opt Operator. As the 2Opt Operator is quite performance hungry, the number"
				+"of elements that are invoked in a common execution is limited to the 'Threshold'."
				+" A higher value, is that the default of value of 10 is beneficial in problems where the average number of nodes"
				+" in a route is high. For example, a lot of nodes with short durations and short driving times.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.Algorithm.PreOptimization.SA.StartingTemperature", "10.0")).setCategoryIdent(4);
		item.addKey("JOpt.Algorithm.PreOptimization.SA.StartingTemperature");
		item.addKey("Algorithm.PreOptimization.SA.StartingTemperature");
		item.addKey("PreOptimization.SA.StartingTemperature");
		item.addKey("SA.StartingTemperature");
		item.addKey("StartingTemperature");
		item.addExpectedValueDataType(this.doubleType);
		item.addRangeDouble(0.1, 2.147483647E9);
		item.addDescription("SA.StartingTemperature defines the starting temperature for simulated annealing.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.Algorithm.PreOptimization.SA.CoolingRate", "0.999985")).setCategoryIdent(4);
		item.addKey("JOpt.Algorithm.PreOptimization.SA.CoolingRate");
		item.addKey("Algorithm.PreOptimization.SA.CoolingRate");
		item.addKey("PreOptimization.SA.CoolingRate");
		item.addKey("SA.CoolingRate");
		item.addKey("CoolingRate");
		item.addExpectedValueDataType(this.doubleType);
		item.addRangeDouble(1.0E-10, 0.999999999999);
		item.addDescription("SA.CoolingRate defines the cooling of simulated annealing after each iteration.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.AutoFilter", this.falseValue)).setCategoryIdent(8);
		item.addKey("JOpt.AutoFilter");
		item.addKey("AutoFilter");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Turns on or off the AutoFilter. The AutoFilter is able to sort out nodes that are violating the optimization to often.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.AutoFilter.useStrictFilterOnLastExecution", this.trueValue)).setCategoryIdent(8);
		item.addKey("JOpt.AutoFilter.useStrictFilterOnLastExecution");
		item.addKey("JOpt.useStrictFilterOnLastExecution");
		item.addKey("useStrictFilterOnLastExecution");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Enables the strict mode for the last execution of the autoFilter.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.AutoFilter.usePostOptimizationAfterStrictFiltering", this.trueValue)).setCategoryIdent(8);
		item.addKey("JOpt.AutoFilter.usePostOptimizationAfterStrictFiltering");
		item.addKey("JOpt.usePostOptimizationAfterStrictFiltering");
		item.addKey("usePostOptimizationAfterStrictFiltering");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("When false, jumps to the end of the currently running optimization algorithm after strict filtering.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.AutoFilter.canDisableNodeProtection", this.trueValue)).setCategoryIdent(8);
		item.addKey("JOpt.AutoFilter.canDisableNodeProtection");
		item.addKey("JOpt.canDisableNodeProtection");
		item.addKey("canDisableNodeProtection");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("The AutoFitler is allowed to remove the AutoFilterProtection of the nodes after the number of protected exectuios is reached.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.AutoFilter.tryAvoidSplittingJoinedClusters", this.falseValue)).setCategoryIdent(8);
		item.addKey("JOpt.AutoFilter.tryAvoidSplittingJoinedClusters");
		item.addKey("AutoFilter.tryAvoidSplittingJoinedClusters");
		item.addKey("tryAvoidSplittingJoinedClusters");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("The AutoFilter will try to keep nodes that are marked with joined visit duration, and part of a cluster, in the Optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.Algorithm.tryUseCluster2Opt", this.falseValue)).setCategoryIdent(8);
		item.addKey("JOpt.Algorithm.tryUseCluster2Opt");
		item.addKey("Algorithm.tryUseCluster2Opt");
		item.addKey("tryUseCluster2Opt");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("In case joined-visit-nodes are in use, a special cluster2Opt Algorithm can be used. This algorithm gives better results but uses comparable high computational effort. However, if no joined-visit-nodes are present this Operator is deactivated automatically.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.Algorithm.tryUseClusterInsertion", this.falseValue)).setCategoryIdent(8);
		item.addKey("JOpt.Algorithm.tryUseClusterInsertion");
		item.addKey("Algorithm.tryUseClusterInsertion");
		item.addKey("tryUseClusterInsertion");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("In case joined-visit-nodes are in use, a special cluster insertion Algorithm can be used. This algorithm gives better results but uses comparable high computational effort. . However, if no joined-visit-nodes are present this Operator is deactivated automatically.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.Assisted", this.trueValue)).setCategoryIdent(3);
		item.addKey("JOpt.Assisted");
		item.addKey("Assisted");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Turns on or off the assisted constructor. The assisted construtor is creating a starting solution for JOPt.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.UnlocatedIdleTime", this.falseValue)).setCategoryIdent(2);
		item.addKey("JOpt.UnlocatedIdleTime");
		item.addKey("UnlocatedIdleTime");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("True: Idlem time is not arising at particular node.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.AssistedMode", "SINGLEDEPOT_MIXEDFLEET")).setCategoryIdent(10);
		item.addKey("JOpt.AssistedMode");
		item.addKey("AssistedMode");
		item.addExpectedValueDataType(this.stringType);
		item.addAllowedValues("SINGLEDEPOT");
		item.addAllowedValues("SINGLEDEPOT_MIXEDFLEET");
		item.addAllowedValues("STRICT_SINGLEDEPOT_MIXEDFLEET");
		item.addAllowedValues("STRICT_MULTIDEPOT_MIXEDFLEET");
		item.addAllowedValues("STRICT_MIXEDFLEET_XOR_RELATIONSHIPS");
		item.addAllowedValues("SINGLEDEPOT_MIXEDFLEET_PND");
		item.addAllowedValues("MULTIDEPOT_MIXEDFLEET_ARC_BASED");
		item.addAllowedValues("MULTIDEPOT_MIXEDFLEET");
		item.addAllowedValues("SINGLEDEPOT_MIXEDFLEET_PND_FUZZY");
		item.addAllowedValues("FUZZY_SINGLEDEPOT_MIXEDFLEET_PND");
		item.addAllowedValues("STRICT_SINGLEDEPOT_MIXEDFLEET_PND");
		item.addAllowedValues("STRICT_MULTIDEPOT_MIXEDFLEET_V2");
		item.addAllowedValues("DIGITAL_RESOURCES_MIXEDFLEET");
		item.addAllowedValues("CUSTOM");
		item.addAllowedValues("MULTIDEPOT");
		item.addAllowedValues("AUTO");
		item.addDescription("AssistedMode defines the algorithm that is used for creating a starting solution.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.AssistedMode.Auto.IncludeStrictAlgorithms", this.falseValue)).setCategoryIdent(10);
		item.addKey("JOpt.AssistedMode.Auto.IncludeStrictAlgorithms");
		item.addKey("AssistedMode.Auto.IncludeStrictAlgorithms");
		item.addKey("Auto.IncludeStrictAlgorithms");
		item.addKey("IncludeStrictAlgorithms");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.setHidden(true);
		item.addDescription("When using the AssistedMode in AutoMode by default strict algorithms are excluded. We recomend to use the AutoFilter option instead. Anyway, if desired with this option the strict algorithms can be included. Please keep in mind that potentially nodes are placed (and stay!) unassigned before the actual optimization starts.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.JOptPopulationSize", "100")).setCategoryIdent(5);
		item.addKey("JOpt.JOptPopulationSize");
		item.addKey("JOptPopulationSize");
		item.addKey("PopulationSize");
		item.addExpectedValueDataType("int");
		item.addRangeInt(1, 2147483647);
		item.addDescription("PopulationSize defines the fixed number of individuums that will be used during the optimization.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.JOptIntelliMode", this.trueValue)).setCategoryIdent(10);
		item.addKey("JOpt.JOptIntelliMode");
		item.addKey("JOptIntelliMode");
		item.addKey("IntelliMode");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.setHidden(true);
		item.addDescription("DEPRECATED In Intelli mode JOpt will try to adjust its paramerters based on the user problem.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptLicense.InstanceCheckerPort", "7110")).setCategoryIdent(10);
		item.addKey("JOptLicense.InstanceCheckerPort");
		item.addKey("InstanceCheckerPort");
		item.addKey("CheckerPort");
		item.addKey("Port");
		item.addExpectedValueDataType("int");
		item.addDescription("The port for the license server.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptLicense.CheckAutoLicensce", this.trueValue)).setCategoryIdent(10);
		item.addKey("JOptLicense.CheckAutoLicensce");
		item.addKey("CheckAutoLicensce");
		item.addKey("AutoLicensce");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Shell Jopt check for the Mac address and create a potential valid key out of it?");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.Multicore", "1")).setCategoryIdent(2);
		item.addKey("JOpt.Multicore");
		item.addKey("Multicore");
		item.addKey("Core");
		item.addExpectedValueDataType("int");
		item.addAllowedValues("0");
		item.addAllowedValues("1");
		item.addRangeInt(0, 1);
		item.addDescription("Enables or disables the JOPt multicore functionality. Enabling multicore only works if the used license is supporting this.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.plausibility.doInputCheck", this.trueValue)).setCategoryIdent(2);
		item.addKey("JOpt.plausibility.doInputCheck");
		item.addKey("JOpt.doInputCheck");
		item.addKey("doInputCheck");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.setHidden(true);
		item.addDescription("Property to turn on the structural integrity of the system created or user provided intial solution.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.plausibility.doInputCheck.doCapacityCheck", this.trueValue)).setCategoryIdent(2);
		item.addKey("JOpt.plausibility.doInputCheck.doCapacityCheck");
		item.addKey("JOpt.plausibility.doCapacityCheck");
		item.addKey("JOpt.doCapacityCheck");
		item.addKey("doCapacityCheck");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.setHidden(true);
		item.addDescription("In case doInputCheck is true this setting can disable the capactiy check of the available workingHours vs. the necessary total duration of all nodes.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptExitCondition.Type", generationCountKey)).setCategoryIdent(10);
		item.addKey("JOptExitCondition.Type");
		item.addKey("JOptExitCondition");
		item.addKey("ExitCondition.Type");
		item.addExpectedValueDataType(this.stringType);
		item.addAllowedValues("JOptCostConvergency");
		item.addAllowedValues("JOptGenerationCount");
		item.addDescription("Use external cost converger instead."+"DEPRECATED: JOPt will stop the optimization after a certain number of iterations ("+generationCountKey+")"+"\nor when a convergency criteria is satisfied (JOptCostConvergency).");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptExitCondition.JOptConvergencyCount", "100")).setCategoryIdent(10);
		item.addKey("JOptExitCondition.JOptConvergencyCount");
		item.addKey("JOptConvergencyCount");
		item.addKey("ConvergencyCount");
		item.addExpectedValueDataType("int");
		item.addRangeInt(0, 2147483647);
		item.addRelatedProp("JOptExitCondition.JOptGenerationCount", "BIGGEREQUAL", 1.0);
		item.addDescription("If 'convergencyCount > JOptConvergencyCount / "+generationCountKey+"*100.0' "+
				"\nwhere convergecyCount is iterated if the lowest cost from a previous iteration in the optimization is higher than the cost from the next iteration."+
				"\nIf the cost is not decreasing or is even getting higher convergencCount is set back to zero.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.IntialPopulationSizeMultiplier", "1.0")).setCategoryIdent(10);
		item.addKey("JOpt.IntialPopulationSizeMultiplier");
		item.addKey("JOpt.JOptStartingPopulationSizeMultiplier");
		item.addKey("StartingPopulationSizeMultiplier");
		item.addExpectedValueDataType(this.doubleType);
		item.addRangeDouble(1.0f, 1.0E+7);
		item.setHidden(true);
		item.addDescription("For the first population JOPt can create more individuums than defined in PopulationSize."
				+"JOptStartingPopulationSizeMultiplier*PopulationSize is the number individuums that are used for the first population."
				+"JOPt than selects the best individuums from this starting population until it reached the PopulationSize.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.Algorithm.PreOptimization.SA.MultipleInitialIndividuums", this.trueValue)).setCategoryIdent(10);
		item.addKey("JOpt.Algorithm.PreOptimization.SA.MultipleInitialIndividuums");
		item.addKey("MultipleInitialIndividuums");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.setHidden(true);
		item.addDescription("Turn on or off the SA.MultipleInitialIndividuums option."
				+"\nIf set to true the simulated annealing algorithm will give back multiple solutions instead of one.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.ContinuousOptimization.MinNodeCount", "1")).setCategoryIdent(10);
		item.addKey("JOpt.ContinuousOptimization.MinNodeCount");
		item.addKey("ContinuousOptimization.MinNodeCount");
		item.addKey("MinNodeCount");
		item.addExpectedValueDataType("int");
		item.addRangeInt(1, 2147483647);
		item.setHidden(true);
		item.addDescription("By default JOpt starts in listener mode in ContininousOptimization."
				+"\nThe 'real' optimization will be started when at least a certain number of nodes and resources are present.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.ContinuousOptimization.MinResCount", "1")).setCategoryIdent(10);
		item.addKey("JOpt.ContinuousOptimization.MinResCount");
		item.addKey("ContinuousOptimization.MinResCount");
		item.addKey("MinResCount");
		item.addExpectedValueDataType("int");
		item.addRangeInt(1, 2147483647);
		item.setHidden(true);
		item.addDescription("By default JOpt starts in listener mode in ContininousOptimization."
				+"\nThe 'real' optimization will be started when at least a certain number of nodes and resources are present.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.IntermediateStage.ThrowResults", this.falseValue)).setCategoryIdent(2);
		item.addKey("JOpt.IntermediateStage.ThrowResults");
		item.addKey("IntermediateStage.ThrowResults");
		item.addKey("Stage.ThrowResults");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("Do we want to have a result after each optimization stage?");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.CapacityDegradation.TreatSameLocationsAsOne", this.falseValue)).setCategoryIdent(2);
		item.addKey("JOpt.CapacityDegradation.TreatSameLocationsAsOne");
		item.addKey("CapacityDegradation.TreatSameLocationsAsOne");
		item.addKey("TreatSameLocationsAsOne");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("TRUE: If multiple nodes are within the same route and sharing the same location (same matrix ID)"
				+"\n the capacity degradation will be calculated as if it only one node.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.JointVisitDuration.maxRadiusMeter", "10.0")).setCategoryIdent(2);
		item.addKey("JOpt.JointVisitDuration.maxRadiusMeter");
		item.addKey("JointVisitDuration.maxRadiusMeter");
		item.addExpectedValueDataType(this.doubleType);
		item.addRangeDouble(0.0f, 1.7976931348623157E308);
		item.addDescription("Below the maxRadius a joint visitDuration is triggered if this concept is enabled for a Node.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.JointVisitDuration.routeTimeBonusFactor", "0.0")).setCategoryIdent(2);
		item.addKey("JOpt.JointVisitDuration.routeTimeBonusFactor");
		item.addKey("JointVisitDuration.routeTimeBonusFactor");
		item.addExpectedValueDataType(this.doubleType);
		item.addRangeDouble(0.0f, 100.0);
		item.addDescription("IIf a joint node is successfully scheduled, decrease usual RouteTimeCost by routeTimeFactor.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.PlausibilityGuard.PropertyChecker.Active", this.trueValue)).setCategoryIdent(2);
		item.addKey("JOpt.PlausibilityGuard.PropertyChecker.Active");
		item.addKey("PlausibilityGuard.PropertyChecker.Active");
		item.addKey("PropertyChecker.Active");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("TRUE: The propertychecker is activated. This is the default behaviour.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.PlausibilityGuard.OptimizationElementChecker.Active", this.trueValue)).setCategoryIdent(10);
		item.addKey("JOpt.PlausibilityGuard.OptimizationElementChecker.Active");
		item.addKey("PlausibilityGuard.OptimizationElementChecker.Active");
		item.addKey("OptimizationElementChecker.Active");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("TRUE: The OptimizationElementChecker is activated. This is the default behaviour.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.PlausibilityGuard.OptimizationElementChecker.AllowResourceCloning", this.trueValue)).setCategoryIdent(10);
		item.addKey("JOpt.PlausibilityGuard.OptimizationElementChecker.AllowResourceCloning");
		item.addKey("PlausibilityGuard.OptimizationElementChecker.AllowResourceCloning");
		item.addKey("OptimizationElementChecker.AllowResourceCloning");
		item.addKey("AllowResourceCloning");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("TRUE: It is allowed to clone a resource.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.FlexibleWorkingHours.Margin", "0")).setCategoryIdent(10);
		item.addKey("JOpt.FlexibleWorkingHours.Margin");
		item.addKey("FlexibleWorkingHours.Margin");
		item.addExpectedValueDataType("int");
		item.addRangeInt(0, 2147483647);
		item.addDescription("All resouces are effected by this property. The working hours are allowed to be shifted by this margin defined in seconds.\n"
				+" At the moment this feature is experimantal.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptExitCondition.JOptMinCostImprovement", "0")).setCategoryIdent(10);
		item.addKey("JOptExitCondition.JOptMinCostImprovement");
		item.addKey("JOptMinCostImprovement");
		item.addExpectedValueDataType("int");
		item.addRangeInt(0, 2147483647);
		item.addDescription("In JOpt the base unit of cost is defined in meters. For beeing considered to be an improved route"+
				" this minimal cost improvement has to be performed otherwise JOptjudges the route as not improved and easier converges.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptExitCondition.JOptMinCostImprovementPercentage", "0")).setCategoryIdent(10);
		item.addKey("JOptExitCondition.JOptMinCostImprovementPercentage");
		item.addKey("JOptMinCostImprovementPercentage");
		item.addExpectedValueDataType(this.doubleType);
		item.addRangeDouble(0.0f, 100.0);
		item.addDescription("In JOpt the base unit of cost is defined in meters. For beeing considered to be an improved route"+
				" this minimal cost improvement has to be performed otherwise JOptjudges the route as not improved and easier converges.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.HardConstraint.ExternalWorkorder.EveryEventNodeIsExternalWorkorder", this.falseValue)).setCategoryIdent(10);
		item.addKey("JOpt.HardConstraint.ExternalWorkorder.EveryEventNodeIsExternalWorkorder");
		item.addKey("HardConstraint.ExternalWorkorder.EveryEventNodeIsExternalWorkorder");
		item.addKey("ExternalWorkorder.EveryEventNodeIsExternalWorkorder");
		item.addKey("EveryEventNodeIsExternalWorkorder");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("DEPRECATED - TRUE: An enventNode will be treated as external work order.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.HardConstraint.ExternalWorkorder.EventNodeHcResolveMode", "0")).setCategoryIdent(10);
		item.addKey("JOpt.HardConstraint.ExternalWorkorder.EventNodeHcResolveMode");
		item.addKey("ExternalWorkorder.EventNodeHcResolveMode");
		item.addKey("ExternalWorkorder.EventNodeHcResolveMode");
		item.addKey("EventNodeHcResolveMode");
		item.addExpectedValueDataType("int");
		item.addRangeInt(0, 5);
		item.setHidden(true);
		item.addDescription("DEPRECATED This will control the behaviour how an arrising hard constraint violation is resolved for all eventNodes that were set to be external workOrders"
				+" => Only makes sense together with property 'EveryEventNodeIsExternalWorkorder' = TRUE.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.ResourceCalendar.ResourceCalendarItem.TransformEventNodeIntoCalendarEvent", this.falseValue)).setCategoryIdent(10);
		item.addKey("JOpt.ResourceCalendar.ResourceCalendarItem.TransformEventNodeIntoCalendarEvent");
		item.addKey("ResourceCalendar.ResourceCalendarItem.TransformEventNodeIntoCalendarEvent");
		item.addKey("ResourceCalendarItem.TransformEventNodeIntoCalendarEvent");
		item.addKey("TransformEventNodeIntoCalendarEvent");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("DEPRECATED TRUE: An enventNode will be treated as calendar event.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.CostAssessment.AssessorType", "FULL")).setCategoryIdent(10);
		item.addKey("JOpt.CostAssessment.AssessorType");
		item.addKey("CostAssessment.AssessorType");
		item.addKey("AssessorType");
		item.addExpectedValueDataType(this.stringType);
		item.addAllowedValues("FULL");
		item.addAllowedValues("SELECTIVE");
		item.setHidden(true);
		item.addDescription("DEPRECATED AssessorType defines the way the CA works.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.ResourceCalendar.SearchStrategy", "LOCAL")).setCategoryIdent(10);
		item.addKey("JOpt.ResourceCalendar.SearchStrategy");
		item.addKey("ResourceCalendar.SearchStrategy");
		item.addKey("SearchStrategy");
		item.addExpectedValueDataType(this.stringType);
		item.addAllowedValues("FULL");
		item.addAllowedValues("LOCAL");
		item.addAllowedValues("DEACTIVATE");
		item.setHidden(true);
		item.addDescription("DEPRECATED Search Strategy for CalnedarItemEvents.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.Algorithm.PreOptimization.SA.NumRepetions", "1")).setCategoryIdent(4);
		item.addKey("JOpt.Algorithm.PreOptimization.SA.NumRepetions");
		item.addKey("Algorithm.PreOptimization.SA.NumRepetions");
		item.addKey("SA.NumRepetions");
		item.addExpectedValueDataType("int");
		item.addRangeInt(1, 2147483647);
		item.addDescription("SA.NumRepetions defines the number of cycles for simulated annealing.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.CO.AutoSyncJoptTime", this.falseValue)).setCategoryIdent(9);
		item.addKey("JOpt.CO.AutoSyncJoptTime");
		item.addKey("CO.AutoSyncJoptTime");
		item.addKey("AutoSyncJoptTime");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.setHidden(true);
		item.addDescription("Property for enabling and disabling the autoUpdate of the JOpt time and the underlaying 'now' time.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.CO.ActiveTimeTrigger", this.falseValue)).setCategoryIdent(9);
		item.addKey("JOpt.CO.ActiveTimeTrigger");
		item.addKey("CO.ActiveTimeTrigger");
		item.addKey("ActiveTimeTrigger");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.setHidden(true);
		item.addDescription("Property for enabling and disabling the execution of time managers.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.ExternalStay.StayFreeHours", "14.0")).setCategoryIdent(10);
		item.addKey("JOpt.ExternalStay.StayFreeHours");
		item.addKey("ExternalStay.StayFreeHours");
		item.addKey("StayFreeHours");
		item.addExpectedValueDataType(this.doubleType);
		item.addRangeDouble(1.0f, 1.7976931348623157E308);
		item.setHidden(true);
		item.addDescription("If a resource is not going back to a base there is a certain time it can stay at the external point before costs are arising."
				+" By default this is 14 hours of free time. After staying longer overtime costs is assumed. This should avoid e.g. a case in which a resource arrives"
				+" at Friday at a Hotel and stays there until Monday.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.DebugMode.NodeChecking", this.trueValue)).setCategoryIdent(2);
		item.addKey("JOpt.DebugMode.NodeChecking");
		item.addKey("DebugMode.NodeChecking");
		item.addKey("NodeChecking");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("If set to true this property is highly spoiling the perfromance of JOpt. When ever a new generation is"
				+"created each individuum is checked afterwards concerning its length.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptSmoothing.2Opt", this.trueValue)).setCategoryIdent(10);
		item.addKey("JOptSmoothing.2Opt");
		item.addKey("2Opt");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("TRUE: Use 2Opt as post optimization step.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptSmoothing.JOptAverageRouteSize", "30")).setCategoryIdent(10);
		item.addKey("JOptSmoothing.JOptAverageRouteSize");
		item.addKey("Smoothing.JOptAverageRouteSize");
		item.addKey("JOptAverageRouteSize");
		item.addExpectedValueDataType("int");
		item.addRangeInt(5, 500);
		item.addDescription("Number of maximum iterations that will be performed in 2Opt step.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOptSmoothing.Max2OptIterations", maxIntValue)).setCategoryIdent(10);
		item.addKey("JOptSmoothing.Max2OptIterations");
		item.addKey("Smoothing.Max2OptIterations");
		item.addKey("Max2OptIterations");
		item.addExpectedValueDataType("int");
		item.addRangeInt(0, 2147483647);
		item.addDescription("Number of maximum iterations that will be performed in 2Opt step.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.PillarGeneration.AutoCreateIdlePillars", this.falseValue)).setCategoryIdent(10);
		item.addKey("JOpt.PillarGeneration.AutoCreateIdlePillars");
		item.addKey("PillarGeneration.AutoCreateIdlePillars");
		item.addKey("AutoCreateIdlePillars");
		item.addExpectedValueDataType(this.booleanType);
		item.addAllowedValues(this.trueValue);
		item.addAllowedValues(this.falseValue);
		item.addDescription("TRUE: The Optimizer can create idle time pillars on the fly if neccessary.");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
		(item = new PropertyItem("JOpt.DEPRECATEDTESTPROP", "1")).setCategoryIdent(10);
		item.addKey("JOpt.DEPRECATEDTESTPROP");
		item.addExpectedValueDataType("int");
		item.setHidden(true);
		item.addDescription("");
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		this.propertyItems.add(item);
	}

	/// <summary>
	/// Wraps the code and text in a WarningEvent and passes it to whatever warning streamer is set
	/// at that moment. All the warning builders below send their output through here.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void StreamWarning(WarningCode code, string message) {
		WarningEvent warning = new WarningEvent(code, message);
		this.warningStreamer.stream(warning);
	}

	/// <summary>
	/// Merges one resolved user item into the main map, then reports on it. The actual value is
	/// overwritten with the validated value before the put, so the stored item carries the
	/// corrected value. With showWarnings false the merge still happens but nothing is streamed.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ApplyPropertyItem(PropertyItem item) {
		item.setActualValue(item.getValidatedPropertyValue());
		this.propertyItemMap.put(item.getValidatedPropName(), item);
		if (!this.showWarnings) {
			return;
		}
		// For a category-10 item, only the deprecation warning is sent. Otherwise the four checks
		// run in order (name, value, range, relation) and each can stream on its own, so one item
		// can produce several warnings.
		if (!this.WarnIfDeprecated(item)) {
			this.WarnMisspelledName(item);
			this.WarnWrongValue(item);
			this.WarnOutOfRange(item);
			this.WarnRelationErrors(item);
		}
	}

	/// <summary>
	/// Streams a MisspelledPropertyWarning naming both the key as the user wrote it and the
	/// catalogue name it was mapped to. Nothing is sent when validateProperty found an exact match.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void WarnMisspelledName(PropertyItem item) {
		if (item.hasExactMatchPropname()) {
			return;
		}
		string message = "Warning property name: The property name '"+item.getUnvalidatedPropname()+"' is misspelled or not known."
				+"\nThe property name was set to '"+item.getValidatedPropName()+"'."
				+(!item.hasPropDescription()?"":DescriptionPrefix+item.getPropDescription());
		this.StreamWarning(WarningCode.MisspelledPropertyWarning, message);
	}

	/// <summary>
	/// Decides deprecation from the category alone: any item in category 10 counts, whatever its
	/// description says. The return value lets ApplyPropertyItem skip the remaining checks.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool WarnIfDeprecated(PropertyItem item) {
		bool deprecated = false;
		if (item.getCategoryIdent() == 10) {
			string message = "Warning property "+item.getUnvalidatedPropname()+" is deprecated";
			this.StreamWarning(WarningCode.PropertyDeprecatedWarning, message);
			deprecated = true;
		}
		return deprecated;
	}

	/// <summary>
	/// Streams a MisspelledCodeValueWarning when the item flags a wrong value type. Both message
	/// forms report the value as given, the value it was set to, and the default value. For
	/// example, a RouteType value outside CLOSED and OPEN produces the longer form that ends with
	/// the allowed values.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void WarnWrongValue(PropertyItem item) {
		string valuePrefix = "Warning property value: The value '";
		string defaultValueText = "'.\nThe default value would be '";
		if (!item.hasWrongValueType()) {
			return;
		}
		// Items with no allowed values get the shorter message without the list of possible
		// values, and the method returns right after sending it.
		if (!item.hasAllowedValues()) {
			string message = valuePrefix+item.getUnvalidatedPropertyValue()+"' for Property '"+item.getValidatedPropName()+
					"' is not correct or misspelled. \nThe value was set to '"+item.getValidatedPropertyValue()+defaultValueText+item.getDefaultValue()+"'."+
					(!item.hasPropDescription()?"":DescriptionPrefix+item.getPropDescription());
			this.StreamWarning(WarningCode.MisspelledCodeValueWarning, message);
			return;
		}
		string allowedMessage = valuePrefix+item.getUnvalidatedPropertyValue()+"' for Property '"+item.getValidatedPropName()+
				"' is not correct or misspelled. \nThe value was set to '"+item.getValidatedPropertyValue()+defaultValueText+item.getDefaultValue()+
				"'.\nPossible values are: "+item.getAllowedValues()+"."+(!item.hasPropDescription()?"":DescriptionPrefix+item.getPropDescription());
		this.StreamWarning(WarningCode.MisspelledCodeValueWarning, allowedMessage);
	}

	/// <summary>
	/// Streams an OutOfRangeCodeValueWarning for a value that was too big or too small. Each
	/// message reports the value it was set to as the maximum or minimum.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void WarnOutOfRange(PropertyItem item) {
		string valuePrefix = "Warning property value: The value '";
		string defaultValueText = "'.\nThe default value would be '";
		// Too-big and too-small are checked independently. The early return below only skips the
		// too-small message, so an item that flags both gets two warnings.
		if (item.hasRangeProblemToBig()) {
			string message = valuePrefix+item.getUnvalidatedPropertyValue()+"' for property '"+item.getValidatedPropName()+
					"' is too big.\nThe value was set to the maximal value of '"+item.getValidatedPropertyValue()+defaultValueText+item.getDefaultValue()+"'."+
					(!item.hasPropDescription()?"":DescriptionPrefix+item.getPropDescription());
			this.StreamWarning(WarningCode.OutOfRangeCodeValueWarning, message);
		}
		if (!item.hasRangeProblemToSmall()) {
			return;
		}
		string smallMessage = valuePrefix+item.getUnvalidatedPropertyValue()+"' for property '"+item.getValidatedPropName()+
				"' is too small.\nThe value was set to the minimal value of '"+item.getValidatedPropertyValue()+defaultValueText+item.getDefaultValue()+
				"'."+(!item.hasPropDescription()?"":DescriptionPrefix+item.getPropDescription());
		this.StreamWarning(WarningCode.OutOfRangeCodeValueWarning, smallMessage);
	}

	/// <summary>
	/// Runs only when the item reports at least one relation error. It then streams one
	/// RelationCodeValueWarning for each enabled entry in the item's related-property map.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void WarnRelationErrors(PropertyItem item) {
		if (!item.hasAtLeastOneRelationError()) {
			return;
		}
		// For each entry, the key is the related property's name and the value is a
		// ConfigConverter. That converter supplies the label, the operator id and a properties
		// map, in which the value is looked up under this item's validated name.
		Iterator entries = item.getRelatedPropsMap().entrySet().iterator();
		while (entries.hasNext()) {
			Map.Entry entry = (Map.Entry) entries.next();
			string relatedKey = (string) entry.getKey();
			ConfigConverter relation = (ConfigConverter) entry.getValue();
			// Disabled relations are skipped entirely and produce no message.
			if (!relation.IsEnabled()) {
				continue;
			}
			string message = "Warning Relation error between "+item.getValidatedPropName()+" and "+relation.GetLabel()+".\n"+relation.GetLabel()+
					" has to be "+relation.GetId()+" "+item.getValidatedPropName()+".\nActual value is "+relatedKey+" = "+(string) relation.GetProperties().get(item.getValidatedPropName())+
					" and "+item.getValidatedPropName()+" = "+item.getValidatedPropertyValue()+".";
			this.StreamWarning(WarningCode.RelationCodeValueWarning, message);
		}
	}

	/// <summary>
	/// Any category except 10 counts as visible. UserPropertyFilter uses this test for the
	/// user-property list.
	/// </summary>
	[Modifiers(Modifiers.Private|Modifiers.Static)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool IsUserPropertyVisible(PropertyItem item) {
		if (item.getCategoryIdent() != 10) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same rule as IsUserPropertyVisible, used by ValidatedPropertyFilter for the main list. The
	/// hidden flag plays no part.
	/// </summary>
	[Modifiers(Modifiers.Private|Modifiers.Static)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool IsPropertyVisible(PropertyItem item) {
		if (item.getCategoryIdent() != 10) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Resolves a user key (str1) to the catalogue item whose names match it best, then checks the
	/// user's value (str2) against that item. The scan stops at the first exact match; otherwise
	/// the item with the smallest distance from getMinEditDistanceOfItem wins. The returned item is
	/// built by copy(), and callers store that object, not the map entry.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual PropertyItem validateProperty(string str1, string str2) {
		// Starting at int.MaxValue means any candidate reporting a smaller distance can be chosen.
		// If the map is empty, or every candidate reports int.MaxValue, no match is chosen.
		int minEditDistance = 2147483647;
		PropertyItem bestMatch = null;
		Iterator entries = this.propertyItemMap.entrySet().iterator();
		while (entries.hasNext()) {
			// reset clears match state left on the registered item by the previous lookup, and
			// calculateBestMatch then records the new state on that same item. The registered
			// items therefore carry the state of the last lookup.
			PropertyItem candidate;
			(candidate = (PropertyItem) ((Map.Entry) entries.next()).getValue()).reset();
			candidate.calculateBestMatch(str1);
			// An exact match ends the loop at once. Items later in iteration order are not
			// examined or reset during this call.
			if (candidate.hasExactMatchPropname()) {
				bestMatch = candidate;
				break;
			}
			// Only a strictly smaller distance replaces the current best. With distances 3, 1, 1
			// in iteration order, the first item at 1 wins. HashMap iteration order is not
			// defined, so ties are settled by that order.
			if (candidate.getMinEditDistanceOfItem() >= minEditDistance) {
				continue;
			}
			minEditDistance = candidate.getMinEditDistanceOfItem();
			bestMatch = candidate;
		}
		// Fallback when no match was chosen or copying fails: a fresh PropertyItem, which still
		// goes through the value check below.
		PropertyItem result = new PropertyItem();
		try {
			if (bestMatch != null) {
				result = (PropertyItem) bestMatch.copy();
			}
		} catch (CloneNotSupportedException ex) {
			// Logged at error level, with the cause as the message and the exception itself as the
			// throwable. Execution continues with the fallback item.
			logger.error((object) ex.getCause(), ex);
		}
		// The value check comes after name resolution, because the rules it applies belong to the
		// item that was just chosen.
		result.checkDataValue(str2);
		return result;
	}

	/// <summary>
	/// Returns the helper created in the constructor, the same one that receives the map after
	/// every merge.
	/// </summary>
	public virtual PropertyProviderHelper getPropertyProviderHelper() {
		return this.propertyProviderHelper;
	}

	/// <summary>
	/// Stored only so other code can fetch it through getErrorStreamer; nothing in this class sends
	/// errors.
	/// </summary>
	public virtual void setErrorStreamer(IErrorStreamer ies) {
		this.errorStreamer = ies;
	}

	/// <summary>
	/// Stored and returned only; this class never streams to it.
	/// </summary>
	public virtual void setAutoFilterStreamer(IAutoFilterStreamer iafs) {
		this.autoFilterStreamer = iafs;
	}

	public virtual IErrorStreamer getErrorStreamer() {
		return this.errorStreamer;
	}

	/// <summary>
	/// Stored and returned only; this class sends no status events.
	/// </summary>
	public virtual void setStatusStreamer(IStatusStreamer iss) {
		this.statusStreamer = iss;
	}

	public virtual IStatusStreamer getStatusStreamer() {
		return this.statusStreamer;
	}

	/// <summary>
	/// Used by the next warning sent. StreamWarning calls it without a null check, so it must not
	/// be null while warnings are enabled.
	/// </summary>
	public virtual void setWarningStreamer(IWarningStreamer iws) {
		this.warningStreamer = iws;
	}

	public virtual IWarningStreamer getWarningStreamer() {
		return this.warningStreamer;
	}

	public virtual IAutoFilterStreamer getAutoFilterStreamer() {
		return this.autoFilterStreamer;
	}

	/// <summary>
	/// Entry point for user configuration. Null input returns at once without touching the maps or
	/// calling the helper.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual void invokeUserProperties(Properties p) {
		if (p == null) {
			return;
		}
		// Any non-null set, even an empty one, re-applies the items left from earlier calls and
		// calls the helper again.
		this.ApplyUserProperties(p);
	}

	/// <summary>
	/// Exact lookup by validated name only. Aliases and near-misses return null here;
	/// validateProperty is the tolerant path.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual PropertyItem getPropertyItem(string str) {
		return (PropertyItem) this.propertyItemMap.get(str);
	}

	/// <summary>
	/// Builds a new Properties from every map entry, including category-10 and hidden items,
	/// mapping validated name to validated value. Because ApplyPropertyItem replaces map entries,
	/// it reflects merged user values.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual Properties getValidatedPropertiesAsProps() {
		Properties validatedProperties = new Properties();
		Iterator entries = this.propertyItemMap.entrySet().iterator();
		while (entries.hasNext()) {
			PropertyItem item = (PropertyItem) ((Map.Entry) entries.next()).getValue();
			validatedProperties.setProperty(item.getValidatedPropName(), item.getValidatedPropertyValue());
		}
		return validatedProperties;
	}

	/// <summary>
	/// A new list of the main map's items without category 10, sorted in String order of
	/// getValidatedPropertyName. Changing the list does not affect the map.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("()Ljava/util/List<Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;")]
	public virtual List getValidatedProperties() {
		return (List) this.propertyItemMap.values().stream().filter(new ValidatedPropertyFilter()).sorted(Comparator.comparing(new PropertyNameSelector())).collect(Collectors.toList());
	}

	/// <summary>
	/// The same filtering and sorting over only the items the user has set. It is empty until
	/// invokeUserProperties first receives a non-empty set.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("()Ljava/util/List<Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;")]
	public virtual List getValidatedUserProperties() {
		return (List) this.userPropertyItemMap.values().stream().filter(new UserPropertyFilter()).sorted(Comparator.comparing(new PropertyNameSelector())).collect(Collectors.toList());
	}

	/// <summary>
	/// Applies a batch of user properties in two passes. The first pass resolves every key; the
	/// second checks and merges every user item, then the helper is called once.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ApplyUserProperties(Properties properties) {
		// java.util.Properties.propertyNames also lists keys from a defaults chain, so defaulted
		// keys are resolved like explicit ones.
		Enumeration names = properties.propertyNames();
		while (names.hasMoreElements()) {
			string name = (string) names.nextElement();
			// If two user keys resolve to the same item, the key enumerated later overwrites the
			// earlier one in the user map. Properties enumeration order is not defined, so which
			// value survives cannot be predicted.
			PropertyItem item = this.validateProperty(name, properties.getProperty(name));
			this.userPropertyItemMap.put(item.getValidatedPropName(), item);
		}
		// The second pass starts only after every key has been resolved, so checkPropertyRelations
		// sees the complete user map. A relation between two user-set items is then checked with
		// both present.
		Iterator entries = this.userPropertyItemMap.entrySet().iterator();
		while (entries.hasNext()) {
			// The range check and the relation check run before ApplyPropertyItem, so their
			// results exist when the warnings are built.
			PropertyItem item;
			(item = (PropertyItem) ((Map.Entry) entries.next()).getValue()).checkUsesableRange();
			item.checkPropertyRelations(this.userPropertyItemMap, this.propertyItemMap);
			// Each merge replaces the main map entry under the same key. Doing this inside the
			// loop over the user map does not disturb that iteration, because the two maps are
			// separate.
			this.ApplyPropertyItem(item);
		}
		// Hands the updated main map to the helper once per batch, after every item has been
		// merged.
		this.propertyProviderHelper.invokePropertyItems(this.propertyItemMap);
	}

	/// <summary>
	/// Stores the collector for other code; nothing here adds nodes to it.
	/// </summary>
	public virtual void setInvalidNodeBucket(INodeCollector s) {
		this.invalidNodeBucket = s;
	}

	public virtual INodeCollector getInvalidNodeBucket() {
		return this.invalidNodeBucket;
	}

	/// <summary>
	/// Predicate used by getValidatedProperties. test delegates to IsPropertyVisible, while and,
	/// negate and or forward to the interface's default implementations.
	/// </summary>
	private sealed class ValidatedPropertyFilter : Predicate {
		internal ValidatedPropertyFilter() {
		}
		public bool test(object s) {
			return InputPlausibilityPropertyProvider.IsPropertyVisible((PropertyItem) s);
		}
		public Predicate @and(Predicate s) {
			return Predicate.__DefaultMethods.and(this, s);
		}
		public Predicate negate() {
			return Predicate.__DefaultMethods.negate(this);
		}
		public Predicate @or(Predicate s) {
			return Predicate.__DefaultMethods.or(this, s);
		}
	}

	/// <summary>
	/// Sort key for both sorted getters: the item's validated property name, which
	/// Comparator.comparing orders as a String.
	/// </summary>
	private sealed class PropertyNameSelector : Function {
		internal PropertyNameSelector() {
		}
		public object apply(object s) {
			return ((PropertyItem) s).getValidatedPropertyName();
		}
		public Function compose(Function s) {
			return Function.__DefaultMethods.compose(this, s);
		}
		public Function andThen(Function s) {
			return Function.__DefaultMethods.andThen(this, s);
		}
	}

	/// <summary>
	/// Predicate used by getValidatedUserProperties. test delegates to IsUserPropertyVisible, and
	/// the combinators forward to the interface defaults as in ValidatedPropertyFilter.
	/// </summary>
	private sealed class UserPropertyFilter : Predicate {
		internal UserPropertyFilter() {
		}
		public bool test(object s) {
			return InputPlausibilityPropertyProvider.IsUserPropertyVisible((PropertyItem) s);
		}
		public Predicate @and(Predicate s) {
			return Predicate.__DefaultMethods.and(this, s);
		}
		public Predicate negate() {
			return Predicate.__DefaultMethods.negate(this);
		}
		public Predicate @or(Predicate s) {
			return Predicate.__DefaultMethods.or(this, s);
		}
	}
}

}
