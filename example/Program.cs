/*
 * Runs the data library outside the engine: it creates assets with
 * ScriptableObject.CreateInstance, fills their public fields by hand and prints what each library
 * call returns. One AvatarEquipmentData goes through a fixed sequence of equip, unequip and
 * inventory calls, so each printed list depends on every call before it. A copy of that equipment
 * then shows that its lists are separate from the source's. Expedition, LinearTable and BeastData
 * calls follow, each on objects of their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BeastBreaker.Data;
using BeastBreaker.Data.Equipment;
using UnityEngine;

namespace Example {
	/// <summary>
	/// Plays the engine's part: creates the assets as the editor would, sets LinearTable's
	/// serialized CSV field as the serializer would, then calls the library the way game code does.
	/// </summary>
	public static class Program {
		public static void Main() {
			// Content assets, as a designer creates and fills them.
			var element = ScriptableObject.CreateInstance<BeastElement>();
			var identity = ScriptableObject.CreateInstance<BeastIdentity>();
			identity.displayName = "Ash Wolf";
			identity.element = element;
			var biome = ScriptableObject.CreateInstance<BiomeData>();
			biome.name = "Cinder Woods";
			var questType = ScriptableObject.CreateInstance<QuestTypeData>();
			questType.displayName = "Hunt";
			var quest = ScriptableObject.CreateInstance<QuestData>();
			quest.type = questType;
			quest.biome = biome;
			quest.beastIdentity = identity;
			quest.description = "Hunt the wolf of the woods.";
			quest.renownRequired = 2;
			quest.cluesRequired = 3;
			var companion = ScriptableObject.CreateInstance<CompanionData>();
			companion.displayName = "Hawk";
			var consumable = ScriptableObject.CreateInstance<ConsumableData>();

			// The kit gets an ability in each of its four slots, so that GetAllAbilities and the
			// per-slot lookup further down have a name to print for every position.
			var kit = Gear<SwordShieldKit>("Kit");
			kit.hiltAbility = Ability("Pommel");
			kit.bladeAbility = Ability("Slash");
			kit.plateAbility = Ability("Guard");
			kit.bossAbility = Ability("Bash");
			var swordPart = Gear<SwordShieldPart>("Sword part");
			swordPart.partType = SwordShieldPart.PartType.Sword;
			swordPart.bladePlateAbility = Ability("Thrust");
			swordPart.hiltBossAbility = Ability("Parry");
			var blade = Gear<SwordShieldComponent>("Blade");
			blade.compType = SwordComponentType.Blade;
			blade.ability = Ability("Cleave");
			var plate = Gear<SwordShieldComponent>("Plate");
			plate.compType = SwordComponentType.Plate;
			plate.ability = Ability("Block");

			// None of these fields are set above, so this line prints the values a freshly created
			// asset starts with.
			Console.WriteLine($"element '{element.displayName}', identity str {identity.baseStr}, biome max level {biome.maxBeastLevel}, consumable cost {consumable.craftCost} uses {consumable.uses}, ability blue {kit.bladeAbility.bgColor.b}, companion {companion.displayName}");
			var avatar = new AvatarData();
			var equipment = avatar.equipment;
			// Checks every WeaponType value, not just Sword, to show that a new avatar starts with
			// nothing equipped in any list.
			Console.WriteLine($"avatar companion slots {avatar.companionSlots}, equipped lists empty: {Enum.GetValues<WeaponType>().All(type => !equipment.GetEquipped(type).Any())}");

			// The tests show that equipping the same component twice lists it once, and that blade
			// and plate components do not conflict, so after these three calls both are listed
			// once each.
			equipment.Equip(blade);
			equipment.Equip(plate);
			equipment.Equip(blade);
			Console.WriteLine($"blade, plate, blade again: {Names(equipment.GetEquipped(WeaponType.Sword))}");
			// The tests show that a sword part drops equipped blade and hilt components but keeps
			// a plate, with the new item added at the end, so this prints plate and then the sword
			// part.
			equipment.Equip(swordPart);
			Console.WriteLine($"then sword part: {Names(equipment.GetEquipped(WeaponType.Sword))}");
			// A kit replaces every equipped sword item, so only the kit is left.
			equipment.Equip(kit);
			Console.WriteLine($"then kit: {Names(equipment.GetEquipped(WeaponType.Sword))}");
			// With the kit gone nothing is equipped for swords, so the copy made below starts with
			// an empty equipped list.
			equipment.Unequip(kit);
			Console.WriteLine($"kit unequipped, equipped: {equipment.IsEquipped(kit)}");

			// The inventory is separate from what is equipped, keeps items per weapon type and
			// allows repeats; nothing was added for bows, so Names prints "none" for them.
			equipment.AddToInventory(kit);
			equipment.AddToInventory(blade);
			Console.WriteLine($"sword inventory: {Names(equipment.GetInventory(WeaponType.Sword))}; bow inventory: {Names(equipment.GetInventory(WeaponType.Bow))}");

			// The copy has its own lists, so equipping and storing plate here leaves the source's
			// lists as they were: nothing equipped, with kit and blade in its inventory.
			var copy = new AvatarEquipmentData(equipment);
			copy.Equip(plate);
			copy.AddToInventory(plate);
			Console.WriteLine($"copy equipped: {Names(copy.GetEquipped(WeaponType.Sword))}; source equipped: {Names(equipment.GetEquipped(WeaponType.Sword))}; source inventory: {Names(equipment.GetInventory(WeaponType.Sword))}");

			// Sword parts answer only for the hilt and blade slots, so the blade slot gives Thrust
			// and the plate slot gives null, which ?? turns into "none". A component answers only
			// for its own slot.
			Console.WriteLine($"kit abilities: {string.Join(", ", kit.GetAllAbilities().Select(a => a.displayName))}; sword part blade slot: {swordPart.GetAbilityForSlot(SwordComponentType.Blade)?.displayName}, plate slot: {swordPart.GetAbilityForSlot(SwordComponentType.Plate)?.displayName ?? "none"}; blade component blade slot: {blade.GetAbilityForSlot(SwordComponentType.Blade)?.displayName}");

			// When a quest is set, the description getter returns the quest's text, so "Set by
			// hand." is never printed.
			var expedition = new ExpeditionData { quest = quest, biome = biome, description = "Set by hand." };
			avatar.renownLevel = 2;
			expedition.cluesFound = 2;
			// Renown 2 meets the quest's 2, since the check allows equality, but 2 clues is less
			// than the 3 required, so this prints False.
			Console.WriteLine($"renown 2, clues 2 of 3, can depart: {expedition.CanDepartOnExpedition(avatar)}");
			expedition.cluesFound = 3;
			Console.WriteLine($"clues 3 of 3, can depart: {expedition.CanDepartOnExpedition(avatar)}; description: {expedition.description}");
			var open = new ExpeditionData { description = "Free roam." };
			// An expedition without a quest has no requirements, so even a new avatar can depart,
			// and the description set here is the one returned.
			Console.WriteLine($"no quest, can depart: {open.CanDepartOnExpedition(new AvatarData())}; description: {open.description}");

			// Each value comes from the last row whose min is at most the key: 4 falls under the 0
			// row and gives 10, 5 reaches the 5 row and gives 20, and -1 is below every row and
			// gives 0.
			var table = Table("min,value\n0,10\n5,20\n");
			Console.WriteLine($"values for 4, 5, -1: {table.GetValue(4)}, {table.GetValue(5)}, {table.GetValue(-1)}");
			// The third line has one column instead of two. The tests show that a row with the
			// wrong column count ends parsing and logs an error through Debug.LogError to standard
			// error, so only rows read before it count.
			var broken = Table("min,value\n0,10\n3\n5,20\n");
			Console.WriteLine($"malformed row, value for 9: {broken.GetValue(9)}");

			// The beast's display name comes from its identity, here "Ash Wolf".
			var beast = new BeastData(identity, 4);
			Console.WriteLine($"beast: {beast.displayName}, level {beast.level}");
		}

		private static AbilityData Ability(string displayName) {
			var ability = ScriptableObject.CreateInstance<AbilityData>();
			ability.displayName = displayName;
			return ability;
		}

		/// <summary>
		/// The SwordEquipment constraint lets one helper name the kit, the part and the components,
		/// which all take displayName from that base type.
		/// </summary>
		private static T Gear<T>(string displayName) where T : SwordEquipment {
			var gear = ScriptableObject.CreateInstance<T>();
			gear.displayName = displayName;
			return gear;
		}

		private static LinearTable Table(string csv) {
			var table = ScriptableObject.CreateInstance<LinearTable>();
			// Sets the private serialized field by reflection because it has no public setter.
			// GetField returns null if the field is renamed, and SetValue would then throw.
			typeof(LinearTable).GetField("csvSource", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(table, new TextAsset(csv));
			return table;
		}

		/// <summary>
		/// An empty sequence prints as "none" instead of an empty string, so a cleared list is
		/// visible in the output.
		/// </summary>
		private static string Names(IEnumerable<BeastBreaker.Data.Equipment.Equipment> items) => items.Any() ? string.Join(", ", items.Select(item => item.displayName)) : "none";
	}
}
