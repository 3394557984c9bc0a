/*
 * Shows a button that opens or collapses a document-request window with five text fields, and
 * posts those fields as a form to the Scolar.php script under db_url on submit. The window's size
 * acts as its visibility flag: a width and height of 0 mean collapsed. The coroutine logs the
 * server reply and turns this component off when the reply matches one exact string, which stops
 * OnGUI and removes both the button and the window.
 */
using UnityEngine;
using System.Collections;

public class scolarite : MonoBehaviour {
    Rect windowRect;
    public float largeur;
    public float hauteur;
    string usr_nome = string.Empty;
    string usr_niveau = string.Empty;
    string usr_demande = string.Empty;
    string usr_cne = string.Empty;
    string usr_cin = string.Empty;
    string db_url = "http://localhost/unitymysql/";

    void Awake(){
       // The starting size comes from largeur and hauteur; if both are 0, the first press of the
       // Scolarité button opens the window at 300x300.
       windowRect = new Rect(Screen.width/2 - largeur/2, Screen.height/2 - hauteur/2, largeur, hauteur);
     }


    void OnGUI()
    {
	if(GUI.Button( new	Rect(15,15,100,50), "Scolarité"))
	{
		// A size of exactly 0x0 opens the window to 300x300, and any other size, including the
		// starting size taken from largeur and hauteur, collapses it to 0x0.
		if( windowRect.width  ==  0  && windowRect.height == 0 )
				{
					windowRect.width  =  300 ;
					windowRect.height = 300 ;
				}
				else
				{
					windowRect.width  = 0;
					windowRect.height = 0;
				}
		}
		
       windowRect = GUI.Window(0,windowRect,construireDemande," Demande de Documents");
    }

     void construireDemande(int windowID )
        {
            //controles
            GUI.Label(new Rect(15,25,80,25), "Nom(*)");
            GUI.Label(new Rect(15,60,80,25), "Niveau(*)");
            GUI.Label(new Rect(15,105,80,25), "Demande(*)");
            GUI.Label(new Rect(15,150,80,25), "CIN(*)");
            GUI.Label(new Rect(15,195,80,25), "CNE(*)");
            usr_nome = GUI.TextField(new Rect(90,25,180,25), usr_nome,20);
            usr_niveau = GUI.TextField(new Rect(90,60,180,25),
               usr_niveau, 20);
            usr_demande = GUI.TextField(new Rect(90,105,180,25), usr_demande,20);
			usr_cin = GUI.TextField(new Rect(90,150,180,25), usr_cin,20);
			usr_cne = GUI.TextField(new Rect(90,195,180,25), usr_cne,20);
            if(GUI.Button(new Rect(10,250,95,25), "Nettoyer")){
               clearFields();
            }
            // Each press starts a separate coroutine, so pressing repeatedly sends one request per
            // press.
            if(GUI.Button(new Rect(190,250,95,25), " ENTRER")){
               doRequest();
            }
        }


        void clearFields(){
         	  	  usr_nome = string.Empty;
           		  usr_niveau = string.Empty;
				  usr_demande = string.Empty;
				  usr_cne = string.Empty;
           		  usr_cin = string.Empty;
        }

        void doRequest(){
           StartCoroutine(checkRequest());
        }
        /// <summary>
        /// The form field names are the keys that the server script receives, and the values are
        /// sent as typed with no checks for empty fields.
        /// </summary>
        IEnumerator checkRequest(){
           WWWForm form = new WWWForm();
           form.AddField("usr_nome", usr_nome);
           form.AddField("usr_niveau", usr_niveau);
           form.AddField("usr_demande", usr_demande);
		   form.AddField("usr_cne", usr_cne);
		   form.AddField("usr_cin", usr_cin);
		   
           WWW webRequest = new WWW(db_url+"Scolar.php",form);
           
           yield return webRequest;
           if(webRequest.error != null){
           Debug.Log(webRequest.error);
           }
           else{
	           Debug.Log(webRequest.text);
	            // This is an exact, case-sensitive comparison against the whole reply body, so any
	            // extra characters in the reply leave the component enabled.
	            if (webRequest.text.Equals("Login accepter"))
	            {
	                this.enabled = false;
	            }
           }
        }

}
