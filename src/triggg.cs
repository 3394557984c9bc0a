using UnityEngine;

public class triggg : MonoBehaviour {
	private bool guiShow;
	public Texture riddle;
	/// <summary>
	/// Fires each physics step while the player stays inside.
	/// </summary>
	void  OnTriggerStay ( Collider Col)
	{	if (Col .tag == "Player")
				{
		guiShow = true;
		}
	}
	
	void OnTriggerExit( Collider Col )     {
		 if (Col .tag == "Player")
				{
		guiShow = false;
		}
	}
void OnGUI()  
{

if(guiShow == true)
    {
		// Needs a scolarite component on this object; leaving the zone never disables it.
		GetComponent<scolarite>().enabled = true;
    }


}
}
