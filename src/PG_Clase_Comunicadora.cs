/*
 * Gives access to the scene's PG_Control_Audio_Efectos, found on first use and then cached. While
 * none exists, the getter returns null and searches again on the next access.
 */
using UnityEngine;


public class PG_Clase_Comunicadora : MonoBehaviour
{
    private PG_Control_Audio_Efectos _PG_Control_Audio_Efectos;

    public PG_Control_Audio_Efectos pg_Control_Audio_Efectos
    {
        get
        {
            if(_PG_Control_Audio_Efectos == null)
            {
                _PG_Control_Audio_Efectos = FindObjectOfType<PG_Control_Audio_Efectos>();
            }

            return _PG_Control_Audio_Efectos;
        }
    }
}
