/*
 * Sword equipment covering either the sword half or the shield half, chosen by partType, whose two
 * abilities map onto that half's two slots.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BeastBreaker.Data.Equipment {
	[CreateAssetMenu(menuName = "Beast Breaker/Equipment/Sword and Shield/Part")]
	public class SwordShieldPart : SwordEquipment {
		public PartType partType;
		public AbilityData bladePlateAbility;
		public AbilityData hiltBossAbility;

		public override IEnumerable<AbilityData> GetAllAbilities() {
			yield return bladePlateAbility;
			yield return hiltBossAbility;
		}

		/// <summary>
		/// bladePlateAbility answers Blade for a sword part or Plate for a shield part, and
		/// hiltBossAbility answers Hilt or Boss. Example: a Shield part asked for Blade falls
		/// through to null.
		/// </summary>
		public override AbilityData GetAbilityForSlot(SwordComponentType componentType) {
			if (partType == PartType.Sword)
				switch (componentType) {
					case SwordComponentType.Blade:
						return bladePlateAbility;
					case SwordComponentType.Hilt:
						return hiltBossAbility;
				}
			else if (partType == PartType.Shield)
				switch (componentType) {
					case SwordComponentType.Plate:
						return bladePlateAbility;
					case SwordComponentType.Boss:
						return hiltBossAbility;
				}

			return null;
		}
		/// <summary>
		/// Selects which half a part covers, and therefore which component slots it clashes with.
		/// </summary>
		public enum PartType {
			Sword,
			Shield
		}
	}
}
