/*
 * Decides whether a package id or version string should be skipped, using built-in defaults plus
 * the patterns from UpdateOptions, all compiled once into case-insensitive regexes by the
 * constructor.
 */
using System.Text.RegularExpressions;

namespace upp.Configuration;

public class ExclusionRules
{
    private readonly UpdateOptions _options;
    private readonly List<Regex> _versionPatterns;
    private readonly List<Regex> _packagePatterns;

    public ExclusionRules(UpdateOptions options)
    {
        _options = options;

        // Pre-compile regex patterns for performance
        _versionPatterns = DefaultExcludeVersionPatterns.Concat(options.ExcludeVersionPatterns).Select(p => new Regex(p, RegexOptions.Compiled | RegexOptions.IgnoreCase)).ToList();
        // Package entries are globs: escaping and then turning "\*" into ".*" with anchors means
        // "Microsoft.CodeAnalysis.*" matches "microsoft.codeanalysis.csharp" but not
        // "X.Microsoft.CodeAnalysis".
        _packagePatterns = DefaultExcludePackages.Concat(options.ExcludePackages).Select(pattern => new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*") + "$", RegexOptions.Compiled | RegexOptions.IgnoreCase)).ToList();
    }

    #region Fields

    private static readonly string[] DefaultExcludePackages = ["Microsoft.CodeAnalysis.*"];
    /// <summary>
    /// Version entries are raw regexes with no anchors, so "1.0.0-beta.2" is excluded by a match
    /// anywhere in it.
    /// </summary>
    private static readonly string[] DefaultExcludeVersionPatterns = ["-(preview|alpha|beta|rc|dev|pre)"];

    #endregion

    #region Public Methods

    public bool IsPackageExcluded(string packageId)
    {
        return _packagePatterns.Any(p => p.IsMatch(packageId));
    }

    public bool IsVersionExcluded(string version)
    {
        return _versionPatterns.Any(p => p.IsMatch(version));
    }

    public static bool IsPreviewVersion(string version)
    {
        // A plain substring check against PreviewIndicators that ignores the configured version
        // patterns.
        return UpdateOptionsDefaults.PreviewIndicators.Any(indicator => version.Contains(indicator, StringComparison.OrdinalIgnoreCase));
    }

    #endregion
}
