/*
 * Editor-created asset describing one ability: its name and description texts, an icon and
 * background colour for display, and an addressable prefab reference for battle.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace BeastBreaker.Data {
	[CreateAssetMenu(menuName = "Beast Breaker/Ability")]
	public class AbilityData : ScriptableObject {
		public string displayName;
		[TextArea] public string generalDescription;

		[Header("Battle")]
		[TextArea] public string effectDescription;
		[TextArea] public string impactDescription;
		public Sprite icon;
		public AssetReferenceGameObject battlePrefab;
		public Color bgColor = Color.blue;
	}
}
