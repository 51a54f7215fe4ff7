/*
 * Suffix markers for prerelease versions, each beginning with a hyphen.
 */
namespace upp.Configuration;

public static class UpdateOptionsDefaults
{
    public static readonly string[] PreviewIndicators = ["-preview", "-alpha", "-beta", "-rc", "-dev", "-pre"];
}
