/*
 * Enforces an upper bound on how many elements an optimization contains, and reports the outcome
 * as a ValidationResult. LimitCheck always counts the reassign nodes and resources. It then adds
 * either the elements of the entity the user set or the setup's nodes, resources and pillars, and
 * compares the total with the bound that subclasses supply through GetLimit. ElementCountLimit is
 * an immutable concrete bound, built through a strict builder that allows one set. Jackson reads
 * it by filling a LimitDto and passing it to the delegating creator FromJson, which replays the
 * value into that builder. The type info on LimitCheck writes the class name and the value inside
 * an array wrapper.
 */
namespace com.draravan.jopt.framework.Results.Limits
{
    [global::IKVM.Attributes.SourceFileAttribute(((string)null))]
    [global::com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(new object[] {
            ((byte)64), "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] {
                ((byte)101), "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, Cu" +
                    "lture=neutral, PublicKeyToken=null;", "CLASS"}, "include", new object[] {
                ((byte)101), "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+As, jopt/core/pg-7/4/6-shaded, Version=0/0/0/0, C" +
                    "ulture=neutral, PublicKeyToken=null;", "WRAPPER_ARRAY"}})]
    public abstract class LimitCheck : java.lang.Object, global::com.draravan.jopt.framework.Checks.IOptimizationMapper
    {
        // Largest element count that still passes. A count equal to it passes.
        public abstract int GetLimit();
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LimitCheck()
        {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.framework.Checks.ValidationResult MapOptimization(com.draravan.jopt.framework.body.IOptimization io)
        {
            // A null optimization yields severity 4 with no text, rather than an exception.
            if (io == null)
            {
                return new global::com.draravan.jopt.framework.Checks.ValidationResult(global::java.util.Optional.empty(), 4);
            }
            // The reassign lists are counted in both branches below. The branch only decides where
            // the remaining elements come from.
            int count = (((global::com.draravan.jopt.framework.body.IOptimization)io).getReassignNodes().size() + ((global::com.draravan.jopt.framework.body.IOptimization)io).getReassignResources().size());
            // When the user set an entity explicitly, its elements replace the arranger's nodes,
            // resources and pillars in the count.
            if (((global::com.draravan.jopt.framework.body.IOptimization)io).hasEntitySetByUser())
            {
                global::com.draravan.jopt.member.bucket.entity.IEntity entity = ((global::com.draravan.jopt.framework.body.IOptimization)io).getWorkEntity();
                count += entity.getAllEntityElements().size();
            }
            else
            {
                // Example: 2 reassign nodes, 1 reassign resource, 10 nodes, 5 resources and 3
                // pillars give a count of 21.
                count += (((global::com.draravan.jopt.framework.body.IOptimization)io).getOptimizationSetup().getEntityArranger().getNodesSet().size() + ((global::com.draravan.jopt.framework.body.IOptimization)io).getOptimizationSetup().getEntityArranger().getResourcesSet().size() + ((global::com.draravan.jopt.framework.body.IOptimization)io).getOptimizationSetup().getEntityArranger().getPillars().size());
            }
            // Example: with a limit of 20, a count of 20 passes with severity 1, and a count of 21
            // fails with severity 3.
            if (count <= this.GetLimit())
            {
                return new global::com.draravan.jopt.framework.Checks.ValidationResult(global::java.util.Optional.empty(), 1);
            }
            else
            {
                // The secondary part is the limit and the count joined by a space, then passed
                // through Codec.ShuffleEncode. For a limit of 20 and a count of 21, the text
                // before encoding is "20 21". The primary text is a fixed stored string that is
                // decoded only when the result is printed.
                return new global::com.draravan.jopt.framework.Checks.ValidationResult(global::java.util.Optional.of((object)"bHhsOmMgYWVldmwubmFzIG9lZGYgICBFZXRybS5lb2xlICBuY3didW1kZWVBc3U="), global::java.util.Optional.of((object)global::com.draravan.jopt.framework.Checks.Codec.ShuffleEncode(new java.lang.StringBuilder().append(this.GetLimit()).append(" ").append(count).toString())), 3);
            }
        }
    }
    
    [global::IKVM.Attributes.SourceFileAttribute(((string)null))]
    [global::javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] {
            ((byte)64), "Ljavax/annotation/ParametersAreNonnullByDefault;"})]
    [global::javax.annotation.CheckReturnValueAttribute(new object[] {
            ((byte)64), "Ljavax/annotation/CheckReturnValue;"})]
    public sealed class ElementCountLimit : global::com.draravan.jopt.framework.Results.Limits.LimitCheck
    {
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private int max;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ElementCountLimit(int max)
        {
            global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit limit = this;
            limit.max = max;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit.IBuilder NewBuilder()
        {
            return new global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit.Builder2();
        }
        
        [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
                ((byte)64), "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "max"})]
        public sealed override int GetLimit()
        {
            return this.max;
        }
        
        // Equal only to another ElementCountLimit with the same max. A LimitDto or any other
        // LimitCheck subclass never compares equal.
        public sealed override bool equals(
                    [global::javax.annotation.NullableAttribute(new object[] {
                            ((byte)64), "Ljavax/annotation/Nullable;"})] object obj)
        {
            if (((object)this == obj))
            {
                return true;
            }
            else
            {
                if ((obj is global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit))
                {
                    global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit self = this;
                    global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit other = ((global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit)obj);
                    if (self.max == other.max)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        
        public sealed override int hashCode()
        {
            // Depends only on max, which keeps it consistent with equals. Example: max 10 gives
            // 5381 + 172192 + 10 = 177583. Very large values wrap in int arithmetic, and equal
            // limits still hash alike.
            return (5381 + (172192 + this.max));
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // Uses Guava's helper, so a limit of 10 prints as the type label followed by {max=10}.
            return global::com.google.common.@base.MoreObjects.toStringHelper("NumElementsLimitationLicenseModule").omitNullValues().@add("max", this.max).toString();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[] {
                ((byte)64), "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] {
                    ((byte)101), "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core/pg-7/4/6-shaded, Version=0/0" +
                        "/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING"}})]
        [global::java.lang.DeprecatedAttribute(new object[] {
                ((byte)64), "Ljava/lang/Deprecated;"})]
        [global::System.Obsolete()]
        private static global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit FromJson(global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit.LimitDto dto)
        {
            // The cast from IBuilder back to Builder2 holds because NewBuilder always returns a
            // Builder2.
            global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit.Builder2 builder = ((global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit.Builder2)((global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit.IBuilder)global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit.NewBuilder()));
            if (dto.isSet)
            {
                builder.SetMaxValue(dto.max);
            }
            return builder.Build();
        }
        
        [global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        [global::IKVM.Attributes.SourceFileAttribute(((string)null))]
        [global::IKVM.Attributes.ImplementsAttribute(new string[] {
                "com.draravan.jopt.framework.b.a.d.b$a",
                "com.draravan.jopt.framework.b.a.d.b$d"})]
        public class Builder2 : java.lang.Object, global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit.IBuildable, global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit.IBuilder
        {
            // Bit mask of required attributes not yet set. Bit 1 stands for max and is cleared
            // when max is set, so zero means the builder is ready.
            private long initBits;
            
            private int max;
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Builder2()
            {
                global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit.Builder2 builder = this;
                // Starts with the max bit raised, meaning max is still required.
                builder.initBits = ((long)1);
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
                    ((byte)64), "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "max"})]
            public global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit.Builder2 SetMaxValue(int value)
            {
                // Strict builder: a second call throws IllegalStateException instead of
                // overwriting the value.
                bool alreadySet = this.IsMaxSet();
                string attribute = "max";
                if (alreadySet)
                {
                    string message = java.lang.String.instancehelper_concat("Builder of NumElementsLimitationLicenseModule is strict, attribute is already se" +
                        "t: ", attribute);
                    throw new java.lang.IllegalStateException(message);
                }
                else
                {
                    this.max = value;
                    // Clears only the max bit. For example, initBits 1 becomes 0.
                    this.initBits = (this.initBits & (~((long)1)));
                    return this;
                }
            }
            
            private bool IsMaxSet()
            {
                // max counts as set once its bit has been cleared.
                if (((this.initBits & ((long)1)) == ((long)0)))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit Build()
            {
                // Any remaining bit means a required attribute is missing. The exception message
                // lists the missing names, which here can only be [max].
                if (this.initBits != ((long)0))
                {
                    global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit.Builder2 builder = this;
                    java.util.ArrayList missing = new java.util.ArrayList();
                    if ((!builder.IsMaxSet()))
                    {
                        missing.add((object)"max");
                    }
                    string message = ((string)new java.lang.StringBuilder("Cannot build NumElementsLimitationLicenseModule, some of required attributes are" +
                        " not set ").append((object)missing).toString());
                    throw new java.lang.IllegalStateException(message);
                }
                else
                {
                    // Reached only when max was set, so the private constructor always receives a
                    // chosen value.
                    return new global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit(this.max);
                }
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
                    ((byte)64), "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "max"})]
            public global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit.IBuildable SetMax(int value)
            {
                return this.SetMaxValue(value);
            }
        }
        
        [global::java.lang.DeprecatedAttribute(new object[] {
                ((byte)64), "Ljava/lang/Deprecated;"})]
        [global::System.Obsolete()]
        [global::IKVM.Attributes.SourceFileAttribute(((string)null))]
        [global::com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute(new object[] {
                ((byte)64), "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"})]
        [global::com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(new object[] {
                ((byte)64), "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] {
                    ((byte)101), "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core/pg-7/4/6-shaded, Version=0/0" +
                        "/0/0, Culture=neutral, PublicKeyToken=null;", "NONE"}})]
        [global::com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[] {
                ((byte)64), "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] {
                    ((byte)101), "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core/pg-7/4/6-" +
                        "shaded, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE"}})]
        internal sealed class LimitDto : global::com.draravan.jopt.framework.Results.Limits.LimitCheck
        {
            internal int max;
            
            // Records whether "max" appeared in the JSON. Without it, a missing int could not be
            // told apart from an explicit 0.
            internal bool isSet;
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal LimitDto()
            {
            }
            
            [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
                    ((byte)64), "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "max"})]
            private void SetMax(int value)
            {
                this.max = value;
                this.isSet = true;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sealed override int GetLimit()
            {
                // A DTO never acts as a real limit, so asking it for one throws
                // UnsupportedOperationException.
                throw new java.lang.UnsupportedOperationException();
            }
        }
        
        [global::IKVM.Attributes.SourceFileAttribute(((string)null))]
        public interface IBuildable
        {
            global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit Build();
        }
        
        [global::IKVM.Attributes.SourceFileAttribute(((string)null))]
        public interface IBuilder
        {
            global::com.draravan.jopt.framework.Results.Limits.ElementCountLimit.IBuildable SetMax(int value);
        }
    }
}
