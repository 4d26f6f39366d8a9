/*
 * Declares a three-level result code whose explicit integer values rise from OK through Warn to
 * Error.
 */
using System.Timers;
using System.Transactions;
using bak = Microsoft.SqlServer.Management.Smo;
using comp = Microsoft.SqlServer.Management.Common;
using System.Runtime.CompilerServices;
using Microsoft.SqlServer.Management.Common;

namespace BRARENEX.SQLServerBackupRestore
{
    #region " enums.... "

    /// <summary>
    /// Explicit values keep each member's integer fixed even if members are reordered.
    /// </summary>
    public enum RecoveryReturnCode
    {
        OK = 0,
        Warn = 1,
        Error = 2
    }

    #endregion " enums.... "
}
