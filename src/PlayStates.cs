/// <summary>
/// Play states that GameState.SetPlayState moves between; Count equals the number of members before
/// it.
/// </summary>
public enum PlayStates
{
    NONE,
    PRESENT_STORY,
    RESOLVE_STORY,
    PRESENT_TOKEN,
    RESOLVE_TOKEN,
    TITLE,
    GAME_START,
    GAME_OVER,
    Count
}
