using UnityEngine;
using System.Collections;

public class load_game : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
		// A missing "level" key loads index 0; yield waits until loading ends.
		yield return Application.LoadLevelAsync(PlayerPrefs.GetInt("level"));
	}

}
