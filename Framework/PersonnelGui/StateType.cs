namespace PersonnelGui
{
    /// <summary>
    /// The kind of list a state belongs to: the current objects, the versions in effect now, or
    /// the versions effective at a date (or all of them).
    /// </summary>
    public enum StateType
    {
        PT_CURRENT = 0,
        PT_VERSIONING = 1,
        PT_EFFECTIVITY = 2
    }
}
