/*
 * Declares a member-less attribute plus a static lookup mapping an integer to fixed negative
 * values.
 */
using System;

namespace Microsoft.CodeAnalysis;

internal sealed class EmbeddedAttribute : Attribute
{
    public EmbeddedAttribute()
    {
    }

    internal static int af(int input)
    {
        // Input 53 gives offset 10, returning -5; unlisted offsets fall to -1.
        int value = (input - 43) switch
        {
            10 => -5,
            5 => -30,
            8 => -1,
            0 => -31,
            3 => -27,
            6 => -32,
            _ => -1,
        };

        return value;
    }
}
