/*
 * When an object tagged "Player" enters this trigger, stores "SavedLevel1" as 1, waits two
 * seconds, then loads "LvlSelect".
 */
using UnityEngine;
using System.Collections;

public class Level1_Unlocker : MonoBehaviour
{

	public IEnumerator OnTriggerEnter ( Collider other  ) {
		if(other.gameObject.tag == "Player")
		{
			PlayerPrefs.SetInt("SavedLevel1",1);
			Debug.Log("SavedLevel = 1");
			yield return new WaitForSeconds(2);
		
			Application.LoadLevel("LvlSelect");
		}
	}

	public void Main (  ) {
	}
}
