// The host's part of loading a scene: no scene file exists, so this creates the objects that
// testScene, menuScene and highScoreTest would hold and sets the scripts' fields.
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Builds scenes in code for Engine: each Build call only adds objects, and when a script loads a
/// level, Engine.Frame marks the old root objects destroyed before it calls Build again.
/// </summary>
public static class Scenes
{
	static GameObject Obj(string name, float x, float y, float z = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// Engine.Show lists objects with an enabled SpriteRenderer by name, so the names given here
	/// are what the show command prints.
	/// </summary>
	static GameObject Sprite(string name, float x, float y, float z = 0)
	{
		GameObject go = Obj(name, x, y, z);
		go.AddComponent<SpriteRenderer>();
		return go;
	}

	/// <summary>
	/// Returns its argument so the calls nest, as in Box(Sprite(...), 2, 3).
	/// </summary>
	static GameObject Box(GameObject go, float width, float height)
	{
		go.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		return go;
	}

	/// <summary>
	/// Every button is a sprite with a 4 by 2 collider; a null parent leaves it a root object.
	/// </summary>
	static GameObject Button(string name, float x, float y, Transform parent = null)
	{
		GameObject go = Box(Sprite(name, x, y), 4, 2);
		go.transform.SetParent(parent);
		return go;
	}

	/// <summary>
	/// Made with a RectTransform because Text.rectTransform casts the transform to one; a label
	/// created disabled is left out of show until a script enables it and gives it text.
	/// </summary>
	static Text Label(string name, bool enabled = true)
	{
		Text text = new GameObject(name, typeof(RectTransform)).AddComponent<Text>();
		text.enabled = enabled;
		return text;
	}

	// First in each scene, at z 2 and with no sprite: every other collider wins over it, and a click
	// on an empty place of a screen the camera visits hits it instead of nothing.
	static void Backdrop(float y, float width, float height)
	{
		Box(Obj("backdrop", 0, y, 2), width, height);
	}

	/// <summary>
	/// At z -18, and ScreenPointToRay sends rays along +z; the MainCamera tag is how Camera.main,
	/// and with it show, finds it. With orthographicSize 30 on a 1080 by 1920 screen, one unit is
	/// 1920 / 60 = 32 pixels, so the view is 33.75 by 60 units and pixel (540, 960) lands on the
	/// camera's own x and y.
	/// </summary>
	static GameObject Camera()
	{
		GameObject cam = Obj("Main Camera", 0, 0, -18);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		return cam;
	}

	/// <summary>
	/// An unknown name builds nothing; all three ifs are checked, but the names differ, so at most
	/// one scene is built.
	/// </summary>
	public static void Build(string scene)
	{
		if (scene == "testScene") TestScene();
		if (scene == "menuScene") MenuScene();
		if (scene == "highScoreTest") HighScoreTest();
	}

	/// <summary>
	/// Returns 29 prefabs: indexes 0 to 25 are the letters A to Z, 26 emptySpot, 27 highlight and
	/// 28 point. The flag is cleared before returning, or every object made afterwards would also
	/// be kept out of the scene.
	/// </summary>
	static GameObject[] Prefabs()
	{
		Engine.buildingPrefabs = true;
		GameObject[] numbers = new GameObject[5];
		string[] numberNames = { "Blank", "4", "5", "6", "7" };
		// The five number sprites are made once and shared by the NumberChildObject of all 26
		// letters.
		for (int i = 0; i < 5; i++) numbers[i] = Sprite(numberNames[i], 0, 0);
		GameObject[] prefabs = new GameObject[29];
		for (int i = 0; i < 26; i++)
		{
			// Name from the index: i 2 gives "C". Each letter gets a 2 by 3 collider, tag Letter
			// and layer 8, against layer 9 for the board nodes.
			GameObject letter = Box(Sprite(((char)('A' + i)).ToString(), 0, 0), 2, 3);
			letter.tag = "Letter";
			letter.layer = 8;
			letter.AddComponent<LetterValues>();
			NumberChildObject number = new GameObject("number").AddComponent<NumberChildObject>();
			number.transform.SetParent(letter.transform);
			number.numberBlank = numbers[0];
			number.numberFour = numbers[1];
			number.numberFive = numbers[2];
			number.numberSix = numbers[3];
			number.numberSeven = numbers[4];
			prefabs[i] = letter;
		}
		prefabs[26] = Sprite("emptySpot", 0, 0);
		prefabs[27] = Sprite("highlight", 0, 0);
		prefabs[28] = Sprite("point", 0, 0);
		Engine.buildingPrefabs = false;
		return prefabs;
	}

	static void TestScene()
	{
		// Spans x -75 to 75 and y -35 to 80, reaching the side screens that the sections below
		// place 28 and 56 units left and right of the board.
		Backdrop(22.5f, 150, 115);
		GameObject[] prefabs = Prefabs();
		GameObject camObj = Camera();
		Camera cam = camObj.GetComponent<Camera>();
		camObj.AddComponent<BlurOptimized>();
		camObj.AddComponent<CamScript>();

		// Board
		GameObject tempBoard = Obj("tempBoard", 0, 0);
		tempBoard.tag = "Board";
		tempBoard.AddComponent<SaveGameInProgress>();
		BoardSpawn spawn = tempBoard.AddComponent<BoardSpawn>();
		WordCheck wordCheck = tempBoard.AddComponent<WordCheck>();
		UIController ui = tempBoard.AddComponent<UIController>();
		tempBoard.AddComponent<DictionaryCheck>();
		tempBoard.AddComponent<LetterSwap>();
		// Fills each public single-letter GameObject field of BoardSpawn with the prefab at that
		// letter's index: field Q gets prefabs['Q' - 'A'], index 16. Such fields must be capital
		// letters A to Z to stay within the 26 letter prefabs.
		foreach (System.Reflection.FieldInfo f in typeof(BoardSpawn).GetFields())
			if (f.FieldType == typeof(GameObject) && f.Name.Length == 1) f.SetValue(spawn, prefabs[f.Name[0] - 'A']);
		spawn.emptySpot = prefabs[26];
		spawn.backgroundHighlight = prefabs[27];
		wordCheck.mainCam = cam;

		// At z 1, between the nodes at z 0 and the backdrop at z 2.
		Box(Sprite("board", 0, -3, 1), 24, 34);
		// Row heights from top to bottom; columns run at x = -7.5 + 2.5 * (c - 1), so c 1 is at
		// -7.5 and c 7 at 7.5.
		float[] rows = { 8f, 4.5f, 1f, -2.5f, -6f, -9.5f, -12.9f };
		for (int r = 0; r < 7; r++)
			for (int c = 1; c <= 7; c++)
			{
				// Row 0 is node1 to node7, row 2 column 1 is node28, and every other node is named
				// by row then column, as node34 for row 3, column 4. Nodes have no sprite, so show
				// never lists them.
				string name = r == 0 ? "node" + c : r == 2 && c == 1 ? "node28" : "node" + r + c;
				GameObject node = Box(Obj(name, -7.5f + 2.5f * (c - 1), rows[r]), 2, 3);
				node.tag = "Node";
				node.layer = 9;
			}

		// The first five labels start enabled; the rest start disabled, so show prints none of
		// them until a script enables them.
		ui.scoreTitle = Label("scoreTitle");
		ui.scoreString = Label("scoreString");
		ui.noLettTitle = Label("noLettTitle");
		ui.noLettString = Label("noLettString");
		ui.wordPlayText = Label("wordPlayText");
		ui.nameWordsPlayed = Label("nameWordsPlayed", false);
		ui.wordsPlayedText = Label("wordsPlayedText", false);
		ui.totalScoreTitle = Label("totalScoreTitle", false);
		ui.totalSwapTitle = Label("totalSwapTitle", false);
		ui.strNumTot = Label("strNumTot", false);
		ui.strNum3 = Label("strNum3", false);
		ui.strNum4 = Label("strNum4", false);
		ui.strNum5 = Label("strNum5", false);
		ui.strNum6 = Label("strNum6", false);
		ui.strNum7 = Label("strNum7", false);
		ui.strNum8 = Label("strNum8", false);
		ui.totalScore = Label("totalScore", false);
		ui.totalSwaps = Label("totalSwaps", false);
		ui.numTot = Label("numTot", false);
		ui.num3 = Label("num3", false);
		ui.num4 = Label("num4", false);
		ui.num5 = Label("num5", false);
		ui.num6 = Label("num6", false);
		ui.num7 = Label("num7", false);
		ui.num8 = Label("num8", false);

		// The end screen's backgrounds come before the buttons, so that the buttons win ties over them.
		GameObject grayBackground = Box(Sprite("grayBackground", 0, 0, 1), 34, 60), whiteBackground = Box(Sprite("whiteBackground", 0, -42), 34, 20);
		// The bottom row at y -24 holds options, undo, swap and high score at x -9, -3, 3 and 9;
		// each is 4 wide, which leaves 2 units between them.
		GameObject optionsButton = Button("optionsButton", -9, -24);
		OptButSwipe swipe = optionsButton.AddComponent<OptButSwipe>();
		optionsButton.AddComponent<ButtonClick>();
		GameObject undoSwap2 = Button("undoSwap2", -3, -24);
		UndoSwapScript undo = undoSwap2.AddComponent<UndoSwapScript>();
		// The three bars are plain sprites above the undo button, with no collider.
		undo.bar1 = Sprite("bar1", -4, -22);
		undo.bar2 = Sprite("bar2", -3, -22);
		undo.bar3 = Sprite("bar3", -2, -22);
		undo.boardObj = tempBoard;
		GameObject swapButton = Button("swapButton", 3, -24);
		swapButton.AddComponent<Swap>().wordObj = tempBoard;
		swapButton.AddComponent<ButtonClick>();
		GameObject highScoreButton = Button("highScoreButton", 9, -24);
		wordCheck.undoButton = undoSwap2;
		ui.swapButton = swapButton;

		// The five option buttons are children of optCluster, so deactivating it below hides them
		// all through activeInHierarchy while the scripts still hold references to them.
		GameObject optCluster = Obj("optCluster", 0, -28);
		GameObject endGameButton = Button("endGameButton", -8, -28, optCluster.transform);
		EndGame endGame = endGameButton.AddComponent<EndGame>();
		endGame.wordCheckObj = tempBoard;
		endGame.optionsButton = optionsButton;
		GameObject replayButton = Button("replayButton", -4, -28, optCluster.transform);
		ReplayGameScript replay = replayButton.AddComponent<ReplayGameScript>();
		replay.highScoreBut = highScoreButton;
		replay.optionsBut = optionsButton;
		replay.optionsButton = optionsButton;
		// The scene has one camera, so both camera fields of each screen script point at it.
		replay.mainCam = replay.secCam = cam;
		GameObject homeScreen = Button("homeScreen", 0, -28, optCluster.transform);
		HomeScreenBut home = homeScreen.AddComponent<HomeScreenBut>();
		home.optionsButton = optionsButton;
		home.mainCam = home.secCam = cam;
		GameObject settingsButton = Button("settingsButton", 4, -28, optCluster.transform);
		GameObject hideOptions = Button("hideOptions", 8, -28, optCluster.transform);
		optCluster.SetActive(false);
		swipe.optBut = optionsButton;
		swipe.undoBut = undoSwap2;
		swipe.hideOptBut = hideOptions;
		swipe.opt1 = endGameButton;
		swipe.opt2 = replayButton;
		swipe.opt3 = homeScreen;
		swipe.opt4 = settingsButton;
		swipe.optCluster = optCluster;

		// Debug menu and toast start hidden, and WordCheck is given both.
		GameObject debugMenu = Obj("debugMenu", 0, 22);
		Button("debugGoPanel", -9, 22, debugMenu.transform).AddComponent<DebugReturn>().mainCam = cam;
		debugMenu.SetActive(false);
		GameObject debugToast = Sprite("debugToast", 0, 22);
		debugToast.SetActive(false);
		wordCheck.debugMenu = debugMenu;
		wordCheck.debugToast = debugToast;

		// End screen
		EndGameScript endScreen = Obj("EndGameObjects", 0, 0).AddComponent<EndGameScript>();
		endScreen.grayBackground = grayBackground;
		endScreen.whiteBackground = whiteBackground;
		// ScrollingPage goes on the white background and is given the board object.
		endScreen.whiteBackground.AddComponent<ScrollingPage>().tempBoard = tempBoard;
		endScreen.replayButton = replayButton;
		// Close to where they slide to: the slide in ends when endObjectBot arrives, and replay and home
		// must bring it back within the 0.77 s that the option cluster, which holds them, takes to hide.
		endScreen.endObjectOne = Sprite("endObjectOne", -5, 20);
		endScreen.endObjectTwo = Sprite("endObjectTwo", 5, 20);
		endScreen.endObjectBot = Sprite("endObjectBot", 3, -33);
		endScreen.endObjectOne.SetActive(false);
		endScreen.endObjectTwo.SetActive(false);
		endScreen.endObjectBot.SetActive(false);
		endScreen.mainCam = cam;

		// Home
		GameObject gameOpen = Button("gameOpen", 0, 38);
		GameOpenScript open = gameOpen.AddComponent<GameOpenScript>();
		open.tempBoard = tempBoard;
		open.opt1 = optionsButton;
		open.opt2 = highScoreButton;
		open.mainCam = cam;
		GameObject tutorialButtonHome = Button("tutorialButtonHome", 0, 32);

		// Options screen
		GameObject optionsScreen = Obj("optionsScreen", 28, 0);
		OptionsButtonScript options = optionsScreen.AddComponent<OptionsButtonScript>();
		OptionsUIController optionsUi = optionsScreen.AddComponent<OptionsUIController>();
		GameObject optionsBack = Button("optionsBack", 28, -20);
		GameObject tutorialButton = Button("tutorialButton", 28, 5);
		GameObject tutorialButton2 = Button("tutorialButton2", 28, 0);
		GameObject menuButton = Button("menuButton", 28, -5);
		optionsScript menu = menuButton.AddComponent<optionsScript>();
		// menuPos and menuPosOff are bare positions; toastMenu is the parent of the three toast
		// buttons and is hidden with them at the end of this block.
		GameObject menuPos = Obj("menuPos", 28, -10);
		GameObject menuPosOff = Obj("menuPosOff", 28, -40);
		GameObject toastMenu = Obj("toastMenu", 28, -40);
		GameObject toastBack = Button("toastBack", 20, -40, toastMenu.transform);
		backButtonScript back = toastBack.AddComponent<backButtonScript>();
		GameObject toastEndGame = Button("toastEndGame", 28, -40, toastMenu.transform);
		// A second EndGame, wired the same way as the one on endGameButton.
		EndGame toastEnd = toastEndGame.AddComponent<EndGame>();
		toastEnd.wordCheckObj = tempBoard;
		toastEnd.optionsButton = optionsButton;
		GameObject toastMainMenu = Button("toastMainMenu", 36, -40, toastMenu.transform);
		toastMainMenu.AddComponent<MainMenuScript>();
		toastMenu.SetActive(false);
		options.optBut = settingsButton;
		options.backBut = optionsBack;
		options.wordPlayObj = swapButton;
		options.tempBoard = tempBoard;
		options.mainCam = cam;
		optionsUi.GameOptions = Label("gameLabel");
		optionsUi.mainCam = cam;
		// The chained assignments give optionsScript and backButtonScript the same toast objects.
		menu.toastMenu = back.toastMenu = toastMenu;
		menu.backBut = back.backBut = toastBack;
		menu.endGameBut = back.endGameBut = toastEndGame;
		menu.mainMenBut = back.mainMenBut = toastMainMenu;
		menu.menuPos = menuPos;
		back.optBut = menuButton;
		back.menuPosOff = menuPosOff;

		// Page tutorial
		TutorialScript pages = Obj("tutorialB", 56, 0).AddComponent<TutorialScript>();
		GameObject[] page = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			page[i] = Box(Sprite("tut" + (i + 1), 56, 0), 20, 30);
			page[i].SetActive(i == 0);
		}
		pages.tut1 = page[0]; pages.tut2 = page[1]; pages.tut3 = page[2]; pages.tut4 = page[3];
		pages.tut5 = page[4]; pages.tut6 = page[5]; pages.tut7 = page[6]; pages.tut8 = page[7];
		pages.tutorialButton = tutorialButton;
		pages.optBut = settingsButton;
		pages.replayBut = replayButton;
		pages.endgameBut = endGameButton;
		pages.mainCam = cam;

		// Paged tutorial
		GameObject tutorialA = Obj("tutorialA", 35, 45);
		Tutorial tutorial = tutorialA.AddComponent<Tutorial>();
		TutorialButton tutorialReturn = tutorialA.AddComponent<TutorialButton>();
		GameObject[] picture = new GameObject[7];
		GameObject[] block = new GameObject[7];
		for (int i = 0; i < 7; i++) picture[i] = Sprite("tutPicture" + (i + 1), 35, 52);
		tutorial.nextBut = tutorialReturn.nextBut = Button("nextBut", 40, 38);
		tutorial.prevBut = tutorialReturn.prevBut = Button("prevBut", 30, 38);
		// Blocks step 4.5 units around x 35: i 0 gives 21.5, i 3 gives 35 and i 6 gives 48.5, so
		// their 4-wide colliders are half a unit apart.
		for (int i = 0; i < 7; i++) block[i] = Button("tutBlock" + (i + 1), 35 + (i - 3) * 4.5f, 34);
		tutorial.tut1 = picture[0]; tutorial.tut2 = picture[1]; tutorial.tut3 = picture[2]; tutorial.tut4 = picture[3];
		tutorial.tut5 = picture[4]; tutorial.tut6 = picture[5]; tutorial.tut7 = picture[6];
		tutorial.oneTut = block[0]; tutorial.twoTut = block[1]; tutorial.threeTut = block[2]; tutorial.fourTut = block[3];
		tutorial.fiveTut = block[4]; tutorial.sixTut = block[5]; tutorial.sevenTut = block[6];
		tutorial.tutMessage = Label("tutMessage");
		tutorialReturn.return1 = tutorialButtonHome;
		tutorialReturn.return2 = tutorialButton2;
		tutorialReturn.retObj = Button("tutorialReturn", 35, 30);
		tutorialReturn.mainCam = cam;

		// High scores
		HighScoreObjects(-28, prefabs[28], cam);
		HighScoreButtonScript hsButton = Obj("highScoreScreen", -28, 0).AddComponent<HighScoreButtonScript>();
		hsButton.backBut = Button("hsBack", -28, -20);
		hsButton.wordPlayObj = swapButton;
		hsButton.optBut = optionsButton;
		hsButton.highScoreBut = highScoreButton;
		hsButton.mainCam = cam;

		// Debug panel
		DebugLetterListScript panel = Obj("debugPanel", -56, 0).AddComponent<DebugLetterListScript>();
		panel.debugLetterList = Label("debugLetterList");
		panel.debugLetterListStats = Label("debugLetterListStats");
		panel.debugSecondLetterList = Label("debugSecondLetterList");
		panel.debugPlayedWords = Label("debugPlayedWords");
		panel.debugSavedWords = Label("debugSavedWords");
		panel.debugSavedScores = Label("debugSavedScores");
		panel.debugSavedNames = Label("debugSavedNames");
		panel.tempBoard = tempBoard;
		Button("debugRemoveTen", -56, -10).AddComponent<debugRemoveTen>().boardSpawnObj = tempBoard;
		Button("debugBack", -56, -20).AddComponent<DebugReturn>().mainCam = cam;

		Obj("firstTimeCheckGO", 0, 0).AddComponent<firstTime>();
	}

	/// <summary>
	/// Shared by testScene at x -28 and highScoreTest at x 0: the score labels, a graph sprite at
	/// x, and clear, load and save buttons at x - 4, x and x + 4 on y -10, which is -32, -28 and
	/// -24 in testScene. Each button script gets the tagged HighScore object.
	/// </summary>
	static void HighScoreObjects(float x, GameObject point, Camera cam)
	{
		GameObject highScoreObj = Obj("HighScore", x, 0);
		highScoreObj.tag = "HighScore";
		HighScoreScript highScore = highScoreObj.AddComponent<HighScoreScript>();
		HSGraphScript graph = highScoreObj.AddComponent<HSGraphScript>();
		highScore.highScore1 = Label("highScore1");
		highScore.highScore2 = Label("highScore2");
		highScore.highScore3 = Label("highScore3");
		highScore.highScore4 = Label("highScore4");
		highScore.highScore5 = Label("highScore5");
		highScore.mainCam = cam;
		graph.graphObj = Sprite("graph", x, 0);
		graph.graphPoint = point;
		Button("clearButton", x - 4, -10).AddComponent<clearHighScores>().highScoreObj = highScoreObj;
		Button("loadButton", x, -10).AddComponent<loadButtonScript>().highScoreObj = highScoreObj;
		Button("saveButton", x + 4, -10).AddComponent<SaveButtonScript>().highScoreObj = highScoreObj;
	}

	/// <summary>
	/// The menu scene makes no prefabs; loadingOne starts with its renderer off, so show leaves it
	/// out.
	/// </summary>
	static void MenuScene()
	{
		Backdrop(0, 34, 60);
		GameObject cam = Camera();
		cam.AddComponent<CamResolution>();
		cam.AddComponent<CamResolution.ControllingCameraAspectScript>();
		Button("playButton", 0, 5).AddComponent<PlayGameScript>();
		Button("highScoresButton", 0, -5).AddComponent<HighScoreMenuScript>();
		Obj("LoadingObject", 0, 0).AddComponent<LoadingScript>();
		Sprite("loadingOne", 0, 0).GetComponent<SpriteRenderer>().enabled = false;
	}

	/// <summary>
	/// Builds all 29 prefabs, but only the point prefab at index 28 is used, for the graph.
	/// </summary>
	static void HighScoreTest()
	{
		Backdrop(0, 34, 60);
		GameObject[] prefabs = Prefabs();
		HighScoreObjects(0, prefabs[28], Camera().GetComponent<Camera>());
		Button("mainMenuButton", 0, -25).AddComponent<MainMenuScript>();
	}
}
