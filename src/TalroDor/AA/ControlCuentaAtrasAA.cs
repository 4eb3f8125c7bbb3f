/*
 * On each enable, starts the GameManager's game-over camera animation unless the game is already
 * over, finding the GameManager once with FindObjectOfType and caching it.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

namespace TalroDor.AA
{
	public class ControlCuentaAtrasAA : MonobehaviourHelper
	{

		private GameManager _gameManager;
		public GameObject objetoCuentaAtras;


		private GameManager gameManager
		{
			get
			{
				if (_gameManager == null)
				{
					_gameManager = FindObjectOfType<GameManager>();
				}
				return _gameManager;
			}
		}

		// Use this for initialization
		void Start()
		{
			
		}

		void OnEnable() {
			if (!gameManager.isGameOver)
			{
				gameManager.AnimationCameraGameOver();
			}
		}

		void Update()
		{

		}
	}
}
