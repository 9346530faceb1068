namespace LORVIVIO.Base.Language
{
    /// <summary>
    /// Receives the errors found while reading an input
    /// </summary>
    public interface IErrorHandler
    {
        /// <summary>
        /// Handles a syntax error
        /// </summary>
        /// <param name="error">The syntax error found</param>
        void SyntaxError(ISyntaxError error);
    }
}
