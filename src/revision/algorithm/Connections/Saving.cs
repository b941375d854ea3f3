/*
 * Represents a comparable saving between a first and a second optimization element. It carries a
 * raw value, a separately set adjusted value, a rank, used and valid flags, and a link to another
 * Saving.
 */
#nullable enable
namespace com.draravan.jopt.revision.algorithm.Connections
{
	[global::IKVM.Attributes.Signature("Ljava/lang/Object;Ljava/lang/Comparable<Lcom/draravan/jopt/revision/algorithm/a/a/c/c;>;")]
	[global::IKVM.Attributes.SourceFile("")]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"java.lang.Comparable"
	})]
	public interface Saving : global::java.lang.Comparable
	{
		double GetValue();

		// Points this Saving at another Saving, which GetLinked returns.
		void SetLinked(global::com.draravan.jopt.revision.algorithm.Connections.Saving s);

		global::com.draravan.jopt.member.unit.IOptimizationElement GetFirst();

		global::com.draravan.jopt.member.unit.IOptimizationElement GetSecond();

		global::com.draravan.jopt.revision.algorithm.Connections.Saving GetLinked();

		void SetValue(double d);

		double GetAdjustedValue();

		void SetFirst(global::com.draravan.jopt.member.unit.IOptimizationElement ioe);

		void SetSecond(global::com.draravan.jopt.member.unit.IOptimizationElement ioe);

		void Compute();

		int GetRank();

		void Clear();

		bool IsUsed();

		void SetUsed(bool b);

		bool IsValid();

		void SetValid(bool b);

		void SetAdjustedValue(double d);
	}
}
