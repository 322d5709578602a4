/*
 * Weapon categories; AvatarEquipmentData keeps its equipped and inventory lists per value.
 */
namespace BeastBreaker.Data {
	public enum WeaponType {
		Sword,
		Bow,
		Hammer,
		Dagger,
		Spellbook
	}
}
