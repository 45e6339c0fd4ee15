/*
 * Builds an enemy whose portrait, drop item and on-hit effect are all rolled at random in the
 * constructor. It picks a hero class icon, then a male or female portrait folder, then maybe a
 * drop item. It always adds FirstStrikeEffect, plus one of three strike effects.
 */
using System;

public class HeroEnemyTriple : EnemyBase
{
    public HeroEnemyTriple(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyBossName_TripleQuest303");

        spriteFlip = true;

        // Range(0, 15) on ints gives 0 to 14. The value 11 is rerolled because the switch has no
        // case for it, which would leave _icon empty.
        int x = UnityEngine.Random.Range(0, 15);
        while (x == 11) { x = UnityEngine.Random.Range(0, 15); }

        string _icon = String.Empty;
        switch (x)
        {
            case 0: _icon = "Fighter"; break;
            case 1: _icon = "Thief"; break;
            case 2: _icon = "Wizard"; break;
            case 3: _icon = "Priest"; break;
            case 4: _icon = "Berserker"; break;
            case 5: _icon = "Rogue"; break;
            case 6: _icon = "Sorcerer"; break;
            case 7: _icon = "Monk"; break;
            case 8: _icon = "Warlord"; break;
            case 9: _icon = "Assassin"; break;
            case 10: _icon = "Bloodmage"; break;
            case 12: _icon = "Transmuter"; break;
            case 13: _icon = "Tinker"; break;
            case 14: _icon = "Crusader"; break;
        }

        if (UnityEngine.Random.Range(0, 2) == 1)
        {
            // The class index is ORed into the sprite base, so x = 4 gives 36864 | 4 = 36868 here,
            // or 37892 in the other branch.
            spriteNumber = 36864 | x; spriteName = "textures/Portraits/Human/" + _icon;
        }
        else
        {
            spriteNumber = 37888 | x; spriteName = "textures/Portraits/HumanFem/" + _icon;
        }

        // Range(0, 4) gives 0 to 3. A roll of 3 matches no case and sets no drop item, so each
        // listed item has a one-in-four chance.
        switch (UnityEngine.Random.Range(0, 4))
        {
            case 0: dropItem = new SpoonItem(); break;
            case 1: dropItem = new PromoPendantItem(); break;
            case 2: dropItem = new CompressionSealItem(); break;
        }

        Effects.AddEffect(typeof(FirstStrikeEffect));

        // Exactly one of the three effects is added, each with equal chance.
        switch (UnityEngine.Random.Range(0, 3))
        {
            case 0: Effects.AddEffect(typeof(CurseStrikeEffect)); break;
            case 1: Effects.AddEffect(typeof(ManaBurnStrikeEffect)); break;
            case 2: Effects.AddEffect(typeof(CorrosiveEffect)); break;
        }

    }
}
