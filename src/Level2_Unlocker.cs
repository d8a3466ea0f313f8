/*
 * When an object tagged "Player" enters this trigger, stores "SavedLevel2" as 2, waits two
 * seconds, then loads "LvlSelect".
 */
using UnityEngine;
using System.Collections;

public class Level2_Unlocker : MonoBehaviour
{

	public IEnumerator OnTriggerEnter ( Collider other  ) {
		if(other.gameObject.tag == "Player")
		{
			PlayerPrefs.SetInt("SavedLevel2",2);
			Debug.Log("SavedLevel = 2");
			yield return new WaitForSeconds(2);
		
			Application.LoadLevel("LvlSelect");
		}
	}

	public void Main (  ) {
	}
}
