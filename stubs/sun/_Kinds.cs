// Stand-in for the sun package (Java class library): only the namespace, which src names in an alias and uses nothing from; our own code.
#pragma warning disable

namespace sun {
}
