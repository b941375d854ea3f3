/*
 * Colour tags for nodes and per-colour usage caps. NodeColor pairs a numeric code with a text ID
 * and can be serialized. NodeColorLimit wraps a colour with a maximum usage share; it treats
 * inputs above 1.0 as percentages and divides them by 100, logging a warning. NodeColors creates
 * four shared colours with codes 0 to 3 once in its static constructor and exposes the DEFAULT one
 * through the Default property.
 */
#pragma warning disable 108
namespace com.draravan.jopt.member.unit.color
{
	[global::IKVM.Attributes.SourceFileAttribute("NodeColor.java")]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.draravan.jopt.member.unit.color.INodeColor"})]
	[global::System.Serializable]
	public class NodeColor : global::java.lang.Object, com.draravan.jopt.member.unit.color.INodeColor, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		private const long serialVersionUID = -2789631080887764320L;
		// Numeric code read back through getNodeColorCode and, through NodeColorLimit,
		// GetColorCode.
		private int colorCode;
		// Text ID used as the string form of a NodeColorLimit and in its scaling warning.
		private string colorId;

		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static implicit operator global::java.io.Serializable(com.draravan.jopt.member.unit.color.NodeColor o)
		{
			return global::java.io.Serializable.Cast(o);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public NodeColor(int i, string str) : base()
		{
#line 21
			colorCode = i;
#line 22
			colorId = str;
		}

		public virtual int getNodeColorCode()
		{
			return colorCode;
		}

		public virtual string getNodeColorId()
		{
			return colorId;
		}

		[global::System.Security.SecurityCritical]
		[global::IKVM.Attributes.HideFromJavaAttribute()]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			// Writes the code and ID through the runtime's serialization helper. The protected
			// constructor below restores them the same way.
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}

		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			GetObjectData(info, context);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		protected NodeColor(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base()
		{
			global::ikvm.@internal.Serialization.readObject(this, info);
		}
	}

	public class NodeColorLimit : global::java.lang.Object
	{
		/// <summary>
		/// The colour that both the code getter and toString delegate to.
		/// </summary>
		private com.draravan.jopt.member.unit.color.INodeColor color;
		/// <summary>
		/// Stored as a fraction after the constructor's scaling, so values passed as percentages
		/// end up in the same range as fractions.
		/// </summary>
		private double maxUsage;
		/// <summary>
		/// Shared by all instances; it is used only to warn when a passed value is rescaled.
		/// </summary>
		private static global::org.apache.logging.log4j.Logger logger;

		static NodeColorLimit()
		{
			logger = global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<com.draravan.jopt.member.unit.color.NodeColorLimit>.Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetColorCode()
		{
			return color.getNodeColorCode();
		}

		public virtual double GetMaxUsage()
		{
			return maxUsage;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return color.getNodeColorId();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public NodeColorLimit(com.draravan.jopt.member.unit.color.INodeColor inc, double d) : base()
		{
#line 35
			color = inc;
			// For example, 80 becomes 0.8 and 1.5 becomes 0.015, while exactly 1.0 is not above
			// the limit and is kept.
			if ((double)d > 1.0)
			{
				// The colour's ID is read here, so the colour is dereferenced during construction
				// only on this branch.
				logger.warn(new java.lang.StringBuilder().append("Defined max usage value [").append((double)d).append("] of [").append(inc.getNodeColorId()).append("] is bigger than 1.0. It is assumed that value was given % therfore original value is d" +
"ived by 100.0. New value: ").append((double)d / 100.0).toString());

				maxUsage = ((double)d / 100.0);
				return;
			}
			// Values up to and including 1.0 are stored unchanged, with no lower bound, so zero
			// and negative values pass through as given.
			maxUsage = (double)d;
		}

		public com.draravan.jopt.member.unit.color.INodeColor GetNodeColor()
		{
			return color;
		}

		private void setMaxUsage(double d)
		{
			maxUsage = (double)d;
		}
	}

	public sealed class NodeColors : global::java.lang.Object
	{
		internal static com.draravan.jopt.member.unit.color.INodeColor DefaultColor;
		private static com.draravan.jopt.member.unit.color.INodeColor contractorColor;
		private static com.draravan.jopt.member.unit.color.INodeColor preventiveColor;
		private static com.draravan.jopt.member.unit.color.INodeColor breakfixColor;

		static NodeColors()
		{
			// These instances are created once and shared, so every caller of Default gets the
			// same object, with code 0 and ID "DEFAULT".
			DefaultColor = new com.draravan.jopt.member.unit.color.NodeColor(0, "DEFAULT");
			contractorColor = new com.draravan.jopt.member.unit.color.NodeColor(1, "CONTRACTOR");
			preventiveColor = new com.draravan.jopt.member.unit.color.NodeColor(2, "PREVENTIVE");
			breakfixColor = new com.draravan.jopt.member.unit.color.NodeColor(3, "BREAKFIX");
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private NodeColors() : base()
		{
		}

		public static com.draravan.jopt.member.unit.color.INodeColor Default
		{
			[global::IKVM.Attributes.HideFromJavaAttribute()]
			get
			{
				return DefaultColor;
			}
		}
	}

}
