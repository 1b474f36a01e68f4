namespace JeusManager
{
    /// <summary>Values MonacoEditorView sends to the editor page; each name is the editor's own id.</summary>
    public enum MonacoLanguage
    {
        sql, java, javascript, json, log, markdown, plaintext, xadl, xfdl, xjs, xml
    }
}
