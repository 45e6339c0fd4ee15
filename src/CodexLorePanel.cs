/*
 * Builds a codex page for one lore text. The lore key is looked up in TextManager for the body
 * and, with _codexTitle appended, for the title. PopulatePanel stacks the title above the body and
 * takes Height from the title's position. MarkAsRead only clears the new flag.
 */
using UnityEngine;

public class CodexLorePanel : CodexBasePanel
{
		protected TextMeshBase desc;
		protected TextMeshBase title;
		protected string loreKey;

		public static CodexLorePanel CreateNew(string _loreKey, float _width)
		{
				GameObject newGameObject = new GameObject();
				CodexLorePanel newScript = (CodexLorePanel)newGameObject.AddComponent(typeof(CodexLorePanel));
				newScript.loreKey = _loreKey;
				newScript.Width = _width;
				newScript.PopulatePanel();
				newScript.RefreshPanel();
				return newScript;
		}

		protected override void PopulatePanel()
		{
				ClearBackground();
				float _buffer = 0.2f;

				desc = TextMeshBase.CreateNew("fonts/Arial 24");
				desc.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
				desc.Width = Width;
				desc.Text = TextManager.getTextManager().GetText(loreKey);
				AddChild(desc);
				// The title's y is derived from this one: a body of height 2.0 sits at 2.2, a
				// title of height 0.5 then sits at 2.9, and Height becomes 3.1.
				desc.transform.localPosition = new Vector3(0.0f, _buffer + desc.Height, -0.1f);

				title = TextMeshBase.CreateNew("fonts/PortCred_20");
				title.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
				title.Text = TextManager.getTextManager().GetText(loreKey + "_codexTitle");
				AddChild(title);
				title.transform.localPosition = new Vector3(0.0f, desc.transform.localPosition.y + title.Height + _buffer, -0.1f);
				Height = title.transform.localPosition.y + _buffer;
				ClearBackground();	//Just in case what ever is loaded behind us, is too big. Makes it feel clipped
		}

		public override void RefreshPanel()
		{
				base.RefreshPanel();
				desc.NormalisePosition();
		}

		public override void MarkAsRead(string _codexString)
		{
				if (InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
				{
						InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);
				}
		}
}
