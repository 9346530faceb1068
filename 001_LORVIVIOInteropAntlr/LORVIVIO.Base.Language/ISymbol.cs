namespace LORVIVIO.Base.Language
{
    /// <summary>
    /// A symbol of the input
    /// </summary>
    public interface ISymbol
    {
        /// <summary>
        /// Name of the symbol
        /// </summary>
        string Name { get; }
    }
}
