using UnityEngine;

public class TikkiTeleportPiety : PietyEffectBase
{
    /// <summary>
    /// Worth +1 piety.
    /// </summary>
    public TikkiTeleportPiety()
        : base(1)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodHappy_TikkiTooki_03");
        Description = TextManager.getTextManager().GetText("GodHappy_TikkiTooki_03_codex");
        spriteNum = 52305;
    } 
}
