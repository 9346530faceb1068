using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Reaper
{
    /// <summary>
    /// Base of the project templates: collects the generated text and holds the template's session.
    /// </summary>
    public class ReaperProjectTemplateBase
    {
        /// <summary>
        /// The text generated so far
        /// </summary>
        protected StringBuilder GenerationEnvironment { get; } = new StringBuilder();

        /// <summary>
        /// Errors met while generating
        /// </summary>
        public CompilerErrorCollection Errors { get; } = new CompilerErrorCollection();

        /// <summary>
        /// Parameters handed to the template
        /// </summary>
        public IDictionary<string, object> Session { get; set; }

        /// <summary>
        /// Turns the values written into text
        /// </summary>
        public ToStringInstanceHelper ToStringHelper { get; } = new ToStringInstanceHelper();

        /// <summary>
        /// Appends text to the generated output
        /// </summary>
        public void Write(string textToAppend)
        {
            GenerationEnvironment.Append(textToAppend);
        }

        /// <summary>
        /// Turns values into text with the invariant culture, so that numbers read back with Double.Parse
        /// </summary>
        public class ToStringInstanceHelper
        {
            /// <summary>
            /// Gives the text of a value; null gives an empty string
            /// </summary>
            public string ToStringWithCulture(object objectToConvert)
            {
                return Convert.ToString(objectToConvert, CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>
    /// Base of the folder template; it adds nothing to ReaperProjectTemplateBase.
    /// </summary>
    public class ReaperProjectTemplateFoldersBase : ReaperProjectTemplateBase
    {
    }
}
