// Stand-in for the ikvm.lang package (IKVM runtime): only the namespace, which src imports and uses nothing from; our own code.
#pragma warning disable

namespace ikvm.lang {
}
