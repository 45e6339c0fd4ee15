/*
 * Turns gameplay events into statistics records. Events about worshipping a god, converting to
 * one, making a pact or boon with one, and shop pickups become two generic events, SaveStatEvent
 * and SaveStatAccumulatorEvent, which are queued through EventManager. This handler also lists
 * those two types, and its overloads for them hand the data to FileIO for storage. Every type
 * added to typeList in the constructor has a matching ProcessGameEvent overload.
 */
using System;

using UnityEngine;

public class StatsHandler : GameEventHandler
{
	/// <summary>
	/// A single FileIO instance, created in the constructor, serves both kinds of save.
	/// </summary>
	private FileIO fileIO;

	public StatsHandler() : base(500)
	{
		this.fileIO = new FileIO();
		this.typeList.Add(typeof(SaveStatEvent));
		this.typeList.Add(typeof(SaveStatAccumulatorEvent));
		this.typeList.Add(typeof(WorshipGodEvent));
		this.typeList.Add(typeof(ConvertGodEvent));
		this.typeList.Add(typeof(BoonScholarPactEvent));
		this.typeList.Add(typeof(BoonWarriorPactEvent));
		this.typeList.Add(typeof(BoonAlchemistPactEvent));
		this.typeList.Add(typeof(BoonBodyPactEvent));
		this.typeList.Add(typeof(BoonSpiritPactEvent));
		this.typeList.Add(typeof(BoonConsensusEvent));
		this.typeList.Add(typeof(ShopPickupEvent));
		this.typeList.Add(typeof(RecordGodBoonEvent));
	}

	public virtual void ProcessGameEvent(SaveStatEvent _event)
	{
		// The record key joins the action and the run's guid with a space; it is saved with the
		// current profile name and FileIO's version as text.
		this.fileIO.SaveStat(_event.action + " " + _event.runGuid, _event.info, InfoCarrier.GetInfoCarrier().ProfileName, this.fileIO.Version.ToString());
	}

	public virtual void ProcessGameEvent(SaveStatAccumulatorEvent _event)
	{
		// Passes the code, subcode and change amount straight through to FileIO.
		this.fileIO.SaveStatAccumulator(_event.statCode, _event.statSubCode, _event.changeNum);
	}

	public virtual void ProcessGameEvent(WorshipGodEvent _event)
	{
		// Worship, conversion and each pact or consensus event queue the same pair under
		// "GodWorship": a stat carrying the god's name, and a count of 1 keyed by the god's
		// runtime type name.
		EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
		EventManager.AddEvent(new SaveStatAccumulatorEvent("GodWorship", _event.god.GetType().ToString(), 1));
	}

	public virtual void ProcessGameEvent(ConvertGodEvent _event)
	{
		EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
		EventManager.AddEvent(new SaveStatAccumulatorEvent("GodWorship", _event.god.GetType().ToString(), 1));
	}

	public virtual void ProcessGameEvent(BoonScholarPactEvent _event)
	{
		EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
		EventManager.AddEvent(new SaveStatAccumulatorEvent("GodWorship", _event.god.GetType().ToString(), 1));
	}

	public virtual void ProcessGameEvent(BoonWarriorPactEvent _event)
	{
		EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
		EventManager.AddEvent(new SaveStatAccumulatorEvent("GodWorship", _event.god.GetType().ToString(), 1));
	}

	public virtual void ProcessGameEvent(BoonAlchemistPactEvent _event)
	{
		EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
		EventManager.AddEvent(new SaveStatAccumulatorEvent("GodWorship", _event.god.GetType().ToString(), 1));
	}

	public virtual void ProcessGameEvent(BoonBodyPactEvent _event)
	{
		EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
		EventManager.AddEvent(new SaveStatAccumulatorEvent("GodWorship", _event.god.GetType().ToString(), 1));
	}

	public virtual void ProcessGameEvent(BoonSpiritPactEvent _event)
	{
		EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
		EventManager.AddEvent(new SaveStatAccumulatorEvent("GodWorship", _event.god.GetType().ToString(), 1));
	}

	public virtual void ProcessGameEvent(BoonConsensusEvent _event)
	{
		EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
		EventManager.AddEvent(new SaveStatAccumulatorEvent("GodWorship", _event.god.GetType().ToString(), 1));
	}

	public virtual void ProcessGameEvent(RecordGodBoonEvent _event)
	{
		// The subcode joins the god's runtime type name and this event's own runtime type name
		// with "|", so each pairing of god and boon event type keeps its own count.
		EventManager.AddEvent(new SaveStatAccumulatorEvent("GodBoon", _event.god.GetType().ToString() + "|" + _event.GetType().ToString(), 1));
	}

	public virtual void ProcessGameEvent(ShopPickupEvent _event)
	{
		// Only a pickup whose shop is marked spent is recorded, once as a stat and once as a
		// count, both keyed by the item's runtime type name.
		if (_event.shop.spent)
		{
			EventManager.AddEvent(new SaveStatEvent("ShopItem", _event.shop.item.GetType().ToString()));
			EventManager.AddEvent(new SaveStatAccumulatorEvent("ShopItemBought", _event.shop.item.GetType().ToString(), 1));
		}
	}
}
