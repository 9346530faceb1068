using Antlr4.Runtime;
using LORVIVIO.Base.Language;

namespace LORVIVIO.Interop.Antlr
{

    /// <summary>
    /// Wraps an Antlr token object to implement the ISymbol interface
    /// </summary>
    public class AntlrSymbol : LORVIVIO.Base.Language.ISymbol
    {
        /// <summary>
        /// Initializes a new instance of the AntlrSymbol class.
        /// </summary>
        public AntlrSymbol(IToken token)
        {
            // The name is taken once at construction; later edits to the token text are not seen.
            Name = token.Text;
        }

        /// <summary>
        /// Name of the symbol
        /// </summary>
        public string Name
        {
            get;
            private set;
        }
    }
}
