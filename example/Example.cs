/*
 * Prints package, version and preview checks for four sample packages, using rules built from one
 * package glob and one version regex.
 */
#:project ../src/upp.csproj
using upp.Configuration;

var rules = new ExclusionRules(new UpdateOptions
{
    ExcludePackages = ["Contoso.*"],
    ExcludeVersionPatterns = [@"^9\."],
});

foreach (var (id, version) in new[] { ("Microsoft.CodeAnalysis.CSharp", "4.12.0"), ("Contoso.Core", "9.0.0"), ("Serilog", "4.1.0-dev-02235"), ("Newtonsoft.Json", "13.0.3") })
{
    // The preview check is static, so it uses none of the configured options.
    Console.WriteLine($"{id} {version}: package excluded {rules.IsPackageExcluded(id)}, version excluded {rules.IsVersionExcluded(version)}, preview {ExclusionRules.IsPreviewVersion(version)}");
}
