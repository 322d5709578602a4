/*
 * Editor-created asset defining a kind of beast: its name, element and addressable battle prefab,
 * plus base strength, defence and aggression with a growth rate per level for each.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace BeastBreaker.Data {
	[CreateAssetMenu(fileName = "NewBeastIdentity", menuName = "Beast Breaker/Beast Identity", order = -20)]
	public class BeastIdentity : ScriptableObject {

		public string displayName;
		public AssetReferenceGameObject battlePrefab;
		public BeastElement element;

		[Header("Stats")]
		public int baseStr = 3;
		public float strPerLevel = 0.25f;
		public int baseDef = 10;
		public float defPerLevel = 0.25f;
		public int baseAgg = 5;
		public float aggPerLevel = -0.1f;
	}
}
