/*
 * Runs the console program's entry point in-process and checks captured standard output for exact
 * whole lines.
 */
using System;
using System.IO;
using Xunit;

namespace PRCMD.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void FifoRunPrintsFaultsHitsAndTotals()
        {
            var output = new StringWriter();
            Console.SetOut(output);
            // One empty input line, so the first ReadLine returns an empty string rather than
            // null.
            Console.SetIn(new StringReader("\n"));

            // Entry points are static, so the invoke target is null; the program gets an empty
            // args array.
            typeof(PRCMD.Program).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });

            // Assert.Contains matches whole lines, so tabs and trailing spaces must match exactly.
            string[] lines = output.ToString().Split(Environment.NewLine);
            Assert.Contains("7\t7\t \t \t√", lines);
            Assert.Contains("2\t2\t0\t1\t√", lines);
            Assert.Contains("0\t0\t2\t3\t√", lines);
            Assert.Contains("0\t \t \t \t ", lines);
            Assert.Contains("缺页率：15/20=75%", lines);
            Assert.Contains("累计用时：16000ms", lines);
        }
    }
}
