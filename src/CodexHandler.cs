/*
 * Handles codex game events by recording unlocked entry keys in the shared InfoCarrier
 * CodexEntries list, and for most categories also in CodexEntriesNew, the list of entries still
 * flagged as new. The constructor registers each handled event type in typeList. Each
 * ProcessGameEvent overload handles one of those types. Category-specific adds go through
 * AddToCodex, which prefixes the key with the category's integer value, while the plain add and
 * remove events use raw keys. Page and seek events are forwarded to the codex panel carried by the
 * event.
 */
using System;
using UnityEngine;

public class CodexHandler : GameEventHandler
{
		/// <summary>
		/// typeList gets one entry per ProcessGameEvent overload below, sixteen in all.
		/// </summary>
		public CodexHandler()
		{
				typeList.Add(typeof(CodexAddEntryEvent));
				typeList.Add(typeof(CodexRemoveEntryEvent));
				typeList.Add(typeof(CodexSetPageEvent));
				typeList.Add(typeof(CodexSeekItemEvent));
				typeList.Add(typeof(CodexAddGlyphEntryEvent));
				typeList.Add(typeof(CodexAddItemEntryEvent));
				typeList.Add(typeof(CodexAddBossEntryEvent));
				typeList.Add(typeof(CodexAddClassEntryEvent));
				typeList.Add(typeof(CodexAddRaceEntryEvent));
				typeList.Add(typeof(CodexAddEffectPlayerEntryEvent));
				typeList.Add(typeof(CodexAddEffectEnemyEntryEvent));
				typeList.Add(typeof(CodexAddLoreEntryEvent));
				typeList.Add(typeof(CodexAddCreditEntryEvent));
				typeList.Add(typeof(CodexAddGodMainEntryEvent));
				typeList.Add(typeof(CodexAddGodLikeEntryEvent));
				typeList.Add(typeof(CodexAddGodPunishEntryEvent));
		}

		public virtual void ProcessGameEvent(CodexAddEntryEvent _event)
		{
				// Adds the raw key with no category prefix and leaves CodexEntriesNew alone, so
				// the entry is not flagged new; duplicate adds are ignored.
				if (!InfoCarrier.GetInfoCarrier().CodexEntries.Contains(_event.codexEntryKey))
				{
						InfoCarrier.GetInfoCarrier().CodexEntries.Add(_event.codexEntryKey);
				}
		}

		public virtual void ProcessGameEvent(CodexRemoveEntryEvent _event)
		{
				// Loops until no copy remains, so duplicates are removed too; the key is matched
				// exactly as given, so a category-prefixed entry needs its full prefixed string.
				while (InfoCarrier.GetInfoCarrier().CodexEntries.Contains(_event.codexEntryKey))
				{
						InfoCarrier.GetInfoCarrier().CodexEntries.Remove(_event.codexEntryKey);
				}
				while (InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_event.codexEntryKey))
				{
						InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_event.codexEntryKey);
				}
		}

		public virtual void ProcessGameEvent(CodexSetPageEvent _event)
		{
				_event.codexPanel.SetPage(_event.category, _event.pageNum);
		}

		public virtual void ProcessGameEvent(CodexSeekItemEvent _event)
		{
				_event.codexPanel.SeekItem(_event.codexEntry);
		}

		public virtual void ProcessGameEvent(CodexAddGlyphEntryEvent _event)
		{
				AddToCodex(CodexCategoryEnum.glyphs, _event.codexEntryKey);
		}

		public virtual void ProcessGameEvent(CodexAddItemEntryEvent _event)
		{
				AddToCodex(CodexCategoryEnum.items, _event.codexEntryKey);
		}

		public virtual void ProcessGameEvent(CodexAddBossEntryEvent _event)
		{
				AddToCodex(CodexCategoryEnum.bosses, _event.codexEntryKey);
		}

		public virtual void ProcessGameEvent(CodexAddClassEntryEvent _event)
		{
				AddToCodex(CodexCategoryEnum.classes, _event.codexEntryKey);
		}

		public virtual void ProcessGameEvent(CodexAddRaceEntryEvent _event)
		{
				AddToCodex(CodexCategoryEnum.races, _event.codexEntryKey);
		}

		public virtual void ProcessGameEvent(CodexAddEffectPlayerEntryEvent _event)
		{
				AddToCodex(CodexCategoryEnum.effects_player, _event.codexEntryKey);
		}

		public virtual void ProcessGameEvent(CodexAddEffectEnemyEntryEvent _event)
		{
				AddToCodex(CodexCategoryEnum.effects_enemy, _event.codexEntryKey);
		}

		public virtual void ProcessGameEvent(CodexAddLoreEntryEvent _event)
		{
				AddToCodex(CodexCategoryEnum.lore, _event.codexEntryKey);
		}

		public virtual void ProcessGameEvent(CodexAddCreditEntryEvent _event)
		{
				AddToCodex(CodexCategoryEnum.credits, _event.codexEntryKey);
		}

		public virtual void ProcessGameEvent(CodexAddGodMainEntryEvent _event)
		{
				// Unlocks three description entries plus one boon entry per boon, each prefixed
				// with the gods category number; a god Foo with 2 boons yields main|Foo,
				// good_main|Foo, bad_main|Foo, boons|Foo|0 and boons|Foo|1.
				String god = _event.god.ToString();
				AddToCodex(CodexCategoryEnum.gods, "main|" + god);
				AddToCodex(CodexCategoryEnum.gods, "good_main|" + god);
				AddToCodex(CodexCategoryEnum.gods, "bad_main|" + god);

				int counter = 0;
				// The built instance is used only to count its Boons; the running index, not the
				// BoonInfo, goes into each key.
				GodBase instance = (GodBase)InstanceBuilder.Build(_event.god);
				foreach (BoonInfo bi in instance.Boons)
				{
						AddToCodex(CodexCategoryEnum.gods, "boons|" + god + "|" + counter);
						counter++;
				}
		}

		public virtual void ProcessGameEvent(CodexAddGodLikeEntryEvent _event)
		{
				AddToCodex(CodexCategoryEnum.gods, "info|" + _event.codexEntryKey);
		}

		public virtual void ProcessGameEvent(CodexAddGodPunishEntryEvent _event)
		{
				AddToCodex(CodexCategoryEnum.gods, "punish|" + _event.codexEntryKey);
		}

		/// <summary>
		/// Stores keys as category number, a bar, then the entry, so an items entry Sword becomes
		/// N|Sword with N being (int)CodexCategoryEnum.items; an entry already present is skipped
		/// entirely, so adding it again never flags it as new again.
		/// </summary>
		private void AddToCodex(CodexCategoryEnum _category, string _entry)
		{
				string newEntry = ((int)_category) + "|" + _entry;
				if (!InfoCarrier.GetInfoCarrier().CodexEntries.Contains(newEntry))
				{
						InfoCarrier.GetInfoCarrier().CodexEntries.Add(newEntry);

						// Credits entries are unlocked without the new flag.
						if (_category != CodexCategoryEnum.credits)
						{
								InfoCarrier.GetInfoCarrier().CodexEntriesNew.Add(newEntry);
						}
				}
		}
}
