/*
 * Declares an item with an id, a type name and an integer search index. JsonIgnore on the type
 * name and search index getters keeps both out of JSON, while getId stays serializable.
 */
using com.fasterxml.jackson.annotation;
using ikvm.@internal;
using System.Runtime.CompilerServices;
using Signature = IKVM.Attributes.SignatureAttribute;
using SourceFile = IKVM.Attributes.SourceFileAttribute;

namespace com.draravan.jopt.member.unit.pnd
{
    [SourceFile(default)]
    public interface IPNDItem
    {
        string getId();

        [JsonIgnore]
        string getTypeName();

        void setSearchIndex(int i);

        [JsonIgnore]
        int getSearchIndex();
    }
}
