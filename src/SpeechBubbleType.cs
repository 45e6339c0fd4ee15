/// <summary>
/// Bubble kinds: speech, game_event, or none (2).
/// </summary>
public enum SpeechBubbleType {
    speech,
    game_event,
    none
}
