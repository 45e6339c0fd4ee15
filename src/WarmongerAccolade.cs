/*
 * Accolade worth a score of 20, tied to the warmonger flag, with a localized name, description and
 * a sprite.
 */
using UnityEngine;

public class WarmongerAccolade : AccoladeBase
{
    public WarmongerAccolade() : base()
    {
        name = TextManager.getTextManager().GetText("Accolade_Warmonger_Name");
        description = TextManager.getTextManager().GetText("Accolade_Warmonger_Desc");

        spriteNumber = 62469;
        score = 20;

        flagEnum = AccoladesEnum.Warmonger;
    }
}
