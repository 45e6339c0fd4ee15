/// <summary>
/// Halfling quest progress: start, then either a happy or a sad ending.
/// </summary>
public enum HalflingQuestState {
    start,
    endhappy,
    endsad
}
