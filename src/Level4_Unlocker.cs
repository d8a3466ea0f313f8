/*
 * When an object tagged "Player" enters this trigger, stores "SavedLevel4" as 4, waits two
 * seconds, then loads "LvlSelect".
 */
using UnityEngine;
using System.Collections;

public class Level4_Unlocker : MonoBehaviour
{

	public IEnumerator OnTriggerEnter ( Collider other  ) {
		if(other.gameObject.tag == "Player")
		{
			PlayerPrefs.SetInt("SavedLevel4",4);
			Debug.Log("SavedLevel = 4");
			yield return new WaitForSeconds(2);
		
			Application.LoadLevel("LvlSelect");
		}
	}

	public void Main (  ) {
	}
}
