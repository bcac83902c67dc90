/*
 * Serializable type with no members, so instances carry no data.
 */
using System;

namespace lib.streaming
{
    [Serializable]
    public class StreamingFilter
    {
    }
}
