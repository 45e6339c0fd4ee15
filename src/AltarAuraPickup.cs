/*
 * Builds a pickup whose visible part is three particle emitters tinted with the glow colour of a
 * given altar's god. The constructor sets the sprite number, pickup event type and depth, stores
 * the altar, then calls Setup. The root graphic and its child sprite are both fully transparent,
 * so only the emitters parented to that child can be seen. The particle texture depends on the
 * exact type of the altar's god.
 */
using UnityEngine;

public class AltarAuraPickup : PickupBase 
{
    private AltarInteraction altar;

    public AltarAuraPickup(AltarInteraction _altar)
    {
        spriteNumber = 11264;
        pickupEventType = typeof(AltarAuraPickupEvent);
        depthPriority = 10;

        // Assigned before Setup is called, because SetupGraphic reads altar.god and needs it set
        // by the time the graphic is built.
        altar = _altar;
        
        Setup();
    }

    protected override void SetupGraphic()
    {
        graphic = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        graphic.SetColor(new Color(1, 1, 1, 0)); // fully transparent sprite so we can add particles

        SpriteBase invisibleGraphic = SpriteLoader.GetSpriteLoader().CreateSprite("textures/particles/sparkleParticle", 64, 64, 0.4f, 0.4f);
        // This child sprite is also fully transparent. It only serves as a shared, offset anchor
        // for the three emitters.
        invisibleGraphic.SetColor(new Color(0, 0, 0, 0));
        graphic.AddChild(invisibleGraphic);
        // Jitters the anchor by up to 0.1 on each axis around (0.25, 0.25). For example, 0.25 +
        // 0.07 gives 0.32.
        invisibleGraphic.transform.localPosition = new Vector3(0.25f + Random.Range(-0.1f, 0.1f), 0.25f + Random.Range(-0.1f, 0.1f), -1.98f);

        // create sparkles
        Color[] sparkleColor = { altar.god.GlowColor, altar.god.GlowColor, altar.god.GlowColor, altar.god.GlowColor, altar.god.GlowColor };
        Color[] sparkleFadeColor = { Color.black, Color.black, Color.black, Color.black, Color.black };
        Color[] sparkleFadeColor2 = { Color.gray, Color.gray, Color.white, Color.white, Color.gray };

        // Defaults to the sparkle texture. Each check compares the exact runtime type, so a
        // subclass of one of these gods keeps the default. Because the types all differ, at most
        // one branch replaces it.
        string texString = "textures/particles/sparkleParticle";
        if (altar.god.GetType() == typeof(GodEarthmother))
        {
            texString = "textures/particles/bubbleparticle";
        } 
        if (altar.god.GetType() == typeof(GodPactmaker))
        {
            texString = "textures/particles/whiteparticle";
        }
        if (altar.god.GetType() == typeof(GodBinlor))
        {
            texString = "textures/particles/stoneParticle";
        }
        if (altar.god.GetType() == typeof(GodTaurog) || 
            altar.god.GetType() == typeof(GodJehoraJeheyu))
        {
            texString = "textures/particles/fireParticle01";
        }
        if (altar.god.GetType() == typeof(GodMysteraAnnur))
        {
            texString = "textures/particles/eye";
        }
        if (altar.god.GetType() == typeof(GodTikkiTooki))
        {
            texString = "textures/particles/smokeParticle01";
        }

        // All three emitters share the texture and most settings. The first uses the five glow
        // colours with 5, 5, and the other two use the black or grey/white sets with 1, 1.
        AnimParticles sparkles = AnimParticles.CreateNew(texString, 0.35f, 0.4f
            , 0.00f, 0.5f, 1f, 0.05f
            , 5, 5, sparkleColor, true
            , new Vector3(0, 0, 0)
            , new Vector3(0.3f, 0.3f, 0)
            , new Vector3(0, 0, 0)
            , new Vector3(0, 0, 0));

        AnimParticles sparklesFade = AnimParticles.CreateNew(texString, 0.25f, 0.3f
            , 0.00f, 0.5f, 1f, 0.05f
            , 1, 1, sparkleFadeColor, true
            , new Vector3(0, 0, 0)
            , new Vector3(0.3f, 0.3f, 0)
            , new Vector3(0, 0, 0)
            , new Vector3(0, 0, 0));

        AnimParticles sparklesFade2 = AnimParticles.CreateNew(texString, 0.25f, 0.3f
            , 0.00f, 0.5f, 1f, 0.05f
            , 1, 1, sparkleFadeColor2, true
            , new Vector3(0, 0, 0)
            , new Vector3(0.3f, 0.3f, 0)
            , new Vector3(0, 0, 0)
            , new Vector3(0, 0, 0));

        invisibleGraphic.AddChild(sparkles);
        invisibleGraphic.AddChild(sparklesFade);
        invisibleGraphic.AddChild(sparklesFade2);
        
        sparkles.transform.localPosition = new Vector3(0.2f, 0.2f, 0);
        sparkles.Play(3.0f);

        sparklesFade.transform.localPosition = new Vector3(0.2f, 0.2f, 0);
        sparklesFade.Play(3.0f);

        sparklesFade2.transform.localPosition = new Vector3(0.2f, 0.2f, 0);
        // The last emitter is played with 3.5 rather than the 3.0 used by the other two.
        sparklesFade2.Play(3.5f);

    }
    /// <summary>
    /// Left empty, so concealing leaves this aura as it is. It does not hide the graphic or add an
    /// indicator the way AltarInteraction.Conceal does.
    /// </summary>
    public override void Conceal(GridLevel _parentLevel)
    {
    }
}
