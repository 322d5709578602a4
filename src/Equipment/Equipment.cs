/*
 * Abstract base asset for equipment; subclasses fix the weapon type, list their abilities and
 * decide which other pieces cannot be equipped alongside them.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BeastBreaker.Data.Equipment {
	public abstract class Equipment : ScriptableObject {
		public string displayName;

		public abstract WeaponType weaponType { get; }

		public abstract IEnumerable<AbilityData> GetAllAbilities();

		public abstract bool ConflictsWith(Equipment equipment);
	}
}
