// Stand-in for the Unity engine: Material and Shader (properties held; nothing is drawn).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		public Material(Shader shader)
		{
			this.shader = shader;
		}

		public Material(Material source)
		{
			shader = source.shader;
			properties = new Dictionary<string, object>(source.properties);
			name = source.name;
		}

		internal Material() { }

		internal override Object Copy()
		{
			return new Material(this);
		}

		public Shader shader { get; set; }

		public Color color
		{
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		public Texture mainTexture
		{
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		public void SetColor(string name, Color value) { properties[name] = value; }

		public Color GetColor(string name)
		{
			object v;
			return properties.TryGetValue(name, out v) && v is Color ? (Color)v : Color.white;
		}

		public void SetTexture(string name, Texture value) { properties[name] = value; }

		public Texture GetTexture(string name)
		{
			object v;
			return properties.TryGetValue(name, out v) ? v as Texture : null;
		}
	}

	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			// Any name gives a new Shader in this stub; Unity's Shader.Find gives null when no
			// shader has that name.
			Shader s = new Shader();
			s.name = name;
			return s;
		}
	}
}
