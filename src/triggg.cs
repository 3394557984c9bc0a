using UnityEngine;

public class triggg : MonoBehaviour {
	private bool guiShow;
	public Texture riddle;
	/// <summary>
	/// Fires once as the player enters.
	/// </summary>
	void  OnTriggerEnter ( Collider Col)
	{	if (Col .tag == "Player")
				{
		guiShow = true;
		}
	}
	
	void OnTriggerExit( Collider Col )     {
		 if (Col .tag == "Player")
				{
		guiShow = false;
		GetComponent<scolarite>().enabled = false;
		}
	}
void OnGUI()  
{

if(guiShow == true)
    {
		// Needs a scolarite component on this object; leaving the zone disables it.
		GetComponent<scolarite>().enabled = true;
		guiShow = false;
    }


}
}
