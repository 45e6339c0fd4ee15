/*
 * Two-pass gate for using an item: the simulated pass clears canUse when a rule fails, and the
 * real pass turns an allowed attempt into an InventoryUseItemEvent followed by a
 * RefreshMouseOverGridEvent.
 */
using UnityEngine;

public class InventoryTryUseItemHandler : GameEventHandler
{
	public InventoryTryUseItemHandler()
		: base(500)
	{
		typeList.Add(typeof(InventoryTryUseItemEvent));

		simulatedTypeList.Add(typeof(InventoryTryUseItemEvent));
	}

	public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
	{
		if (_event.canUse) {
			EventManager.AddEvent(new InventoryUseItemEvent(_event.slot, _event.item));

			EventManager.AddEvent(new RefreshMouseOverGridEvent());
		}
	}

	public virtual void ProcessSimulatedGameEvent(InventoryTryUseItemEvent _event)
	{
		// Types are compared exactly, so subclasses match no rule. Badges and the yin and yang
		// swords are blocked while DeathProtectionEffect is active. The ledger needs the root
		// dungeon's grid and gold above 0, and the holy symbol needs 25 piety. For example, 79
		// gold blocks the rogue scroll, which needs 80.
		if (_event.itemType == typeof(BadgeOfHonourItem) ||
		    _event.itemType == typeof(ExeBadgeItem)) {
			if (GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect))) {
				_event.canUse = false;
			}
		} else if (_event.itemType == typeof(LedgerItem)) {
			GridLevel rootGrid = GameManager.gridManager.RootDungeon.MyGrid;

			if (GameManager.gridManager.CurrentGrid != rootGrid ||
			    GameManager.player.Gold <= 0) {
				_event.canUse = false;
			}
		} else if (_event.itemType == typeof(YinSwordItem)) {
			if (GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect))) {
				_event.canUse = false;
			}
		} else if (_event.itemType == typeof(YangSwordItem)) {
			if (GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect))) {
				_event.canUse = false;
			}
		} else if (_event.itemType == typeof(HolySymbolItem)) {
			if (GameManager.player.Piety < 25) {
				_event.canUse = false;
			}
		} else if (_event.itemType == typeof(RogueScrollItem)) {
			if (GameManager.player.Gold < 80) {
				_event.canUse = false;
			}
		}
	}
}
