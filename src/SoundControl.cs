/// <summary>
/// Five sound commands: play, pause, stop or kill all, or none (4).
/// </summary>
public enum SoundControl {
    playAll,
    pauseAll,
    stopAll,
    killAll,
    none
}
