using System;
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
            // Columns count from 0 within the line; the end column is that of the token's last
            // character, or the start column for an empty token such as EOF.
            StartColumn = (uint)token.Column;
            EndLine = (uint)token.Line;
            EndColumn = (uint)(token.Column + Math.Max(token.StopIndex - token.StartIndex, 0));
        }

        /// <summary>
        /// Initializes a new instance of the AntlrPosition class.
        /// </summary>
        public AntlrPosition(ParserRuleContext context)
        {
            // Start and Stop must both be set; a rule that stopped before consuming its last token
            // can leave Stop null and throw here.
            StartLine = (uint)context.Start.Line;
            StartColumn = (uint)context.Start.Column;
            EndLine = (uint)context.Stop.Line;
            EndColumn = (uint)(context.Stop.Column + Math.Max(context.Stop.StopIndex - context.Stop.StartIndex, 0));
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
