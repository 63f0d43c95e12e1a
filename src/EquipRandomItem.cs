using UnityEngine;

/// <summary>
/// Attach to a button to equip a random item with each click.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		var items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		int highestRarity = 12;
		// Integer Random.Range excludes the maximum, so index is always valid. That index is then
		// used as the item ID.
		int index = Random.Range(0, items.Count);
		InvBaseItem baseItem = items[index];
		InvGameItem item = new InvGameItem(index, baseItem);
		item.quality = (InvGameItem.Quality)Random.Range(0, highestRarity);
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
		equipment.Equip(item);
	}
}
