/*
 * Serializable type with no members, so instances carry no data.
 */
using System;

namespace lib.security
{
    [Serializable]
    public class SecurityServiceBeforeLoginInfo
    {
    }
}
