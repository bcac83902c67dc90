/*
 * Holds the four audit trail action names as string constants, each equal to its member name; the
 * class has no state.
 */
using System;

namespace lib.info
{
    public class AuditTrailAction
    {
        public const String Add = "Add";
        public const String Update = "Update";
        public const String Cancel = "Cancel";
        public const String Reverse = "Reverse";

        public AuditTrailAction()
        {
        }
    }
}
