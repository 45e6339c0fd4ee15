/// <summary>
/// Boon effect holding a conversion point count, 10 by default or the value passed in, and showing
/// that count in its short description.
/// </summary>
public class AddConvertPointsBoonEffect : AppliedEffect
{
    private int convertPoints;

    public AddConvertPointsBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        this.convertPoints = 10;
        this.UpdateDescription();
        this.spriteNum = 52229;
        this.borderStyle = 1;
    }

    public AddConvertPointsBoonEffect(EffectManager _effectManager, int _convertPoints)
        : base(_effectManager)
    {
        this.convertPoints = _convertPoints;
        this.UpdateDescription();
        this.spriteNum = 52229;
        this.borderStyle = 1;
    }

    /// <summary>
    /// Formats the localized template with convertPoints, so it has to run after that field is set;
    /// with the default constructor, 10 is inserted.
    /// </summary>
    private void UpdateDescription()
    {
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonAddConversion"), convertPoints);
    }
}
