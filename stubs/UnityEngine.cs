// Stand-in for the Unity engine and its Addressables package, which only run inside the engine:
// just the types and members that src/, the example and the tests use, so the data layer builds
// and runs as a plain .NET library.
using System;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }
	}

	public class ScriptableObject : Object {
		public static T CreateInstance<T>() where T : ScriptableObject => Activator.CreateInstance<T>();
	}

	public class Sprite : Object {
	}

	public class TextAsset : Object {
		public string text { get; }

		public TextAsset(string text) {
			this.text = text;
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color blue => new Color(0, 0, 1, 1);
		public static Color white => new Color(1, 1, 1, 1);
	}

	public static class Debug {
		public static void LogError(object message) => Console.Error.WriteLine(message);
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class CreateAssetMenuAttribute : Attribute {
		public string menuName { get; set; }
		public string fileName { get; set; }
		public int order { get; set; }
	}

	public sealed class HeaderAttribute : Attribute {
		public HeaderAttribute(string header) {
		}
	}

	public sealed class TextAreaAttribute : Attribute {
		public TextAreaAttribute() {
		}

		public TextAreaAttribute(int minLines, int maxLines) {
		}
	}

	public sealed class SerializeFieldAttribute : Attribute {
	}
}

namespace UnityEngine.AddressableAssets {
	public class AssetReferenceGameObject {
	}
}
