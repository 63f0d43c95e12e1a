using UnityEngine;

/// <summary>
/// Storage slot is used to visually represent a single slot of the UIItemStorage.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	/// <summary>
	/// Without storage, the slot is empty and Replace hands the item back unchanged.
	/// </summary>
	public UIItemStorage storage;
	/// <summary>
	/// Index passed to the storage for lookup and replace.
	/// </summary>
	public int slot;

	/// <summary>
	/// Get the item in question.
	/// </summary>

	protected override InvGameItem observedItem { get { return (storage != null) ? storage.GetItem(slot) : null; } }

	/// <summary>
	/// Replace the item in the slot.
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item) { return (storage != null) ? storage.Replace(slot, item) : item; }
}
