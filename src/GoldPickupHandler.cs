/*
 * Turns gold and chest events into grid objects and rewards. A spawn event creates a GoldPickup or
 * ChestInteraction at the event's cell; when gridX is -1, a random clear cell of the current grid
 * is chosen and written back into the event. A gold pickup queues an EarnGoldEvent for its amount,
 * then removes and kills the pile. A chest opening applies one of thirteen rewards chosen by its
 * index, shows a message, removes the chest and closes move-bound panels. Every step works on the
 * shared GameManager player and current grid.
 */
using UnityEngine;

public class GoldPickupHandler : GameEventHandler
{

		public GoldPickupHandler() : base(2)
		{
				// These four types match the four ProcessGameEvent overloads below.
				this.typeList.Add(typeof(GoldSpawnEvent));
				this.typeList.Add(typeof(GoldPickupEvent));
				this.typeList.Add(typeof(ChestSpawnEvent));
				this.typeList.Add(typeof(ChestOpenEvent));
		}

		public virtual void ProcessGameEvent(GoldPickupEvent _event)
		{
				EventManager.AddEvent(new EarnGoldEvent(GameManager.player, _event.item.amount));
				// The pile is taken off its grid cell, using its own gridX and gridY, before Kill
				// is called on it.
				GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
				_event.item.Kill();

				// The animation is queued at the player's cell, not at the pile's.
				EventManager.AddEvent(new AnimGoldPickupEvent(new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), 0.01f));

		}

		public virtual void ProcessGameEvent(GoldSpawnEvent _event)
		{
				GoldPickup _item = new GoldPickup(_event.amount);
				// Only gridX is tested for the -1 sentinel, and gridY is overwritten along with
				// it.
				if(_event.gridX == -1){

						GridPos _pos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();

						_event.gridX = _pos.x;
						_event.gridY = _pos.y;

				}
				_item.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
		}

		public virtual void ProcessGameEvent(ChestSpawnEvent _event)
		{
				// Indices above 12 are clamped to 12, the last case of the ChestOpenEvent switch.
				// Negative indices pass through unchanged.
				if(_event.index > 12){
						_event.index = 12;
				}

				ChestInteraction _item = new ChestInteraction(_event.index);
				if(_event.gridX == -1){

						GridPos _pos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();

						_event.gridX = _pos.x;
						_event.gridY = _pos.y;

				}
				_item.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
		}

		public virtual void ProcessGameEvent(ChestOpenEvent _event){

				// There is no default case, so an index outside 0 to 12 grants nothing but still
				// shows its message and removes the chest.
				switch(_event.item.index){

						case 0:
								EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 15));
								break;

						case 1:
								EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 20));
								break;

						case 2:
								EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 25));
								break;

						case 3:
								GameManager.player.BonusDamagePercentage += 10;
								break;

						case 4:
								GameManager.player.HealthBonus += 1;
								break;

						case 5:
								GameManager.player.ManaMax += 1;
								break;

						case 6:
								int petStacks = 1;

								GameManager.player.Effects.AddEffectInstance(typeof(PetrifyExperienceEffect), new PetrifyExperienceEffect(GameManager.player.Effects, petStacks));
								break;

						case 7:
								GameManager.player.Effects.AddEffect(typeof(StoneSkinEffect));
								GameManager.player.Effects.AddEffect(typeof(StoneSkinEffect));
								GameManager.player.Effects.AddEffect(typeof(StoneSkinEffect));
								GameManager.player.Effects.AddEffect(typeof(StoneSkinEffect));
								GameManager.player.Effects.AddEffect(typeof(StoneSkinEffect));
								break;

						case 8:
								EventManager.AddEvent(new PlayerPoisonCureEvent(GameManager.player, CureTypeEnum.Unknown));
								EventManager.AddEvent(new PlayerManaBurnCureEvent(GameManager.player));
								GameManager.player.Effects.AddEffect(typeof(ImmunePoisonEffect_once));
								GameManager.player.Effects.AddEffect(typeof(ImmuneManaBurnEffect_once));
								break;

						case 9:
								// Half of HealthMax rounded down, so HealthMax 15 restores 7.
								int hp = (int) Mathf.Floor(GameManager.player.HealthMax*0.5f);
								GameManager.player.AddHealth(hp, false);
								break;

						case 10:
								int mp = (int) Mathf.Floor(GameManager.player.ManaMax*0.5f);
								GameManager.player.AddMana(mp);
								break;

						case 11:
								int hp1 = (int) Mathf.Floor(GameManager.player.HealthMax*0.5f);
								GameManager.player.AddHealth(hp1, false);

								int mp1 = (int) Mathf.Floor(GameManager.player.ManaMax*0.5f);
								GameManager.player.AddMana(mp1);
								break;

						case 12:
								// Case 12 takes instead of gives: 999 non-lethal damage, then mana
								// is set to zero.
								GameManager.player.TakeNonLethalDamage(999);
								GameManager.player.Mana = 0;
								break;

				}

				// The message key is "UI_ChestResult" followed by the index in two digits, so index
				// 3 reads "UI_ChestResult03" and index 12 "UI_ChestResult12".
				EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("UI_ChestResult"+_event.item.index.ToString("00"))));
				GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
				GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MoveEvent);
				_event.item.Kill();
		}
}
