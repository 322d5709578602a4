/*
 * Tracks the equipment the avatar owns and the equipment it has equipped, grouped by weapon type.
 * The default constructor fills both dictionaries with one empty list for each weapon type. Every
 * method looks up the list for the piece's weaponType and does nothing when that key is absent.
 * Equip calls Equipment.ConflictsWith, so adding a piece evicts any equipped piece it clashes
 * with. The copy constructor builds new lists that hold the same equipment objects.
 */
using System.Collections.Generic;
using BeastBreaker.Data.Equipment;

namespace BeastBreaker.Data {
	public class AvatarEquipmentData {
		public WeaponType selectedWeapon { get; set; }
		public readonly HashSet<WeaponType> unlockedWeapons = new();
		/// <summary>
		/// Equipped pieces for each weapon type; this field is private, so changes go through Equip
		/// and Unequip.
		/// </summary>
		private readonly Dictionary<WeaponType, List<BeastBreaker.Data.Equipment.Equipment>> equipped;
		private readonly Dictionary<WeaponType, List<BeastBreaker.Data.Equipment.Equipment>> inventory;

		public AvatarEquipmentData() {
			equipped = new Dictionary<WeaponType, List<BeastBreaker.Data.Equipment.Equipment>> {
				{ WeaponType.Sword, new List<BeastBreaker.Data.Equipment.Equipment>() },
				{ WeaponType.Bow, new List<BeastBreaker.Data.Equipment.Equipment>() },
				{ WeaponType.Hammer, new List<BeastBreaker.Data.Equipment.Equipment>() },
				{ WeaponType.Dagger, new List<BeastBreaker.Data.Equipment.Equipment>() },
				{ WeaponType.Spellbook, new List<BeastBreaker.Data.Equipment.Equipment>() }
			};

			inventory = new Dictionary<WeaponType, List<BeastBreaker.Data.Equipment.Equipment>> {
				{ WeaponType.Sword, new List<BeastBreaker.Data.Equipment.Equipment>() },
				{ WeaponType.Bow, new List<BeastBreaker.Data.Equipment.Equipment>() },
				{ WeaponType.Hammer, new List<BeastBreaker.Data.Equipment.Equipment>() },
				{ WeaponType.Dagger, new List<BeastBreaker.Data.Equipment.Equipment>() },
				{ WeaponType.Spellbook, new List<BeastBreaker.Data.Equipment.Equipment>() }
			};
		}

		/// <summary>
		/// Lists are rebuilt so that later Equip or AddToInventory calls on the copy leave the
		/// source's lists untouched; the Equipment objects themselves are shared.
		/// </summary>
		public AvatarEquipmentData(AvatarEquipmentData equipmentData) {
			unlockedWeapons = new HashSet<WeaponType>(equipmentData.unlockedWeapons);

			equipped = new Dictionary<WeaponType, List<BeastBreaker.Data.Equipment.Equipment>>();
			foreach (var pair in equipmentData.equipped)
				equipped.Add(pair.Key, new List<BeastBreaker.Data.Equipment.Equipment>(pair.Value));

			inventory = new Dictionary<WeaponType, List<BeastBreaker.Data.Equipment.Equipment>>();
			foreach (var pair in equipmentData.inventory)
				inventory.Add(pair.Key, new List<BeastBreaker.Data.Equipment.Equipment>(pair.Value));
		}

		public void Equip(BeastBreaker.Data.Equipment.Equipment equipment) {
			if (equipped.TryGetValue(equipment.weaponType, out var list)) {
				// Walks backwards so that RemoveAt never shifts an item not yet visited. The piece
				// itself is removed too, so equipping it twice leaves one entry at the end.
				// Example: with a Sword part and a Shield part equipped, equipping a kit removes
				// both.
				for (var i = list.Count - 1; i >= 0; i--)
					if (list[i] == equipment || equipment.ConflictsWith(list[i]))
						list.RemoveAt(i);

				list.Add(equipment);
			}
		}

		public void Unequip(BeastBreaker.Data.Equipment.Equipment equipment) {
			if (equipped.TryGetValue(equipment.weaponType, out var list))
				list.Remove(equipment);
		}

		public bool IsEquipped(BeastBreaker.Data.Equipment.Equipment equipment) {
			return equipped.TryGetValue(equipment.weaponType, out var list) && list.Contains(equipment);
		}

		/// <summary>
		/// Yields lazily from the live list, so equipping or unequipping for that type
		/// mid-enumeration throws on the next step; an absent key yields nothing.
		/// </summary>
		public IEnumerable<BeastBreaker.Data.Equipment.Equipment> GetEquipped(WeaponType weaponType) {
			if (equipped.TryGetValue(weaponType, out var list))
				foreach (var equipment in list)
					yield return equipment;
		}

		/// <summary>
		/// There is no duplicate check, so the same piece can appear in the list more than once.
		/// </summary>
		public void AddToInventory(BeastBreaker.Data.Equipment.Equipment equipment) {
			if (inventory.TryGetValue(equipment.weaponType, out var list))
				list.Add(equipment);
		}

		public IEnumerable<BeastBreaker.Data.Equipment.Equipment> GetInventory(WeaponType weaponType) {
			if (inventory.TryGetValue(weaponType, out var list))
				foreach (var equipment in list)
					yield return equipment;
		}
	}
}
