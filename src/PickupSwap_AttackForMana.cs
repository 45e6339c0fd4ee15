/*
 * Shop preparation slot with a label, tooltip, cost of 10 and sprite. During pickup generation it
 * queues a swap that adds two ManaSpawnEvent types and removes none.
 */
using System;
using System.Collections.Generic;

public class PickupSwap_AttackForMana : OccupiedSlot
{
	public PickupSwap_AttackForMana()
	{
		listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_AttackForMana");
		toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_AttackForMana");
		cost = 10;
	}

	public override int GetSpriteNumber()
	{
		return 3079;
	}

	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
		List<Type> addPickups = new List<Type>();
		List<Type> removePickups = new List<Type>();
		// Adding the type twice asks for two extra mana spawns.
		addPickups.Add(typeof(ManaSpawnEvent));
		addPickups.Add(typeof(ManaSpawnEvent));
		EventManager.AddEvent(new PickupSwapGenEvent(_builder, addPickups, removePickups));
	}
}
