// Stand-in for the Jackson JDK8 datatype module, our own code on .NET.
using com.fasterxml.jackson.databind;

namespace com.fasterxml.jackson.datatype.jdk8 {
    public partial class Jdk8Module : Module { internal override void setupModule(ObjectMapper m) => m.jdk8 = true; }
}
