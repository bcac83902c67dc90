/*
 * Serializable type with no members, so instances carry no data.
 */
using System;

namespace lib.remote
{
    [Serializable]
    public class RemoteInfo
    {
    }
}
