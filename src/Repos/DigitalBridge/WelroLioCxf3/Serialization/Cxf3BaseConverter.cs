/*
 * Helpers shared by the CxF3 converters. Both throw helpers raise InvalidOperationException.
 * GetCxfColorValueSpecId uses an illuminant's name as the color specification ID and registers a
 * new ColorSpecification in the tracker only the first time each name is seen.
 */
using System;
using WelroLio.Core.ColorObjects;
using cxf_v3 = com.colorexchangeformat.v3;

namespace WelroLio.Core.Serialization
{
    public abstract class Cxf3BaseConverter
    {
        protected static void AssertObjectIsValid(bool isValid)
        {
            if (!isValid)
                throw new InvalidOperationException("A CxF3 object is missing a required value.");
        }

        protected static void ThrowLmxErrorException(string errorName)
        {
            throw new InvalidOperationException("CxF3 binding error: " + errorName);
        }

        protected static string GetCxfColorValueSpecId(ICxf3ColorSpecConverter colorSpecConverter,
            ICxf3LocalIdTracker localIdTracker, IlluminantColor illuminant)
        {
            var colorSpecId = illuminant.Name;
            // The check is needed because AssociateObjectWithId throws on a repeated type and ID;
            // e.g. three colors measured by one device share one ID and register one
            // specification.
            if (!localIdTracker.HasAssociatedObjectWithId<cxf_v3.ColorSpecification>(colorSpecId))
                localIdTracker.AssociateObjectWithId(colorSpecId, colorSpecConverter.ConvertToCxfColorSpec(illuminant));
            return colorSpecId;
        }
    }
}
