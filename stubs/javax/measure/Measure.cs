// Stand-in for javax.measure (units of measurement API): Quantity, Unit, UnitConverter, UnconvertibleException; our own code.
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
