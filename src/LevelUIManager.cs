/*
 * Manages the in-level HUD and panels for a parking level. Start applies the saved camera type and
 * hides every panel except the intro. Later calls move the flow along: intro, then tutorial or
 * start flag, then HUD, and finally the fail, complete or end panel, with ParkingManager starting
 * play and supplying time and health. Button handlers store progress in DataManager and change
 * scenes through TransitionManager, building map scene names from one-based pack and level
 * numbers.
 */
using UnityEngine;

public class LevelUIManager : CustomUnitySingleton<LevelUIManager> {
	
	/// <summary>
	/// Static, so the free-camera tutorial appears at most once per run of the game, across scene
	/// loads.
	/// </summary>
	private static bool showCameraTutorial = true; 
	
	public UILabel[] timeLabel;
	public GameObject[] lifeHolder;
	public PausePanel pausePanel;
	public GameObject completePanel;
	public GameObject endPanel;
	public GameObject failPanel;
	public GameObject hitCarSprite;
	public GameObject hudPanel;
	public GameObject introPanel;
	public UICamera uiCamera;
	public ControllerBase carController;
	public GameObject startFlag;
	public GameObject tutorialPanel;
	
	public GameObject freeCameraTut;
	
	public UIToggle cameraButton;
	
	// Use this for initialization
	void Start () {
		// The stored flag picks the camera: true is free, false is locked.
		CameraManager.Instance.type = (DataManager.Instance.persistentObject.cameraType) ? CameraManager.GameCameraType.free : CameraManager.GameCameraType.locked;
		// Keeps the toggle in step with the stored camera type, so cameraChange reads a matching
		// value.
		cameraButton.value = DataManager.Instance.persistentObject.cameraType;
		pausePanel.gameObject.SetActive(false);
		completePanel.gameObject.SetActive(false);
		endPanel.gameObject.SetActive(false);
		failPanel.gameObject.SetActive(false);
		hitCarSprite.SetActive(false);
		startFlag.SetActive(false);
		hudPanel.SetActive(false);
		// Only the intro panel starts visible; skipIntro, startTutorial or startTimer take it from
		// there.
		introPanel.SetActive(true);
		tutorialPanel.SetActive(false);
		
		freeCameraTut.SetActive(false);
	}
	
	public void skipIntro() {
		ParkingManager.Instance.cinematicComplete();
	}
	
	public void startTutorial() {
		introPanel.SetActive(false);
		tutorialPanel.SetActive(true);
	}
	
	public void startTimer() {
		introPanel.SetActive(false);
		startFlag.SetActive(true);
	}
	
	public void startFlagComplete() {
		startFlag.SetActive(false);
		hudPanel.SetActive(true);
		// Play starts only once the start flag has finished, when the HUD becomes visible.
		ParkingManager.Instance.startGame();
	}
	
	void Update() {
		float time = ParkingManager.Instance.levelTime;
		// Minutes, seconds and hundredths: a time of 75.256 shows 01, 15 and 25.
		timeLabel[0].text = string.Format("{0:00}", (int)time / 60);
		timeLabel[1].text = string.Format("{0:00}", (int)time % 60);
		timeLabel[2].text = string.Format("{0:00}", (int)(time * 100) % 100);
	}
	
	public void lifeLost(int lifeIconIndex) {
		// Indices past the number of icons are ignored.
		if (lifeIconIndex < lifeHolder.Length) {
			lifeHolder[lifeIconIndex++].SetActive(false);
		}
	}
	
	public void hitCar() {
		hitCarSprite.SetActive(true);
		TweenManger.Instance.playForward("CarHitStart");
	}
	
	public void completeHitCar() {
		hitCarSprite.SetActive(false);
	}
	
	public void lostGame() {
		failPanel.gameObject.SetActive(true);
		TweenManger.Instance.playForward("FailPanelShow");
	}
	
	public void winGame() {
		AddCoins.speckdScore = DataManager.Instance.persistentObject.totalScore;
		AddCoins.sendMessageToURL();
		
		// Records the level with the health left, the same value CompletePanel uses for its stars.
		DataManager.Instance.levelComplete(ParkingManager.Instance.health);
		
		// Zero-based indices, so the third pack's twelfth level shows the end panel instead of the
		// complete panel.
		if (DataManager.Instance.currentPack == 2 && DataManager.Instance.currentLevel == 11) {
			endPanel.SetActive(true);
			TweenManger.Instance.playForward("EndPanelShow");
		} else {			
			completePanel.SetActive(true);
			TweenManger.Instance.playForward("CompletePanelShow");
		}
	}
	
	public void pauseClick() {
		if (ParkingManager.Instance.currentState == ParkingManager.ParkingState.Game) {
			ParkingManager.Instance.currentState = ParkingManager.ParkingState.Pause;
			pausePanel.setActive();
		}
	}
	
	public void inputSetting(bool value) {
		uiCamera.enabled = value;
	}
	
	public void skipAdsClick() {
		StoreManager.Instance.BuyRemoveAds(()=>{
		});
	}
	
	public void skipLevelClick() {
		StoreManager.Instance.BuySkipLevel(DataManager.Instance.currentPack, DataManager.Instance.currentLevel, ()=>{
			// After a purchased skip, the level is recorded with 1 where a win passes the
			// remaining health, then the next level's map loads.
			DataManager.Instance.levelComplete(1);
			DataManager.Instance.setNextLevel();
			TransitionManager.Instance.navigateToScene(
				"Map_" + (DataManager.Instance.currentPack + 1) + "_" + (DataManager.Instance.currentLevel + 1));
		}, ()=>{});
	}

	public void nextClick() {
		DataManager.Instance.setNextLevel();
		AddCoins.level = DataManager.Instance.currentLevelNormal;
		TransitionManager.Instance.navigateToScene(
			"Map_" + (DataManager.Instance.currentPack + 1) + "_" + (DataManager.Instance.currentLevel + 1));
	}
	
	public void garageClick() {
		TransitionManager.Instance.navigateToScene("Garage");
	}
	
	public void restartClick() {
		// Set before reloading, so a restart skips the intro.
		DataManager.Instance.persistentObject.skipIntro = true;
		TransitionManager.Instance.navigateToScene("Map_" + (DataManager.Instance.currentPack +
            1) + "_" + (DataManager.Instance.currentLevel + 1));
	}
	
	public void settingsClick() {
		TransitionManager.Instance.navigateToScene("Settings");
	}
	
	public void zoomInClick() {
		if (!CameraManager.Instance.isAnimating) {
			CameraManager.Instance.zoomIn();
		}
	}
	
	public void zoomOutClick() {
		if (!CameraManager.Instance.isAnimating) {
			CameraManager.Instance.zoomOut();
		}
	}
	
	public void cameraChange() {
		if (!CameraManager.Instance.isAnimating) {
			DataManager.Instance.persistentObject.cameraType = cameraButton.value;
			// The toggle's new value is saved before the camera type is switched.
			DataManager.Instance.saveProgress(true);
			CameraManager.Instance.type = (DataManager.Instance.persistentObject.cameraType) ? CameraManager.GameCameraType.free : CameraManager.GameCameraType.locked;
			// The tutorial is shown only the first time free mode is picked, since the static flag
			// is cleared here.
			if (CameraManager.Instance.type == CameraManager.GameCameraType.free && showCameraTutorial) {
				freeCameraTut.SetActive(true);
				showCameraTutorial = false;
			}
		} else {
			// While the camera is animating, the toggle is flipped back, undoing the click.
			cameraButton.value = !cameraButton.value;
		}
	}
	
	public void clickMenu() {
		TransitionManager.Instance.navigateToScene("LevelSelect");
	}
}
