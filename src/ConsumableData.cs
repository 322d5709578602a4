/*
 * Editor-created consumable asset holding a display name, an icon and a battle prefab, with a
 * craft cost of 2 and 1 battle use by default.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace BeastBreaker.Data {
	[CreateAssetMenu(menuName = "Beast Breaker/Consumable")]
	public class ConsumableData : ScriptableObject {
		public string displayName;
		public Sprite icon;
		public AssetReferenceGameObject battlePrefab;

		[Header("Tracking")]
		public int craftCost = 2;

		[Header("Battle")]
		public int uses = 1;
	}
}
