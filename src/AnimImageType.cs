/// <summary>
/// What an AnimeImage clip does at its last frame: LOOP (the default) wraps around, DELETION
/// destroys the object, HIDDEN hides it, STOP pauses, ONEC rewinds and goes back to standing.
/// </summary>
public enum AnimImageType
{
    LOOP,
    DELETION,
    HIDDEN,
    STOP,
    ONEC
}
