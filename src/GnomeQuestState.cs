/// <summary>
/// Gnome quest progress: start, then either a happy or a sad ending.
/// </summary>
public enum GnomeQuestState {
    start,
    endhappy,
    endsad
}
