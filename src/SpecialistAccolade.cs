/*
 * Defines the Specialist accolade with its localized name and description, a sprite, a score of 15
 * and its enum flag.
 */
using Ionic.Zlib;

public class SpecialistAccolade : AccoladeBase
{
    public SpecialistAccolade()
    {
        name = TextManager.getTextManager().GetText("Accolade_Specialist_Name");
        description = TextManager.getTextManager().GetText("Accolade_Specialist_Desc");
        spriteNumber = 62473;
        score = 15;
        flagEnum = AccoladesEnum.Specialist;
    }
}
