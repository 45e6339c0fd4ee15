/// <summary>
/// Speech bubble placement: up, down, left, right, or none (4).
/// </summary>
public enum SpeechBubbleAlign {
    up,
    down,
    left,
    right,
    none
}
