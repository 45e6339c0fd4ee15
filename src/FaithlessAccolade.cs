/*
 * Faithless accolade: localized name and description, sprite 62466, worth 20 score, and identified
 * by AccoladesEnum.Faithless.
 */
using UnityEngine;

public class FaithlessAccolade : AccoladeBase
{
    public FaithlessAccolade()
    {
        name = TextManager.getTextManager().GetText("Accolade_Faithless_Name");
        description = TextManager.getTextManager().GetText("Accolade_Faithless_Desc");
        spriteNumber = 62466;
        score = 20;
        flagEnum = AccoladesEnum.Faithless;
    }
}
