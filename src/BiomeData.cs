/*
 * Editor-created biome asset holding a name, location names and count, beast entries, and a
 * maximum beast level.
 */
using UnityEngine;

namespace BeastBreaker.Data {
	[CreateAssetMenu(menuName = "Beast Breaker/Biome")]
	public class BiomeData : ScriptableObject {
		public new string name;
		public string[] locationNames;
		public int locationCount;
		public BiomeBeastData[] beasts;
		public int maxBeastLevel = 1;
	}
}
