/*
 * Starts a built program under dotnet, pipes the given input to it and returns its standard output
 * and error; Output finds its build folder by swapping tests/Chatbot.Tests in this test's
 * directory for src/<project>.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Chatbot.Tests
{
    // Starts a built program as a user would, with its standard input piped.
    static class Run
    {
        // The build output of src/<project>, beside this test's own.
        public static string Output(string project) =>
            AppContext.BaseDirectory.Replace(Path.Combine("tests", "Chatbot.Tests"), Path.Combine("src", project));

        public static (string Out, string Err) Program(string project, string input, string workDir = null)
        {
            var start = new ProcessStartInfo("dotnet", Path.Combine(Output(project), project + ".dll"))
            {
                WorkingDirectory = workDir ?? Output(project),
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using var process = Process.Start(start);
            process.StandardInput.Write(input);
            // Closing input ends the stream, so later reads get null rather than waiting.
            process.StandardInput.Close();
            // Error is drained asynchronously while output is read, so neither full pipe can stall
            // the child.
            var err = process.StandardError.ReadToEndAsync();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return (output, err.Result);
        }
    }
}
