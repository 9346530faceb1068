using LORVIVIO.Base.Language;

namespace LORVIVIO.Interop.Antlr
{
    /// <summary>
    /// Represents the a syntax error where the input causes a syntax error
    /// </summary>
    public class AntlrSyntaxError : LORVIVIO.Base.Language.ISyntaxError
    {
        /// <summary>
        /// Initializes a new instance of the AntlrSyntaxError class
        /// </summary>
        public AntlrSyntaxError(string inputLine, ISymbol sym, IPosition pos, string msg)
        {
            // No argument is checked, so any of these may be null and readers of the properties
            // must allow for it.
            InputLine = inputLine;
            Symbol = sym;
            // The position is kept by reference, not copied, so it stays whatever object the
            // caller passed in.
            Position = pos;
            Message = msg;
        }

        /// <summary>
        /// Input line that the error occured on
        /// </summary>
        public string InputLine
        {
            get;
            private set;
        }

        /// <summary>
        /// Symbol encountered at the character at fault
        /// </summary>
        public ISymbol Symbol
        {
            get;
            private set;
        }

        /// <summary>
        /// Character position of the fault
        /// </summary>
        public IPosition Position
        {
            get;
            private set;
        }

        /// <summary>
        /// Message associated with the syntax error
        /// </summary>
        public string Message
        {
            get;
            private set;
        }
    }
}
