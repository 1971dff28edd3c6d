// A plain stand-in for the Unity engine: the built-in components and assets that the game's
// scripts use, with only the members that they call. Nothing is drawn or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;

		/// <summary>Mass 1 and no physics step: the force goes straight into the velocity.</summary>
		public void AddForce(Vector2 force)
		{
			velocity = velocity + force;
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
	}

	/// <summary>Blank placeholder art.</summary>
	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
	}

	/// <summary>Blank placeholder art.</summary>
	public class Texture2D : Texture
	{
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
	}

	public class AudioSource : Behaviour
	{
		float level = 1;

		/// <summary>Kept within 0..1.</summary>
		public float volume
		{
			get => level;
			set => level = Math.Clamp(value, 0, 1);
		}
	}
}
