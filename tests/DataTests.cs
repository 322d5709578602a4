/*
 * Checks the data library with xUnit facts: equip conflict rules per weapon type, inventory per
 * type, independent copies, ability lookup per slot, expedition requirements, LinearTable parsing
 * and beast naming. Each fact builds its own assets through the small factory helpers, so no state
 * is shared between tests. LinearTable's private CSV field is set by reflection, because only the
 * engine's serializer would fill it otherwise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BeastBreaker.Data;
using BeastBreaker.Data.Equipment;
using UnityEngine;
using Xunit;

namespace Tests {
	public class DataTests {
		// Gear of another weapon type; the library has only sword gear.
		private class Bow : BeastBreaker.Data.Equipment.Equipment {
			public override WeaponType weaponType => WeaponType.Bow;
			public override IEnumerable<AbilityData> GetAllAbilities() => Enumerable.Empty<AbilityData>();
			public override bool ConflictsWith(BeastBreaker.Data.Equipment.Equipment equipment) => true;
		}

		private static SwordShieldPart Part(SwordShieldPart.PartType partType) {
			var part = ScriptableObject.CreateInstance<SwordShieldPart>();
			part.partType = partType;
			return part;
		}

		private static SwordShieldComponent Component(SwordComponentType compType) {
			var component = ScriptableObject.CreateInstance<SwordShieldComponent>();
			component.compType = compType;
			component.ability = Ability();
			return component;
		}

		private static AbilityData Ability() => ScriptableObject.CreateInstance<AbilityData>();

		private static LinearTable Table(string csv) {
			var table = ScriptableObject.CreateInstance<LinearTable>();
			typeof(LinearTable).GetField("csvSource", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(table, new TextAsset(csv));
			return table;
		}

		[Fact]
		public void EquipReplacesConflictingGearOfItsWeaponType() {
			var data = new AvatarEquipmentData();
			var blade = Component(SwordComponentType.Blade);
			var hilt = Component(SwordComponentType.Hilt);
			var plate = Component(SwordComponentType.Plate);
			var swordPart = Part(SwordShieldPart.PartType.Sword);
			var shieldPart = Part(SwordShieldPart.PartType.Shield);
			var kit = ScriptableObject.CreateInstance<SwordShieldKit>();
			var bow = ScriptableObject.CreateInstance<Bow>();

			data.Equip(bow);
			data.Equip(blade);
			data.Equip(hilt);
			data.Equip(plate);
			Assert.Equal(new SwordEquipment[] { blade, hilt, plate }, data.GetEquipped(WeaponType.Sword));
			data.Equip(swordPart);
			Assert.Equal(new SwordEquipment[] { plate, swordPart }, data.GetEquipped(WeaponType.Sword));
			data.Equip(shieldPart);
			Assert.Equal(new SwordEquipment[] { swordPart, shieldPart }, data.GetEquipped(WeaponType.Sword));
			var otherSwordPart = Part(SwordShieldPart.PartType.Sword);
			data.Equip(otherSwordPart);
			Assert.Equal(new SwordEquipment[] { shieldPart, otherSwordPart }, data.GetEquipped(WeaponType.Sword));
			data.Equip(kit);
			Assert.Equal(new SwordEquipment[] { kit }, data.GetEquipped(WeaponType.Sword));
			data.Equip(plate);
			Assert.Equal(new SwordEquipment[] { plate }, data.GetEquipped(WeaponType.Sword));
			Assert.True(data.IsEquipped(bow));

			// Unequipping the only sword item must leave an empty list rather than remove the
			// weapon type's entry, since GetEquipped is still called for it.
			data.Unequip(plate);
			Assert.False(data.IsEquipped(plate));
			Assert.Empty(data.GetEquipped(WeaponType.Sword));
		}

		[Fact]
		public void EquippingAComponentTwiceListsItOnce() {
			var data = new AvatarEquipmentData();
			var blade = Component(SwordComponentType.Blade);
			data.Equip(blade);
			data.Equip(blade);
			Assert.Single(data.GetEquipped(WeaponType.Sword));
			data.Unequip(blade);
			Assert.False(data.IsEquipped(blade));
		}

		[Fact]
		public void InventoryKeepsGearPerWeaponType() {
			var data = new AvatarEquipmentData();
			var blade = Component(SwordComponentType.Blade);
			var bow = ScriptableObject.CreateInstance<Bow>();
			data.AddToInventory(blade);
			data.AddToInventory(bow);
			data.AddToInventory(blade);
			// The same blade added twice appears twice, and a type that was never added to, here
			// Hammer, returns an empty sequence.
			Assert.Equal(new[] { blade, blade }, data.GetInventory(WeaponType.Sword));
			Assert.Equal(new[] { bow }, data.GetInventory(WeaponType.Bow));
			Assert.Empty(data.GetInventory(WeaponType.Hammer));
		}

		[Fact]
		public void CopyKeepsItsOwnLists() {
			var source = new AvatarEquipmentData();
			var blade = Component(SwordComponentType.Blade);
			source.Equip(blade);
			source.AddToInventory(blade);
			source.unlockedWeapons.Add(WeaponType.Sword);

			// The copy holds the same gear objects, which is why it reports blade as equipped.
			// Every change made through the copy must leave all three of the source's lists
			// untouched, so no list may be shared.
			var copy = new AvatarEquipmentData(source);
			Assert.True(copy.IsEquipped(blade));
			copy.Unequip(blade);
			copy.AddToInventory(Component(SwordComponentType.Hilt));
			copy.unlockedWeapons.Add(WeaponType.Bow);

			Assert.True(source.IsEquipped(blade));
			Assert.Equal(new[] { blade }, source.GetInventory(WeaponType.Sword));
			Assert.Equal(new[] { WeaponType.Sword }, source.unlockedWeapons);
		}

		[Fact]
		public void GearGivesAbilitiesPerSlot() {
			var slots = Enum.GetValues<SwordComponentType>();
			var kit = ScriptableObject.CreateInstance<SwordShieldKit>();
			(kit.hiltAbility, kit.bladeAbility, kit.plateAbility, kit.bossAbility) = (Ability(), Ability(), Ability(), Ability());
			Assert.Equal(new[] { kit.hiltAbility, kit.bladeAbility, kit.plateAbility, kit.bossAbility }, kit.GetAllAbilities());
			// Selecting GetAbilityForSlot over the enum values in declared order must give the
			// same sequence as GetAllAbilities for a kit.
			Assert.Equal(kit.GetAllAbilities(), slots.Select(kit.GetAbilityForSlot));

			var sword = Part(SwordShieldPart.PartType.Sword);
			var shield = Part(SwordShieldPart.PartType.Shield);
			(sword.bladePlateAbility, sword.hiltBossAbility, shield.bladePlateAbility, shield.hiltBossAbility) = (Ability(), Ability(), Ability(), Ability());
			Assert.Equal(new[] { sword.bladePlateAbility, sword.hiltBossAbility }, sword.GetAllAbilities());
			// A sword part answers for the first two slots, hilt-boss before blade-plate, and a
			// shield part answers for the last two; other slots return null.
			Assert.Equal(new[] { sword.hiltBossAbility, sword.bladePlateAbility, null, null }, slots.Select(sword.GetAbilityForSlot));
			Assert.Equal(new[] { null, null, shield.bladePlateAbility, shield.hiltBossAbility }, slots.Select(shield.GetAbilityForSlot));

			var boss = Component(SwordComponentType.Boss);
			Assert.Equal(new[] { boss.ability }, boss.GetAllAbilities());
			Assert.Equal(new[] { null, null, null, boss.ability }, slots.Select(boss.GetAbilityForSlot));
		}

		[Fact]
		public void ExpeditionNeedsTheQuestsRenownAndClues() {
			var quest = ScriptableObject.CreateInstance<QuestData>();
			quest.renownRequired = 2;
			quest.cluesRequired = 3;
			quest.description = "quest";
			var expedition = new ExpeditionData { quest = quest, cluesFound = 3, description = "own" };
			var avatar = new AvatarData { renownLevel = 1 };
			// Renown 1 is below the required 2, but 2 passes, so the comparison is inclusive; 2
			// clues against 3 required fails again.
			Assert.False(expedition.CanDepartOnExpedition(avatar));
			avatar.renownLevel = 2;
			Assert.True(expedition.CanDepartOnExpedition(avatar));
			expedition.cluesFound = 2;
			Assert.False(expedition.CanDepartOnExpedition(avatar));
			Assert.Equal("quest", expedition.description);

			expedition.quest = null;
			// Without a quest, any avatar may depart and the expedition's own description is used
			// again.
			Assert.True(expedition.CanDepartOnExpedition(new AvatarData()));
			Assert.Equal("own", expedition.description);
		}

		[Fact]
		public void LinearTableGivesTheValueOfTheLastRowReached() {
			var table = Table("min,value\n0,10\n5,20\n");
			Assert.Equal(10, table.GetValue(4));
			// A key equal to a row's min already takes that row's value, and a key below the first
			// row gives 0.
			Assert.Equal(20, table.GetValue(5));
			Assert.Equal(0, table.GetValue(-1));
		}

		[Fact]
		public void LinearTableStopsAtAMalformedRow() {
			var error = new StringWriter();
			var stderr = Console.Error;
			// Debug.LogError writes to Console.Error, so it is swapped for a StringWriter to
			// capture the message, and restored in finally so a failed assertion does not leave
			// other tests writing into this buffer.
			Console.SetError(error);
			try {
				// If parsing went past the three-column row, 9 would reach the 5 row and give 20;
				// getting 10 shows that parsing stops at the bad row.
				Assert.Equal(10, Table("min,value\n0,10\n1,2,3\n5,20\n").GetValue(9));
			} finally {
				Console.SetError(stderr);
			}
			Assert.Contains("2 columns", error.ToString());
		}

		[Fact]
		public void BeastTakesItsNameFromItsIdentity() {
			var identity = ScriptableObject.CreateInstance<BeastIdentity>();
			identity.displayName = "wolf";
			var beast = new BeastData(identity, 4);
			Assert.Equal("wolf", beast.displayName);
		}
	}
}
