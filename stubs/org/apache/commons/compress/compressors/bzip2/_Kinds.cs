// Stand-in for the org.apache.commons.compress.compressors.bzip2 package (a Java library as IKVM shows it): the kinds of its types, our own code.
#pragma warning disable

namespace org.apache.commons.compress.compressors.bzip2 {
    public partial class BZip2CompressorInputStream { }
    public partial class BZip2CompressorOutputStream { }
}
