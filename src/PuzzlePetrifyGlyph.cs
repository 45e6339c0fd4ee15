/// <summary>
/// Petrify glyph variant hidden from the codex, with mana cost 3.
/// </summary>
public class PuzzlePetrifyGlyph : PetrifyGlyph
{
	public PuzzlePetrifyGlyph()
	{
		showCodex = false;
		manaCost = 3;
	}
}
