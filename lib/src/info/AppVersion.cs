/*
 * Serializable bundle of an arbitrary info object and a list of per-file AppVersionInfo entries,
 * which addFile appends in call order.
 */
using System;
using System.Collections;

namespace lib.info
{
    [Serializable]
    public class AppVersion
    {
        public Object info;
        public IList filesVersion = new ArrayList();

        public AppVersion()
        {
        }

        public void addFile(AppVersionInfo a_info)
        {
            this.filesVersion.Add(a_info);
        }
    }
}
