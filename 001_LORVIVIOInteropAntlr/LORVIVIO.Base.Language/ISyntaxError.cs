namespace LORVIVIO.Base.Language
{
    /// <summary>
    /// A syntax error found in the input
    /// </summary>
    public interface ISyntaxError
    {
        /// <summary>
        /// Input line that the error occured on
        /// </summary>
        string InputLine { get; }

        /// <summary>
        /// Symbol encountered at the character at fault
        /// </summary>
        ISymbol Symbol { get; }

        /// <summary>
        /// Character position of the fault
        /// </summary>
        IPosition Position { get; }

        /// <summary>
        /// Message associated with the syntax error
        /// </summary>
        string Message { get; }
    }
}
