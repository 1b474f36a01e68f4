namespace JeusManager
{
    /// <summary>Which deployed files a rollback restores.</summary>
    public enum RollbackTarget
    {
        Java,
        UI,
        All
    }
}
