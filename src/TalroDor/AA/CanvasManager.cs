/*
 * Holds a static flag that controlMensajeVerVideoAA sets when it opens its popup.
 */
namespace TalroDor.AA
{
	public class CanvasManager : MonobehaviourHelper
	{
		public static bool mostrandoCartelVideo;
	}
}
