/*
 * When an object tagged "Player" enters this trigger, stores "SavedLevel3" as 3, waits two
 * seconds, then loads "LvlSelect".
 */
using UnityEngine;
using System.Collections;

public class Level3_Unlocker : MonoBehaviour
{

	public IEnumerator OnTriggerEnter ( Collider other  ) {
		if(other.gameObject.tag == "Player")
		{
			PlayerPrefs.SetInt("SavedLevel3",3);
			Debug.Log("SavedLevel = 3");
			yield return new WaitForSeconds(2);
		
			Application.LoadLevel("LvlSelect");
		}
	}

	public void Main (  ) {
	}
}
