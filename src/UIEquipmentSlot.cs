using UnityEngine;

/// <summary>
/// In order for the item to be able to equip itself, it must be dropped on an object
/// that has this script attached to it. All of the work is done for us by the base class.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	/// <summary>
	/// Inventory class whose slot will be modified.
	/// </summary>

	public InvEquipment equipment;

	/// <summary>
	/// Slot represented by this element.
	/// </summary>

	public InvBaseItem.Slot slot = InvBaseItem.Slot.None;

	/// <summary>
	/// Retrieves the item from the sclot.
	/// </summary>

	protected override InvGameItem observedItem { get { return (equipment != null) ? equipment.GetItem(slot) : null; } }

	/// <summary>
	/// Convenience function that swaps the item.
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item) { return (equipment != null) ? equipment.Replace(slot, item) : item; }
}
