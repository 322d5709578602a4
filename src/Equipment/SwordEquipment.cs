/*
 * Base for sword-and-shield equipment, which fixes weaponType to Sword and defines which pieces
 * clash.
 */
namespace BeastBreaker.Data.Equipment {
	public abstract class SwordEquipment : Equipment {
		public override WeaponType weaponType => WeaponType.Sword;

		public override bool ConflictsWith(Equipment equipment) {
			bool Compare(Equipment a, Equipment b) {
				if (a is SwordShieldPart part && b != null) {
					if (b is SwordShieldPart otherPart)
						return part.partType == otherPart.partType;
					if (b is SwordShieldComponent component)
						switch (part.partType) {
							case SwordShieldPart.PartType.Sword:
								return component.compType == SwordComponentType.Blade || component.compType == SwordComponentType.Hilt;
							case SwordShieldPart.PartType.Shield:
								return component.compType == SwordComponentType.Plate || component.compType == SwordComponentType.Boss;
						}
				}
				return false;
			}

			// A kit clashes with every sword piece, including another kit.
			if (this is SwordShieldKit || equipment is SwordShieldKit)
				return true;
			// Compare only handles a part on its left side, so it runs both ways to make the rule
			// symmetric. Example: a Shield part against a Boss component gives true, while a Sword
			// part against a Plate component, or any two components, gives false.
			return Compare(this, equipment) || Compare(equipment, this);
		}

		public abstract AbilityData GetAbilityForSlot(SwordComponentType componentType);
	}
}
