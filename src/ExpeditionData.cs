/*
 * Runtime expedition offer tying an optional quest to a biome, a beast, a reward, a location and a
 * map pin. Without a quest it has no requirements and uses its own description. With a quest, the
 * quest's description, renown threshold and clue threshold apply.
 */
using UnityEngine;

namespace BeastBreaker.Data {
	public class ExpeditionData {
		public QuestData quest;
		public BiomeData biome;
		public BeastData beast;
		public int renownReward;
		public string locationName;
		private string descriptionInternal;
		public int cluesFound;
		/// <summary>
		/// The setter always stores the local text, but the getter ignores that text while a quest
		/// is set.
		/// </summary>
		public string description {
			get {
				if (quest != null)
					return quest.description;
				else
					return descriptionInternal;
			}
			set {
				descriptionInternal = value;
			}
		}
		public int pinIndex = -1;
		public Color pinColor = Color.white;

		public bool HasEnoughRenown(AvatarData avatar) => quest == null || avatar.renownLevel >= quest.renownRequired;
		public bool HasFoundEnoughClues() => quest == null || cluesFound >= quest.cluesRequired;
		public bool CanDepartOnExpedition(AvatarData avatar) => HasEnoughRenown(avatar) && HasFoundEnoughClues();
	}
}
