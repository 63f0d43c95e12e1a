// Small replacement for the NGUI inventory example's item, database, equipment and slot classes
// that EquipItems, EquipRandomItem, InvAttachmentPoint, UIEquipmentSlot and UIStorageSlot call,
// written from those callers.
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class InvBaseItem
{
	public enum Slot { None, Weapon, Shield }

	public string name;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 1;
	/// <summary>The model that InvAttachmentPoint instantiates on the point of this item's slot.</summary>
	public GameObject attachment;
}

public class InvGameItem
{
	public enum Quality { Junk, Poor, Plain, Common, Decent, Fine, Sharp, Rare, Prized, Heroic, Mythic, Fabled }

	public readonly int id;
	public readonly InvBaseItem baseItem;
	public Quality quality = Quality.Common;
	public int itemLevel = 1;

	public InvGameItem(int id, InvBaseItem baseItem)
	{
		this.id = id;
		this.baseItem = baseItem;
	}

	public override string ToString()
	{
		return baseItem.name + " (" + quality + ", level " + itemLevel + ")";
	}
}

public class InvDatabase : MonoBehaviour
{
	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>The databases of the scene.</summary>
	public static InvDatabase[] list { get { return FindObjectsOfType<InvDatabase>(); } }

	/// <summary>An item's ID is its index in the first database.</summary>
	public static InvBaseItem FindByID(int id)
	{
		InvDatabase[] databases = list;
		if (databases.Length == 0 || id < 0 || id >= databases[0].items.Count) return null;
		return databases[0].items[id];
	}
}

public class InvEquipment : MonoBehaviour
{
	readonly Dictionary<InvBaseItem.Slot, InvGameItem> equipped = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	/// <summary>Puts the item in its base item's slot and returns the item it displaces.</summary>
	public InvGameItem Equip(InvGameItem item)
	{
		return Replace(item.baseItem.slot, item);
	}

	/// <summary>
	/// Puts the item (or nothing) in the slot, attaches its model to this object's attachment
	/// points of that slot, and returns the item it displaces. An item of another slot is handed back.
	/// </summary>
	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		if (slot == InvBaseItem.Slot.None || (item != null && item.baseItem.slot != slot)) return item;
		InvGameItem previous = GetItem(slot);
		equipped[slot] = item;
		foreach (InvAttachmentPoint point in GetComponentsInChildren<InvAttachmentPoint>())
		{
			if (point.slot == slot) point.Attach(item != null ? item.baseItem.attachment : null);
		}
		return previous;
	}

	public InvGameItem GetItem(InvBaseItem.Slot slot)
	{
		InvGameItem item;
		return equipped.TryGetValue(slot, out item) ? item : null;
	}
}

/// <summary>A fixed number of item slots.</summary>
public class UIItemStorage : MonoBehaviour
{
	public int maxItemCount = 4;
	readonly Dictionary<int, InvGameItem> items = new Dictionary<int, InvGameItem>();

	public InvGameItem GetItem(int slot)
	{
		InvGameItem item;
		return items.TryGetValue(slot, out item) ? item : null;
	}

	/// <summary>Puts the item in the slot and returns the one it displaces; outside the slots the item is handed back.</summary>
	public InvGameItem Replace(int slot, InvGameItem item)
	{
		if (slot < 0 || slot >= maxItemCount) return item;
		InvGameItem previous = GetItem(slot);
		items[slot] = item;
		return previous;
	}
}

/// <summary>Shows the observed item on its label; a click swaps it with the item held on the pointer.</summary>
public abstract class UIItemSlot : MonoBehaviour
{
	public UILabel label;
	/// <summary>The item held on the pointer, shared by all slots.</summary>
	public static InvGameItem held;

	protected abstract InvGameItem observedItem { get; }
	protected abstract InvGameItem Replace(InvGameItem item);

	void Update()
	{
		InvGameItem item = observedItem;
		if (label != null) label.text = item != null ? item.ToString() : "";
	}

	void OnClick()
	{
		held = Replace(held);
	}
}
