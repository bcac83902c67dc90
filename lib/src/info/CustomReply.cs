/*
 * Serializable type with no members, so instances carry no data.
 */
using System;

namespace lib.info
{
    [Serializable]
    public class CustomReply
    {
    }
}
