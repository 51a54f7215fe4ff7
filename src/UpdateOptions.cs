/*
 * Caller-supplied package globs and version regexes; both lists start empty rather than null.
 */
namespace upp.Configuration;

public class UpdateOptions
{
    public List<string> ExcludePackages { get; set; } = [];
    public List<string> ExcludeVersionPatterns { get; set; } = [];
}
