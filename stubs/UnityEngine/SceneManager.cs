// Stand-in for Unity's SceneManager: a load waits for the end of the frame, and an async one also for its
// allowSceneActivation. Activating a scene removes the objects not kept by DontDestroyOnLoad; the host
// builds the new scene's objects in sceneLoaded.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public enum LoadSceneMode { Single, Additive }

	public static class SceneManager
	{
		static Scene active;
		internal static readonly List<AsyncOperation> pending = new List<AsyncOperation>();
		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene() => active;
		public static void LoadScene(string sceneName) => LoadSceneAsync(sceneName);
		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			var op = new AsyncOperation { scene = sceneName };
			pending.Add(op);
			return op;
		}

		// The first load let through is activated; the other pending loads are dropped.
		internal static void ActivateDue()
		{
			var op = pending.Find(o => o.allowSceneActivation);
			if (op == null) return;
			pending.Clear();
			foreach (var g in Host.objects.ToArray())
				if (!g.transform.root.gameObject.keptOnLoad) Object.DestroyNow(g);
			active = new Scene { name = op.scene };
			sceneLoaded?.Invoke(active, LoadSceneMode.Single);
		}

		internal static void Reset() { pending.Clear(); active = default; sceneLoaded = null; }
	}
}
