/*
 * Starts the inventory scene and checks its item scripts. Start captures what the scene prints on
 * loading and clears the item held on the pointer. The tests then tap objects by name, or call
 * Equip and Replace, and check the equipped items, the slot labels and the attached models.
 */
using UnityEngine;
using Xunit;
using static Game;

public class InventoryTests
{
	static InvEquipment Equipment { get { return Get<InvEquipment>("character"); } }
	static InvDatabase Database { get { return Get<InvDatabase>("database"); } }

	static string Start()
	{
		// held is static, so an item left on the pointer by an earlier test would otherwise still
		// be held.
		UIItemSlot.held = null;
		return Printed(() => Host.Start("inventory"));
	}

	[Fact]
	public void EquipItemsEquipsTheKnownIdsWarnsAboutTheUnknownOneAndRemovesItself()
	{
		string printed = Start();
		// Setup is expected to equip the known IDs, print a warning for ID 7, and then remove the
		// EquipItems component from the character.
		Assert.Contains("Can't resolve the item ID of 7", printed);
		Assert.Equal("Sword", Equipment.GetItem(InvBaseItem.Slot.Weapon).baseItem.name);
		Assert.InRange(Equipment.GetItem(InvBaseItem.Slot.Weapon).itemLevel, 1, 5);
		Assert.InRange(Equipment.GetItem(InvBaseItem.Slot.Shield).itemLevel, 2, 6);
		Assert.StartsWith("Sword (", Get<UILabel>("weaponSlot").text);
		Assert.Null(Get<EquipItems>("character"));
		Assert.NotNull(Equipment);
	}

	[Fact]
	public void EachTapEquipsANewRandomItemInItsSlot()
	{
		Start();
		for (int i = 0; i < 5; i++)
		{
			InvGameItem[] before = Equipped();
			Run("tap equipRandom");
			InvGameItem[] after = Equipped();
			// Exactly one of the two slots must change per tap. The changed item must use the
			// database entry at its id and have a level within that entry's bounds.
			Assert.Equal(1, (before[0] != after[0] ? 1 : 0) + (before[1] != after[1] ? 1 : 0));
			InvGameItem item = before[0] != after[0] ? after[0] : after[1];
			Assert.Same(Database.items[item.id], item.baseItem);
			Assert.InRange(item.itemLevel, item.baseItem.minItemLevel, item.baseItem.maxItemLevel);
		}
	}

	static InvGameItem[] Equipped()
	{
		return new[] { Equipment.GetItem(InvBaseItem.Slot.Weapon), Equipment.GetItem(InvBaseItem.Slot.Shield) };
	}

	[Fact]
	public void EquipRandomItemDoesNothingWithoutEquipmentOrItems()
	{
		Start();
		InvGameItem weapon = Equipment.GetItem(InvBaseItem.Slot.Weapon);
		// Both guards are checked: first with no equipment, then with an empty database. Neither
		// tap may touch the equipped weapon.
		Get<EquipRandomItem>("equipRandom").equipment = null;
		Run("tap equipRandom");
		Get<EquipRandomItem>("equipRandom").equipment = Equipment;
		Database.items.Clear();
		Run("tap equipRandom");
		Assert.Same(weapon, Equipment.GetItem(InvBaseItem.Slot.Weapon));
	}

	[Fact]
	public void SlotTapsSwapTheirItemWithTheOneOnThePointer()
	{
		Start();
		InvGameItem sword = Equipment.GetItem(InvBaseItem.Slot.Weapon);
		// Tapping the weapon slot picks the sword up and clears its label. Tapping storageSlot1
		// puts it down there.
		Run("tap weaponSlot", "tap storageSlot1");
		Assert.Null(Equipment.GetItem(InvBaseItem.Slot.Weapon));
		Assert.Equal("", Get<UILabel>("weaponSlot").text);
		Assert.Equal(sword.ToString(), Get<UILabel>("storageSlot1").text);
		// The sword is still held after the shield tap. A slot whose equipment or storage is null
		// leaves the held item and its label unchanged.
		Run("tap storageSlot1", "tap shieldSlot");
		Assert.Same(sword, UIItemSlot.held);
		Get<UIEquipmentSlot>("weaponSlot").equipment = null;
		Get<UIStorageSlot>("storageSlot2").storage = null;
		Run("tap weaponSlot", "tap storageSlot2");
		Assert.Same(sword, UIItemSlot.held);
		Assert.Equal("", Get<UILabel>("weaponSlot").text);
	}

	[Fact]
	public void AnEquippedModelHangsOnItsAttachmentPointUntilAnotherReplacesIt()
	{
		Start();
		Transform point = GameObject.Find("weaponPoint").transform;
		GameObject model = GameObject.Find("swordModel(Clone)");
		Assert.Same(point, model.transform.parent);
		Assert.Equal(Vector3.zero, model.transform.localPosition);
		Assert.Equal(point.position, model.transform.position);
		// Equipping the same base item again keeps the existing model. A different item, or
		// Replace with null, removes it. The waits let Destroy take effect at the end of the
		// frame.
		Equipment.Equip(new InvGameItem(0, Database.items[0]));
		Run("wait 0.1");
		Assert.Same(model, GameObject.Find("swordModel(Clone)"));
		Equipment.Equip(new InvGameItem(2, Database.items[2]));
		Run("wait 0.1");
		Assert.Null(GameObject.Find("swordModel(Clone)"));
		Assert.Same(point, GameObject.Find("axeModel(Clone)").transform.parent);
		Equipment.Replace(InvBaseItem.Slot.Weapon, null);
		Run("wait 0.1");
		Assert.Null(GameObject.Find("axeModel(Clone)"));
	}
}
