// Stand-in for the Jackson parameter-names module, our own code on .NET.
using com.fasterxml.jackson.databind;

namespace com.fasterxml.jackson.module.paramnames {
    public partial class ParameterNamesModule : Module { internal override void setupModule(ObjectMapper m) => m.parameterNames = true; }
}
