/*
 * An ellipse property set that adds nothing to RectangleControlProperty; it only forwards the name
 * to the base constructor.
 */
using System;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.DevLibrary.Property
{
    [System.Serializable()]
    public class EllipseControlProperty : RectangleControlProperty
    {
        public EllipseControlProperty(string name)
            : base(name)
        {

        }
    }
}
