/// <summary>
/// Accolade for being mana burned 10 times, scoring 1500.
/// </summary>
public class ManaBurnAccolade : AccoladeBase
{
    public ManaBurnAccolade()
    {
        name = "Feel the Burn";
        description = "Get mana burned 10 times";
        score = 1500;
    }
}
