/*
 * Module-only attribute, applied at most once, storing one integer from its constructor.
 */
using System;

namespace System.Runtime.CompilerServices;

[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
internal sealed partial class RefSafetyRulesAttribute : Attribute
{
    /// <summary>
    /// Written only by the constructor.
    /// </summary>
    internal readonly int Version;
    public RefSafetyRulesAttribute(int version)
    {
        this.Version = version;
    }
}
