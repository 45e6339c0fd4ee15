/*
 * Builds the codex panel that describes how a god punishes. It places a separator at y = 0, the
 * god's PunishCodex text above it, a header strip level with the text, and the localised
 * Codex_God_Punish label centred on that strip. CreateNew sets the god and width before
 * PopulatePanel runs, and RefreshPanel normalises the two text meshes that PopulatePanel creates.
 * MarkAsRead only drops the key from InfoCarrier's new entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CodexGodPunishPanel : CodexBasePanel
{
    protected TextMeshBase punishHeader;
    protected TextMeshBase punishString;
    protected GodBase god;
    protected SpriteBase seperator;
    protected SpriteBase headerSprite;

    public CodexGodPunishPanel() : base()
    {

    }

    /// <summary>
    /// Create a new Codex God Punish Panel
    /// </summary>
    /// <param name="_god">God to display</param>
    /// <param name="_width">Width of the panel</param>
    /// <returns></returns>
    public static CodexGodPunishPanel CreateNew(GodBase _god, float _width)
    {
        GameObject go = new GameObject();
        CodexGodPunishPanel panel = (CodexGodPunishPanel)go.AddComponent(typeof(CodexGodPunishPanel));
        panel.god = _god;
        panel.Width = _width;

        panel.PopulatePanel();
        panel.RefreshPanel();
        return panel;
    }

    protected override void PopulatePanel()
    {
        float buffer = 0.2f;

        Vector4 sep = new Vector4(559, 167, 649, 194);
        Vector4 headsprite = new Vector4(2, 451, 292, 496);
        // Same god grouping as the other god panels. The separator's y and w gain 29 or 58, the
        // header strip's gain 48 or 96, and other gods keep the defaults.
        if (god.GetType() == typeof(GodPactmaker) || god.GetType() == typeof(GodTikkiTooki) ||
            god.GetType() == typeof(GodMysteraAnnur))
        {
            sep.y += 29;
            sep.w += 29;
            headsprite.y += 48;
            headsprite.w += 48;
        }
        else if (god.GetType() == typeof(GodDracul) || god.GetType() == typeof(GodTaurog) ||
            god.GetType() == typeof(GodJehoraJeheyu))
        {
            sep.y += 58;
            sep.w += 58;
            headsprite.y += 96;
            headsprite.w += 96;
        }
        seperator = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
                sep, 3f, 3f * 27f / 90f);
        AddChild(seperator);
        // Centred horizontally at the bottom. In this panel the separator is always drawn.
        seperator.transform.localPosition = new Vector3(
            Width / 2f - seperator.Width / 2f,
            0, -0.1f);


        punishString = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild(punishString);
        punishString.DefaultColor = new Color(.24f, 0.12f, 0);
        punishString.Width = Width - 1;
        punishString.Text = god.PunishCodex;
        // The text is narrowed by 1 and placed at x = 1, so its right edge meets the panel's. It
        // sits a buffer plus its own height above the separator.
        punishString.transform.localPosition = new Vector3(1, punishString.Height + buffer + seperator.Height, -0.1f);

        headerSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
            headsprite, 29f / 3f, 29f / 3f * 45f / 290f);
        AddChild(headerSprite);
        headerSprite.transform.localPosition = new Vector3(-buffer, punishString.transform.localPosition.y, -0.05f);

        punishHeader = TextMeshBase.CreateNew("fonts/PortCred_20");
        punishHeader.Text = textManager.GetText("Codex_God_Punish");
        this.AddChild(punishHeader);
        // Centred on the strip's mid-height, then lowered by half a buffer.
        punishHeader.transform.localPosition = new Vector3(buffer * 2,
            headerSprite.transform.localPosition.y + (headerSprite.Height / 2f) + punishHeader.Height / 2 - buffer / 2, -0.1f);

        // Panel height ends at the top of the header strip, with no extra buffer.
        Height = headerSprite.transform.localPosition.y + headerSprite.Height;

        ClearBackground();
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        punishHeader.NormalisePosition();
        punishString.NormalisePosition();
    }

    public override void MarkAsRead(string _codexString)
    {
        if (InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
        {
            InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);
        }
    }
}
