// Stand-in for the Unity engine's rendering types: renderers, materials, sprites and the skybox
// keep their settings in memory; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		/// <summary>A material whose shader has these properties.</summary>
		public Material(params string[] properties)
		{
			foreach (string p in properties) { values[p] = null; }
		}

		public bool HasProperty(string property) => values.ContainsKey(property);

		public void SetColor(string property, Color value) => values[property] = value;
		public Color GetColor(string property) => values.TryGetValue(property, out object v) && v is Color c ? c : new Color(0f, 0f, 0f, 0f);

		public void SetFloat(string property, float value) => values[property] = value;
		public float GetFloat(string property) => values.TryGetValue(property, out object v) && v is float f ? f : 0f;

		public Color color {
			get => GetColor("_Color");
			set => SetColor("_Color", value);
		}
	}

	public class Renderer : Component
	{
		Material own;

		public bool enabled = true;

		/// <summary>This renderer's own material.</summary>
		public Material material {
			get => own ??= new Material("_Color") { color = new Color(1f, 1f, 1f) };
			set => own = value;
		}
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public static class DynamicGI
	{
		/// <summary>Nothing is lit here, so there is nothing to update.</summary>
		public static void UpdateEnvironment()
		{
		}
	}

	public class ParticleSystem : Component
	{
	}

	public class PropertyAttribute : System.Attribute
	{
	}
}
