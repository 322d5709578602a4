/*
 * Sword equipment that fills the one slot named by compType with a single ability;
 * GetAbilityForSlot returns that ability only for that slot, and null otherwise.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BeastBreaker.Data.Equipment {
	[CreateAssetMenu(menuName = "Beast Breaker/Equipment/Sword and Shield/Component")]
	public class SwordShieldComponent : SwordEquipment {
		public SwordComponentType compType;
		public AbilityData ability;

		public override IEnumerable<AbilityData> GetAllAbilities() {
			yield return ability;
		}

		public override AbilityData GetAbilityForSlot(SwordComponentType componentType) => componentType == compType ? ability : null;
	}

	/// <summary>
	/// Hilt and Blade are matched against Sword parts, and Plate and Boss against Shield parts, in
	/// ConflictsWith.
	/// </summary>
	public enum SwordComponentType {
		Hilt,
		Blade,
		Plate,
		Boss
	}
}
