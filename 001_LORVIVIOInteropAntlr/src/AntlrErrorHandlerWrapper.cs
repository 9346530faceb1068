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
    }
}
