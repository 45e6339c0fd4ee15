/*
 * Builds a codex page panel for one inventory item. CreateNew sets the item and width, then
 * PopulatePanel lays out an ItemInfoPanel over two CodexAtlas background sprites, and RefreshPanel
 * runs the base refresh. The static bgVar rotates through three background strips across panels.
 * When an entry is still flagged new, MarkAsRead clears the flag and attaches the symbol from
 * GetNewSymbol above the item info.
 */
using UnityEngine;

public class CodexItemPanel : CodexBasePanel
{
		protected ItemInfoPanel itemInfo;
		protected InventoryItem item;
		protected SpriteBase itemBG;
		protected SpriteBase statsBG;

		/// <summary>
		/// Shared by every instance and cycled 0, 1, 2, so item panels created one after another
		/// use different background strips.
		/// </summary>
		protected static int bgVar = 0;

		public static CodexItemPanel CreateNew(InventoryItem _item, float _width)
		{
				GameObject newGameObject = new GameObject();
				CodexItemPanel newScript = (CodexItemPanel)newGameObject.AddComponent(typeof(CodexItemPanel));
				newScript.item = _item;
				newScript.Width = _width;
				newScript.PopulatePanel();
				newScript.RefreshPanel();
				return newScript;
		}

		protected override void PopulatePanel()
		{
				itemInfo = ItemInfoPanel.CreateNew(item, ItemInfoDisplayType.full, Width, 3.0f, 20.0f);
				AddChild(itemInfo);

				itemInfo.transform.localPosition = new Vector3(0.0f, 0.2f, -0.5f);
				
				// Each bgVar step moves the source rectangle 51 atlas units down: bgVar 0 gives
				// 135 to 183, 1 gives 186 to 234, 2 gives 237 to 285.
				Vector4 mainBGpos = new Vector4(268.0f, 135.0f + bgVar * 51, 557.0f, 183.0f + bgVar * 51);
				++bgVar;
				if (bgVar > 2)
				{
						bgVar = 0;
				}
				itemBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", mainBGpos, 9.633333f, 1.6f);
				AddChild(itemBG);
				itemBG.transform.localPosition = itemInfo.transform.localPosition + new Vector3(-0.3f, itemInfo.Height - itemBG.Height + 0.1f, 0.01f);

				// Draw statsBG from 2x415 to 290x447 on the atlas
				statsBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(2.0f, 415.0f, 290.0f, 447.0f), 9.6f, 1.0666667f);
				AddChild(statsBG);
				statsBG.transform.localPosition = itemInfo.transform.localPosition + new Vector3(-0.3f, itemInfo.transform.localPosition.y - 0.45f, 0.01f);

				ClearBackground();	//Just in case what ever is loaded behind us, is too big. Makes it feel clipped

				Height = itemInfo.Height + 0.5f;
		}

		public override void RefreshPanel()
		{
				base.RefreshPanel();
		}

		public override void MarkAsRead(string _codexString)
		{
				// Only an entry still flagged new gets the marker, so it is added on the first
				// call; later calls find nothing to remove and do nothing.
				if (InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
				{
						InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);

						DDGameObject newMarker = GetNewSymbol();
						itemInfo.AddChild(newMarker);
						newMarker.transform.localPosition = new Vector3(-0.2f, itemInfo.Height + 0.2f, -0.2f);
				}
		}
}
