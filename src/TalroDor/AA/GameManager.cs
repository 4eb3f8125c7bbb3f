/*
 * Flags game over and shakes the main camera sideways 0.3 units with a LeanTween ping-pong.
 */
using UnityEngine;

namespace TalroDor.AA
{
	public class GameManager : MonobehaviourHelper
	{
		public bool isGameOver;

		public void AnimationCameraGameOver()
		{
			isGameOver = true;
			GameObject camara = Camera.main.gameObject;
			LeanTween.moveX(camara, camara.transform.position.x + 0.3f, 0.05f).setLoopPingPong(3);
		}
	}
}
