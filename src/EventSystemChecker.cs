/*
 * After each scene load, adds an EventSystem with standalone and touch input modules if the scene
 * has none, so UI keeps getting input.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EventSystemChecker : MonoBehaviour {

	void OnLevelWasLoaded()
	{
		if( !FindObjectOfType<EventSystem>() )
		{
			GameObject obj = new GameObject( "EventSystem" );
			obj.AddComponent<EventSystem>();
			obj.AddComponent<StandaloneInputModule>().forceModuleActive = true;
			obj.AddComponent<TouchInputModule>();
 
		}
	}
}
