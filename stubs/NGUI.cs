// A stand-in for NGUI's inventory example parts, which no registry serves: only the members the
// game's scripts use. NGUI's UI sends OnClick and OnTooltip to a slot as messages.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem
{
	public enum Slot { None, Weapon, Shield, Body, Shoulders, Bracers, Boots, Trinket }

	public string name;
	public Slot slot = Slot.None;
	public int minItemLevel = 1, maxItemLevel = 50;
}

public class InvGameItem
{
	public enum Quality { Ruined, Cracked, Worn, Plain, Common, Solid, Fine, Superior, Masterwork, Rare, Epic, Legendary }

	public int id;
	public InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel;

	public InvGameItem(int id, InvBaseItem baseItem) { this.id = id; this.baseItem = baseItem; }
}

public class InvDatabase : MonoBehaviour
{
	public static List<InvDatabase> list = new List<InvDatabase>();
	public List<InvBaseItem> items = new List<InvBaseItem>();

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }

	/// <summary>An ID is the item's index in the first database.</summary>
	public static InvBaseItem FindByID(int id)
	{
		return list.Count > 0 && id >= 0 && id < list[0].items.Count ? list[0].items[id] : null;
	}
}

public class InvEquipment : MonoBehaviour
{
	Dictionary<InvBaseItem.Slot, InvGameItem> items = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	public InvGameItem Equip(InvGameItem item) { return Replace(item.baseItem.slot, item); }

	/// <summary>Puts the item into the slot and returns the one it held; an item made for another slot comes back unchanged.</summary>
	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem previous = GetItem(slot);
		items[slot] = item;
		return previous;
	}

	public InvGameItem GetItem(InvBaseItem.Slot slot) { return items.GetValueOrDefault(slot); }
}

public abstract class UIItemSlot : MonoBehaviour
{
	static InvGameItem held; // the item on the cursor

	protected abstract InvGameItem observedItem { get; }
	protected abstract InvGameItem Replace(InvGameItem item);

	protected void OnClick() { held = Replace(held); }
	protected void OnTooltip(bool show) { if (show && observedItem != null) Debug.Log(observedItem.baseItem.name); }
}

public static class NGUITools
{
	public static int RandomRange(int min, int max) { return Random.Range(min, max + 1); }
}
