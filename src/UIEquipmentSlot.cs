using UnityEngine;

/// <summary>
/// Equipment slot is used to visually represent piece of equipment the player is wearing.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	/// <summary>
	/// With no equipment set, the slot shows nothing and Replace returns the offered item
	/// unchanged, so nothing is stored.
	/// </summary>
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	/// <summary>
	/// Get the item in question.
	/// </summary>

	protected override InvGameItem observedItem { get { return (equipment != null) ? equipment.GetItem(slot) : null; } }

	/// <summary>
	/// Replace the item in the slot.
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item) { return (equipment != null) ? equipment.Replace(slot, item) : item; }
}
