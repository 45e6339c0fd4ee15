/// <summary>
/// Accolade worth 1000 points whose description asks the player never to use a Mana Potion.
/// </summary>
public class ManaPotionAccolade : AccoladeBase
{
    public ManaPotionAccolade() : base()
    {
        name = "Lay off the Spirits";
        description = "Never use a Mana Potion";
        score = 1000;
    }
}
