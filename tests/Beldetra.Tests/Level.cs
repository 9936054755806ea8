using Beldetra.Player.Move;
using strange.extensions.context.impl;
using UnityEngine;

namespace Beldetra.Tests
{
	/// <summary>
	/// The level scene loaded: its bootstrap's root, what the level's context resolves, and the
	/// player character.
	/// </summary>
	public static class Level
	{
		public static GameObject Root()
		{
			return UnityEngine.Object.FindObjectOfType<FinderRootId>().gameObject;
		}

		public static ContextView View()
		{
			return Root().GetComponent<ContextView>();
		}

		public static T Get<T>()
		{
			return Game.Get<T>(View());
		}

		public static PlayerMoveMono Player
		{
			get { return UnityEngine.Object.FindObjectOfType<PlayerMoveMono>(); }
		}
	}
}
