/// <summary>
/// Event carrying a piety effect. ToString appends that effect's text, so effect must not be null.
/// </summary>
public class AddPietyLogMessageEvent : GameEvent
{
    public PietyEffectBase effect;

    public AddPietyLogMessageEvent(PietyEffectBase _effect)
    {
        effect = _effect;
    }

    public override string ToString()
    {
        return base.ToString() + " emitting god message " + effect.ToString();
    }
}
