// Stand-in for the Jackson Guava datatype module, our own code on .NET.
using com.fasterxml.jackson.databind;

namespace com.fasterxml.jackson.datatype.guava {
    public partial class GuavaModule : Module { internal override void setupModule(ObjectMapper m) => m.guava = true; }
}
