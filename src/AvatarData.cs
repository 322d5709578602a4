/*
 * Plain mutable record of an avatar's progress: renown, biomes, offered expeditions, companions
 * and equipment. Every collection starts empty rather than null.
 */
using System.Collections.Generic;

namespace BeastBreaker.Data {
	public class AvatarData {
		public int renownLevel;
		public int renownExp;
		public List<BiomeData> currentBiomes = new();
		public List<BiomeData> pastBiomes = new();
		public List<ExpeditionData> availableExpeditions = new();
		public int companionSlots = 1;
		public List<CompanionData> selectedCompanions = new();
		public List<CompanionData> unlockedCompanions = new();
		public AvatarEquipmentData equipment = new();
	}
}
