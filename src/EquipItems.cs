/*
 * Equips a configured list of item IDs once at start. It finds or adds an InvEquipment on the same
 * object, equips each resolvable item with random quality and level, then removes this component.
 */
using UnityEngine;

/// <summary>
/// Equipment item initializer.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment eq = GetComponent<InvEquipment>();
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();
			int highestRarity = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem bi = InvDatabase.FindByID(id);

				if (bi != null)
				{
					InvGameItem item = new InvGameItem(id, bi);
					// Integer Random.Range excludes its upper bound, so quality values span 0 to
					// 11.
					item.quality = (InvGameItem.Quality)Random.Range(0, highestRarity);
					item.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);
					eq.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}
		Destroy(this);
	}
}
