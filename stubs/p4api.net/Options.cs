// Stand-in for P4API.NET, which no registry here serves: only the part of Perforce.P4.Options
// that ReconcileCmdOptions uses.
using System.Collections.Generic;

namespace Perforce.P4
{
    /// <summary>
    /// Switches of a command, each keyed by its switch and mapped to its value; a null value is a
    /// switch that takes no value.
    /// </summary>
    public class Options : Dictionary<string, string>
    {
    }
}
