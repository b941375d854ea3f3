/*
 * Represents a UK-style postcode that may be partial. The area part is always passed in, while the
 * district, sector and unit are each wrapped in an Optional. The constructor stores all four
 * parts, then calls isValid and throws IllegalStateException if it returns false. toString joins
 * the parts back into the usual printed form.
 */
#pragma warning disable 109 // The modifier 'new' is not required...

using global::System;
using global::System.Diagnostics;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Collections.Concurrent;
using global::System.ComponentModel;
using global::System.Runtime.CompilerServices;
using global::System.IO;
using global::System.Reflection;
using global::System.Threading;

namespace com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode
{
    public class UKPostCode : global::java.lang.Object, IZoneCode
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/util/Optional<Ljava/lang/Integer;>;Ljava/util/Optional<Ljava/l" +
            "ang/Integer;>;Ljava/util/Optional<Ljava/lang/String;>;)V")]
        public UKPostCode(string str, global::java.util.Optional optional1, global::java.util.Optional optional2, global::java.util.Optional optional3)
	    {
		    // All four fields are assigned before isValid runs, so an override can inspect them.
		    // Each Optional must be non-null, because toString calls isPresent on each one.
		    areaIdent = str;
		    districtIdentOpt = optional1;
		    sectorIdentOpt = optional2;
		    unitIdentOpt = optional3;
		    if (!isValid())
			    throw new global::java.lang.IllegalStateException("Post code (or partial code) is not valid.");
	    }

        public virtual string getAreadIdent()
        {
            return areaIdent;
        }

        [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Integer;>;")]
        public virtual global::java.util.Optional getDistrictIdent()
        {
            return districtIdentOpt;
        }

        [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Integer;>;")]
        public virtual global::java.util.Optional getSectorIdent()
        {
            return sectorIdentOpt;
        }

        [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
        public virtual global::java.util.Optional getUnitIdent()
        {
            return unitIdentOpt;
        }

        public virtual bool isValid()
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
	        global::java.lang.StringBuilder stringBuilder = new global::java.lang.StringBuilder().append(areaIdent);
	        // The district is an Integer, so append(Object) prints its decimal digits directly
	        // after the area with no space. An absent district contributes an empty string.
	        object district = districtIdentOpt.isPresent() ? districtIdentOpt.get() : (object) "";
	        // With area "AB", district 12, sector 3 and unit "CD", the result is "AB12 3CD". If
	        // the sector is absent, its leading space goes too, giving "AB12CD". With only the
	        // area, the result is "AB".
	        return stringBuilder.append(district)
		        .append(!sectorIdentOpt.isPresent() ? "" : new global::java.lang.StringBuilder(" ").append(sectorIdentOpt.get()).toString())
		        .append(!unitIdentOpt.isPresent() ? "" : (string) unitIdentOpt.get())
		        .toString();
        }

        private string areaIdent;
        [global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/Integer;>;")]
        private global::java.util.Optional districtIdentOpt;
        [global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/Integer;>;")]
        private global::java.util.Optional sectorIdentOpt;
        [global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
        private global::java.util.Optional unitIdentOpt;
    }

}
