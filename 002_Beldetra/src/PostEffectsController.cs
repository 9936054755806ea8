/*
 * Debug input toggles for post effects on a camera object found by name, read each time the static
 * Update is called. Number keys or joystick buttons 1 to 8 toggle the matching type from the
 * remove-effect list, adding the component if it is absent and destroying it if present. Key 0
 * enables the camera and logs which listed types are attached, along with three environment
 * variables.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PostEffectsController
{
	private static readonly List<Type> _safeTypes = new List<Type>();
	
	private static readonly List<Type> _removeEffectTypes = new List<Type>();

	private static void PopulateRemoveEffects()
	{
	}
	
	public static void Update()
	{
		
		bool allRemoved = false;
	
		var cam = GameObject.Find("Cam_LandingZone");
		
		if (Input.GetKeyDown("joystick button " + 10) || Input.GetKeyDown(KeyCode.LeftControl))
		{
			RemoveAllPostEffects();
		}

		for (int i = 0; i < 9; i++)
		{
			if (Input.GetKeyDown("joystick button " + i) || Input.GetKeyDown(i.ToString()))
			{
				if (i == 0)
				{
					cam.GetComponent<Camera>().enabled = true;
					allRemoved = true;
				}
				else
				{
					// Key i maps to list index i - 1, so key 3 selects entry 2; an index past the
					// end of the list gives no type and the key does nothing.
					Type typM = i - 1 < _removeEffectTypes.Count ? _removeEffectTypes[i-1] : null;
					// Types in the safe list are never toggled.
					if (typM != null && !_safeTypes.Contains(typM))
					{
						Component c = cam.GetComponent(typM);
						if (c != null)
						{
							UnityEngine.GameObject.Destroy(c);
						}
						else
						{
							cam.AddComponent(typM);
						}
					}
				}

				Debug.Log(i);
			}
		}

		if (allRemoved)
		{
			foreach (var typ in _removeEffectTypes)
			{
				string enabled = string.Empty;
				// A listed type that is absent is logged with an empty value.
				if (cam.GetComponent(typ) != null)
				{
					enabled = "YES";
				}

				Debug.Log(typ.Name + " = " + enabled);
			}
			System.Console.WriteLine("MONO_REFLECTION_SERIALIZER=" + Environment.GetEnvironmentVariable("MONO_REFLECTION_SERIALIZER"));
			System.Console.WriteLine("MONO_XMLSERIALIZER_THS=" + Environment.GetEnvironmentVariable("MONO_XMLSERIALIZER_THS"));
			System.Console.WriteLine("MONO_LOG_LEVEL=" + Environment.GetEnvironmentVariable("MONO_LOG_LEVEL"));
		}
	}

	public static void RemoveAllPostEffects()
	{
	}
}
