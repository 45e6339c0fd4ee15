/*
 * Preparation slot costing 10. During pickup generation it queues a swap that adds two
 * AttackSpawnEvent types and leaves the remove list empty.
 */
using System;
using System.Collections.Generic;

public class PickupSwap_HealthForAttack : OccupiedSlot
{
	public PickupSwap_HealthForAttack()
	{
		listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_HealthForAttack");
		toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_HealthForAttack");
		cost = 10;
	}

	public override int GetSpriteNumber()
	{
		return 3080;
	}

	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
		List<Type> addPickups = new List<Type>();
		List<Type> removePickups = new List<Type>();
		// Listing the type twice requests two attack spawns.
		addPickups.Add(typeof(AttackSpawnEvent));
		addPickups.Add(typeof(AttackSpawnEvent));
		EventManager.AddEvent(new PickupSwapGenEvent(_builder, addPickups, removePickups));
	}
}
