/*
 * Checks CommandlineArguments.Parse and GetHelptext as plain functions. A full argument list is
 * parsed and each property is compared, along with the trigger strings that GetStartTrigger and
 * GetStopTrigger decode. Options left out must stay null. An unknown option, an option missing its
 * value or a value of the wrong type makes Parse return null. The help text test checks the
 * heading, the option lines and that wrapping keeps every line within the given width.
 */
using System.Text.RegularExpressions;
using VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI;
using Xunit;

namespace ProcessMonitoring.Tests
{
    public class CommandlineArgumentsTests
    {
        [Fact]
        public void ParsesAFullCommandLineInLongAndShortFormsWithoutCase()
        {
            // Short and long forms are mixed in any letter case ("--WAITFORPROCESS", "--Group2").
            // A value with spaces such as "/tmp/log file.txt" is one element, because the array is
            // already split.
            CommandlineArguments arguments = CommandlineArguments.Parse(new[]
            {
                "-p", "notepad", "-a", "one;two;three", "--WAITFORPROCESS", "500", "-i", "some info",
                "--group1", "g1", "--Group2", "g2", "-l", "/tmp/log file.txt", "--noUserAndSystemLog", "true",
                "--startTrigger", "CPU:10;Seconds:2", "--stopTrigger", "CPU:5;Seconds:3;responding;WaitForTitleChange",
                "-S", "settings.ptl", "-h"
            });

            Assert.Equal("notepad", arguments.PrimaryProcess);
            Assert.Equal(new[] { "one", "two", "three" }, arguments.AdditionalProcesses);
            Assert.Equal(500, arguments.WaitForProcess);
            Assert.Equal("some info", arguments.InfoText);
            Assert.Equal("g1", arguments.Group1);
            Assert.Equal("g2", arguments.Group2);
            Assert.Equal("/tmp/log file.txt", arguments.LogFile);
            Assert.True(arguments.NoUserAndSystemLog);
            Assert.Equal("settings.ptl", arguments.SettingsFile);
            Assert.True(arguments.Help);

            // Trigger strings are ";"-separated parts. "Name:value" parts set numbers, and bare
            // words ("responding", "WaitForTitleChange") set flags, as the asserts below read
            // them.
            CommandlineArguments.StartTriggerOptions start = arguments.GetStartTrigger();
            Assert.Equal(10, start.CpuPercentHigherThen);
            Assert.Equal(2, start.Seconds);
            CommandlineArguments.StopTriggerOptions stop = arguments.GetStopTrigger();
            Assert.Equal(5, stop.CpuPercentLowerThen);
            Assert.Equal(3, stop.Seconds);
            Assert.True(stop.Responding);
            Assert.True(stop.WaitForTitleChange);
            // A "%" after the CPU value is accepted: "CPU:7%" gives 7.
            Assert.Equal(7, CommandlineArguments.Parse(new[] { "--stopTrigger", "CPU:7%;Seconds:3" }).GetStopTrigger().CpuPercentLowerThen);
        }

        [Fact]
        public void OptionsNotGivenStayNull()
        {
            CommandlineArguments arguments = CommandlineArguments.Parse(new[] { "--primaryProcess", "notepad" });

            Assert.Equal("notepad", arguments.PrimaryProcess);
            // The values are nullable, so "not given" stays distinct from a given 0 or false.
            Assert.Null(arguments.AdditionalProcesses);
            Assert.Null(arguments.WaitForProcess);
            Assert.Null(arguments.NoUserAndSystemLog);
            Assert.Null(arguments.StartTriggerField);
            // Help is a plain bool, so leaving it out reads as false rather than null.
            Assert.False(arguments.Help);
        }

        /// <summary>
        /// Each row arrives as the params array: an unknown option, "--logFile" as the last element
        /// with no value after it, and a non-number for "--waitForProcess".
        /// </summary>
        [Theory]
        [InlineData("--unknownOption", "1")]
        [InlineData("-p", "notepad", "--logFile")]
        [InlineData("--waitForProcess", "soon")]
        public void AnUnknownOptionAMissingOrABadValueGivesNull(params string[] args)
        {
            Assert.Null(CommandlineArguments.Parse(args));
        }

        [Fact]
        public void HelptextListsEveryOptionWrappedToTheWidth()
        {
            string help = CommandlineArguments.GetHelptext(60);

            Assert.StartsWith("JFProcessTimeLogger", help);
            Assert.Contains("-p, --primaryProcess", help);
            Assert.Contains("--group1", help);
            Assert.Contains("-h, --help", help);
            // Counts lines that begin with 2 to 6 spaces and a dash, one per option entry. Exactly
            // 12 are expected, so a wrapped continuation line must not begin with a dash.
            Assert.Equal(12, Regex.Matches(help, "^ {2,6}-", RegexOptions.Multiline).Count);
            // Lines are split on "\n" and a trailing "\r" is ignored, so the 60-column limit is
            // checked the same for both line-ending styles.
            Assert.All(help.Split('\n'), line => Assert.True(line.TrimEnd('\r').Length <= 60, line));
            // Replacing each newline and its following indent with one space undoes the wrapping,
            // so a phrase broken across lines still matches.
            Assert.Contains("while its UI is responding.", Regex.Replace(help, "\n +", " "));
        }
    }
}
