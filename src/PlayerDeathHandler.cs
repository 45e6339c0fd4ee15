/*
 * Handles PlayerDeathEvent at priority 50 and acts only when playerActuallyDied is still true, so
 * a handler that clears the flag cancels everything here. In a puzzle dungeon it shows a speech
 * bubble offering retry or leave. Otherwise it reveals every tile, zeroes health, opens and
 * focuses the death panel, hides the player behind a corpse sprite and plays the death animation.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerDeathHandler : GameEventHandler
{
	public PlayerDeathHandler() : base(50)
	{
		this.typeList.Add(typeof(PlayerDeathEvent));
	}

	public virtual void ProcessGameEvent(PlayerDeathEvent _event)
	{
		if (_event.playerActuallyDied && InfoCarrier.GetInfoCarrier().IsPuzzleDungeon)
		{
			List<ButtonBase> list = new List<ButtonBase>();
			PaperTextButton paperTextButton = PaperTextButton.CreateNew(5.6f, 0.8f, TextManager.getTextManager().GetText("Puzzle_Dungeon_Retry"), 2, "fonts/DDCalli_18");
			// Retry reloads GameplayScene on mouse release; the second button raises
			// DungeonExitEvent instead.
			paperTextButton.AddEvent(MouseEventType.mouseRelease, typeof(SwitchSceneEvent), new object[]
			{
				"GameplayScene"
			});
			list.Add(paperTextButton);
			paperTextButton = PaperTextButton.CreateNew(5.6f, 0.8f, TextManager.getTextManager().GetText("Puzzle_Dungeon_Leave"), 2, "fonts/DDCalli_18");
			paperTextButton.AddEvent(MouseEventType.mouseRelease, typeof(DungeonExitEvent), new object[0]);
			list.Add(paperTextButton);
			string setText = TextManager.getTextManager().GetText("Puzzle_Dungeon_Death");
			SpriteBase spriteBase = null;
			// The bubble is anchored at the grid's centre tile using integer division; a 9×7 grid
			// gives tile (4,3).
			Vector2 pos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.gridManager.CurrentGrid.xBlocks / 2, GameManager.gridManager.CurrentGrid.yBlocks / 2);
			SpeechBubblePanel.CreateNew(setText, list, spriteBase, ImageAlign.left, pos, SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
		if (_event.playerActuallyDied && !InfoCarrier.GetInfoCarrier().IsPuzzleDungeon)
		{
			// Queues one RevealEvent for each of the xBlocks × yBlocks tiles.
			for (int i = 0; i < GameManager.gridManager.CurrentGrid.xBlocks; i++)
			{
				for (int j = 0; j < GameManager.gridManager.CurrentGrid.yBlocks; j++)
				{
					EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, i, j, false, false));
				}
			}
			_event.player.Health = 0;
			DeathPanel deathPanel = DeathPanel.CreateNew();
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(deathPanel));
			EventManager.AddEvent(new ThoughtBubbleRemoveEvent());
			GameManager.interfaceManager.PanelStack.AddChild(deathPanel);
			deathPanel.transform.position = new Vector3(19.733334f, 0.46666667f, -4f);
			// The tab change goes to the end of the queue so that it runs after the panel
			// registration and the other events queued above.
			EventManager.AddEventAtEndOfQueue(new UIChangeTabEvent(GameManager.interfaceManager.PanelStack, deathPanel, true));
			GameManager.player.Visible = false;
			SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3085, 1f, 1f);
			// The corpse sprite takes the hidden player's position, offset by 0.01 on the z axis.
			spriteFromNumber.transform.position = GameManager.player.transform.position + new Vector3(0f, 0f, 0.01f);
			spriteFromNumber.Visible = true;
			EventManager.AddEvent(new AnimPlayerDeathEvent(_event.player, new GridPos(_event.player.GridPosX, _event.player.GridPosY), 20f, 0f));
		}
	}
}
