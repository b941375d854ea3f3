/*
 * Holds the definition of one configuration property and checks raw input against it. A misspelled
 * key is scored against the property's accepted keys by case-insensitive edit distance. A raw
 * value is parsed or snapped to the nearest allowed value, then pulled into a numeric range and
 * compared with related properties. The add methods describe the property; calculateBestMatch and
 * checkDataValue write the validated value and flags; checkUsesableRange and
 * checkPropertyRelations then read that validated value, so it must be set first. RelationInfo is
 * a plain holder for a named relation, and LicenseInfo formats abstract license fields as a text
 * banner or JSON.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.config.convert.ConfigMapping;
using com.draravan.jopt.config.serialize;
using com.draravan.jopt.framework.Checks;
using com.draravan.jopt.framework.inputplausibility.properties.validation;
using com.google.common.collect;
using ikvm.@internal;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;

namespace com.draravan.jopt.framework.inputplausibility.properties.validation
{
	/// <summary>
	/// Fields fall into two groups. Definition data is set once by the add methods. Per-check
	/// results (validated value, edit distance, flags) are overwritten by calculateBestMatch,
	/// checkDataValue, checkUsesableRange and ValidateRelation. reset clears only the key-matching
	/// results.
	/// </summary>
	[SourceFile(null)]
	public class PropertyItem : Object, Cloneable.__Interface
	{
		/// <summary>
		/// Category codes are stored through setCategoryIdent; 0 is the value both constructors
		/// start with.
		/// </summary>
		public const int CATEGORY_MISC = 0;

		public const int CATEGORY_SYSTEM = 1;

		public const int CATEGORY_OPTIMIZATION_GENERAL_SETUP = 2;

		public const int CATEGORY_OPTIMIZATION_CONSTRUCTION = 3;

		public const int CATEGORY_OPTIMIZATION_PRE_OPTIMIZATION_SETUP = 4;

		public const int CATEGORY_OPTIMIZATION_GENETIC_SETUP = 5;

		public const int CATEGORY_OPTIMIZATION_2OPT = 6;

		public const int CATEGORY_OPTIMIZATION_WEIGHTS = 7;

		public const int CATEGORY_OPTIMIZATION_AUTOFILTER = 8;

		public const int CATEGORY_OPTIMIZATION_CO_SETUP = 9;

		public const int CATEGORY_OPTIMIZATION_DEPRECATED = 10;

		/// <summary>
		/// This is the canonical name from the two-argument constructor and stays null after the
		/// parameterless one. addKey maps every key to the value it holds at that moment, and
		/// ValidateRelation records values under it.
		/// </summary>
		private string validatedPropName;

		private string validatedPropertyValue;

		/// <summary>
		/// The raw key last passed to calculateBestMatch.
		/// </summary>
		private string unvalidatedPropname;

		/// <summary>
		/// The raw value last passed to checkDataValue, but only when value checking is enabled.
		/// </summary>
		private string unvalidatedPropertyValue;

		/// <summary>
		/// Compared case-insensitively with "int", "double", "String" and "boolean". Any other
		/// value makes checkDataValue set the wrong-type flag.
		/// </summary>
		private string expectedValueType;

		[Signature("Ljava/util/ArrayList<Ljava/lang/String;>;")]
		private ArrayList allowedValues;

		private bool isAllowedValuesSet;

		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/config/convert/a/b;>;")]
		private Map relatedPropsMap;

		private bool hasRelatedProps;

		private bool isRelationErrorSet;

		private string doubleIdent;

		private string booleanIdent;

		/// <summary>
		/// parseFlag treats only this text, in any case, as false; every other string counts as
		/// true.
		/// </summary>
		private const string FALSE_TAG = "FALSE";

		[Signature("Ljava/util/HashMap<Ljava/lang/String;Ljava/lang/String;>;")]
		private HashMap propNameMap;

		private string propDescription;

		private bool isPropDescriptionSet;

		/// <summary>
		/// The smallest distance found so far between the raw key and any accepted key.
		/// int.MaxValue means nothing has been scored yet, and reset restores it.
		/// </summary>
		private int minEditDistanceObject;

		private bool isExactMatchPropname;

		private bool isWrongValueType;

		private bool isRangeProblemToBig;

		private bool isRangeProblemToSmall;

		private bool hasIntRange;

		private int intMin;

		private int intMax;

		private bool hasDoubleRange;

		private double doubleMin;

		private double doubleMax;

		/// <summary>
		/// Used as the fallback when a raw value can't be parsed or matched. It is also the other
		/// side's value in a relation when that item is found only in the second map.
		/// </summary>
		private string defaultValue;

		/// <summary>
		/// Printed by toString. It is seeded from the default in the two-argument constructor and
		/// afterwards changes only through setActualValue, never through checkDataValue.
		/// </summary>
		private string actualValue;

		private bool isHiddenProperty;

		private int categoryIdent;

		/// <summary>
		/// When false, checkDataValue takes the raw value unchanged.
		/// </summary>
		private bool allowCheckingDataValues;

		/// <summary>
		/// Together with shortestKey, tracks the shortest key passed to addKey, which toString
		/// prints.
		/// </summary>
		internal bool isFirstKeyAdd;

		internal string shortestKey;

		/// <summary>
		/// An optional lookup from property name to a current value, read by getSyncedValue.
		/// </summary>
		[Signature("Ljava/util/function/Function<Ljava/lang/String;Ljava/lang/String;>;")]
		private Function getterFunction;

		/// <summary>
		/// Returns empty when no getter is registered. Otherwise it applies the getter to the
		/// canonical name, so a null result also yields empty.
		/// </summary>
		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getSyncedValue()
		{
			if (getterFunction == null)
			{
				return Optional.empty();
			}
			return Optional.ofNullable(getterFunction.apply(getValidatedPropertyName()));
		}

		public virtual string getValidatedPropName()
		{
			return validatedPropName;
		}

		public virtual string getValidatedPropertyName()
		{
			return validatedPropName;
		}

		public virtual string getValidatedPropertyValue()
		{
			return validatedPropertyValue;
		}

		/// <summary>
		/// Creates empty collections and cleared flags; the name, default value and expected type
		/// stay null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PropertyItem()
		{
			allowedValues = new ArrayList();
			isAllowedValuesSet = false;
			relatedPropsMap = new HashMap();
			hasRelatedProps = false;
			isRelationErrorSet = false;
			doubleIdent = "double";
			booleanIdent = "boolean";
			propNameMap = new HashMap();
			isPropDescriptionSet = false;
			minEditDistanceObject = int.MaxValue;
			isExactMatchPropname = false;
			isWrongValueType = false;
			isRangeProblemToBig = false;
			isRangeProblemToSmall = false;
			hasIntRange = false;
			hasDoubleRange = false;
			actualValue = "";
			isHiddenProperty = false;
			categoryIdent = 0;
			allowCheckingDataValues = true;
			isFirstKeyAdd = true;
			shortestKey = "";
		}

		/// <summary>
		/// Same initial state as the parameterless constructor plus name and default. The default
		/// also becomes the actual value, so toString shows it until setActualValue changes it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PropertyItem(string str1, string str2)
		{
			allowedValues = new ArrayList();
			isAllowedValuesSet = false;
			relatedPropsMap = new HashMap();
			hasRelatedProps = false;
			isRelationErrorSet = false;
			doubleIdent = "double";
			booleanIdent = "boolean";
			propNameMap = new HashMap();
			isPropDescriptionSet = false;
			minEditDistanceObject = int.MaxValue;
			isExactMatchPropname = false;
			isWrongValueType = false;
			isRangeProblemToBig = false;
			isRangeProblemToSmall = false;
			hasIntRange = false;
			hasDoubleRange = false;
			actualValue = "";
			isHiddenProperty = false;
			categoryIdent = 0;
			allowCheckingDataValues = true;
			isFirstKeyAdd = true;
			shortestKey = "";
			validatedPropName = str1;
			defaultValue = str2;
			setActualValue(defaultValue);
		}

		/// <summary>
		/// No duplicate check. checkDataValue scans this list in insertion order, so when two
		/// entries are equally close the earlier one wins.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addAllowedValues(string str)
		{
			setHasAllowedValues(true);
			allowedValues.add(str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addDescription(string str)
		{
			setHasPropDescription(true);
			setPropDescription(str);
		}

		public virtual void addExpectedValueDataType(string str)
		{
			expectedValueType = str;
		}

		/// <summary>
		/// Registers another accepted spelling. Example: adding "maxIter", then "mi", then "xy"
		/// leaves shortestKey as "mi", because "xy" is not strictly shorter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addKey(string str)
		{
			if (isFirstKeyAdd)
			{
				isFirstKeyAdd = false;
				shortestKey = str;
			}
			else if (String.instancehelper_length(shortestKey) > String.instancehelper_length(str))
			{
				shortestKey = str;
			}
			propNameMap.put(str, validatedPropName);
		}

		/// <summary>
		/// Min comes first and max second, with no order check. A double range is consulted only
		/// when no int range is set, because checkUsesableRange tests the int range first.
		/// </summary>
		public virtual void addRangeDouble(double d1, double d2)
		{
			hasDoubleRange = true;
			doubleMin = d1;
			doubleMax = d2;
		}

		public virtual void addRangeInt(int i1, int i2)
		{
			hasIntRange = true;
			intMin = i1;
			intMax = i2;
		}

		/// <summary>
		/// The map is keyed by the related name, so a second relation to the same name replaces the
		/// first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addRelatedProp(string str1, string str2, double d)
		{
			getRelatedPropsMap().put(str1, new ConfigConverter(str1, str2, d));
			hasRelatedProps = true;
		}

		/// <summary>
		/// Keeps the lowest distance over all keys and stops at the first exact match. The stored
		/// value is never raised, so calling this again without reset keeps the earlier minimum.
		/// Example: keys "popsize" and "pop" with input "popsiz" give 1 and 3, leaving 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void calculateBestMatch(string str)
		{
			setUnvalidatedPropname(str);
			Iterator iterator = propNameMap.entrySet().iterator();
			while (iterator.hasNext())
			{
				string key = (string)((Map.Entry)iterator.next()).getKey();
				int distance = minEditDistance(key, str);
				if (distance == 0)
				{
					setHasExactMatchPropname(true);
					setMinEditDistanceOfItem(distance);
					break;
				}
				if (distance < getMinEditDistanceOfItem())
				{
					setMinEditDistanceOfItem(distance);
				}
			}
		}

		/// <summary>
		/// Sets the validated value from the raw text according to expectedValueType and sets or
		/// clears the wrong-type flag along the way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void checkDataValue(string str)
		{
			if (allowCheckingDataValues)
			{
				setUnvalidatedPropertyValue(str);
				if (String.instancehelper_equalsIgnoreCase(expectedValueType, "int"))
				{
					try
					{
						// Parsing and reprinting normalise the text, so "+007" becomes "7".
						// Unparsable text falls back to the default and sets the flag.
						int parsed = java.lang.Integer.parseInt(str);
						setValidatedPropertyValue(java.lang.Integer.toString(parsed));
					}
					catch (Exception)
					{
						setHasWrongValueType(true);
						setValidatedPropertyValue(defaultValue);
					}
					return;
				}
				if (String.instancehelper_equalsIgnoreCase(expectedValueType, doubleIdent))
				{
					try
					{
						// Double.toString reprints the number, so "3" becomes "3.0".
						double value = java.lang.Double.parseDouble(str);
						setValidatedPropertyValue(java.lang.Double.toString(value));
					}
					catch (Exception)
					{
						setHasWrongValueType(true);
						setValidatedPropertyValue(defaultValue);
					}
					return;
				}
				if (String.instancehelper_equalsIgnoreCase(expectedValueType, "String") || String.instancehelper_equalsIgnoreCase(expectedValueType, booleanIdent))
				{
					// The flag starts set and is cleared only on an exact case-insensitive match
					// with an allowed value. Otherwise the nearest allowed value is taken.
					setHasWrongValueType(true);
					if (!allowedValues.isEmpty())
					{
						int bestDistance = int.MaxValue;
						string bestMatch = "";
						Iterator iterator = allowedValues.iterator();
						while (iterator.hasNext())
						{
							string candidate = (string)iterator.next();
							int distance;
							// The strict less-than keeps the first of equally close candidates.
							// Example: allowed values "TRUE" and "FALSE" with input "tru" give
							// distances 1 and 5, so "TRUE" is chosen and the flag stays set.
							if ((distance = minEditDistance(candidate, str)) < bestDistance)
							{
								bestDistance = distance;
								bestMatch = candidate;
								if (bestDistance == 0)
								{
									setValidatedPropertyValue(bestMatch);
									setHasWrongValueType(false);
									break;
								}
							}
						}
						// For boolean types, digit-like input can override the nearest word.
						// Example: input "0" with allowed "TRUE" and "FALSE" has best distance 4
						// (to "TRUE"), 0 to "0" and 1 to "1", so FALSE is stored and the flag
						// stays set.
						if (String.instancehelper_equalsIgnoreCase(expectedValueType, booleanIdent))
						{
							if (bestDistance > minEditDistance("0", str) && minEditDistance("0", str) < minEditDistance("1", str))
							{
								bestMatch = FALSE_TAG;
							}
							else if (bestDistance > minEditDistance("1", str) && minEditDistance("1", str) < minEditDistance("0", str))
							{
								bestMatch = "TRUE";
							}
						}
						setValidatedPropertyValue(bestMatch);
						return;
					}
					// With no allowed values the default is used and the flag stays set.
					setValidatedPropertyValue(defaultValue);
				}
				else
				{
					// For an unknown type only the flag is set; the validated value keeps what it
					// held before.
					setHasWrongValueType(true);
				}
			}
			else
			{
				// With checking disabled the raw value is taken as-is, the flag is cleared, and
				// the unvalidated value is not recorded.
				setHasWrongValueType(false);
				setValidatedPropertyValue(str);
			}
		}

		/// <summary>
		/// Each related name is looked up in m1 first, then in m2. A hit in m1 compares against
		/// that item's validated value, a hit in m2 against its default, and names found in neither
		/// map are skipped.
		/// </summary>
		[Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/framework/inputplausibility/properties/validation/PropertyItem;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void checkPropertyRelations(Map m1, Map m2)
		{
			if (hasRelatedProps)
			{
				Iterator iterator = getRelatedPropsMap().entrySet().iterator();
				while (iterator.hasNext())
				{
					Map.Entry entry;
					string key = (string)(entry = (Map.Entry)iterator.next()).getKey();
					if (m1.containsKey(key))
					{
						PropertyItem pi = (PropertyItem)m1.get(key);
						ConfigConverter relation = (ConfigConverter)entry.getValue();
						ValidateRelation(relation, pi, true);
					}
					else if (m2.containsKey(key))
					{
						PropertyItem pi2 = (PropertyItem)m2.get(key);
						ConfigConverter relation = (ConfigConverter)entry.getValue();
						ValidateRelation(relation, pi2, false);
					}
				}
			}
		}

		/// <summary>
		/// The validated value must parse as a number of the range's type. The literal
		/// "Integer.MAX_VALUE" is accepted in the int case and read as int.MaxValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void checkUsesableRange()
		{
			if (hasIntRange)
			{
				int num;
				if (String.instancehelper_equals(getValidatedPropertyValue(), "Integer.MAX_VALUE"))
				{
					num = int.MaxValue;
				}
				else
				{
					num = java.lang.Integer.parseInt(getValidatedPropertyValue());
				}
				// Example: with range 1..100, the value "0" becomes "1" and the too-small flag is
				// set.
				if (num > intMax || num < intMin)
				{
					if (num < intMin)
					{
						setHasRangeProblemToSmall(true);
						setValidatedPropertyValue(String.valueOf(num = intMin));
					}
				}
				return;
			}
			// Example: with range 0.0..1.0, "1.5" becomes "1.0" and the too-big flag is set. A
			// value below the minimum is raised first, and the maximum test then uses the raised
			// number.
			if (hasDoubleRange)
			{
				double d = java.lang.Double.parseDouble(getValidatedPropertyValue());
				double doubleVal = d;
				if (!(d <= doubleMax) || !(doubleVal >= doubleMin))
				{
					if (doubleVal < doubleMin)
					{
						setHasRangeProblemToSmall(true);
						setValidatedPropertyValue(String.valueOf(doubleVal = doubleMin));
					}
					if (doubleVal > doubleMax)
					{
						setHasRangeProblemToBig(true);
						setValidatedPropertyValue(String.valueOf(doubleVal = doubleMax));
					}
				}
			}
		}

		/// <summary>
		/// Delegates to Object.clone, which gives a shallow copy: the clone shares the
		/// allowed-values list, key map and relation map with this item.
		/// </summary>
		[Throws(new string[]
		{
			"java.lang.CloneNotSupportedException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object copy()
		{
			return clone();
		}

		/// <summary>
		/// Nothing in this class turns checking back on.
		/// </summary>
		public virtual void disableCheckDataValue()
		{
			allowCheckingDataValues = false;
		}

		public virtual string getActualValue()
		{
			return actualValue;
		}

		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual List getAllowedValues()
		{
			return allowedValues;
		}

		public virtual int getCategoryIdent()
		{
			return categoryIdent;
		}

		public virtual string getDefaultValue()
		{
			return defaultValue;
		}

		public virtual int getMinEditDistanceOfItem()
		{
			return minEditDistanceObject;
		}

		public virtual string getPropDescription()
		{
			return propDescription;
		}

		/// <summary>
		/// Returns the live map. addRelatedProp writes through this getter, so a map installed by
		/// setRelatedPropsMap receives later additions.
		/// </summary>
		[Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/config/convert/a/b;>;")]
		public virtual Map getRelatedPropsMap()
		{
			return relatedPropsMap;
		}

		public virtual string getUnvalidatedPropertyValue()
		{
			return unvalidatedPropertyValue;
		}

		public virtual string getUnvalidatedPropname()
		{
			return unvalidatedPropname;
		}

		public virtual bool hasAllowedValues()
		{
			return isAllowedValuesSet;
		}

		public virtual bool hasAtLeastOneRelationError()
		{
			return isRelationErrorSet;
		}

		public virtual bool hasExactMatchPropname()
		{
			return isExactMatchPropname;
		}

		public virtual bool hasPropDescription()
		{
			return isPropDescriptionSet;
		}

		public virtual bool hasRangeProblemToBig()
		{
			return isRangeProblemToBig;
		}

		public virtual bool hasRangeProblemToSmall()
		{
			return isRangeProblemToSmall;
		}

		public virtual bool hasWrongValueType()
		{
			return isWrongValueType;
		}

		/// <summary>
		/// Clears only the key-matching results so calculateBestMatch can start over. Value, range
		/// and relation flags keep their state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void reset()
		{
			setMinEditDistanceOfItem(int.MaxValue);
			setHasExactMatchPropname(false);
		}

		public virtual void setActualValue(string str)
		{
			actualValue = str;
		}

		public virtual void setCategoryIdent(int i)
		{
			categoryIdent = i;
		}

		public virtual void setHidden(bool b)
		{
			int num = (b ? 1 : 0);
			isHiddenProperty = num != 0;
		}

		public virtual void setValidatedPropertyValue(string str)
		{
			validatedPropertyValue = str;
		}

		/// <summary>
		/// Replaces any earlier getter; passing null makes getSyncedValue return empty.
		/// </summary>
		[Signature("(Ljava/util/function/Function<Ljava/lang/String;Ljava/lang/String;>;)V")]
		public virtual void addGetterFunctionForSynchedStringValue(Function f)
		{
			getterFunction = f;
		}

		/// <summary>
		/// The other value is first stored in the relation's property map under this item's
		/// canonical name. On a violation the relation is enabled and this item's error flag is
		/// set. The flag is never cleared here, so it accumulates across relations.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void ValidateRelation(ConfigConverter relation, PropertyItem pi, bool useValidatedValue)
		{
			string relationType = relation.GetId();
			double factor = relation.GetWeight();
			bool isNumeric = String.instancehelper_equalsIgnoreCase(expectedValueType, "int") || String.instancehelper_equalsIgnoreCase(expectedValueType, doubleIdent);
			bool otherIsNumeric = String.instancehelper_equalsIgnoreCase(pi.expectedValueType, "int") || String.instancehelper_equalsIgnoreCase(pi.expectedValueType, doubleIdent);
			bool isBoolean = String.instancehelper_equalsIgnoreCase(expectedValueType, booleanIdent);
			bool otherIsBoolean = String.instancehelper_equalsIgnoreCase(pi.expectedValueType, booleanIdent);
			string otherValue;
			if (useValidatedValue)
			{
				otherValue = pi.getValidatedPropertyValue();
				relation.GetProperties().put(validatedPropName, pi.getValidatedPropertyValue());
			}
			else
			{
				otherValue = pi.defaultValue;
				relation.GetProperties().put(validatedPropName, pi.defaultValue);
			}
			// "inverse" and "same" apply only when both items are boolean-typed; values are read
			// through parseFlag.
			if (String.instancehelper_equalsIgnoreCase(relationType, "inverse") && isBoolean && otherIsBoolean)
			{
				if (parseFlag(otherValue) == parseFlag(getValidatedPropertyValue()))
				{
					markRelationError(relation);
				}
			}
			else if (String.instancehelper_equalsIgnoreCase(relationType, "same") && isBoolean && otherIsBoolean)
			{
				if (parseFlag(otherValue) != parseFlag(getValidatedPropertyValue()))
				{
					markRelationError(relation);
				}
			}
			// Numeric operators are read as other OP (this × factor). Example: SMALLER with factor
			// 0.5, this value 10 and other 6 tests 6 < 5, which fails, so the relation is marked.
			// An unknown operator leaves violated false.
			if (isNumeric && otherIsNumeric)
			{
				bool violated = false;
				if (String.instancehelper_equalsIgnoreCase(relationType, "SMALLER"))
				{
					violated = !(java.lang.Double.parseDouble(otherValue) < java.lang.Double.parseDouble(getValidatedPropertyValue()) * factor);
				}
				else if (String.instancehelper_equalsIgnoreCase(relationType, "SMALLEREQUAL"))
				{
					violated = !(java.lang.Double.parseDouble(otherValue) <= java.lang.Double.parseDouble(getValidatedPropertyValue()) * factor);
				}
				else if (String.instancehelper_equalsIgnoreCase(relationType, "BIGGER"))
				{
					violated = !(java.lang.Double.parseDouble(otherValue) > java.lang.Double.parseDouble(getValidatedPropertyValue()) * factor);
				}
				else if (String.instancehelper_equalsIgnoreCase(relationType, "BIGGEREQUAL"))
				{
					violated = !(java.lang.Double.parseDouble(otherValue) >= java.lang.Double.parseDouble(getValidatedPropertyValue()) * factor);
				}
				else if (String.instancehelper_equalsIgnoreCase(relationType, "EQUAL"))
				{
					// EQUAL compares the product exactly, with no tolerance.
					violated = java.lang.Double.parseDouble(otherValue) != java.lang.Double.parseDouble(getValidatedPropertyValue()) * factor;
				}
				if (violated)
				{
					markRelationError(relation);
				}
			}
		}

		/// <summary>
		/// Example: "false" and "FALSE" give false, while "0" and "no" give true.
		/// </summary>
		private static bool parseFlag(string value)
		{
			return !String.instancehelper_equalsIgnoreCase(value, FALSE_TAG);
		}

		private void markRelationError(ConfigConverter relation)
		{
			relation.SetEnabled(true);
			setHasAtLeastOneRelationError(true);
		}

		/// <summary>
		/// Levenshtein distance after lower-casing both strings, with unit cost for replace, delete
		/// and insert. Cell [i][j] holds the distance between the first i characters of first and
		/// the first j characters of second. Example: "popsize" and "PopSiz" give 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int minEditDistance(string first, string second)
		{
			first = String.instancehelper_toLowerCase(first);
			second = String.instancehelper_toLowerCase(second);
			int firstLength = String.instancehelper_length(first);
			int secondLength = String.instancehelper_length(second);
			int[][] distances = new int[firstLength + 1][];
			for (int i = 0; i <= firstLength; i++)
			{
				distances[i] = new int[secondLength + 1];
				distances[i][0] = i;
			}
			for (int j = 0; j <= secondLength; j++)
			{
				distances[0][j] = j;
			}
			for (int i = 0; i < firstLength; i++)
			{
				int firstChar = String.instancehelper_charAt(first, i);
				for (int j = 0; j < secondLength; j++)
				{
					int secondChar = String.instancehelper_charAt(second, j);
					if (firstChar == secondChar)
					{
						distances[i + 1][j + 1] = distances[i][j];
					}
					else
					{
						int replaceCost = distances[i][j] + 1;
						int deleteCost = distances[i][j + 1] + 1;
						int insertCost = distances[i + 1][j] + 1;
						int best = ((replaceCost <= deleteCost) ? replaceCost : deleteCost);
						best = ((insertCost <= best) ? insertCost : best);
						distances[i + 1][j + 1] = best;
					}
				}
			}
			return distances[firstLength][secondLength];
		}

		public virtual void setHasAllowedValues(bool b)
		{
			int num = (b ? 1 : 0);
			isAllowedValuesSet = num != 0;
		}

		public virtual void setHasAtLeastOneRelationError(bool b)
		{
			int num = (b ? 1 : 0);
			isRelationErrorSet = num != 0;
		}

		public virtual void setHasExactMatchPropname(bool b)
		{
			int num = (b ? 1 : 0);
			isExactMatchPropname = num != 0;
		}

		public virtual void setHasPropDescription(bool b)
		{
			int num = (b ? 1 : 0);
			isPropDescriptionSet = num != 0;
		}

		public virtual void setHasRangeProblemToBig(bool b)
		{
			int num = (b ? 1 : 0);
			isRangeProblemToBig = num != 0;
		}

		public virtual void setHasRangeProblemToSmall(bool b)
		{
			int num = (b ? 1 : 0);
			isRangeProblemToSmall = num != 0;
		}

		public virtual void setHasWrongValueType(bool b)
		{
			int num = (b ? 1 : 0);
			isWrongValueType = num != 0;
		}

		public virtual void setMinEditDistanceOfItem(int i)
		{
			minEditDistanceObject = i;
		}

		public virtual void setPropDescription(string str)
		{
			propDescription = str;
		}

		public virtual void setUnvalidatedPropertyValue(string str)
		{
			unvalidatedPropertyValue = str;
		}

		public virtual void setUnvalidatedPropname(string str)
		{
			unvalidatedPropname = str;
		}

		/// <summary>
		/// Prints shortestKey = "actualValue"; shortestKey stays empty until addKey runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return new StringBuilder().append(shortestKey).append(" = \"").append(actualValue).append("\"")
				.toString();
		}

		public virtual bool isHidden()
		{
			return isHiddenProperty;
		}

		public virtual string getDefaultKey()
		{
			return validatedPropName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getDescription()
		{
			if (hasPropDescription())
			{
				return getPropDescription();
			}
			return "No description available";
		}

		/// <summary>
		/// Same replacement rule as the three-argument overload; only the extra argument passed to
		/// the relation differs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addRelatedProp(string str1, string str2, double d, string str3)
		{
			getRelatedPropsMap().put(str1, new ConfigConverter(str1, str2, d, str3));
			hasRelatedProps = true;
		}

		/// <summary>
		/// Swaps in the map without touching hasRelatedProps, so checkPropertyRelations skips it
		/// until addRelatedProp has run at least once.
		/// </summary>
		[Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/config/convert/a/b;>;)V")]
		public virtual void setRelatedPropsMap(Map m)
		{
			relatedPropsMap = m;
		}
	}

	/// <summary>
	/// A mutable holder for a relation: name, operator text, factor, an optional extra argument and
	/// a string-to-string map. Only the four-argument constructor marks the argument as present,
	/// which HasArgument reports.
	/// </summary>
	[SourceFile(null)]
	public sealed class RelationInfo : Object
	{
		private string name;

		private string operatorName;

		private double factor;

		private string argument;

		private bool flagged;

		/// <summary>
		/// Starts as an empty HashMap in both constructors; SetAssignments replaces it.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		private Map assignments;

		private bool argumentSet;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RelationInfo(string str1, string str2, double d)
		{
			flagged = false;
			assignments = new HashMap();
			argumentSet = false;
			name = str1;
			operatorName = str2;
			factor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RelationInfo(string str1, string str2, double d, string str3)
		{
			flagged = false;
			assignments = new HashMap();
			argumentSet = false;
			name = str1;
			operatorName = str2;
			factor = d;
			argument = str3;
			argumentSet = true;
		}

		public bool IsFlagged()
		{
			return flagged;
		}

		public void SetFlagged(bool b)
		{
			flagged = true;
		}

		[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		public Map GetAssignments()
		{
			return assignments;
		}

		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)V")]
		public void SetAssignments(Map m)
		{
			assignments = m;
		}

		public string GetOperator()
		{
			return operatorName;
		}

		public void SetOperator(string str)
		{
			operatorName = str;
		}

		public double GetFactor()
		{
			return factor;
		}

		public void SetFactor(double d)
		{
			factor = d;
		}

		public string GetName()
		{
			return name;
		}

		public void SetName(string str)
		{
			name = str;
		}

		public string GetArgument()
		{
			return argument;
		}

		public void SetArgument(string str)
		{
			argument = str;
		}

		public bool HasArgument()
		{
			return argumentSet;
		}

		public void MarkArgument(bool b)
		{
			argumentSet = true;
		}
	}
}
namespace com.draravan.jopt.framework.Checks
{
	/// <summary>
	/// Subclasses supply the license field values; this base turns them into a text banner or JSON.
	/// </summary>
	[SourceFile(null)]
	public abstract class LicenseInfo : Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LicenseInfo()
		{
		}

		/// <summary>
		/// The banner is framed by blank lines and rule lines. It calls Contact, Identifier,
		/// Description and Version once each, in that order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.append("\n");
			stringBuilder.append("\n====================================================================================");
			stringBuilder.append(new StringBuilder().append("\nLicense contact    : ").append(Contact()).toString());
			stringBuilder.append(new StringBuilder().append("\nLicense indentifier: ").append(Identifier()).toString());
			stringBuilder.append(new StringBuilder().append("\nLicense description: ").append(Description()).toString());
			stringBuilder.append(new StringBuilder().append("\nLicense version    : ").append(Version()).toString());
			stringBuilder.append("\n====================================================================================");
			stringBuilder.append("\n");
			return stringBuilder.toString();
		}

		/// <summary>
		/// Serialises this object with ConfigSerializer's shared mapper, then passes the text
		/// through Codec.ReverseReplacements. FromJson runs the matching steps in reverse order.
		/// </summary>
		[Throws(new string[]
		{
			"com.fasterxml.jackson.core.JsonProcessingException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string ToJson()
		{
			return Codec.ReverseReplacements(ConfigSerializer.GetMapper().writeValueAsString(this));
		}

		/// <summary>
		/// Applies Codec.ApplyReplacements and then parses, always into JsonLicense whatever type
		/// wrote the text. Failures surface as the declared JsonProcessingException.
		/// </summary>
		[Throws(new string[]
		{
			"com.fasterxml.jackson.core.JsonProcessingException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static JsonLicense FromJson(string str)
		{
			return (JsonLicense)ConfigSerializer.GetMapper().readValue(Codec.ApplyReplacements(str), ClassLiteral<JsonLicense>.Value);
		}

		public abstract string Version();

		public abstract string Identifier();

		public abstract string Description();

		public abstract string Contact();

		[Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/framework/b/a/h;>;")]
		public abstract ImmutableList Components();

		public abstract string Name();
	}
}
