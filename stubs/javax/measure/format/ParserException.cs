// Stand-in for javax.measure.format (units of measurement API): ParserException; our own code.
#pragma warning disable

namespace javax.measure.format {
    public partial class ParserException : global::System.Exception { public ParserException(string message) : base(message) { } }
}
