// Stand-in for java.util members the java.lang part calls (placeholders until the java.util part arrives), our own code on .NET.
// needs: java.util part, java.util.function part
#pragma warning disable

namespace java.util {
    public partial interface Iterator {
        bool hasNext();
        object next();
    }
}

namespace java.util.function {
    public partial interface Consumer {
        void accept(object o);
    }
}
