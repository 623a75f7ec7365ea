/*
 * Runs the built console program as a child process with four newlines on standard input, then
 * checks that it exits with code 0 and prints the catalog XML under each of the four loading
 * headers.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;
using Xunit;

namespace CShp_TrataXml1.Tests
{
    public class ProgramTest
    {
        [Fact]
        public void PrintsTheCatalogUnderEachOfTheFourLoads()
        {
            string src = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../src"));
            string catalogo = XElement.Load(Path.Combine(src, "XML", "CatalogoProdutos.xml")).ToString();
            var start = new ProcessStartInfo("dotnet", "CShp_TrataXml1.dll")
            {
                WorkingDirectory = Path.Combine(src, "bin", "Debug", "net10.0"),
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using Process program = Process.Start(start);
            // One newline per load; closing input afterwards makes any further read see end of
            // stream instead of waiting.
            program.StandardInput.Write("\n\n\n\n");
            program.StandardInput.Close();
            // Reading all output before WaitForExit keeps a full output pipe from deadlocking the
            // child.
            string output = program.StandardOutput.ReadToEnd();
            program.WaitForExit();

            Assert.Equal(0, program.ExitCode);
            foreach (string way in new[] { "o nome do arquivo", "um stream", "um TextReader", "um XmlReader" })
                Assert.Contains("Carregando XML usando " + way + "\n" + catalogo + "\n", output);
        }
    }
}
