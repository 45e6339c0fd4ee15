/// <summary>
/// Accolade scored at 20, with localised name and description, an icon sprite and the Potion flag.
/// </summary>
public class PotionAccolade : AccoladeBase
{
    public PotionAccolade()
        : base()
    {

        name = TextManager.getTextManager().GetText("Accolade_Parched_Name");

        description = TextManager.getTextManager().GetText("Accolade_Parched_Desc");

        spriteNumber = 62470;

        score = 20;

        flagEnum = AccoladesEnum.Potion;
    }
}
