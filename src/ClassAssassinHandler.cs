/// <summary>
/// A game event handler built with base argument 15 and no members of its own.
/// </summary>
public class ClassAssassinHandler : GameEventHandler
{
    public ClassAssassinHandler() : base(15)
    {
    }
}
