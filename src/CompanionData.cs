/*
 * Editor-created companion asset holding a display name, an ability description and an addressable
 * tracking prefab.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace BeastBreaker.Data {
	[CreateAssetMenu(menuName = "Beast Breaker/Companion")]
	public class CompanionData : ScriptableObject {
		public string displayName;
		public string abilityDescription;
		[Header("Tracking")]
		public AssetReferenceGameObject trackingPrefab;
	}
}
