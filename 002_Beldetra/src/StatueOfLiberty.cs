/*
 * Awards the IdleLiberty achievement once the player has stayed inside this trigger region for
 * more than eight seconds in a row.
 */
using System;
using Beldetra.Achievements;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;
using UnityEngine;
using Calratec.Common;
using Beldetra.Common;
using Beldetra.Loader;
using strange.extensions.context.api;
using System.Xml.Schema;

public class StatueOfLiberty : View
{
	private bool _playerInRegion;

	private bool _gotAchievement;

	private float _currentTime = 0f;

	private float AchievementTime = 8f;

	[Inject]
	public IAchievementManager AchievementManager { get; set; }

	public void OnTriggerEnter(Collider col)
	{
		if (col.tag.Equals("Player"))
		{
			this._playerInRegion = true;
		}
	}

	public void OnTriggerExit(Collider col)
	{
		if (col.tag.Equals("Player"))
		{
			this._playerInRegion = false;
		}
	}

	private void Update()
	{
		// After the award, Update does nothing for the rest of the object's life.
		if (this._gotAchievement)
		{
			return;
		}
		if (this._playerInRegion)
		{
			this._currentTime += Time.deltaTime;
			if (this._currentTime > this.AchievementTime)
			{
				this.AchievementManager.IdleLiberty();
				this._gotAchievement = true;
			}
		}
		else
		{
			// Leaving resets the timer, so separate visits don't add up; for example, 5 s inside,
			// an exit, then 5 s more never reaches 8.
			this._currentTime = 0f;
		}
	}
}
