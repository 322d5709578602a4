/*
 * Editor-created asset for a beast element, holding its icon, banner and display name.
 */
using UnityEngine;

namespace BeastBreaker.Data {
	[CreateAssetMenu(menuName = "Beast Breaker/Beast Element", order = -20)]
	public class BeastElement : ScriptableObject {
		public Sprite icon;
		public Sprite banner;
		[Header("Display")]
		public string displayName = "Element";
	}
}
