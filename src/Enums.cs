namespace ModelAvg
{
    /// <summary>
    /// What the user chose to run.
    /// </summary>
    public enum eToDo { nothing };

    /// <summary>
    /// The last change made to the option files.
    /// </summary>
    public enum eLastAct { none, savedChgCol };
}
