/*
 * Declares a predicate on LocalDateTime values, together with the Jackson polymorphic type mapping
 * for its implementations. MatchesDate answers whether a date-time matches. equals and hashCode
 * are default methods that forward to .NET Equals and GetHashCode, so calls through the Java-style
 * names give the .NET result.
 */
using com.fasterxml.jackson.annotation;
using ikvm.@internal;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Signature = IKVM.Attributes.SignatureAttribute;
using SourceFile = IKVM.Attributes.SourceFileAttribute;

namespace com.draravan.jopt.member.unit.nodeedge.TimeIndexing
{
    // Jackson writes the concrete type's registered name into a property called "_" and reads it
    // back to choose the class. Nine names are registered: Any, Day, DayMonth, DayMonthYear and
    // WeekDay, plus Range.Day, Range.DayMonth, Range.DayMonthYear and Range.WeekDay. JSON with any
    // other name in "_" has no registered type to map to.
    [SourceFile(default)]
    [JsonTypeInfo(JsonTypeInfo.Id.__Enum.NAME, include = JsonTypeInfo.As.__Enum.PROPERTY, property = "_")]
    [JsonSubTypes(new object[]
    {
        (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes;",
        "value", new object[]
        {
            (byte)91,
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/nodeedge/TimeIndexing/a, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Any" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/nodeedge/TimeIndexing/TimeWindow2+a, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Day" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/nodeedge/TimeIndexing/TimeWindow2+b, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "DayMonth" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/nodeedge/TimeIndexing/TimeWindow2+c, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "DayMonthYear" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/nodeedge/TimeIndexing/TimeWindow2+d, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "WeekDay" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/nodeedge/TimeIndexing/TimeIndexer+a, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Range.Day" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/nodeedge/TimeIndexing/TimeIndexer+b, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Range.DayMonth" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/nodeedge/TimeIndexing/TimeIndexer+c, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Range.DayMonthYear" },
            new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonSubTypes$Type;", "value", new object[] { (byte)99, "Lcom/draravan/jopt/member/unit/nodeedge/TimeIndexing/TimeIndexer+d, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" }, "name", "Range.WeekDay" }
        }
    })]
    public interface IDateMatcher
    {
        // The argument is a full LocalDateTime, so an implementation can see the time of day as
        // well as the date.
        bool MatchesDate(java.time.LocalDateTime ldt);

        // These default bodies forward to Equals and GetHashCode. An implementer that overrides
        // those two gets a matching equals and hashCode without further code. Hash-based
        // collections rely on the two agreeing.
        bool equals(object obj) => Equals(obj);

        int hashCode() => GetHashCode();
    }
}
