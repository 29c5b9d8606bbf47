using UnityEngine;

[System.Serializable]
public class Destroy_door : MonoBehaviour {
	public GameObject dead;
	
	// Use this for initialization
	public virtual void  Start (){}
	
	// Update is called once per frame
	public virtual void  Update (){
		// Unset key reads 0; door stays until the count reaches 11.
		if(PlayerPrefs.GetInt("dea") > 10)
			Destroy(dead);
	}
	
	public virtual void  Main (){}
}
