/*
 * Runs the car selection screen: the camera slides one step sideways per car, cIndex tracks the
 * car in view, and a buy button fades in or out depending on whether that car is owned. Ownership
 * comes from the boughtCars list in DataManager's persistent data, and web builds treat every car
 * as owned. Moving is locked while a camera tween plays, and the tween's finish callback clears
 * the lock. Continuing stores the chosen car and loads the map scene for the current pack and
 * level.
 */
using UnityEngine;

public class Garage : CustomUnitySingleton<Garage> {
	
	/// <summary>
	/// Camera offset per car, 14 units along x.
	/// </summary>
	private Vector3 CAMERA_STEP = new Vector3(14f, 0f, 0f);
	
	public Transform mCamera;
	public GameObject buyButton;
	public GameObject[] cars;
	
	[HideInInspector]
	public int cIndex;
	
	private bool isLock;
	
	void Start() {
		// Hides the buy button directly for the car at cIndex when the scene opens; later changes
		// go through the ShowBuy tween.
		if (isCarBought && buyButton != null) {
			buyButton.GetComponent<UIWidget>().alpha = 0f;
		}
	}
	
	public void clickNext() {
		if (isCarBought) {
			DataManager.Instance.currentCar = cIndex;
				
			AddCoins.level = DataManager.Instance.currentLevelNormal;	
			
			// Scene names are one-based: pack 0, level 4 loads Map_1_5.
			TransitionManager.Instance.navigateToScene("Map_" + (DataManager.Instance.currentPack + 1) + "_" + (DataManager.Instance.currentLevel + 1));
		} else {
			TweenManger.Instance.playForward("ShowError");
		}
	}
	
	public void clickRight() {
		if (!isLock) {
			// Set before the tween starts and cleared only in endCamAnimation, so clicks during
			// the half-second move are ignored.
			isLock = true;
			++cIndex;
			// Runs after cIndex changes, so it checks ownership of the car being moved to.
			startCamAnimation();
			TweenPosition tween = TweenPosition.Begin(mCamera.gameObject, .5f, mCamera.position + CAMERA_STEP);
			tween.method = UITweener.Method.EaseOut;
			tween.AddOnFinished(new EventDelegate(endCamAnimation));
		}
	}
	
	public void clickLeft() {
		if (!isLock) {
			isLock = true;
			--cIndex;
			startCamAnimation();
			TweenPosition tween = TweenPosition.Begin(mCamera.gameObject, .5f, mCamera.position - CAMERA_STEP);
			tween.method = UITweener.Method.EaseOut;
			tween.AddOnFinished(new EventDelegate(endCamAnimation));
		}
	}
	
	private void startCamAnimation() {
		if (isCarBought) {
			TweenManger.Instance.continueReverse("ShowBuy");
		} else {
			TweenManger.Instance.continueForward("ShowBuy");
		}
	}
	
	private void endCamAnimation() {
		isLock = false;
	}
	
	public void clickBuy() {
		// A list too short to hold cIndex counts as not bought.
		if (DataManager.Instance.persistentObject.boughtCars.Count <= cIndex || !DataManager.Instance.persistentObject.boughtCars[cIndex]) {
			StoreManager.Instance.BuyCar(cIndex, ()=>{
				TweenManger.Instance.continueReverse("ShowBuy");
			});
		}
	}
	
	/// <summary>
	/// True when boughtCars has an entry at cIndex that is true, and always true on web builds.
	/// </summary>
	public bool isCarBought {
		get {
			return (DataManager.Instance.persistentObject.boughtCars.Count > cIndex && DataManager.Instance.persistentObject.boughtCars[cIndex]) || GameManager.Instance.gameType == GameManager.GameType.web;
		}
	}
	
	public void restoreTransactions() {
		Unibiller.restoreTransactions();
	}
}
