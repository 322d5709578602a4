/*
 * Editor-created quest asset holding a type, a description, the renown and clue thresholds checked
 * by ExpeditionData, texts for while clues are missing, a biome, and a beast identity with its
 * level.
 */
using UnityEngine;

namespace BeastBreaker.Data {

	[CreateAssetMenu(menuName = "Beast Breaker/Quest")]
	public class QuestData : ScriptableObject {
		public new string name;
		public QuestTypeData type;
		[TextArea(3, 10)]
		public string description;

		[Header("Requirements")]
		public int renownRequired;
		public int cluesRequired;
		public string[] descriptionWhileMissingClues;

		[Header("Location")]
		public BiomeData biome;

		[Header("Beast")]
		public BeastIdentity beastIdentity;
		public int beastLevel;
	}
}
