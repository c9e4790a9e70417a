using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Example script showing how can you equip items. Attach to any parent of <see cref="UIEquipmentSlot"/>.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick()
	{
		// Nothing to do without an equipment component
		if (equipment == null) return;

		// Get a list of all equippable items
		List<InvBaseItem> itemList = InvDatabase.list[0].items;
		// An empty list would make Random.Range(0, 0) return 0 and index past the end.
		if (itemList.Count == 0) return;

		int maxQu = 11; // Highest item quality
		// The list index is also used as the item ID below.
		int itemID = Random.Range(0, itemList.Count); // Choose an item at random

		// Clone this item and put some random quality on it
		InvBaseItem baseItem = itemList[itemID];
		InvGameItem gameItem = new InvGameItem(itemID, baseItem);
		// The +1 is needed because integer Random.Range excludes the max, giving qualities 0 to
		// 11.
		gameItem.quality = (InvGameItem.Quality)Random.Range(0, maxQu + 1);
		gameItem.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);

		// Equip the item, sending the previous one to the bag
		equipment.Equip(gameItem);
	}
}
