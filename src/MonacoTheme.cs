namespace JeusManager
{
    /// <summary>Values MonacoEditorView sends to the editor page; each name is the editor's own id.</summary>
    public enum MonacoTheme
    {
        vs, vs_dark
    }
}
