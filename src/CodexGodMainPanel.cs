/*
 * Builds the top codex panel for a god. It places a separator at y = 0, the god's description
 * above it, the centred name on its background, and the portrait at the top, framed by two side
 * pieces. The god's exact type picks the separator and side-piece rectangles. Height and
 * ClearBackground are done before the side pieces are added. MarkAsRead clears the god's new flag
 * and puts a marker on the portrait.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CodexGodMainPanel : CodexBasePanel
{
    protected TextMeshBase name;
    protected TextMeshBase desc;
    protected SpriteBase portrait;
    protected SpriteBase leftBG;
    protected SpriteBase rightBG;
    protected SpriteBase nameBG;
    protected SpriteBase seperator;
    protected GodBase god;

    public CodexGodMainPanel() : base()
    {
    }

    /// <summary>
    /// Create a new Codex God Main Panel
    /// </summary>
    /// <param name="_god">God to display</param>
    /// <param name="_width">Width of the panel</param>
    /// <returns></returns>
    public static CodexGodMainPanel CreateNew(GodBase _god, float _width)
    {
        GameObject go = new GameObject();
        CodexGodMainPanel panel = (CodexGodMainPanel)go.AddComponent(typeof(CodexGodMainPanel));
        panel.god = _god;
        panel.Width = _width;

        panel.PopulatePanel();
        panel.RefreshPanel();
        return panel;
    }

    protected override void PopulatePanel()
    {
        float buffer = 0.2f;

        // Rectangle for the left side piece. The right piece uses bgLeft + bgRight, which shifts x
        // and z by 219 and leaves y and w unchanged; for example, the default (559,1,631,166)
        // becomes (778,1,850,166).
        Vector4 bgLeft = new Vector4(559, 1, 631, 166);
        Vector4 bgRight = new Vector4(219, 0, 219, 0);
        Vector4 sep = new Vector4(559, 167, 649, 194);
        // The two god groups shift the side pieces along x and z by 73 or 146, and the separator
        // along y and w by 29 or 58. Any other god keeps the defaults.
        if (god.GetType() == typeof(GodPactmaker) || god.GetType() == typeof(GodTikkiTooki) ||
            god.GetType() == typeof(GodMysteraAnnur))
        {
            bgLeft.x += 73;
            bgLeft.z += 73;
            sep.y += 29;
            sep.w += 29;
        }
        else if (god.GetType() == typeof(GodDracul) || god.GetType() == typeof(GodTaurog) ||
            god.GetType() == typeof(GodJehoraJeheyu))
        {
            bgLeft.x += 146;
            bgLeft.z += 146;
            sep.y += 58;
            sep.w += 58;
        }
        seperator = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
                    sep, 3f, 3f * 27f / 90f);
        AddChild(seperator); 
        seperator.transform.localPosition = new Vector3(
            Width / 2f - seperator.Width / 2f,
            0, -0.1f); 

        desc = TextMeshBase.CreateNew("fonts/Arial 24");
        desc.DefaultColor = new Color(.24f, 0.12f, 0);
        desc.Width = Width;
        desc.Text = god.Description;
        this.AddChild(desc);
        // Unlike the boon and likes panels, this separator is always drawn, so its full height is
        // always added here.
        desc.transform.localPosition = new Vector3(0, buffer + desc.Height + seperator.Height, -0.1f);

        name = TextMeshBase.CreateNew("fonts/PortCred_20");
        name.Text = god.Name;
        this.AddChild(name);
        // Centred horizontally, one buffer plus its own height above the description.
        name.transform.localPosition = new Vector3(Width/2 - name.Width/2,
            desc.transform.localPosition.y + buffer + name.Height, -0.1f);

        nameBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
            new Vector4(268, 286, 423, 320), 5.16666666666666666667f, 5.16666666666666666667f * 34f/ 155f);
        AddChild(nameBG);
        // Centres the background under the name: x moves by the half-width difference, and y drops
        // by half of both heights.
        nameBG.transform.localPosition = name.transform.localPosition + 
            new Vector3(name.Width/2 - nameBG.Width/2, -name.Height/2 - nameBG.Height/2, 0.01f);
        
        // The portrait is fetched by number from SpriteLoader with the arguments 8 and 4, then
        // centred one buffer above the name.
        portrait = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(god.PortraitNum, 8, 4);
        AddChild(portrait);
        portrait.transform.localPosition = new Vector3(
            Width/2 - portrait.Width / 2,
            name.transform.localPosition.y + buffer,
            -0.1f); 

        // Height ends one buffer above the portrait. The side pieces added later do not change it.
        Height = portrait.transform.localPosition.y + portrait.Height + buffer;

        ClearBackground();

        // Both side pieces are 2.4 wide and 165/30 = 5.5 high.
        leftBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
            bgLeft, 4 * 0.6f, 165f / 30f);
        rightBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
            bgLeft + bgRight, 4 * 0.6f, 165f / 30f);

        AddChild(leftBG);
        AddChild(rightBG);
        // The left piece starts 0.8 left of and 0.8 below the portrait's corner. The right piece
        // ends 0.8 past the portrait's right edge, so the frame overhangs both sides by the same
        // amount.
        leftBG.transform.localPosition = new Vector3(
            portrait.transform.localPosition.x - 4 * 0.2f, 
            portrait.transform.localPosition.y - 4 * 0.2f,
            portrait.transform.localPosition.z - 0.01f);
        rightBG.transform.localPosition = new Vector3(
            portrait.transform.localPosition.x + portrait.Width - rightBG.Width + 4 * 0.2f,
            portrait.transform.localPosition.y - 4 * 0.2f,
            portrait.transform.localPosition.z - 0.01f);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        name.NormalisePosition();
        desc.NormalisePosition();
    }

    public override void MarkAsRead(string _codexString)
    {
        if (InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
        {
            InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);

            DDGameObject symbol = CodexBasePanel.GetNewSymbol();
            this.portrait.AddChild(symbol);
            // Placed 0.2 left of and 0.2 above the portrait's top-left corner, as a child of the
            // portrait.
            symbol.transform.localPosition = new Vector3(-0.2f, portrait.Height + 0.2f, -0.1f);
        }
    }
}
