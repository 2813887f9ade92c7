/*
 * Size categories for a comic page; Unknown is the default zero value.
 */
using System;

namespace AirComixPCL
{
    public enum AirComixPageSize
    {
        Unknown,
        Half,
        One,
        WebToon,
        Two,
    }
}
