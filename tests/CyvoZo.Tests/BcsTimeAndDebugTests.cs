/*
 * Checks that getCurrentTime gives a differently shaped text for each type from 0 to 6, where each
 * pattern's index is the type passed, and that outputDebugString can be called under Mono without
 * throwing.
 */
using System.Text.RegularExpressions;
using CyvoZo;
using Xunit;

public class BcsTimeAndDebugTests
{
    [Fact]
    public void GetCurrentTimeGivesEachOfItsFormats()
    {
        string[] patterns = { @"^\(\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\)$", @"^\d{4}-\d\d-\d\d-\d\d-\d\d-\d\d$", @"^\d{14}$",
            @"^\d{4}$", @"^\d\d$", @"^\d\d$", @"^\d\d-\d\d-\d\d$" };
        for (int type = 0; type < patterns.Length; type++)
            Assert.Matches(new Regex(patterns[type]), bcs.getCurrentTime(type));
    }

    [Fact]
    public void OutputDebugStringRunsUnderMonoWithoutThrowing()
    {
        bcs.outputDebugString("CyvoZo.Tests");
    }
}
