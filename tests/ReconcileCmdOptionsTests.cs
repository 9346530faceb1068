/*
 * Checks how ReaperCmdOptions turns flags and a changelist number into command switches. Each flag
 * alone gives its own switch with a null value, a changelist of 0 gives -c with the value "0", and
 * a negative changelist gives no -c at all.
 */
using Solvitra.AssetManager.P4API.ReconcileExtensions;
using Xunit;

namespace Tests
{
    public class ReconcileCmdOptionsTests
    {
        [Theory]
        [InlineData( ReconcileCmdFlags.Add, "-a" )]
        [InlineData( ReconcileCmdFlags.Delete, "-d" )]
        [InlineData( ReconcileCmdFlags.Edit, "-e" )]
        [InlineData( ReconcileCmdFlags.Preview, "-n" )]
        [InlineData( ReconcileCmdFlags.Force, "-f" )]
        [InlineData( ReconcileCmdFlags.Ignore, "-I" )]
        [InlineData( ReconcileCmdFlags.ModTime, "-m" )]
        public void EachFlagGivesItsOwnSwitchWithoutValue( ReconcileCmdFlags flag, string expected )
        {
            // A changelist of -1 adds no -c, so the flag's switch is the only key.
            var options = new ReconcileCmdOptions( flag, -1 );

            Assert.Equal( new[] { expected }, options.Keys );
            Assert.Null( options[expected] );
        }

        [Fact]
        public void ChangelistOfZeroAddsItsNumberAndNoneGivesNoFlagSwitch()
        {
            // None adds no switch, so the -c switch is the only entry; a changelist of 0 is
            // written, while -1 is not.
            var option = Assert.Single( new ReconcileCmdOptions( ReconcileCmdFlags.None, 0 ) );

            Assert.Equal( "-c", option.Key );
            Assert.Equal( "0", option.Value );
        }

        [Fact]
        public void NegativeChangelistAddsNoSwitch()
        {
            Assert.Empty( new ReconcileCmdOptions( ReconcileCmdFlags.None, -1 ) );
        }
    }
}
