// Stand-in for the CAD program's command line (not the real host): standard output and input.
using System;

namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus { OK, Cancel }

    public class PromptStringOptions
    {
        public PromptStringOptions(string message) { Message = message; }
        public string Message { get; }
    }

    public class PromptResult
    {
        internal PromptResult(PromptStatus status, string stringResult) { Status = status; StringResult = stringResult; }
        public PromptStatus Status { get; }
        public string StringResult { get; }
    }

    public class Editor
    {
        public void WriteMessage(string message) => Console.Write(message);

        /// <summary>The answer is the next typed line; end of input cancels.</summary>
        public PromptResult GetString(PromptStringOptions options)
        {
            Console.Write(options.Message);
            string _answer = Console.ReadLine();
            return new PromptResult(_answer == null ? PromptStatus.Cancel : PromptStatus.OK, _answer);
        }
    }
}
