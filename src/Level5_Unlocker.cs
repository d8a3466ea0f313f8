/*
 * When an object tagged "Player" enters this trigger, stores "SavedLevel5" as 5, waits two
 * seconds, then loads "LvlSelect".
 */
using UnityEngine;
using System.Collections;

public class Level5_Unlocker : MonoBehaviour
{

	public IEnumerator OnTriggerEnter ( Collider other  ) {
		if(other.gameObject.tag == "Player")
		{
			PlayerPrefs.SetInt("SavedLevel5",5);
			Debug.Log("SavedLevel = 5");
			yield return new WaitForSeconds(2);
		
			Application.LoadLevel("LvlSelect");
		}
	}

	public void Main (  ) {
	}
}
