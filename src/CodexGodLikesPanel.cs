/*
 * Builds the codex panel listing what a god likes or, when the dislikes flag is set, what it
 * dislikes. Each list entry becomes a "- " line whose text comes from the entry's _codex key. The
 * line is shown in hidden form unless the matching gods info key is among InfoCarrier's unlocked
 * entries. The text, a header strip and the header label are then stacked above it. An empty list
 * gives a panel of height buffer with no children, and RefreshPanel tests the same condition
 * before touching them. MarkAsRead clears every new entry whose mask matches the given key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;

public class CodexGodLikesPanel : CodexBasePanel
{
    protected TextMeshBase goodHeader;
    protected TextMeshBase goodString;
    /// <summary>
    /// Entry names. Each one is used as the prefix of its text key and as the tail of its unlock
    /// key.
    /// </summary>
    protected List<string> goodList;
    protected SpriteBase seperator;
    protected SpriteBase headerSprite;
    protected GodBase god;

    /// <summary>
    /// Chooses the dislikes header text and adds a separator under the list.
    /// </summary>
    protected bool dislikes;

    public CodexGodLikesPanel() : base()
    {

    }

    /// <summary>
    /// Create a new Codex God Likes Panel
    /// </summary>
    /// <param name="_god">God to display</param>
    /// <param name="_goodList">Entries to list</param>
    /// <param name="_dislikes">Whether the list holds dislikes</param>
    /// <param name="_width">Width of the panel</param>
    /// <returns></returns>
    public static CodexGodLikesPanel CreateNew(GodBase _god, List<string> _goodList, bool _dislikes, float _width)
    {
        GameObject go = new GameObject();
        CodexGodLikesPanel panel = (CodexGodLikesPanel)go.AddComponent(typeof(CodexGodLikesPanel));
        panel.god = _god;
        panel.goodList = _goodList;
        panel.Width = _width;
        panel.dislikes = _dislikes;

        panel.PopulatePanel();
        panel.RefreshPanel();
        return panel;
    }

    protected override void PopulatePanel()
    {
        float buffer = 0.2f;

        // With no entries nothing is created, so goodHeader and goodString stay null. RefreshPanel
        // returns early on the same test.
        if (goodList.Count <= 0)
        {
            Height = buffer;
            return;
        }

        Vector4 sep = new Vector4(559, 167, 649, 194);
        Vector4 headsprite = new Vector4(2, 451, 292, 496);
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
        // Only the dislikes panel gets a separator. Offset becomes the separator's height and
        // lifts the list above it.
        if (dislikes)
        {
            seperator = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
                    sep, 3f, 3f * 27f / 90f);
            AddChild(seperator);
            seperator.transform.localPosition = new Vector3(
                Width / 2f - seperator.Width / 2f,
                0, -0.1f);

            offset = seperator.transform.localPosition.y + seperator.Height;

        }

        StringBuilder s = new StringBuilder();
        // Reused for each entry. For an entry "X" it becomes the integer value of
        // CodexCategoryEnum.gods followed by "|info|X".
        string completableTag = string.Empty;
        foreach (string str in goodList)
        {
            s.Append("- ");
            // Entries the player has not unlocked under the gods info key are shown in hidden
            // form.
            completableTag = (int)CodexCategoryEnum.gods + "|info|" + str;
            // The check looks in CodexEntries, not CodexEntriesNew, so whether an entry has been
            // read does not affect its hidden form.
            if (InfoCarrier.GetInfoCarrier().CodexEntries.Contains(completableTag))
            {
                s.Append(textManager.GetText(str + "_codex"));
            }
            else
            {
                s.Append(TextManager.ConvertToHiddenString(textManager.GetText(str + "_codex")));
            }
            s.Append("\n");
        }

        goodString = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild(goodString);
        goodString.DefaultColor = new Color(.24f, 0.12f, 0);
        // The text is narrowed by 1 and shifted right by 1, so its right edge still meets the
        // panel's.
        goodString.Width = Width -1;
        goodString.Text = s.ToString();
        goodString.transform.localPosition = new Vector3(1, goodString.Height + buffer + offset, -0.1f);

        headerSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
            headsprite, 29f / 3f, 29f / 3f * 45f / 290f);
        AddChild(headerSprite);
        headerSprite.transform.localPosition = new Vector3(-buffer, goodString.transform.localPosition.y, -0.05f);

        goodHeader = TextMeshBase.CreateNew("fonts/PortCred_20");
        goodHeader.Text = textManager.GetText("Codex_God_Likes");

        if (dislikes)
        {
            goodHeader.Text = textManager.GetText("Codex_God_Dislikes");
        }

        this.AddChild(goodHeader);
        goodHeader.transform.localPosition = new Vector3(buffer * 2,
            headerSprite.transform.localPosition.y + (headerSprite.Height / 2f) + goodHeader.Height / 2 - buffer / 2, -0.1f);

        // Panel height ends at the top of the header strip, with no extra buffer.
        Height = headerSprite.transform.localPosition.y + headerSprite.Height;

        ClearBackground();
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        if (goodList.Count <= 0)
        {
            return;
        }
        
        goodHeader.NormalisePosition();
        goodString.NormalisePosition();
    }

    public override void MarkAsRead(string _codexString)
    {
        // Matches are queued and removed afterwards so the list does not change while the index
        // loop walks it. Removing inside the loop would skip the element after each removal.
        List<string> messageRemoveQueue = new List<string>();
        List<string> codexMessages = InfoCarrier.GetInfoCarrier().CodexEntriesNew;
        for (int i = 0; i < codexMessages.Count; i++)
        {
            // GodLikesDislikesMask maps each new entry to the value compared with _codexString, so
            // several entries can be cleared in one call.
            if (CodexMainPanel.GodLikesDislikesMask(codexMessages[i]) == _codexString)
            {
                messageRemoveQueue.Add(codexMessages[i]);
            }
        }

        for (int i = 0; i < messageRemoveQueue.Count; i++)
        {
            codexMessages.Remove(messageRemoveQueue[i]);
        }
        messageRemoveQueue.Clear();
    }
}
