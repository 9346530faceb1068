using System;
using Antlr4.Runtime;
using Antlr4.Runtime.Misc;

namespace LORVIVIO.Interop.Antlr
{
    /// <summary>
    /// Wraps an error handler so that it can listen for Antlr errors
    /// </summary>
    public class AntlrErrorHandlerWrapper : BaseErrorListener
    {
        private LORVIVIO.Base.Language.IErrorHandler _handler;

        /// <summary>
        /// Initializes a new instance of the AntlrErrorHandlerWrapper class.
        /// </summary>
        /// <param name="handler">The error handler to wrap</param>
        public AntlrErrorHandlerWrapper(LORVIVIO.Base.Language.IErrorHandler handler)
        {
            // Refusing null here means later code can use _handler without checking it.
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }
            _handler = handler;
        }

        /// <summary>
        /// Hands a syntax error reported by Antlr on to the wrapped error handler
        /// </summary>
        public override void SyntaxError([NotNull] IRecognizer recognizer, [Nullable] IToken offendingSymbol, int line, int charPositionInLine, [NotNull] string msg, [Nullable] RecognitionException e)
        {
            ICharStream input = offendingSymbol.InputStream;
            string[] lines = input.GetText(Interval.Of(0, input.Size - 1)).Split('\n');
            string inputLine = lines[line - 1].TrimEnd('\r');
            _handler.SyntaxError(new AntlrSyntaxError(inputLine, new AntlrSymbol(offendingSymbol), new AntlrPosition(offendingSymbol), msg));
        }
    }
}
