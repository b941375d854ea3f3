// Stand-in for com.fasterxml.jackson.datatype.jsr310.deser.DurationDeserializer (Jackson), our own code on .NET.
using System;
using System.Text.Json;
using com.fasterxml.jackson.core;
using com.fasterxml.jackson.databind;

namespace com.fasterxml.jackson.datatype.jsr310.deser {
    // Reads a java.time.Duration from an ISO-8601 string ("PT1M30S") or a number of seconds.
    public partial class DurationDeserializer : global::java.lang.Object {
        public static readonly DurationDeserializer INSTANCE = new DurationDeserializer();
        public virtual global::java.time.Duration deserialize(JsonParser p, DeserializationContext ctxt) {
            var e = p.current;
            if (e.ValueKind == JsonValueKind.String) {
                string s = e.GetString().Trim();
                try { return global::java.time.Duration.parse(s); }
                catch (Exception x) { throw new global::com.fasterxml.jackson.databind.exc.MismatchedInputException("Cannot deserialize value of type `java.time.Duration` from String \"" + s + "\": " + x.Message); }
            }
            if (e.ValueKind == JsonValueKind.Number) return global::java.time.Duration.ofMillis((long)Math.Round(e.GetDouble() * 1000));
            throw ctxt.wrongTokenException(p, null, JsonToken.VALUE_STRING, "Expected duration as a String or a number of seconds");
        }
    }
}
