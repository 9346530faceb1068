namespace LORVIVIO.Base.Language
{
    /// <summary>
    /// A span of the input, from its start line and column to its end line and column
    /// </summary>
    public interface IPosition
    {
        /// <summary>
        /// The start line the position relates to
        /// </summary>
        uint StartLine { get; }

        /// <summary>
        /// The start column the position relates to
        /// </summary>
        uint StartColumn { get; }

        /// <summary>
        /// The end line the position relates to
        /// </summary>
        uint EndLine { get; }

        /// <summary>
        /// The end column the position relates to
        /// </summary>
        uint EndColumn { get; }
    }
}
