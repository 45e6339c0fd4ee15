/*
 * After each successful mana spend, refunds the spent mana and plays a potion sound when a
 * Random.Range roll of 0–99 falls below the item's randomPercentage; at 15, rolls 0–14 win, 15 in
 * 100.
 */
using UnityEngine;

public class DragonSoulHandler : GameEventHandler {
	DragonSoulItem item;

	public DragonSoulHandler(DragonSoulItem _item) : base(5) {
		typeList.Add(typeof(SpendManaSuccessEvent));
		item = _item;
	}

	public virtual void ProcessGameEvent(SpendManaSuccessEvent _event) {
		int roll = Random.Range(0, 100);
		if (roll < item.randomPercentage) {
			EventManager.AddEvent(new PlayerManaEvent(GameManager.player, _event.manaCost));
			EventManager.AddEvent(new AudioPotionQuaffEvent(0.5f));
		}
	}
}
