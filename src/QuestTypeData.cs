/*
 * Editor-created quest category asset that holds only a display name.
 */
using UnityEngine;

namespace BeastBreaker.Data {
	[CreateAssetMenu(menuName = "Beast Breaker/Quest Type")]
	public class QuestTypeData : ScriptableObject {
		public string displayName;
	}
}
