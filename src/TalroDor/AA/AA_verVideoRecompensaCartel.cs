using UnityEngine;
using UnityEngine.UI;

namespace TalroDor.AA
{
	public class AA_verVideoRecompensaCartel : MonobehaviourHelper 
	{
		// Use this for initialization
		void Start () 
		{
			
		}

		void OnMouseDown()
		{
            
            CGUtilidadesGeneral.GAEvento("Publicidad", "Pulsado Cartel AA", "Pantalla " +   PlayerPrefs.GetInt("LEVEL_PLAYED").ToString(), 1);
            FindObjectOfType<controlMensajeVerVideoAA>().PromptPopup();
        }

		// Update is called once per frame
		void Update () 
		{

		}
	}
}
