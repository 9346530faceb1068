using Antlr4.Runtime;
using LORVIVIO.Base.Language;

namespace LORVIVIO.Interop.Antlr
{
    /// <summary>
    /// Wraps an Antlr position object to implement the IPosition interface
    /// </summary>
    public class AntlrPosition : IPosition
    {
        /// <summary>
        /// Initializes a new instance of the AntlrPosition class.
        /// </summary>
        public AntlrPosition(IToken token)
        {
            // Line and column both come from the one token, so a token position always starts and
            // ends on the same line.
            StartLine = (uint)token.Line;
            // StartIndex and StopIndex are character offsets into the whole input, not columns
            // within the line; a missing offset of -1 wraps to uint.MaxValue.
            StartColumn = (uint)token.StartIndex;
            EndLine = (uint)token.Line;
            EndColumn = (uint)token.StopIndex;
        }

        /// <summary>
        /// Initializes a new instance of the AntlrPosition class.
        /// </summary>
        public AntlrPosition(ParserRuleContext context)
        {
            // Start and Stop must both be set; a rule that stopped before consuming its last token
            // can leave Stop null and throw here.
            StartLine = (uint)context.Start.Line;
            StartColumn = (uint)context.Start.StartIndex;
            EndLine = (uint)context.Stop.Line;
            EndColumn = (uint)context.Stop.StopIndex;
        }

        /// <summary>
        /// Initializes a new instance of the AntlrPosition class.
        /// </summary>
        public AntlrPosition(IPosition position)
        {
            // Copies the four values, so later changes to the source position do not show through.
            StartLine = position.StartLine;
            StartColumn = position.StartColumn;
            EndLine = position.EndLine;
            EndColumn = position.EndColumn;
        }

        /// <summary>
        /// The start line the position relates to
        /// </summary>
        public uint StartLine
        {
            get;
            private set;
        }

        /// <summary>
        /// The start column the position relates to
        /// </summary>
        public uint StartColumn
        {
            get;
            private set;
        }

        /// <summary>
        /// The end line the position relates to
        /// </summary>
        public uint EndLine
        {
            get;
            private set;
        }

        /// <summary>
        /// The end column the position relates to
        /// </summary>
        public uint EndColumn
        {
            get;
            private set;
        }
    }
}
