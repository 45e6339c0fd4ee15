/// <summary>
/// Sets up the Vicious accolade with localized text, a sprite, a score of 200 and the
/// AccoladesEnum.Vicious flag.
/// </summary>
public class ViciousAccolade : AccoladeBase
{
    public ViciousAccolade()
    {
        name = TextManager.getTextManager().GetText("Accolade_Vicious_Name");
        description = TextManager.getTextManager().GetText("Accolade_Vicious_Desc");

        spriteNumber = 62474;

        score = 200;

        flagEnum = AccoladesEnum.Vicious;
    }
}
