/// <summary>
/// FirstStrikeGlyph variant, hidden from the codex, with its mana cost set to 7.
/// </summary>
public class ThiefFirstStrikeGlyph : FirstStrikeGlyph
{
	public ThiefFirstStrikeGlyph()
	{
		this.showCodex = false;
		this.manaCost = 7;
	}
}
