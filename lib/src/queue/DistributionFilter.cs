/*
 * Serializable type with no members, so instances carry no data.
 */
using System;

namespace lib.queue
{
    [Serializable]
    public class DistributionFilter
    {
    }
}
