namespace JeusManager;

/// <summary>
/// 검색 결과 행 하나를 나타낸다.
/// </summary>
public class SearchResult
{
    /// <summary>
    /// String properties start as empty strings, so unset values read as "" rather than null.
    /// </summary>
    public string FileName { get; set; } = "";
    public int LineNumber { get; set; }
    public int PhysicalLineNumber { get; set; }
    public string MatchedText { get; set; } = "";
    public string FullPath { get; set; } = "";
}
