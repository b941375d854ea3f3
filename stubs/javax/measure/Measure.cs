// Stand-in for javax.measure (units of measurement API): Quantity, Unit, UnitConverter and the quantity kinds; our own code.
#pragma warning disable

namespace javax.measure {
    public partial interface Quantity {
        java.lang.Number getValue();
        Unit getUnit();
        Quantity to(Unit unit);
    }
    public partial interface Unit {
        string getSymbol();
        UnitConverter getConverterTo(Unit that);
    }
    public partial interface UnitConverter { double convert(double value); }
    public partial class UnconvertibleException : global::System.Exception { public UnconvertibleException(string message) : base(message) { } }
}
namespace javax.measure.format {
    public partial class ParserException : global::System.Exception { public ParserException(string message) : base(message) { } }
}

namespace javax.measure.quantity {
    public partial interface Length : Quantity { }
    public partial interface Speed : Quantity { }
}
