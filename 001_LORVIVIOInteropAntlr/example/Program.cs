using System;
using System.IO;
using Antlr4.Runtime;
using LORVIVIO.Base.Language;

namespace LORVIVIO.Interop.Antlr.Example
{
    /// <summary>
    /// Parses assignments from a file or from the argument's text and prints each syntax error,
    /// then the position of the parsed program.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Prints each syntax error it receives to the console
        /// </summary>
        private class ConsoleErrorHandler : IErrorHandler
        {
            public void SyntaxError(ISyntaxError error)
            {
                Console.WriteLine("error at {0}:{1}-{2}:{3} on '{4}': {5}",
                    error.Position.StartLine, error.Position.StartColumn, error.Position.EndLine, error.Position.EndColumn,
                    error.Symbol.Name, error.Message);
                Console.WriteLine("    " + error.InputLine);
            }
        }

        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: <file or text to parse>");
                return 2;
            }
            string text = File.Exists(args[0]) ? File.ReadAllText(args[0]) : args[0];
            var parser = new AssignmentsParser(new CommonTokenStream(new AssignmentsLexer(new AntlrInputStream(text))));
            parser.RemoveErrorListeners();
            parser.AddErrorListener(new AntlrErrorHandlerWrapper(new ConsoleErrorHandler()));
            var position = new AntlrPosition(parser.program());
            Console.WriteLine("program: {0}:{1}-{2}:{3}", position.StartLine, position.StartColumn, position.EndLine, position.EndColumn);
            return parser.NumberOfSyntaxErrors == 0 ? 0 : 1;
        }
    }
}
