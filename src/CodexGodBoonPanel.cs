/*
 * Builds one codex panel per god boon, chosen by an index into the god's Boons list. CreateNew
 * stores the god, index and width, then PopulatePanel lays out from bottom to top an optional
 * separator, the boon description, a header strip and the boon name. The last boon gets the
 * separator beneath it and index 0 gets a "Boons:" title above it, so a god with a single boon
 * gets both.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CodexGodBoonPanel : CodexBasePanel
{
    protected TextMeshBase mainHeader;
    protected TextMeshBase name;
    protected TextMeshBase desc;
    protected GodBase god;
    /// <summary>
    /// Index into god.Boons. It must be in range, because PopulatePanel reads the list with it
    /// directly.
    /// </summary>
    protected int boon;
    protected SpriteBase seperator;
    protected SpriteBase headerSprite;

    public CodexGodBoonPanel() : base()
    {

    }

    /// <summary>
    /// Create a new Codex God Boon Panel
    /// </summary>
    /// <param name="_god">God whose boon to display</param>
    /// <param name="_index">Index of the boon</param>
    /// <param name="_width">Width of the panel</param>
    /// <returns></returns>
    public static CodexGodBoonPanel CreateNew(GodBase _god, int _index, float _width)
    {
        GameObject go = new GameObject();
        CodexGodBoonPanel panel = (CodexGodBoonPanel)go.AddComponent(typeof(CodexGodBoonPanel));
        panel.god = _god;
        panel.boon = _index;
        panel.Width = _width;

        panel.PopulatePanel();
        panel.RefreshPanel();
        return panel;
    }

    protected override void PopulatePanel()
    {
        float buffer = 0.2f;

        Vector4 sep = new Vector4(559, 167, 649, 194);
        Vector4 headsprite = new Vector4(2, 450, 292, 495);
        // Exact type checks pick one of three rectangle variants for each god group. Y and w move
        // by the same amount, so the difference between them stays unchanged.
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
        float offset = 0;
        // Only the last boon gets the separator; with three boons that is index 2. Offset then
        // equals the separator's height and lifts everything above it.
        if (boon == god.Boons.Count - 1)
        {
            seperator = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
                    sep, 3f, 3f * 27f/90f);
            AddChild(seperator);
            seperator.transform.localPosition = new Vector3(
                Width / 2f - seperator.Width / 2f,
                0, -0.1f); 

            offset = seperator.transform.localPosition.y + seperator.Height;

        }
        
        desc = TextMeshBase.CreateNew("fonts/Arial 24");
        desc.DefaultColor = new Color(0.24f, .12f, 0f);
        desc.Width = Width;
        desc.Text = god.Boons[boon].description;
        this.AddChild(desc);
        // The description sits a buffer plus its height above the offset. Offset is 0 when no
        // separator was drawn.
        desc.transform.localPosition = new Vector3(0, buffer + desc.Height + offset, -0.1f);

        headerSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
            headsprite, 29f/3f, 29f / 3f * 45f / 290f);
        AddChild(headerSprite);
        headerSprite.transform.localPosition = new Vector3(-buffer, desc.transform.localPosition.y, -0.05f);

        name = TextMeshBase.CreateNew("fonts/PortCred_20");
        name.Text = god.Boons[boon].name;
        this.AddChild(name);
        // Centred vertically on the header strip, then lowered by half a buffer.
        name.transform.localPosition = new Vector3(buffer * 2,
            headerSprite.transform.localPosition.y + (headerSprite.Height/2f) + name.Height/2 - buffer / 2, -0.1f);

        // This height stands unless this is the first boon.
        Height = headerSprite.transform.localPosition.y + headerSprite.Height;

        // Index 0 adds the title and replaces the height with the title's y plus a buffer.
        if (boon == 0)
        {
            mainHeader = TextMeshBase.CreateNew("fonts/PortCred_28");
            mainHeader.DefaultColor = new Color(0.24f, .12f, 0f);
            mainHeader.Text = "Boons:";
            this.AddChild(mainHeader);
            mainHeader.transform.localPosition = new Vector3(Width/2 - mainHeader.Width/2,
                name.transform.localPosition.y + mainHeader.Height + buffer, -0.1f);

            Height = mainHeader.transform.localPosition.y + buffer;
        }
        
        ClearBackground();
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        name.NormalisePosition();
        if (desc != null)
        {
            desc.NormalisePosition();
        }
    }

    /// <summary>
    /// This only removes the key from the new entries; unlike the glyph panel, it adds no marker
    /// symbol.
    /// </summary>
    public override void MarkAsRead(string _codexString)
    {
        if (InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
        {
            InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);
        }
    }
}
