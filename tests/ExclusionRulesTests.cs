/*
 * Tests ExclusionRules built from one caller package name and one version regex, and expects
 * built-in defaults to apply alongside them.
 */
using upp.Configuration;
using Xunit;

namespace upp.Tests;

public class ExclusionRulesTests
{
    private readonly ExclusionRules _rules = new(new UpdateOptions
    {
        ExcludePackages = ["Serilog"],
        ExcludeVersionPatterns = [@"^9\."],
    });

    [Fact]
    public void IsPackageExcluded_MatchesDefaultAndCallerGlobs()
    {
        // A built-in default matches this ID regardless of case, but not its shorter parent ID.
        Assert.True(_rules.IsPackageExcluded("microsoft.codeanalysis.csharp"));
        Assert.False(_rules.IsPackageExcluded("Microsoft.CodeAnalysis"));
        Assert.True(_rules.IsPackageExcluded("serilog"));
        // A caller entry without a wildcard matches only the exact ID, not IDs that extend it.
        Assert.False(_rules.IsPackageExcluded("Serilog.Sinks.Console"));
    }

    [Fact]
    public void IsVersionExcluded_MatchesDefaultAndCallerPatterns()
    {
        Assert.True(_rules.IsVersionExcluded("2.0.0-beta1"));
        Assert.True(_rules.IsVersionExcluded("9.0.1"));
        Assert.False(_rules.IsVersionExcluded("8.0.1"));
    }

    [Fact]
    public void IsPreviewVersion_MatchesIndicatorIgnoringCase()
    {
        Assert.True(ExclusionRules.IsPreviewVersion("8.0.0-RC.2"));
        Assert.False(ExclusionRules.IsPreviewVersion("8.0.0"));
    }
}
