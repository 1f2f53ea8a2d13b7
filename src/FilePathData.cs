/// <summary>
/// A value type pairing a URL path with a local file path.
/// </summary>
public struct FilePathData
{
    public string UrlPath;
    public string LocalPath;
}
