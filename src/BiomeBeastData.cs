/*
 * Serializable entry in a biome's beast list, with one identity per element (shard, growth, forge,
 * arcane), a minimum renown level, an entry weight and a weight per element.
 */
using System;
using UnityEngine;

namespace BeastBreaker.Data {
	[Serializable]
	public class BiomeBeastData {
		[Header("Identities")]
		public BeastIdentity shardIdentity;
		public BeastIdentity growthIdentity;
		public BeastIdentity forgeIdentity;
		public BeastIdentity arcaneIdentity;
		public int minRenownLevel = 1;
		public int weight = 1;
		[Header("Element Weights")]
		public int shardWeight = 1;
		public int growthWeight = 1;
		public int forgeWeight = 1;
		public int arcaneWeight = 1;
	}
}
