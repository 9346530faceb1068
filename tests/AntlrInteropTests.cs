/*
 * Checks that AntlrErrorHandlerWrapper passes each syntax error of the Assignments grammar to an
 * IErrorHandler with its input line, symbol, position and message. It also checks that
 * AntlrPosition spans a rule's tokens and that a null handler is refused. Each parse goes through
 * a helper that wraps a handler recording every error it receives.
 */
using System;
using System.Collections.Generic;
using Antlr4.Runtime;
using LORVIVIO.Base.Language;
using LORVIVIO.Interop.Antlr;
using LORVIVIO.Interop.Antlr.Example;
using Xunit;

namespace Tests
{
    public class AntlrInteropTests
    {
        private class RecordingHandler : IErrorHandler
        {
            public readonly List<ISyntaxError> Errors = new List<ISyntaxError>();

            public void SyntaxError(ISyntaxError error)
            {
                Errors.Add(error);
            }
        }

        private static AssignmentsParser.ProgramContext Parse(string text, RecordingHandler handler)
        {
            var parser = new AssignmentsParser(new CommonTokenStream(new AssignmentsLexer(new AntlrInputStream(text))));
            // Dropping the parser's default console listener first means the recording handler is
            // the only one that hears of errors.
            parser.RemoveErrorListeners();
            parser.AddErrorListener(new AntlrErrorHandlerWrapper(handler));
            return parser.program();
        }

        [Fact]
        public void SyntaxErrorReachesHandlerWithItsLineSymbolPositionAndMessage()
        {
            var handler = new RecordingHandler();

            // The second line holds a stray 3 where a semicolon is expected, so exactly one error
            // is expected.
            Parse("a = 1;\r\nb = 2 3;\r\n", handler);

            ISyntaxError error = Assert.Single(handler.Errors);
            // InputLine holds only the faulty line, without the \r\n that ends it in the input.
            Assert.Equal("b = 2 3;", error.InputLine);
            Assert.Equal("3", error.Symbol.Name);
            // Lines count from 1 and columns from 0; the 3 sits at column 6 of "b = 2 3;", and a
            // one-character token starts and ends at that same column.
            Assert.Equal(new uint[] { 2, 6, 2, 6 },
                new[] { error.Position.StartLine, error.Position.StartColumn, error.Position.EndLine, error.Position.EndColumn });
            Assert.Equal("extraneous input '3' expecting ';'", error.Message);
        }

        [Theory]
        [InlineData("a = 1;\nb = (2;\nc = ;", 2)]
        [InlineData("a = 1;\nb = (a + 2) - c;", 0)]
        public void EachSyntaxErrorGivesOneCall(string text, int expectedCalls)
        {
            var handler = new RecordingHandler();

            Parse(text, handler);

            Assert.Equal(expectedCalls, handler.Errors.Count);
        }

        [Fact]
        public void PositionOfRuleSpansFromItsFirstToItsLastToken()
        {
            AssignmentsParser.ProgramContext program = Parse("a = 1;\nb = a\n  + 2;\n", new RecordingHandler());
            var position = new AntlrPosition(program.assignment(1));
            var untilEof = new AntlrPosition(program);

            // The second assignment runs from b at 2:0 to its semicolon at 3:5, because the end is
            // the start column of the last token. The whole program ends at EOF, at 4:0 after the
            // closing newline.
            Assert.Equal(new uint[] { 2, 0, 3, 5 },
                new[] { position.StartLine, position.StartColumn, position.EndLine, position.EndColumn });
            Assert.Equal(new uint[] { 1, 0, 4, 0 },
                new[] { untilEof.StartLine, untilEof.StartColumn, untilEof.EndLine, untilEof.EndColumn });
        }

        [Fact]
        public void NullHandlerIsRefused()
        {
            Assert.Throws<ArgumentNullException>(() => new AntlrErrorHandlerWrapper(null));
        }
    }
}
