/// <summary>
/// When to remove: Never 0, MouseGridEvent 1, MoveEvent 2, and ClickEvent 4, skipping 3.
/// </summary>
public enum RemoveOnEnum { Never, MouseGridEvent, MoveEvent, ClickEvent = 4 }
