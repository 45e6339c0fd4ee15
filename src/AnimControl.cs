/// <summary>
/// Five animation commands: play, pause, stop or kill all, or none (4).
/// </summary>
public enum AnimControl {
    playAll,
    pauseAll,
    stopAll,
    killAll,
    none
}
