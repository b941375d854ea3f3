/*
 * Declares a serializable connection item between two IOptimizationElement endpoints, set and read
 * through the from and to accessors. Each item carries a distance and a time. Both can be read
 * plainly or for a given Instant, and time can also be read per IResource. An ITimeDependentValue
 * store can be attached for values that vary over time. Flags mark whether the item was created on
 * the fly and whether its time is calculated automatically.
 */
using com.fasterxml.jackson.annotation;
using ikvm.@internal;
using System;
using System.Runtime.CompilerServices;
using Signature = IKVM.Attributes.SignatureAttribute;
using SourceFile = IKVM.Attributes.SourceFileAttribute;
using Implements = IKVM.Attributes.ImplementsAttribute;

namespace com.draravan.jopt.member.unit.nodeedge
{
    [SourceFile(default)]
    [Implements(new string[] { "java.io.Serializable" })]
    public interface INodeConnectorItem : java.io.Serializable.__Interface
    {
        double getDistanceMeter(java.time.Instant i);

        long getTimeMillis(com.draravan.jopt.member.unit.resource.IResource ir, java.time.Instant i);

        double getDistanceMeter();

        void doAutoCalculateTime(bool b);

        IOptimizationElement getFromOptimizationElement();

        void setConnectionByTimeStore(ITimeDependentValue p0);

        // The Signature attribute types the argument as a Quantity of Length, so the Quantity
        // passed in should measure a length.
        [Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
        void setDistance(javax.measure.Quantity q);

        void setDrivingTime(java.time.Duration d);

        void setFromOptimizationElement(IOptimizationElement ioe);

        void setToOptimizationElement(IOptimizationElement ioe);

        long getBaseTimeMillis();

        ITimeDependentValue getConnectionByTimeStore();

        IOptimizationElement getToOptimizationElement();

        bool isCreatedOnTheFly();

        bool isDoAutoCalculateTime();

        long getTimeMillis(com.draravan.jopt.member.unit.resource.IResource ir);

        // These setters are marked obsolete for both .NET and Java. setDistance and setDrivingTime
        // are the non-deprecated setters, and they take a typed Quantity and a Duration.
        [Obsolete]
        [java.lang.DeprecatedAttribute]
        void setTimeMillis(long l);

        long getBaseTimeMillis(java.time.Instant i);

        [Obsolete]
        [java.lang.DeprecatedAttribute]
        void setDistanceMeter(double d);

        void setIsCreatedOnTheFly(bool b);
    }
}
