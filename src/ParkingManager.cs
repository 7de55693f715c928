/*
 * Runs one parking level as a small state machine. Start chooses between the cinematic intro and
 * the live camera, and the transition end callback may show an interstitial ad and, when the intro
 * is skipped, completes the cinematic at once. Nothing is checked until startGame sets the Game
 * state. After that, Update adds frame time and tests the player car against the current spot,
 * taking the spots in array order, while carCollision spends health. Win and Lose both stop those
 * checks.
 */
using UnityEngine;

public class ParkingManager : CustomUnitySingleton<ParkingManager>
{

    public enum ParkingState { Pause, Init, Game, Win, Lose }

    #region Contants
    const float UI_WIN_DELAY = 0.8f;
    const float MAX_DISTANCE_TO_PARK = 0.8f;
    const float MAX_ROTATION_TO_PARK = 6;
	const float MAX_VELOCITY_TO_PARK = 2.5f;
    const int MAX_HEALTH = 3;
    #endregion

    #region Serialized Fields
    public GameObject[] parkingSpotArray;
    public GameObject cinematicIntro;
    public GameObject playerCar;
    public GameObject arrowCarPrefab;
    [HideInInspector]
    public float levelTime;
    #endregion
    
    #region Non-Serialized Fields
    GameObject arrowCar;
    Vector3 ARROW_OFFSET = new Vector3(0, 1.8f, 0);
    int _currentParkingIndex = 0;  
    [HideInInspector]
    public ParkingState currentState = ParkingState.Init;
	public int health = MAX_HEALTH;
    #endregion
    void Start ()
    {       
        if (DataManager.Instance.persistentObject.skipIntro)
        {
            cinematicIntro.SetActive(false);
            CameraManager.Instance.gameObject.SetActive(true);
        }
        else
        {
            cinematicIntro.SetActive(true);
            CameraManager.Instance.gameObject.SetActive(false);
        }
        // The callback runs when a transition ends. skipIntro is cleared inside it right after
        // cinematicComplete, so the skip applies to only one transition.
        TransitionManager.Instance.endCallback = delegate
        {
            if (	
				DataManager.Instance.persistentObject.allowAds && 
				!Application.isWebPlayer && 
				CustomChartBoostManager.Instance != null && 
				CustomChartBoostManager.Instance.isInitialized
			)            
				{
				CustomChartBoostManager.Instance.ShowInterstitialAd();
			}
            if (DataManager.Instance.persistentObject.skipIntro)
            {
                cinematicComplete();
                DataManager.Instance.persistentObject.skipIntro = false;
            }
        };
    }
	
    
    public void cinematicComplete()
    {
        cinematicIntro.SetActive(false);
        CameraManager.Instance.gameObject.SetActive(true);
        // isTutorialDone is static, so the tutorial starts at most once per run and only for the
        // web game type. Every other case goes straight to the timer.
        if (!isTutorialDone && GameManager.Instance.gameType == GameManager.GameType.web)
        {
            LevelUIManager.Instance.startTutorial();
            isTutorialDone = true;
        }
        else
        {
            LevelUIManager.Instance.startTimer();
        }
    }
    static bool isTutorialDone = false;
    public void tutorialDone()
    {
        LevelUIManager.Instance.startTimer();
    }


    public void startGame()
    {
        currentState = ParkingState.Game;
    }


    void Update ()
    {
        if (currentState == ParkingState.Game)
        {
            levelTime += Time.deltaTime;
            updateArrow();
            float distance = Vector3.Distance(playerCar.transform.position, parkingSpotArray[_currentParkingIndex].transform.position);
            // DeltaAngle wraps the yaw difference. For example, a car at 358 degrees and a spot at
            // 2 degrees give 4 degrees, which is under the 6-degree limit.
            float angle = Mathf.Abs(Mathf.DeltaAngle(playerCar.transform.eulerAngles.y, parkingSpotArray[_currentParkingIndex].transform.eulerAngles.y));
            // A spot counts as parked only when the car is within 0.8 units, within 6 degrees and
            // slower than 2.5. Only the current spot is tested, so spots must be cleared in array
            // order.
            if (distance < MAX_DISTANCE_TO_PARK && angle < MAX_ROTATION_TO_PARK)
            {
				if(playerCar.rigidbody.velocity.magnitude < MAX_VELOCITY_TO_PARK){
	                if (_currentParkingIndex == parkingSpotArray.Length - 1)
	                {
	                    // Win is set before the delayed call, so Update stops checking and winGame
	                    // is scheduled only once.
	                    currentState = ParkingState.Win;
	                    LevelUIManager.Instance.Invoke("winGame",UI_WIN_DELAY);
	                }
	                else
	                {
	                    _currentParkingIndex++;
	                }
				}
            }
        }
    }


    void updateArrow()
    {
        if (arrowCar != null)
        {
            // The arrow shows only while the car is more than 5 units from the current spot.
            arrowCar.SetActive(Vector3.Distance(playerCar.transform.position, parkingSpotArray[_currentParkingIndex].transform.position) > 5);
            arrowCar.transform.position = playerCar.transform.position + ARROW_OFFSET;
            // The look target keeps the arrow's own height, so the arrow turns only about the
            // vertical axis.
            arrowCar.transform.LookAt(new Vector3(parkingSpotArray[_currentParkingIndex].transform.position.x, arrowCar.transform.position.y, parkingSpotArray[_currentParkingIndex].transform.position.z));

        }
        else if (arrowCarPrefab != null)
        {
            // The arrow is created on the first Game frame and is positioned from the next frame
            // on.
            arrowCar = (GameObject)GameObject.Instantiate(arrowCarPrefab);
        }

    }


    public void carCollision()
    {
        // Collisions count only while playing, and once health reaches zero further collisions are
        // ignored, so lostGame is scheduled only once and never after a win.
        if (health > 0 && currentState == ParkingState.Game)
        {
            LevelUIManager.Instance.hitCar();
            // lifeLost gets the count of lives lost before this hit. The first hit passes 0, the
            // second 1 and the third 2.
            LevelUIManager.Instance.lifeLost(MAX_HEALTH - health);
            health--;

            if (health <= 0)
            {
                currentState = ParkingState.Lose;
                LevelUIManager.Instance.Invoke("lostGame", UI_WIN_DELAY);
            }
        }
    }
}
