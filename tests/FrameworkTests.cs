/*
 * Drives UIMain, pop-ups, list roots, item icons and the tutorial in process, and advances the
 * engine by hand through Engine.RunFrame. The constructor resets the engine, builds Global with
 * GameMain, GameTimeManager and NoticeManager, and clears GameData, so each test starts with
 * loaded tables and no player. BuildUIMain first enters an empty player built by the server's
 * proto factory. It then creates each panel field as a hidden child, so screen changes can be
 * asserted as activeSelf flags. The tutorial test also listens on a loopback socket and decodes
 * the client's frame with NetworkTests.ReadFrame.
 */
extern alias server;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using lanmetia;
using ProjectL.Network;
using ProtoBuf;
using UnityEngine;
using Xunit;

// The rules of the screen framework, in-process with the engine stand-in.
public class FrameworkTests
{
	/// <summary>
	/// GameData is a shared singleton, so ResetGameData clears any player an earlier test left
	/// behind.
	/// </summary>
	public FrameworkTests()
	{
		Engine.Reset();
		GameObject global = new GameObject("Global");
		global.AddComponent<GameMain>();
		global.AddComponent<GameTimeManager>();
		global.AddComponent<NoticeManager>();
		GameData.Instance.ResetGameData();
	}

	// The player a login gives (every part present, empty) with no friends nor requests, as the
	// server stand-in makes them.
	static void EnterEmptyPlayer()
	{
		// Proto.New from the server assembly fills every part of the character. The client's
		// builders therefore meet no missing section.
		EnterGameCharProto c = server::GameServer.Proto.New<EnterGameCharProto>();
		// Challenge ids 1 to 6, 8, 10 and 12 each get a total of 5 times. Ids 7, 9 and 11 get no
		// row.
		foreach (int id in new[] { 1, 2, 3, 4, 5, 6, 8, 10, 12 })
		{
			c.challenges.Add(new ChallengeInfoProto { id = id, totalTimes = 5 });
		}
		// The built message is passed straight to the receiver's ENTER_GAMERET handler, so a login
		// reply takes the same path it would take from the network.
		NetReceiverHandler.instance.Handle_ENTER_GAMERET(ClientClass.S2C_Build_EnterGameChar(c));
		// Relation is assigned on its own, outside the login message.
		GameData.Instance.Relation = ClientClass.S2C_Build_Relation(server::GameServer.Proto.New<RelationProto>());
	}

	// UIMain as examples/Start/Scenes.cs builds the main scene: its panels and pop-ups (the fields
	// "the...Panel", "the...PopUp" and those of such a type) hidden children, each shown when its
	// screen opens.
	static UIMain BuildUIMain()
	{
		GameObject main = new GameObject("UIMain");
		main.AddComponent<UIRoot>();
		UIMain ui = main.AddComponent<UIMain>();
		// With UIMain disabled, the engine runs none of its Start or Update. The tests call its
		// methods directly.
		ui.enabled = false;
		// The player is in GameData before any panel component is added.
		EnterEmptyPlayer();
		foreach (FieldInfo f in typeof(UIMain).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// A field is kept when its name starts with "the" and either its own name or its type
			// name ends in Panel or PopUp. For example, theMailBoxPanel qualifies by its name.
			if (!f.Name.StartsWith("the") || !(IsPanel(f.Name) || IsPanel(f.FieldType.Name))) continue;
			// Abstract MonoBehaviour types cannot be added as components. Such fields are skipped,
			// along with any field that is neither a GameObject nor a component.
			bool component = typeof(MonoBehaviour).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract;
			if (f.FieldType != typeof(GameObject) && !component) continue;
			// Each panel is named after its field and parented without keeping world position. It
			// is hidden before its component is added, matching the scene where panels start
			// hidden.
			GameObject panel = new GameObject(f.Name);
			panel.transform.SetParent(main.transform, false);
			panel.SetActive(false);
			// A GameObject field receives the object itself, and a component field receives the
			// added component.
			f.SetValue(ui, component ? (object)panel.AddComponent(f.FieldType) : panel);
		}
		return ui;
	}

	static bool IsPanel(string name)
	{
		return name.EndsWith("Panel") || name.EndsWith("PopUp");
	}

	/// <summary>
	/// Advances the engine in fixed 0.02 s frames until the given time is covered. For example, 0.3
	/// s takes about 15 frames, and float rounding in the sum can add one more.
	/// </summary>
	static void RunFrames(float seconds)
	{
		for (float t = 0f; t < seconds; t += 0.02f)
		{
			Engine.RunFrame(0.02f);
		}
	}

	#region UIMain's state stack

	[Fact]
	public void FadingPushesTheScreenLeftAndReturnGoesBackDownTheStack()
	{
		UIMain ui = BuildUIMain();

		// After these fades the stack holds Main, LevelSelect and MailBox below MailDetail. Each
		// return pops one entry, shows that screen's panel and hides the panel being left.
		ui.FadeToUIState(UIState.LevelSelectState);
		ui.FadeToUIState(UIState.MailBoxState);
		// Fading to the screen shown pushes nothing.
		ui.FadeToUIState(UIState.MailBoxState);
		ui.FadeToUIState(UIState.MailDetailState);
		Assert.Equal(UIState.MailDetailState, ui.RecentUISTate);
		Assert.True(ui.theMailDetailPanel.gameObject.activeSelf);
		Assert.False(ui.theMailBoxPanel.gameObject.activeSelf);
		Assert.False(ui.theLevelSelectPanel.gameObject.activeSelf);

		ui.ReturnToLastUIState();
		Assert.Equal(UIState.MailBoxState, ui.RecentUISTate);
		Assert.True(ui.theMailBoxPanel.gameObject.activeSelf);
		Assert.False(ui.theMailDetailPanel.gameObject.activeSelf);

		ui.ReturnToLastUIState();
		Assert.Equal(UIState.LevelSelectState, ui.RecentUISTate);
		Assert.True(ui.theLevelSelectPanel.gameObject.activeSelf);
		Assert.False(ui.theMailBoxPanel.gameObject.activeSelf);

		ui.ReturnToLastUIState();
		Assert.Equal(UIState.MainState, ui.RecentUISTate);
		Assert.False(ui.theLevelSelectPanel.gameObject.activeSelf);

		// Back with nothing left stays home.
		ui.ReturnToLastUIState();
		Assert.Equal(UIState.MainState, ui.RecentUISTate);
	}

	[Fact]
	public void FadingHomeEmptiesTheStack()
	{
		UIMain ui = BuildUIMain();
		ui.FadeToUIState(UIState.LevelSelectState);
		ui.FadeToUIState(UIState.MailBoxState);

		// Fading to MainState drops the whole stack. The later MailDetail fade therefore sits
		// directly on Main, and one return goes home.
		ui.FadeToUIState(UIState.MainState);
		Assert.False(ui.theMailBoxPanel.gameObject.activeSelf);
		ui.FadeToUIState(UIState.MailDetailState);
		ui.ReturnToLastUIState();

		Assert.Equal(UIState.MainState, ui.RecentUISTate);
		ui.ReturnToLastUIState();
		Assert.Equal(UIState.MainState, ui.RecentUISTate);
		// LevelSelect was on the stack before the fade home, and it is not reopened.
		Assert.False(ui.theLevelSelectPanel.gameObject.activeSelf);
	}

	[Fact]
	public void BackToAScreenLeftFromItsTipsReopensTheTips()
	{
		UIMain ui = BuildUIMain();
		ui.FadeToUIState(UIState.LevelSelectState);
		// The item tips open over the level list, and their "how to get it" goes to the mail box.
		ui.theTipsPanel.theHowToGetItPanel.ApplyInfo(new C_Item("5:50002:1"), false);
		// The marker is registered while LevelSelect is the current screen, so it belongs to that
		// stack entry.
		ui.RegisterTipsHowToGetInTheStateStack();
		ui.theTipsPanel.gameObject.SetActive(false);
		ui.FadeToUIState(UIState.MailBoxState);

		ui.ReturnToLastUIState();
		Assert.Equal(UIState.LevelSelectState, ui.RecentUISTate);
		// Returning to LevelSelect reopens both the tips and their how-to-get panel, even though
		// both were hidden before the fade.
		Assert.True(ui.theTipsPanel.gameObject.activeSelf);
		Assert.True(ui.theTipsPanel.theHowToGetItPanel.gameObject.activeSelf);
		// The marker went with it: the next back goes home.
		ui.ReturnToLastUIState();
		Assert.Equal(UIState.MainState, ui.RecentUISTate);
	}

	#endregion

	#region Pop-ups

	[Fact]
	public void APopUpGrowsOpenAndItsCloseCallbackRunsWhenTheCloseAnimationEnds()
	{
		GeneralPopUpPanel box = new GameObject("popUpPanel").AddComponent<GeneralPopUpPanel>();
		int confirmed = 0;
		// The empty button texts give default labels, as the check on confirmLabel shows.
		box.PopUpTwoBtnMessageBox("Title", "Content", string.Empty, string.Empty);
		box.RegisterClickEvent(() => confirmed++, null);
		// Opening starts the box at nearly zero scale. About 0.3 s of frames grows it to exactly
		// Vector3.one.
		Assert.True(box.transform.localScale.x < 0.1f);
		RunFrames(0.3f);
		Assert.Equal(Vector3.one, box.transform.localScale);
		Assert.Equal("确定", box.confirmLabel.text);

		box.OnConfirmBtnClicked();
		// This single 0.05 s frame is only part of the way through the close animation.
		Engine.RunFrame(0.05f);
		// Still closing: shown, and the callback waits.
		Assert.True(box.gameObject.activeSelf);
		Assert.True(box.transform.localScale.x < 1f);
		Assert.Equal(0, confirmed);

		RunFrames(0.3f);
		Assert.False(box.gameObject.activeSelf);
		Assert.Equal(1, confirmed);
		// The next opening starts from full size; the callback fired once only.
		Assert.Equal(Vector3.one, box.transform.localScale);
		// Running more frames after the close does not call the callback again.
		RunFrames(0.3f);
		Assert.Equal(1, confirmed);
	}

	#endregion

	#region Lists and item icons

	[Fact]
	public void AListRootBuildsOneRowAPerItemUnderItselfAndClearsThem()
	{
		GameObject rootGO = new GameObject("List");
		UIGrid grid = rootGO.AddComponent<UIGrid>();
		UICustomPropRoot root = rootGO.AddComponent<UICustomPropRoot>();
		// The child count is taken before any rows exist, so the later checks count only the rows.
		int children = rootGO.transform.childCount;
		GameObject prefab = new GameObject("Row");
		prefab.AddComponent<UICustomProp>();
		// The prefab is inactive, and the loop below shows each copy is activated.
		prefab.SetActive(false);
		root.propPrefab = prefab;

		// Clones three rows named Prop0 to Prop2 under the root. Each row's thePropRoot points
		// back to the root.
		root.CreateProp(3);
		Assert.Equal(3, root.customPropList.Count);
		Assert.Equal(children + 3, rootGO.transform.childCount);
		for (int i = 0; i < 3; i++)
		{
			GameObject row = root.customPropList[i];
			Assert.Equal("Prop" + i, row.name);
			Assert.True(row.activeSelf);
			Assert.Same(rootGO.transform, row.transform.parent);
			Assert.Same(root, row.GetComponent<UICustomProp>().thePropRoot);
		}
		// The grid placed them one after another.
		Assert.NotEqual(root.customPropList[0].transform.localPosition, root.customPropList[2].transform.localPosition);

		// Building again replaces the rows.
		root.CreateProp(2);
		Assert.Equal(children + 2, rootGO.transform.childCount);

		root.Clear();
		Assert.Empty(root.customPropList);
		// The child count drops at once. Find is checked only after a frame has run, which is when
		// destroyed objects are gone.
		Assert.Equal(children, rootGO.transform.childCount);
		Engine.RunFrame(0.02f);
		Assert.Null(GameObject.Find("Prop0"));
	}

	[Fact]
	public void AGeneralItemShowsItsConfiguredIconFrameNameAndCount()
	{
		GeneralItem item = new GameObject("GeneralItem").AddComponent<GeneralItem>();

		// C_Item parses type:id:count, so 5:50002:3 means three of item 50002 of type 5.
		item.ApplyInfo(new C_Item("5:50002:3"));
		Assert.Equal("RebornStone", item.iconSprite.spriteName);
		Assert.Equal("ItemBack_Blue", item.raritySprite.spriteName);
		Assert.Equal("转生石", item.nameLabel.text);
		Assert.Equal("3", item.generalItemNumLabel.text);
		Assert.False(item.crackSprite.gameObject.activeSelf);

		// A fragment shows the crack mark; a single one shows no count.
		item.ApplyInfo(new C_Item("2:40301:1"));
		Assert.Equal("Crack_301", item.iconSprite.spriteName);
		Assert.Equal("ItemBack_Green", item.raritySprite.spriteName);
		Assert.Equal("", item.generalItemNumLabel.text);
		Assert.True(item.crackSprite.gameObject.activeSelf);
	}

	#endregion

	#region The tutorial

	[Fact]
	public void TheTutorialWalksItsStepsAndTellsTheServerWhenDone()
	{
		const int guideID = 900;
		// The rows are listed out of Step order, to show the tutorial orders steps by Step and not
		// by list position.
		m.GuideConfig[] rows =
		{
			new m.GuideConfig { ID = 9002, GuideID = guideID, Step = 2, GuideText = "second" },
			new m.GuideConfig { ID = 9001, GuideID = guideID, Step = 1, GuideText = "first" },
		};
		// The rows are appended to the shared static list and removed in finally, so other tests
		// never see guide 900.
		GuideConfigManager.guideConfigList.AddRange(rows);
		// Port 0 lets the OS choose a free port, which is read back from LocalEndpoint.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		try
		{
			// The client must be connected so that finishing the tutorial can send its done
			// message.
			Assert.True(Client.Instance.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
			using (TcpClient server = listener.AcceptTcpClient())
			{
				// TutorialManager goes on the Global object built by the constructor. Its guide
				// root and dialog are plain objects assigned here.
				TutorialManager tutorial = GameObject.Find("Global").AddComponent<TutorialManager>();
				tutorial.theGuidePrefabRoot = new GameObject("GuideRoot");
				tutorial.theTutorialDialog = new GameObject("Dialog").AddComponent<UILabel>();
				bool finished = false;

				// CheckTutorial returns true when it starts the guide. The callback runs once the
				// last step is done.
				Assert.True(tutorial.CheckTutorial(guideID, true, () => finished = true));
				Assert.True(tutorial.InTutorial);
				// A second tutorial waits for this one.
				Assert.False(tutorial.CheckTutorial(1, true));
				// Steps go in Step order, each showing its guide and text.
				Assert.Equal("first", tutorial.theTutorialDialog.text);
				Assert.NotNull(tutorial.theGuidePrefabRoot.transform.Find("Guide_9001"));

				// Called without an argument, OnTutorialStep advances the running tutorial one
				// step.
				tutorial.OnTutorialStep();
				Assert.Equal("second", tutorial.theTutorialDialog.text);
				Assert.NotNull(tutorial.theGuidePrefabRoot.transform.Find("Guide_9002"));
				Assert.False(finished);

				// Another tutorial's step doesn't move this one.
				tutorial.OnTutorialStep(1);
				Assert.Equal("second", tutorial.theTutorialDialog.text);

				// Passing the running guide's id on its last step ends the tutorial. The state is
				// cleared, the callback runs, the dialog is hidden and the id joins the player's
				// guide list.
				tutorial.OnTutorialStep(guideID);
				Assert.False(tutorial.InTutorial);
				Assert.True(finished);
				Assert.False(tutorial.theTutorialDialog.gameObject.activeSelf);
				Assert.Contains(guideID, GameData.Instance.playerInfo.GuideList);
				// The guide objects are destroyed, and the root is checked for emptiness only
				// after a frame.
				Engine.RunFrame(0.02f);
				Assert.Equal(0, tutorial.theGuidePrefabRoot.transform.childCount);

				NetworkStream stream = server.GetStream();
				// The 5 s read timeout stops a send that never comes from hanging the test.
				stream.ReadTimeout = 5000;
				int type;
				byte[] payload = NetworkTests.ReadFrame(stream, out type);
				Assert.Equal(MsgType.C2S_GUIDE_DONE, type);
				// The payload is an IntValueProto carrying the finished guide's id.
				Assert.Equal(guideID, Serializer.Deserialize<IntValueProto>(new MemoryStream(payload)).value);

				// A finished tutorial doesn't start again.
				Assert.False(tutorial.CheckTutorial(guideID, true));
			}
		}
		finally
		{
			Client.Instance.Close();
			listener.Stop();
			// The rows are removed even when an assertion fails, which returns the static list to
			// its loaded contents.
			foreach (m.GuideConfig row in rows) GuideConfigManager.guideConfigList.Remove(row);
		}
	}

	#endregion
}
