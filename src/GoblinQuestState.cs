/// <summary>
/// Goblin quest progress: start, then either a happy or a sad ending.
/// </summary>
public enum GoblinQuestState {
    start,
    endhappy,
    endsad
}
