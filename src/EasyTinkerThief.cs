/*
 * Plain enemy that only sets its name, portrait sheet, sprite number and flip, keeping EnemyBase
 * stats.
 */
using UnityEngine;

public class EasyTinkerThief : EnemyBase
{
    public EasyTinkerThief(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_EasyTinkerThief");
        spriteName = "textures/Portraits/Human/Thief";
        spriteNumber = 36865;
        spriteFlip = true;
    }
}
