/*
 * Runs the Hosting and Client executables under mono and checks what the client prints. RunClient
 * sends the client one empty line and returns its non-empty output lines; one test runs it with
 * the host up, the other without.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    // One class, so that the two never run at once.
    public class ProgramTests
    {
        static Process Start(string program)
        {
            return Process.Start(new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program + ".exe"))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
        }

        static string[] RunClient()
        {
            using (var client = Start("Client"))
            {
                // Reading starts before the newline is sent so a full output pipe cannot stall the
                // client.
                var output = client.StandardOutput.ReadToEndAsync();
                client.StandardInput.WriteLine();
                // After 120 seconds the client is killed and its output so far is returned.
                if (!client.WaitForExit(120000)) client.Kill();
                return output.Result.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        [Fact]
        public void ClientAddsTenTimesThroughHost()
        {
            using (var host = Start("Hosting"))
            {
                try
                {
                    // Blocks until the host writes a line, so the client runs only after that.
                    host.StandardOutput.ReadLine();
                    Assert.Equal(10, RunClient().Count(line => line.StartsWith("1+2=3 ")));
                    host.StandardInput.WriteLine();
                    Assert.True(host.WaitForExit(30000));
                }
                finally
                {
                    if (!host.HasExited) host.Kill();
                }
            }
        }

        [Fact]
        public void ClientReportsEachFailureWithoutHost()
        {
            var lines = RunClient();
            Assert.Equal(11, lines.Length);
            Assert.DoesNotContain(lines, line => line.Contains("="));
            Assert.Contains("WCF", lines[10]);
        }
    }
}
