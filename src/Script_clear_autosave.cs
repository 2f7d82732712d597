/*
 * Deletes every saved PlayerPrefs key as soon as the object starts.
 */
using UnityEngine;

public class Script_clear_autosave : MonoBehaviour {

	void Start () {
		
		PlayerPrefs.DeleteAll();	
	
	}
}
