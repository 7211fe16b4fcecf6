using UnityEngine;
namespace FlyingWormConsole3
{
	public class ConsoleProRemoteServer : MonoBehaviour {
		public bool useNATPunch;
		public int port = 51000;
		// Use this for initialization
		public void Awake () 
		{
			#if !DEBUG && !UNITY_EDITOR
			Debug.Log("Console Pro Remote Server is disabled in release mode, please use a Development build or define DEBUG to use it");
			#endif
		}
	}
}
