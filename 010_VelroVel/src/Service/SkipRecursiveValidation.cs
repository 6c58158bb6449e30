/*
 * Marker attribute: TryValidateObjectRecursive does not descend into properties carrying it.
 */
using System;

namespace VelroVel.Service
{
    public class SkipRecursiveValidation : Attribute
    {
    }
}
