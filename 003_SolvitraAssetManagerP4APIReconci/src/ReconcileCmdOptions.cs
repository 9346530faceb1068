/*
 * Builds Perforce reconcile options from a set of flags and a changelist number: each flag that is
 * set becomes its one-letter switch, and "-c" is added only for a changelist of zero or more.
 */
using System;


namespace Solvitra.AssetManager.P4API.ReconcileExtensions
{
    public class ReconcileCmdOptions : Perforce.P4.Options
    {
        public ReconcileCmdOptions( ReconcileCmdFlags flags, int changelist )
        {
            // A negative changelist, such as -1, leaves "-c" out.
            if( changelist >= 0 )
                this["-c"] = changelist.ToString();

            if( flags.HasFlag( ReconcileCmdFlags.Add ) )
                this["-a"] = null;
            if( flags.HasFlag( ReconcileCmdFlags.Delete ) )
                this["-d"] = null;
            if( flags.HasFlag( ReconcileCmdFlags.Edit ) )
                this["-e"] = null;
            if( flags.HasFlag( ReconcileCmdFlags.Preview ) )
                this["-n"] = null;
            if( flags.HasFlag( ReconcileCmdFlags.Force ) )
                this["-f"] = null;
            if( flags.HasFlag( ReconcileCmdFlags.Ignore ) )
                this["-I"] = null;
            if( flags.HasFlag( ReconcileCmdFlags.ModTime ) )
                this["-m"] = null;
        }
    }

    /// <summary>
    /// Each value is its own power of two, so flags combine with |; for example, Add | Delete = 12
    /// yields "-a" and "-d".
    /// </summary>
    [Flags]
    public enum ReconcileCmdFlags
    {
        None = 0,
        Preview = 1,
        Edit = 2,
        Add = 4,
        Delete = 8,
        Force = 16,
        Ignore = 32,
        ModTime = 64
    }
}
