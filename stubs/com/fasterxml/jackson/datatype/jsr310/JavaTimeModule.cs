// Stand-in for the Jackson java.time (JSR-310) datatype module, our own code on .NET.
using com.fasterxml.jackson.databind;

namespace com.fasterxml.jackson.datatype.jsr310 {
    public partial class JavaTimeModule : Module { internal override void setupModule(ObjectMapper m) => m.javaTime = true; }
}
