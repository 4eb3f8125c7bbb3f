/*
 * Spawns the cartelVideo prefab once; the shared static flag, never reset here, blocks any later
 * copy.
 */
using UnityEngine;

namespace TalroDor.AA
{
	public class controlMensajeVerVideoAA : MonobehaviourHelper
	{
		public GameObject cartelVideo;

		public void PromptPopup()
		{
			if (CanvasManager.mostrandoCartelVideo)
			{
				return;
			}
			CanvasManager.mostrandoCartelVideo = true;
			Instantiate(cartelVideo);
		}
	}
}
