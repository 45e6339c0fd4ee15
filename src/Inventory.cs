/*
 * Holds the player's items both as a flat list and spread across an ordered list of slots, and
 * maps typed keys to item types for use shortcuts. AddItem first merges charged items into one
 * already held, then looks for a slot in a fixed order of preference. If no slot is free it may
 * shift the contents of a full slot into others, and otherwise it spawns the item on the ground at
 * the player's cell; CanAddItem repeats that search without changing anything. FireShortcuts turns
 * this frame's typed text into hotkey-binding or item-use events, while SetShortCut edits the key
 * table. A set of glowing item types and a conversion-bar flag are stored for others to query.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Inventory {
	/// <summary>
	/// Every placed item goes into both items and one slot; RemoveItem takes it out of both.
	/// </summary>
	protected List<InventoryItem> items;
	protected List<InventorySlot> slots;
	protected List<Type> glowingItems;
	protected bool conversionBarGlow;
	/// <summary>
	/// Kept equal to slots.Count by AddSlot and RemoveSlot; the loops use it as the slot bound.
	/// </summary>
	protected int numSlots;
	protected PlayerObject owner;
	
	/// <summary>
	/// Maps a lowercase key string to an item type; activeHotkeys lists the same keys in the order
	/// they were bound.
	/// </summary>
	protected Dictionary<string, Type> hotKeyTable;
	protected List<string> activeHotkeys;
	
	/// <summary>
	/// Starts with no slots and with a default letter binding for each listed potion and glyph
	/// type.
	/// </summary>
	public Inventory (PlayerObject _owner) {
		owner = _owner;
		numSlots = 0;
		items = new List<InventoryItem>();
		slots = new List<InventorySlot>();
		glowingItems = new List<Type>();
		
		hotKeyTable = new Dictionary<string, Type>();
		activeHotkeys = new List<string>();
		
		AddHotkey("p", typeof(HealthPotionItem));
		AddHotkey("m", typeof(ManaPotionItem));
		AddHotkey("f", typeof(FireballGlyph));
		AddHotkey("c", typeof(DeathProtectionGlyph));
		AddHotkey("b", typeof(MightGlyph));
		AddHotkey("a", typeof(PoisonGlyph));
		AddHotkey("h", typeof(HealGlyph));
		AddHotkey("g", typeof(FirstStrikeGlyph));
		AddHotkey("s", typeof(SummonGlyph));
		AddHotkey("t", typeof(SwapGlyph));
		AddHotkey("u", typeof(BloodPowerGlyph));
		AddHotkey("l", typeof(RevealGlyph));
		AddHotkey("i", typeof(PetrifyGlyph));
		AddHotkey("e", typeof(WallBlastGlyph));
		AddHotkey("o", typeof(KnockBackGlyph));
	}
	
	//getters
	public int NumSlots {
		get { return numSlots; }
	}
	public PlayerObject Owner {
		get { return owner; }
	}
	
	//removal/adding of slots
	public bool AddSlot(InventorySlot _slot) {
		// The new slot's number is the count before adding, so the third slot gets 2.
		slots.Add(_slot);
		_slot.slotNumber = numSlots;
		numSlots++;
		return true;
	}
	/// <summary>
	/// Matches slots by a bitwise test of the type flags. The first empty matching slot is removed
	/// if there is one; otherwise the first matching slot is removed even though it holds items.
	/// Returns false only when no slot accepts the type.
	/// </summary>
	public bool RemoveSlot(InventoryItemType _itemType) {
		for(int i = 0; i < numSlots; i++) {
			if((slots[i].ItemTypes & _itemType) > 0) {
				if(!slots[i].ContainsItem()) {
					slots.RemoveAt(i);
					numSlots--;
					return true;
				}
			}
		}
		for(int i = 0; i < numSlots; i++) {
			if((slots[i].ItemTypes & _itemType) > 0) {
				slots.RemoveAt(i);
				numSlots--;
				return true;
			}
		}
		return false;
	}
	
	//item management
	public List<InventoryItem> GetAllItems() {
		// Returns a new list in slot order, so callers can change it without touching the slots.
		List<InventoryItem> allItems = new List<InventoryItem>();
		
		for(int i = 0; i < numSlots; i++) {
			allItems.AddRange(slots[i].GetAllItems());
		}
		
		return allItems;
	}
	/// <summary>
	/// Out-of-range numbers are clamped: with four slots, -3 gives slot 0 and 10 gives slot 3.
	/// Needs at least one slot.
	/// </summary>
	public InventorySlot GetSlot(int _slotNumber) {
		if(_slotNumber < 0)
			_slotNumber = 0;
		if(_slotNumber >= NumSlots)
			_slotNumber = NumSlots - 1;
		
		return slots[_slotNumber];
	}
	public InventorySlot GetSlot(InventoryItem _item) {
		foreach(InventorySlot slot in slots) {
			if(slot.ContainsItem(_item))
				return slot;
		}
		return null;
	}
	/// <summary>
	/// Zeroing both value fields first means the stored item, or the value merged from it, carries
	/// no worth.
	/// </summary>
	public bool AddFreeItem(InventoryItem _item) {
		_item.Value = 0;
		_item.ValuePerCharge = 0;
		return AddItem(_item);
	}
	public bool AddItem(InventoryItem _item) {
		return AddItem(_item, true, true);
	}
	public bool AddItem(InventoryItem _item, bool _playSound) {
		return AddItem(_item, _playSound, true);
	}
	/// <summary>
	/// If the item has charges and a held item of the same class, or one whose class derives
	/// directly from it, exists, the charges are merged and the new object is not stored. Holding 2
	/// charges and adding 3 with ValuePerCharge 10 leaves 5 charges and adds 10 to Value. Merging
	/// skips the AddedToInventory callback.
	/// </summary>
	protected bool AddItem(InventoryItem _item, bool _playSound, bool _processItem) {
		if(_item.Charges > 0) {
			InventoryItem foundItem = GetItemByType(_item.GetType());
			
			if(foundItem != null) {
				foundItem.Charges += _item.Charges;
				foundItem.Value += _item.ValuePerCharge;
				if(_playSound)
					EventManager.AddEvent(new AudioPickupItemEvent(0f, false, true));
				return true;
			}
		}
		int slot = -1;
		
		//if it is a trophy
		if(((int)(_item.ItemType) & 4) > 0) {
			// Items with the 4 flag, marked trophy here, first try the first slot that also has
			// that flag and can take them.
			for(int i = 0; i < numSlots; i++) {
				if(((int)(slots[i].ItemTypes) & 4) > 0 && slots[i].CanHoldItem(_item) && slot < 0) {
					slot = i;
				}
			}
		}
		
		// The next choice is the first slot of any kind that can hold the item.
		if(slot < 0) {
			for(int i = 0; i < numSlots; i++) {
				if(slots[i].CanHoldItem(_item) && slot < 0) {
					slot = i;
				}
			}
		}
		
		// As a last resort, the first slot sharing a type flag whose contents CanMove says fit
		// elsewhere is emptied by MoveFromSlot and takes the item.
		if(slot < 0) {
			for(int i = 0; i < numSlots; i++) {
				if(((int)(slots[i].ItemTypes) & (int)(_item.ItemType)) > 0) {
					if(CanMove(slots[i])) {
						MoveFromSlot(slots[i]);
						slot = i;
						break;
					}
				}
			}
		}
		
		//add item to slot
		if(slot > -1) {
			// In this class only JuggleItem passes false, so re-placing a held item does not run
			// its add logic again.
			slots[slot].AddItem(_item);
			items.Add(_item);
			if(_processItem)
				_item.AddedToInventory(owner);
			
			return true;
		}
		
		//item isn't added to inventory, spawn it on the ground
		else {
			// When no slot is found, the item is dropped at the player's cell and false is
			// returned.
			EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), _item));
			return false;
		}
	}
	/// <summary>
	/// Runs the same merge and slot checks as AddItem without placing, moving or spawning anything.
	/// </summary>
	public bool CanAddItem(InventoryItem _item) {
		if(_item.Charges > 0) {
			InventoryItem foundItem = GetItemByType(_item.GetType());
			
			if(foundItem != null) {
				return true;
			}
		}
		int slot = -1;
		
		//if it is a trophy
		if(((int)(_item.ItemType) & 4) > 0) {
			for(int i = 0; i < numSlots; i++) {
				if(((int)(slots[i].ItemTypes) & 4) > 0 && slots[i].CanHoldItem(_item) && slot < 0) {
					slot = i;
				}
			}
		}
		
		if(slot < 0) {
			for(int i = 0; i < numSlots; i++) {
				// Also answers false when this exact object already sits in a slot.
				foreach(InventoryItem firstItem in slots[i].GetAllItems()) {
					if(_item == firstItem) {
						return false;
					}
				}
				if(slots[i].CanHoldItem(_item) && slot < 0) {
					slot = i;
				}
			}
		}
		
		if(slot < 0) {
			for(int i = 0; i < numSlots; i++) {
				if(((int)(slots[i].ItemTypes) & (int)(_item.ItemType)) > 0) {
					if(CanMove(slots[i])) {
						slot = 1;
						break;
					}
				}
			}
		}
		
		if(slot > -1) {
			return true;
		}
		
		else {
			return false;
		}
	}
	public bool CanSwap(InventorySlot _slot1, InventorySlot _slot2) {
		return false;
	}
	/// <summary>
	/// Moves items, starting from the last one, into each other slot in turn while that slot
	/// accepts them, and stops once all are moved. With three items, they go out as the third,
	/// second, then first. Expects the slot to hold at least one item.
	/// </summary>
	private void MoveFromSlot(InventorySlot _slot) {
		int itemInQuestion = _slot.GetAllItems().Count - 1;
		for(int i = 0; i < numSlots; i++) {
			if(_slot != slots[i]) {
				while(slots[i].CanHoldItem(_slot.GetAllItems()[itemInQuestion])) {
					InventoryItem tempItem = _slot.GetAllItems()[itemInQuestion];
					_slot.RemoveItem(tempItem);
					slots[i].AddItem(tempItem);
					itemInQuestion--;
					if(itemInQuestion < 0)
						break;
				}
				if(itemInQuestion < 0)
					break;
			}
		}
	}
	
	/// <summary>
	/// Estimates whether the slot's contents fit elsewhere. Starting from the last item's index,
	/// each other slot able to hold that item subtracts its free room (MaxItems minus held count),
	/// and success means going below zero. With 3 items (start 2), a slot with 2 free places brings
	/// it to 0, and one more free place brings it to -1, giving true.
	/// </summary>
	private bool CanMove(InventorySlot _slot) {
		int itemInQuestion = _slot.GetAllItems().Count - 1;
		for(int i = 0; i < numSlots; i++) {
			if(_slot != slots[i]) {
				if(slots[i].CanHoldItem(_slot.GetAllItems()[itemInQuestion])) {
					//if trophy
					if(((int)(_slot.GetAllItems()[itemInQuestion].ItemType) & 4) > 0 && slots[i].MaxItems == 1) {
						// A single-place slot that can hold a trophy counts as room for five
						// items.
						itemInQuestion -= 5;
					}
					else 
						itemInQuestion -= (slots[i].MaxItems - slots[i].GetAllItems().Count);
				}
				if(itemInQuestion < 0)
					break;
			}
		}
		if(itemInQuestion < 0)
			return true;
		else
			return false;
	}
	
	public bool RemoveItem(InventoryItem _item) {
		return RemoveItem(_item, true);
	}
	/// <summary>
	/// Does nothing and returns false unless the item is in the flat list; otherwise it is cleared
	/// from every slot holding it.
	/// </summary>
	protected bool RemoveItem(InventoryItem _item, bool _processItem) {
		if(items.Contains(_item)) {
			for(int i = 0; i < numSlots; i++) {
				if(slots[i].ContainsItem(_item)) {
					slots[i].RemoveItem(_item);
				}
			}
			items.Remove(_item);
			if(_processItem)
				_item.RemovedFromInventory(owner);
				
			return true;
		}
		else {
			return false;
		}
	}
	/// <summary>
	/// Takes the item out and puts it back through the normal slot search without the inventory
	/// callbacks, so it may land in a different slot. Returns true whenever the item was held, even
	/// if the re-add drops it on the ground.
	/// </summary>
	public bool JuggleItem(InventoryItem _item) {
		if(items.Contains(_item)) {
			RemoveItem(_item, false);
			AddItem(_item, true, false);
			return true;
		}
		else {
			return false;
		}
	}
	
	//item/itemtype searches
	public bool HasRangedItem() {
		// A ranged item must carry every bit of the Ranged use flag.
		bool found = false;
		foreach(InventoryItem item in items) {
    		if((item.UseType & InventoryItemUseInfo.Ranged) == InventoryItemUseInfo.Ranged) {
    			found = true;
    			break;
    		}
		}
		return found;
	}
	public bool HasTrophy() {
		bool found = false;
    		foreach(InventoryItem item in items) {
    			if((item.ItemType & InventoryItemType.HasLevel) > 0) {
						found = true;
						break;
					}
				}
		return found;
	}
	/// <summary>
	/// Exact class match only; unlike GetItemByType, subclasses do not count.
	/// </summary>
	public bool HasItemType(Type _itemType) {
		bool found = false;
    		foreach(InventoryItem item in items) {
    			if(item.GetType() == _itemType) {
					found = true;
					break;
				}
			}
		return found;
	}
	/// <summary>
	/// Returns the first held item whose class is the type or derives directly from it, so deeper
	/// subclasses are not found. Returns null when nothing matches.
	/// </summary>
	public InventoryItem GetItemByType(Type _itemType) {
		InventoryItem foundItem = null;
    		foreach(InventoryItem item in items) {
    			if(item.GetType() == _itemType || item.GetType().BaseType == _itemType) {
					foundItem = item;
					break;
				}
			}
		return foundItem;
	}
	
	//shortcuts
	public string GetHotKeyString(Type _itemType) {
		// Joins every key bound to the type or its direct base, upper-cased and comma separated,
		// such as P, Q; the result is empty when no key is bound.
		string hotKey = string.Empty;
		if(hotKeyTable.ContainsValue(_itemType) || hotKeyTable.ContainsValue(_itemType.BaseType)) {
			foreach(string potentialKey in hotKeyTable.Keys) {
				if(hotKeyTable[potentialKey] == _itemType || hotKeyTable[potentialKey] == _itemType.BaseType) {
					if(hotKey != string.Empty)
						hotKey += ", ";
					hotKey += potentialKey.ToUpper();
				}
			}
		}
		return hotKey;
	}
	
	public bool SetShortCut(string _keyCode, Type _itemType) {
		//remove item type and return
		if(_keyCode == " ") {
			// A single space unbinds every key pointing at the type or its direct base, and
			// reports success.
			if(hotKeyTable.ContainsValue(_itemType) || hotKeyTable.ContainsValue(_itemType.BaseType)) {
				List<string> potentialRemoveKeys = new List<string>();
				foreach(string potentialKey in hotKeyTable.Keys) {
					if(hotKeyTable[potentialKey] == _itemType || hotKeyTable[potentialKey] == _itemType.BaseType) {
						potentialRemoveKeys.Add(potentialKey);
					}
				}
				foreach(string key in potentialRemoveKeys) {
					hotKeyTable.Remove(key);
					activeHotkeys.Remove(key);
				}
			}
			return true;
		}

		//if keycode "already taken"
		if(hotKeyTable.ContainsKey(_keyCode)) {
			//if already pointed to same thing
			if(hotKeyTable[_keyCode] == _itemType || hotKeyTable[_keyCode] == _itemType.BaseType) {
				// Rebinding a key to what it already points at returns false; a key bound to
				// something else is freed first.
				return false;
			}
			//if pointed to previous thing
			else {
				hotKeyTable.Remove(_keyCode);
				activeHotkeys.Remove(_keyCode);
			}
		}
		
		//add keycode if not already taken
		if(!hotKeyTable.ContainsKey(_keyCode)) {
			// After binding, only the two most recently bound keys whose type is exactly this type
			// are kept: with keys a, b and c bound in that order, a is removed.
			AddHotkey(_keyCode, _itemType);
			
			List<string> removeCodes = new List<string>();
			foreach(string potentialRemoval in activeHotkeys) {
				if(hotKeyTable[potentialRemoval] == _itemType) {
					removeCodes.Add(potentialRemoval);
				}
			}
			for(int i = 0; i < removeCodes.Count - 2; i++) {
				hotKeyTable.Remove(removeCodes[i]);
				activeHotkeys.Remove(removeCodes[i]);
			}
		}
		
		return true;
	}
	/// <summary>
	/// Reads Input.inputString, the characters typed this frame; InterfaceManager calls this from
	/// Update while input is unblocked.
	/// </summary>
	public void FireShortcuts() {
		string input = Input.inputString;
		if(input.Length > 0) {
			string lowerKey;
			// With Shift held, each typed character except the listed symbols asks for a hotkey
			// binding; it is lowercased because Shift makes letters upper case.
			if(Input.GetKey(KeyCode.RightShift) || Input.GetKey(KeyCode.LeftShift)) {
				string invalidChars = "~!@#$%^&*()_+{}|\":<>?'/*-+.,`";

				foreach(char inputChar in input) {
					lowerKey = "" + inputChar;
					Debug.Log(lowerKey);
					
					if(!invalidChars.Contains(lowerKey)) {
						EventManager.AddEvent(new InventoryTrySetHotkeyEvent(lowerKey.ToLower(), this));
					}
				}
			}
			else {
				// Without Shift, a bound key uses the first held item of its type, sending a
				// begin-click event and then a try-use event with no button or slot.
				foreach(char keyChar in input) {
					lowerKey = keyChar.ToString().ToLower();
					if(hotKeyTable.ContainsKey(lowerKey)) {
						InventoryItem item = GetItemByType(hotKeyTable[lowerKey]);
						if(item != null) {
							EventManager.AddEvent(new InventoryBeginClickItemEvent(null, null, item));
							EventManager.AddEvent(new InventoryTryUseItemEvent(null, item));
						}
					}
					else {
						// Unbound digit keys pick the slot at the digit minus one, so 1 uses slot
						// 0; because each character is tested alone, only the first nine slots can
						// match. Only single-place slots holding a usable item fire.
						for(int i = 0; i < numSlots; i++) {
							string slotKeyCode = string.Empty + (i+1);
							if(lowerKey == slotKeyCode) {
								Debug.Log("Key pressed: " + lowerKey);
								InventorySlot slot = GetSlot(i);
								if(slot.MaxItems == 1 && slot.ContainsItem()) {
									InventoryItem item = slot.GetItem();
									if(item.Usable) {
										EventManager.AddEvent(new InventoryBeginClickItemEvent(null, slot, item));
										EventManager.AddEvent(new InventoryTryUseItemEvent(slot, item));
									}
								}
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Dictionary.Add throws if the key is already bound, so a key must be freed before it is bound
	/// again.
	/// </summary>
	protected void AddHotkey(string _keyCode, Type _itemType) {
		hotKeyTable.Add(_keyCode, _itemType);
		activeHotkeys.Add(_keyCode);
	}
	
	//glow items
	public void AddGlowingItem(Type _itemType) {
		// Each type is stored only once.
		if(!glowingItems.Contains(_itemType))
			glowingItems.Add(_itemType);
	}
	public void RemoveGlowingItem(Type _itemType) {
		if(glowingItems.Contains(_itemType))
			glowingItems.Remove(_itemType);
	}
	/// <summary>
	/// Also resets the conversion-bar glow.
	/// </summary>
	public void ClearGlowingItems() {
		glowingItems.Clear();
		conversionBarGlow = false;
	}
	public bool DoesItemGlow(Type _itemType) {
		return glowingItems.Contains(_itemType);
	}
	public void SetConversionBarGlow(bool _glow) {
		conversionBarGlow = _glow;
	}
	public bool GetConversionBarGlow() {
		return conversionBarGlow;
	}

}
