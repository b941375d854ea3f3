// Stand-in for javax.measure.quantity (units of measurement API): the quantity kinds the code names; our own code.
#pragma warning disable

namespace javax.measure.quantity {
    public partial interface Length : Quantity { }
    public partial interface Speed : Quantity { }
}
