using System;


namespace Solvitra.AssetManager.P4API.ReconcileExtensions.Example
{
    /// <summary>
    /// Builds the options of a reconcile command from a changelist number and flag names, and
    /// prints each switch with its value.
    /// </summary>
    public static class Program
    {
        public static int Main( string[] args )
        {
            if( args.Length < 1 )
            {
                Console.Error.WriteLine( "usage: <changelist> [flag names: Preview Edit Add Delete Force Ignore ModTime]" );
                return 2;
            }
            var flags = ReconcileCmdFlags.None;
            for( int i = 1; i < args.Length; i++ )
                flags |= (ReconcileCmdFlags)Enum.Parse( typeof( ReconcileCmdFlags ), args[i], true );

            foreach( var option in new ReconcileCmdOptions( flags, int.Parse( args[0] ) ) )
                Console.WriteLine( option.Value == null ? option.Key : option.Key + " " + option.Value );
            return 0;
        }
    }
}
