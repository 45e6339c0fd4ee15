/*
 * Preparation slot costing 10. During pickup generation it queues a swap that adds two
 * HealthSpawnEvent types and removes none.
 */
using System;
using System.Collections.Generic;

public class PickupSwap_ManaForHealth : OccupiedSlot
{
	public PickupSwap_ManaForHealth()
	{
		listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_ManaForHealth");
		toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_ManaForHealth");
		cost = 10;
	}

	public override int GetSpriteNumber()
	{
		return 3081;
	}

	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
		List<Type> addPickups = new List<Type>();
		List<Type> removePickups = new List<Type>();
		// The type appears twice, so two health spawns are requested.
		addPickups.Add(typeof(HealthSpawnEvent));
		addPickups.Add(typeof(HealthSpawnEvent));
		EventManager.AddEvent(new PickupSwapGenEvent(_builder, addPickups, removePickups));
	}
}
