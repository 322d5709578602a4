/*
 * Sword equipment covering all four slots at once, with one ability per slot; through
 * SwordEquipment.ConflictsWith, equipping it displaces every other sword piece.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BeastBreaker.Data.Equipment {
	[CreateAssetMenu(menuName = "Beast Breaker/Equipment/Sword and Shield/Kit")]
	public class SwordShieldKit : SwordEquipment {
		public AbilityData hiltAbility;
		public AbilityData bladeAbility;
		public AbilityData plateAbility;
		public AbilityData bossAbility;

		/// <summary>
		/// Always yields four entries in the order hilt, blade, plate, boss, including null for any
		/// slot left unset.
		/// </summary>
		public override IEnumerable<AbilityData> GetAllAbilities() {
			yield return hiltAbility;
			yield return bladeAbility;
			yield return plateAbility;
			yield return bossAbility;
		}

		public override AbilityData GetAbilityForSlot(SwordComponentType componentType) {
			switch (componentType) {
				case SwordComponentType.Blade:
					return bladeAbility;
				case SwordComponentType.Hilt:
					return hiltAbility;
				case SwordComponentType.Plate:
					return plateAbility;
				case SwordComponentType.Boss:
					return bossAbility;
				// Reached only for a value outside the four named slots, such as a cast integer.
				default:
					return null;
			}
		}
	}
}
