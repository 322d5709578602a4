/*
 * Step lookup table loaded lazily from a two-column integer CSV file whose first row is a header
 * and is skipped. Each row gives a threshold and the value that applies from that threshold
 * upward, so rows must be sorted by ascending threshold.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace BeastBreaker.Data {
	[CreateAssetMenu(menuName = "Beast Breaker/Linear Table")]
	public class LinearTable : ScriptableObject {
		[SerializeField] private TextAsset csvSource;
		private List<(int, int)> table;

		public int GetValue(int minValue) {
			// The table is parsed once, on first use, and later calls reuse it.
			if (table == null)
				InitTable();

			// Returns the value of the last row whose threshold does not exceed the input; an
			// input below every threshold, or an empty table, gives 0. Example: with rows (0,10),
			// (5,20), (10,30), an input of 7 returns 20.
			int currentValue = 0;
			foreach (var (itemMinValue, itemValue) in table) {
				if (minValue < itemMinValue)
					break;
				currentValue = itemValue;
			}

			return currentValue;
		}

		private void InitTable() {
			table = new List<(int, int)>();
			var reader = new StringReader(csvSource.text);
			//Skip headers row
			reader.ReadLine();
			string line;
			while ((line = reader.ReadLine()) != null) {
				var itemStrings = line.Split(',');
				// A wrong column count stops loading but keeps the rows already added, and because
				// table is no longer null, parsing is not retried.
				if (itemStrings.Length != 2) {
					Debug.LogError("CSV file does not have exactly 2 columns");
					return;
				}
				var items = new int[itemStrings.Length];
				for (var i = 0; i < items.Length; i++) {
					if (!int.TryParse(itemStrings[i], out var value)) {
						Debug.LogError($"Could not parse line value {i}: {line}");
						// A value that fails to parse stops loading too, keeping the rows read so far.
						return;
					}

					items[i] = value;
				}
				table.Add((items[0], items[1]));
			}
		}
	}
}
