/*
 * Provides a concrete load depot that adds nothing to the base behaviour except naming its type,
 * making empty copies with the same depot id, and rendering itself as text. Jackson builds
 * instances from the depotId property.
 */
namespace com.draravan.jopt.member.unit.pnd.depot.node.simple
{
	
	
	[global::com.fasterxml.jackson.annotation.JsonTypeName(value = "SimpleNodeDepot")]
	[global::IKVM.Attributes.SourceFile(null)]
	public class SimpleNodeDepot : global::com.draravan.jopt.member.unit.pnd.depot.node.NodeDepotBase
	{
		/// <summary>
		/// getTypeName returns this value and toString shows it; it equals the JsonTypeName
		/// annotation value.
		/// </summary>
		public const string TYPE_NAME = "SimpleNodeDepot";
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::com.fasterxml.jackson.annotation.JsonCreator]
		public SimpleNodeDepot([global::com.fasterxml.jackson.annotation.JsonProperty(value = "depotId")] string str) : base(str)
		{
			
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot createEmptyCopy()
		{
			return new global::com.draravan.jopt.member.unit.pnd.depot.node.simple.SimpleNodeDepot(getDepotId());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			global::com.draravan.jopt.member.unit.pnd.depot.node.simple.SimpleNodeDepot simpleNodeDepot = this;
			global::java.lang.StringBuilder stringBuilder;
			(stringBuilder = new global::java.lang.StringBuilder()).append((object)new global::java.lang.StringBuilder().append((object)"Id: ").append((object)((global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot)simpleNodeDepot).getDepotId()).toString());
			stringBuilder.append((object)new global::java.lang.StringBuilder().append((object)" / Type: ").append((object)((global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot)simpleNodeDepot).getTypeName()).toString());
			global::java.util.List l = ((global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot)simpleNodeDepot).getItems();
			stringBuilder.append((object)new global::java.lang.StringBuilder().append((object)" / Loads: ").append((object)l).toString());
			return stringBuilder.toString();
		}
		
		public override string getTypeName()
		{
			return TYPE_NAME;
		}
	}
}
