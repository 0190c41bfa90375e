// The scenes the game's scripts load, as the scene files would hold them: their root objects and
// the scripts on them are named here. What a script's serialized fields point at, the engine
// stand-in fills as a prefab would.
using UnityEngine;

static class Scenes
{
	static LoadingManager builtLoadingManager;

	// The names LoadingManager and RestartLogic pass to Application.LoadLevel(Async).
	public static void Register()
	{
		Engine.RegisterScene(GameDefine.START_SCENE, BuildStartScene);
		Engine.RegisterScene("MainScene", BuildMainScene);
		Engine.RegisterScene("MainScene_Empty", BuildEmptyScene);
		Engine.RegisterScene("BattleScene", BuildBattleScene);
		Engine.RegisterScene("RestartScene", BuildRestartScene);
	}

	// "Global" carries the managers that look themselves up there; LoadingManager and its black
	// screen are roots of their own (both are kept across scenes); the login screen (UIStart) waits,
	// inactive, behind the resource check (UIStart_AssetBundle), which opens it.
	static void BuildStartScene()
	{
		GameObject global = new GameObject("Global");
		global.AddComponent<GameMain>();
		global.AddComponent<NetworkSys>();
		global.AddComponent<TutorialManager>();

		GameObject blackScreen = new GameObject("LoadingBlackScreen");
		blackScreen.AddComponent<UIPanel>();
		UILabel tips = Child(blackScreen, "Tips").AddComponent<UILabel>();
		GameObject blackScreenCamera = Child(blackScreen, "Camera");
		blackScreen.SetActive(false);

		LoadingManager loading = new GameObject("LoadingManager").AddComponent<LoadingManager>();
		loading.loadingBlackScreen = blackScreen;
		loading.tipsLabelOnLoadingBlackScreen = tips;
		loading.cameraOnLoadingBlackScreen = blackScreenCamera;
		builtLoadingManager = loading;

		GameObject root = new GameObject("UIRoot");
		root.AddComponent<UIRoot>();
		Child(root, "Camera").AddComponent<UICamera>();
		GameObject start = Child(root, "UIStart");
		UIStart uiStart = start.AddComponent<UIStart>();
		start.SetActive(false);
		Child(root, "UIStart_AssetBundle").AddComponent<UIStart_AssetBundle>().theUIStart = uiStart;
	}

	// The scene leaves empty the kept interface roots that LoadingManager makes or finds itself;
	// the engine stand-in gave every unset field a placeholder, so they are emptied once the scene
	// is built (the program calls this after each frame).
	public static void AfterFrame()
	{
		if (builtLoadingManager == null) return;
		Object.Destroy(builtLoadingManager.mainSceneGO);
		Object.Destroy(builtLoadingManager.battleSceneGO);
		builtLoadingManager.mainSceneGO = null;
		builtLoadingManager.battleSceneGO = null;
		builtLoadingManager = null;
	}

	// The main screen's root, found by LoadingManager as "UIMain" on the first entry.
	static void BuildMainScene()
	{
		GameObject main = new GameObject("UIMain");
		main.AddComponent<UIRoot>();
		main.AddComponent<UIMain>();
	}

	// Later entries to the main screen re-show the kept UIMain.
	static void BuildEmptyScene()
	{
	}

	// The battle's interface (UIBattle) comes from its prefab; the scene has the camera and the
	// level's settings.
	static void BuildBattleScene()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		new GameObject("LevelConfig").AddComponent<LevelConfig>();
	}

	// Clears what is kept and loads the start scene again.
	static void BuildRestartScene()
	{
		new GameObject("RestartLogic").AddComponent<RestartLogic>();
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform, false);
		return go;
	}
}
