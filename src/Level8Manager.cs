/*
 * Runs a scripted, step-by-step bridge-laying sequence by checking public static stage flags every
 * frame and reacting once to each value. Other code writes a stage code into a flag: 1 for the
 * first span, 11 or 12 for the second, 33, 44 and 55 for the later spans, and 22 when the
 * constructor is back at the loading point. Update then switches buttons, cameras, stopping-point
 * markers and guide text for that step, and resets the flag to 0 so the step runs once. Button
 * callbacks write 1 or 2 into static fields of Forward, ParentChild, HyrulicDown and BridgeDown,
 * and Invoke calls and coroutines add the timed follow-up steps. The private span flags and
 * bridgeCounter carry which span is being built from step to step, and placing the last span sets
 * GameManger.Level8ConstComplete.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Level8Manager : MonoBehaviour {

	
	/// <summary>
	/// Constructor stage code: 1, 11, 33 and 44 open the rod-assembly step for spans one to four,
	/// and 22 opens the load-bridge step. This class only ever resets it to 0. Being static, it
	/// keeps its value across scene loads, and Start does not clear it.
	/// </summary>
	public static int constructorReach = 0;

	/// <summary>
	/// Drive buttons for the constructor. Each needs at least one child, because userTextFuncs3 and
	/// NowMoveForwardToPlaceSecondBridge toggle child 0 to show which direction is allowed.
	/// </summary>
	public GameObject FrwardConstBtn, BckwrdConstBtn;
	/// <summary>
	/// roadAssemblyCamera is the view used during the rod-assembly and hydraulic steps. The drive
	/// cameras are turned off whenever it is turned on.
	/// </summary>
	public GameObject RodAssemblyFrwd, RodAssemblyBack, roadAssemblyCamera;
	public GameObject RodAssemblyDownBtn, HydrulicDownBtn, cameraMoveBack;
	public GameObject HydrulicPressDownObj;
	public GameObject BridgeDownbtn, BridgeUpbtn;
	public GameObject BackConstStopPoint, loadBridgeBtn, lastBridgeThirdStopPoint;
	public GameObject InternalSmallConstBridge, firstBridgeFirstStop;
	/// <summary>
	/// DefaultPosHydrulic and defaultBridgeDown are pose templates. Their position and rotation are
	/// copied onto Hydrulic and BridgeDownObj to return those parts to their start pose between
	/// spans.
	/// </summary>
	public GameObject DefaultPosHydrulic, Hydrulic, defaultBridgeDown, BridgeDownObj, BridgeDownSmallObj;
	/// <summary>
	/// LoaderBridge is shown for each return trip. LoadBridgeCamera stays active from stage 22
	/// until NowMoveForwardToPlaceSecondBridge turns it off.
	/// </summary>
	public GameObject constHoldParent, constHoldSmall, LoaderBridge, LoaderBridgesmall, LoadBridgeCamera;
	public GameObject Backcamera, backTruckParkingPoint;
	/// <summary>
	/// Their interactable state is flipped so that only reversing works after a span is placed, and
	/// only driving forward works after a new span is loaded.
	/// </summary>
	public Button FrwrdBtn, BackBtn;

	/// <summary>
	/// Driving cameras. ConstructorCameras uses indices 0 to 2, so it needs at least three. Index 0
	/// is the one turned back on whenever driving resumes.
	/// </summary>
	public GameObject[] BridgeCOnstructorCamera;
	/// <summary>
	/// Position in the ConstructorCameras cycle, from 0 to 2. Only Start and the cycle itself reset
	/// it.
	/// </summary>
	int cameraChange;
	public static int rodAssemblyReach;
	public GameObject UserGuideText;
	/// <summary>
	/// Written here as 1 after the rod is lowered, 2 after the rod reaches its second point, and 0
	/// after a span is placed. It is only read outside this class.
	/// </summary>
	public static int movingTowardsNext;
	/// <summary>
	/// Stage code for the constructor reaching the next pillar (1, 11, 33, 44). Update answers it
	/// by offering the hydraulic-down button.
	/// </summary>
	public static int constructorReachToSecondPillar;
	public static int HydrulicPressDone;
	public static int rodAssemblySecondPoint;

	/// <summary>
	/// Stage code for reaching the drop point of a span: 1, 12, 33, 44 or 55. The second span uses
	/// 12 here, not 11.
	/// </summary>
	public static int FirstBridgeLastStop;

	public GameObject fakeBridgePos, firstSampleBridge;

	/// <summary>
	/// Markers for the first span. Indices 0 to 5 are enabled one after another as the steps
	/// advance, so the array needs at least six entries.
	/// </summary>
	public GameObject[] AllStoppingPoints;
	/// <summary>
	/// Markers for spans two to four, used in order: 0 after loading, 1 for rod assembly, 2 for rod
	/// down, 3 for driving to the pillar, 4 for the hydraulic step, 5 for moving the rod forward,
	/// and 6 for driving to the drop point. Each array needs at least seven entries.
	/// </summary>
	public GameObject[] SecondBridgeStoppingPoints, ThirdBridgeStoppingPoints, FourthBridgeStoppingPoints;
	public GameObject RodAssembly;
	public GameObject InternalConstBridge;
	/// <summary>
	/// Target outlines, indexed by bridgeCounter. With five spans, indices 0 to 4 are used.
	/// </summary>
	public GameObject[] BridgePosition;

	/// <summary>
	/// Finished span objects, indexed by bridgeCounter in step with BridgePosition. Each one is
	/// revealed when its span is set down correctly.
	/// </summary>
	public GameObject[] Bridges;

	/// <summary>
	/// Stage code for a span set down correctly: 1, 11, 33, 44 or 55. It swaps the target outline
	/// for the finished span.
	/// </summary>
	public static int correctBridgeOn;

	/// <summary>
	/// bridgeCounter starts at 0 and goes up by 1 after each of the first four spans, so the final
	/// span (code 55) uses index 4. secondBridge through fifthBridge mark which span is under way,
	/// and only one of them is normally 1 at a time.
	/// </summary>
	int counter, bridgeCounter, secondBridge, thirdBridge, fourthBridge, fifthBridge;

	public GameObject ConstForwardSound, HydrulicUpSound, AssemblyFrwrdSound;
	public Text guideText;

	// Use this for initialization
	void Start() {
		// Resets per-scene counters. Of the static stage flags, only HydrulicPressDone is cleared
		// here; the others keep whatever value they held before the scene loaded.
		counter = 0;
		thirdBridge = 0;
		secondBridge = 0;
		fourthBridge = 0;
		cameraChange = 0;
		fifthBridge = 0;
		HydrulicPressDone = 0;

		// The intro runs only when the stored Level is 19 or 20. It shows every target outline for
		// 18 seconds, then BridgePositionOff reveals the first marker. The first guide text
		// appears after 26 seconds, once the preview has ended.
		if (PlayerPrefs.GetInt ("Level") == 19 || PlayerPrefs.GetInt ("Level") == 20) {

			fakeBridgePos.gameObject.SetActive (true);
			for (int a = 0; a < BridgePosition.Length; a++) {
				BridgePosition [a].gameObject.SetActive (true);
			}
			Invoke ("BridgePositionOff", 18f);
			StartCoroutine (userTextManageFunc ());
		}

		

	}
	
	// Update is called once per frame
	void Update() {
		// Each block below reacts to one stage code and then sets its flag back to 0, so it runs
		// in a single frame. Blocks run in file order, so a value consumed early in a frame is
		// never seen by a later block.
		if (constructorReach == 1) {
			ConstForwardSound.gameObject.SetActive (false);
			FrwardConstBtn.gameObject.SetActive (false);
			BckwrdConstBtn.gameObject.SetActive (false);
			// Sets the static hydraulic animation flag read by RotateHydrulic.
			RotateHydrulic.hydrulicAnim = 1;
			RodAssemblyFrwd.gameObject.SetActive (true);
			RodAssemblyBack.gameObject.SetActive (true);
			// First-span rod-assembly marker. The rodAssemblyReach step replaces it with marker 1.
			AllStoppingPoints [0].gameObject.SetActive (true);
			RodAssembly.gameObject.GetComponent<BoxCollider> ().enabled = true;
			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}
			roadAssemblyCamera.gameObject.SetActive (true);

			// A coroutine runs up to its first yield as soon as it is started, and userTextFuncs
			// yields at once. The text assigned on the next line is therefore what the panel shows
			// one second later.
			StartCoroutine (userTextFuncs ());
			guideText.text = "Now move the Rod Assenbly and adjust it properly";
			constructorReach = 0;
		}
		// Rod assembly is in place: hide its drive buttons, offer the lower button, and leave
		// marker 1 as the only visible marker. StopSecondPosition hides marker 1 once the rod is
		// down.
		if (rodAssemblyReach == 1) {
			AssemblyFrwrdSound.gameObject.SetActive (false);
			RodAssemblyFrwd.gameObject.SetActive (false);
			RodAssemblyBack.gameObject.SetActive (false);
			RodAssemblyDownBtn.gameObject.SetActive (true);
			for (int a = 0; a < AllStoppingPoints.Length; a++) {
				AllStoppingPoints [a].gameObject.SetActive (false);
			}
			AllStoppingPoints [1].gameObject.SetActive (true);

			rodAssemblyReach = 0;
		}
		// Constructor is at the next pillar: hide all drive controls, turn on the press collider
		// and the hydraulic button, and swap marker 2 for marker 3.
		if (constructorReachToSecondPillar == 1) {
			
			StartCoroutine (userTextFuncs ());
			guideText.text = "Now press the Hydrulic Push to Pic up the Constructor";
			ConstForwardSound.gameObject.SetActive (false);
			FrwardConstBtn.gameObject.SetActive (false);
			BckwrdConstBtn.gameObject.SetActive (false);
			RodAssemblyFrwd.gameObject.SetActive (false);
			RodAssemblyBack.gameObject.SetActive (false);
			HydrulicDownBtn.gameObject.SetActive (true);
			AllStoppingPoints [2].gameObject.SetActive (false);
			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}

			roadAssemblyCamera.gameObject.SetActive (true);

			HydrulicPressDownObj.gameObject.GetComponent<BoxCollider> ().enabled = true;

			AllStoppingPoints [3].gameObject.SetActive (true);
			constructorReachToSecondPillar = 0;
		}
		// Hydraulic press finished: turn the sound off after one second by method name.
		// ParentChild flags are zeroed so rod motion starts from idle before its buttons come
		// back.
		if (HydrulicPressDone == 1) {
			Invoke ("HydtulicSoundOff", 1f);
			StartCoroutine (userTextFuncs ());
			guideText.text = "Now Move Rod Assembly Forward to place Bridge Easily";
			HydrulicDownBtn.gameObject.SetActive (false);
			RodAssemblyFrwd.gameObject.SetActive (true);
			RodAssemblyBack.gameObject.SetActive (true);
			ParentChild.rodAssemblyFrwd = 0;
			ParentChild.assemblyReach = 0;
			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}
			roadAssemblyCamera.gameObject.SetActive (true);
			AllStoppingPoints [4].gameObject.SetActive (true);
			HydrulicPressDone = 0;
		}


		// Rod reached its second point. userTextFuncs2 then reopens driving after about six
		// seconds.
		if (rodAssemblySecondPoint == 1) {
			AssemblyFrwrdSound.gameObject.SetActive (false);
			RodAssemblyFrwd.gameObject.SetActive (false);
			RodAssemblyBack.gameObject.SetActive (false);


			StartCoroutine (userTextFuncs2 ());
			guideText.text = "You Done Good Job";
			rodAssemblySecondPoint = 0;
		}
		// At the drop point of span one: the view switches to cameraMoveBack, the carried bridge's
		// collider turns on, and outline BridgePosition[bridgeCounter] marks where to lower it.
		// Unlike the later codes, this one does not reset BridgeDown.down or hit.
		if (FirstBridgeLastStop == 1) {
			ConstForwardSound.gameObject.SetActive (false);
			FrwardConstBtn.gameObject.SetActive (false);
			BckwrdConstBtn.gameObject.SetActive (false);
			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}
			roadAssemblyCamera.gameObject.SetActive (false);
			cameraMoveBack.gameObject.SetActive (true);
			InternalConstBridge.gameObject.GetComponent<BoxCollider> ().enabled = true;
			BridgePosition [bridgeCounter].gameObject.SetActive (true);
			BridgeDownbtn.gameObject.SetActive (true);
			BridgeUpbtn.gameObject.SetActive (true);
			FirstBridgeLastStop = 0;
		}
		// Span set down: show Bridges[bridgeCounter] in place of its outline, hide the carried
		// copy, and set BridgeDown.hit to 1. userTextFuncs3 then prepares the return trip. For
		// example, the first span reveals Bridges[0] and bridgeCounter becomes 1.
		if (correctBridgeOn == 1) {
			HydrulicUpSound.gameObject.SetActive (false);
			BridgePosition [bridgeCounter].gameObject.SetActive (false);
			Bridges [bridgeCounter].gameObject.SetActive (true);
			InternalConstBridge.gameObject.SetActive (false);
			BridgeDownbtn.gameObject.SetActive (false);
			BridgeUpbtn.gameObject.SetActive (false);
			BridgeDown.down = 0;
			BridgeDown.hit = 1;

			StartCoroutine (userTextFuncs3 ());
			guideText.text = "Now Load another Bridge by Moving Constructor Back";
			firstBridgeFirstStop.gameObject.SetActive (false);
			movingTowardsNext = 0;
			for (int a = 0; a < AllStoppingPoints.Length; a++) {
				AllStoppingPoints [a].gameObject.SetActive (false);
			}
			bridgeCounter = bridgeCounter + 1;
			correctBridgeOn = 0;

		}

		// Back at the loading point (code 22): all driving views and buttons are turned off and
		// the load view and load button are shown. loadBridge continues the sequence from there.
		if (constructorReach == 22) {
			ConstForwardSound.gameObject.SetActive (false);
			FrwardConstBtn.gameObject.SetActive (false);
			BckwrdConstBtn.gameObject.SetActive (false);
			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}




			Backcamera.gameObject.SetActive (false);
			roadAssemblyCamera.gameObject.SetActive (false);
			LoadBridgeCamera.gameObject.SetActive (true);
			loadBridgeBtn.gameObject.SetActive (true);
			// Turns off the press collider that the pillar step turned on, so it stays off while
			// loading.
			HydrulicPressDownObj.gameObject.GetComponent<BoxCollider> ().enabled = false;
			constructorReach = 0;

		}
		// Same as code 1, but for span two. It also sets secondBridge, which makes downRodBTn take
		// the StopSecondPosition2222 path, and resets the ParentChild flags left over from the
		// previous span.
		if (constructorReach == 11) {
			secondBridge = 1;
			ConstForwardSound.gameObject.SetActive (false);
			FrwardConstBtn.gameObject.SetActive (false);
			BckwrdConstBtn.gameObject.SetActive (false);
			RotateHydrulic.hydrulicAnim = 1;
			RodAssemblyFrwd.gameObject.SetActive (true);
			RodAssemblyBack.gameObject.SetActive (true);
			ParentChild.rodAssemblyFrwd = 0;
			ParentChild.assemblyReach = 0;

			SecondBridgeStoppingPoints [1].gameObject.SetActive (true);
			RodAssembly.gameObject.GetComponent<BoxCollider> ().enabled = true;
			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}
			roadAssemblyCamera.gameObject.SetActive (true);

			StartCoroutine (userTextFuncs ());
			guideText.text = "Now move the Rod Assenbly and adjust it properly";
			constructorReach = 0;
		}
		// Span-two rod assembly in place: offer the lower button and show
		// SecondBridgeStoppingPoints[2].
		if (rodAssemblyReach == 11) {
			AssemblyFrwrdSound.gameObject.SetActive (false);
			RodAssemblyFrwd.gameObject.SetActive (false);
			RodAssemblyBack.gameObject.SetActive (false);
			RodAssemblyDownBtn.gameObject.SetActive (true);
			for (int a = 0; a < AllStoppingPoints.Length; a++) {
				SecondBridgeStoppingPoints [a].gameObject.SetActive (false);
			}
			SecondBridgeStoppingPoints [2].gameObject.SetActive (true);

			rodAssemblyReach = 0;
		}
		// Span-two hydraulic step finished. It shows marker 5 of the span-two set.
		if (HydrulicPressDone == 11) {
			Invoke ("HydtulicSoundOff", 1f);
			StartCoroutine (userTextFuncs ());
			guideText.text = "Now Move Rod Assembly Forward to place Bridge Easily";
			HydrulicDownBtn.gameObject.SetActive (false);
			RodAssemblyFrwd.gameObject.SetActive (true);
			RodAssemblyBack.gameObject.SetActive (true);
			ParentChild.rodAssemblyFrwd = 0;
			ParentChild.assemblyReach = 0;
			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}
			roadAssemblyCamera.gameObject.SetActive (true);
			SecondBridgeStoppingPoints [5].gameObject.SetActive (true);
			HydrulicPressDone = 0;
		}
		// Span two at the pillar: swap span-two marker 3 for marker 4 and turn on the press
		// collider.
		if (constructorReachToSecondPillar == 11) {
			
			StartCoroutine (userTextFuncs ());
			guideText.text = "Now press the Hydrulic Push to Pic up the Constructor";
			ConstForwardSound.gameObject.SetActive (false);
			FrwardConstBtn.gameObject.SetActive (false);
			BckwrdConstBtn.gameObject.SetActive (false);
			RodAssemblyFrwd.gameObject.SetActive (false);
			RodAssemblyBack.gameObject.SetActive (false);
			HydrulicDownBtn.gameObject.SetActive (true);
			SecondBridgeStoppingPoints [3].gameObject.SetActive (false);
			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}
			roadAssemblyCamera.gameObject.SetActive (true);

			HydrulicPressDownObj.gameObject.GetComponent<BoxCollider> ().enabled = true;

			SecondBridgeStoppingPoints [4].gameObject.SetActive (true);
			constructorReachToSecondPillar = 0;
		}

		// Span two rod at its second point. userTextFuncs22 shows marker 6 and resets the
		// hydraulic pose.
		if (rodAssemblySecondPoint == 11) {
			AssemblyFrwrdSound.gameObject.SetActive (false);
			RodAssemblyFrwd.gameObject.SetActive (false);
			RodAssemblyBack.gameObject.SetActive (false);

			StartCoroutine (userTextFuncs22 ());
			guideText.text = "You Done Good Job";
			rodAssemblySecondPoint = 0;
		}
		// Span two at the drop point (code 12). BridgeDown.down and hit are zeroed so the lowering
		// starts fresh for this span.
		if (FirstBridgeLastStop == 12) {
			ConstForwardSound.gameObject.SetActive (false);
			FrwardConstBtn.gameObject.SetActive (false);
			BckwrdConstBtn.gameObject.SetActive (false);

			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}
			roadAssemblyCamera.gameObject.SetActive (false);
			cameraMoveBack.gameObject.SetActive (true);
			InternalConstBridge.gameObject.GetComponent<BoxCollider> ().enabled = true;
			BridgePosition[bridgeCounter].gameObject.SetActive(true);
			BridgeDownbtn.gameObject.SetActive (true);
			BridgeDown.down = 0;
			BridgeDown.hit = 0;
			BridgeUpbtn.gameObject.SetActive (true);
			FirstBridgeLastStop = 0;
		}

		// Span two set down: the same swap as code 1, after which span-two markers are cleared and
		// bridgeCounter moves on.
		if (correctBridgeOn == 11) {

			HydrulicUpSound.gameObject.SetActive (false);
			BridgePosition[bridgeCounter].gameObject.SetActive(false);
			Bridges[bridgeCounter].gameObject.SetActive (true);
			InternalConstBridge.gameObject.SetActive (false);
			BridgeDownbtn.gameObject.SetActive (false);
			BridgeUpbtn.gameObject.SetActive (false);
			BridgeDown.down = 0;
			BridgeDown.hit = 1;

			StartCoroutine (userTextFuncs3 ());
			guideText.text = "Now Load another Bridge by Moving Constructor Back";
			movingTowardsNext = 0;
			for (int a = 0; a < SecondBridgeStoppingPoints.Length; a++) {
				SecondBridgeStoppingPoints [a].gameObject.SetActive (false);
			}
			bridgeCounter = bridgeCounter + 1;
			correctBridgeOn = 0;

		}

		// Span three (code 33): the same rod-assembly opening as code 11, using the
		// ThirdBridgeStoppingPoints markers and setting thirdBridge.
		if (constructorReach == 33) {
			thirdBridge = 1;
			ConstForwardSound.gameObject.SetActive (false);
			FrwardConstBtn.gameObject.SetActive (false);
			BckwrdConstBtn.gameObject.SetActive (false);
			RotateHydrulic.hydrulicAnim = 1;
			RodAssemblyFrwd.gameObject.SetActive (true);
			RodAssemblyBack.gameObject.SetActive (true);
			ParentChild.rodAssemblyFrwd = 0;
			ParentChild.assemblyReach = 0;

			ThirdBridgeStoppingPoints [1].gameObject.SetActive (true);
			RodAssembly.gameObject.GetComponent<BoxCollider> ().enabled = true;
			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}
			roadAssemblyCamera.gameObject.SetActive (true);

			StartCoroutine (userTextFuncs ());
			guideText.text = "Now move the Rod Assenbly and adjust it properly";
			constructorReach = 0;
		}
		// Span-three rod in place: show span-three marker 2 and offer the lower button.
		if (rodAssemblyReach == 33) {
			AssemblyFrwrdSound.gameObject.SetActive (false);
			RodAssemblyFrwd.gameObject.SetActive (false);
			RodAssemblyBack.gameObject.SetActive (false);
			RodAssemblyDownBtn.gameObject.SetActive (true);
			for (int a = 0; a < SecondBridgeStoppingPoints.Length; a++) {
				SecondBridgeStoppingPoints [a].gameObject.SetActive (false);
			}
			ThirdBridgeStoppingPoints [2].gameObject.SetActive (true);

			rodAssemblyReach = 0;
		}
		// Span-three hydraulic step finished. It shows marker 5 of the span-three set.
		if (HydrulicPressDone == 33) {
			Invoke ("HydtulicSoundOff", 1f);
			StartCoroutine (userTextFuncs ());
			guideText.text = "Now Move Rod Assembly Forward to place Bridge Easily";
			HydrulicDownBtn.gameObject.SetActive (false);
			RodAssemblyFrwd.gameObject.SetActive (true);
			RodAssemblyBack.gameObject.SetActive (true);
			ParentChild.rodAssemblyFrwd = 0;
			ParentChild.assemblyReach = 0;
			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}
			roadAssemblyCamera.gameObject.SetActive (true);
			ThirdBridgeStoppingPoints [5].gameObject.SetActive (true);
			HydrulicPressDone = 0;
		}
		// Span three at the pillar: swap marker 3 for marker 4 of the span-three set.
		if (constructorReachToSecondPillar == 33) {
			
			StartCoroutine (userTextFuncs ());
			guideText.text = "Now press the Hydrulic Push to Pic up the Constructor";
			ConstForwardSound.gameObject.SetActive (false);
			FrwardConstBtn.gameObject.SetActive (false);
			BckwrdConstBtn.gameObject.SetActive (false);
			RodAssemblyFrwd.gameObject.SetActive (false);
			RodAssemblyBack.gameObject.SetActive (false);
			HydrulicDownBtn.gameObject.SetActive (true);
			ThirdBridgeStoppingPoints [3].gameObject.SetActive (false);
			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}
			roadAssemblyCamera.gameObject.SetActive (true);

			HydrulicPressDownObj.gameObject.GetComponent<BoxCollider> ().enabled = true;

			ThirdBridgeStoppingPoints [4].gameObject.SetActive (true);
			constructorReachToSecondPillar = 0;
		}

		// Span-three rod at its second point. Driving resumes through userTextFuncs33.
		if (rodAssemblySecondPoint == 33) {
			AssemblyFrwrdSound.gameObject.SetActive (false);
			RodAssemblyFrwd.gameObject.SetActive (false);
			RodAssemblyBack.gameObject.SetActive (false);


			StartCoroutine (userTextFuncs33 ());
			guideText.text = "You Done Good Job";
			rodAssemblySecondPoint = 0;
		}
		// Span three at the drop point. It clears BridgeDown.down and hit like code 12.
		if (FirstBridgeLastStop == 33) {
			ConstForwardSound.gameObject.SetActive (false);
			FrwardConstBtn.gameObject.SetActive (false);
			BckwrdConstBtn.gameObject.SetActive (false);

			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}
			roadAssemblyCamera.gameObject.SetActive (false);
			cameraMoveBack.gameObject.SetActive (true);
			InternalConstBridge.gameObject.GetComponent<BoxCollider> ().enabled = true;
			BridgePosition[bridgeCounter].gameObject.SetActive(true);
			BridgeDownbtn.gameObject.SetActive (true);
			BridgeDown.down = 0;
			BridgeDown.hit = 0;
			BridgeUpbtn.gameObject.SetActive (true);
			FirstBridgeLastStop = 0;
		}

		// Span three set down. It reveals Bridges[bridgeCounter], prepares the return trip and
		// advances the counter.
		if (correctBridgeOn == 33) {

			HydrulicUpSound.gameObject.SetActive (false);
			BridgePosition[bridgeCounter].gameObject.SetActive(false);
			Bridges[bridgeCounter].gameObject.SetActive (true);
			InternalConstBridge.gameObject.SetActive (false);
			BridgeDownbtn.gameObject.SetActive (false);
			BridgeUpbtn.gameObject.SetActive (false);
			BridgeDown.down = 0;
			BridgeDown.hit = 1;

			StartCoroutine (userTextFuncs3 ());
			guideText.text = "Now Load another Bridge by Moving Constructor Back";

			movingTowardsNext = 0;
			for (int a = 0; a < SecondBridgeStoppingPoints.Length; a++) {
				SecondBridgeStoppingPoints [a].gameObject.SetActive (false);
			}
			bridgeCounter = bridgeCounter + 1;
			correctBridgeOn = 0;

		}

		// Span four (code 44): the same opening, using FourthBridgeStoppingPoints and setting
		// fourthBridge.
		if (constructorReach == 44) {
			fourthBridge = 1;
			ConstForwardSound.gameObject.SetActive (false);
			FrwardConstBtn.gameObject.SetActive (false);
			BckwrdConstBtn.gameObject.SetActive (false);
			RotateHydrulic.hydrulicAnim = 1;
			RodAssemblyFrwd.gameObject.SetActive (true);
			RodAssemblyBack.gameObject.SetActive (true);
			ParentChild.rodAssemblyFrwd = 0;
			ParentChild.assemblyReach = 0;

			FourthBridgeStoppingPoints [1].gameObject.SetActive (true);
			RodAssembly.gameObject.GetComponent<BoxCollider> ().enabled = true;
			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}
			roadAssemblyCamera.gameObject.SetActive (true);

			StartCoroutine (userTextFuncs ());
			guideText.text = "Now move the Rod Assenbly and adjust it properly";
			constructorReach = 0;
		}
		// Span-four rod in place: show span-four marker 2.
		if (rodAssemblyReach == 44) {
			AssemblyFrwrdSound.gameObject.SetActive (false);
			RodAssemblyFrwd.gameObject.SetActive (false);
			RodAssemblyBack.gameObject.SetActive (false);
			RodAssemblyDownBtn.gameObject.SetActive (true);
			for (int a = 0; a < ThirdBridgeStoppingPoints.Length; a++) {
				ThirdBridgeStoppingPoints [a].gameObject.SetActive (false);
			}
			FourthBridgeStoppingPoints [2].gameObject.SetActive (true);

			rodAssemblyReach = 0;
		}
		// Span-four hydraulic step finished. It shows marker 5 of the span-four set.
		if (HydrulicPressDone == 44) {
			Invoke ("HydtulicSoundOff", 1f);
			StartCoroutine (userTextFuncs ());
			guideText.text = "Now Move Rod Assembly Forward to place Bridge Easily";
			HydrulicDownBtn.gameObject.SetActive (false);
			RodAssemblyFrwd.gameObject.SetActive (true);
			RodAssemblyBack.gameObject.SetActive (true);
			ParentChild.rodAssemblyFrwd = 0;
			ParentChild.assemblyReach = 0;
			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}
			roadAssemblyCamera.gameObject.SetActive (true);
			FourthBridgeStoppingPoints [5].gameObject.SetActive (true);
			HydrulicPressDone = 0;
		}
		// Span four at the pillar: swap marker 3 for marker 4 of the span-four set.
		if (constructorReachToSecondPillar == 44) {
			StartCoroutine (userTextFuncs ());
			guideText.text = "Now press the Hydrulic Push to Pic up the Constructor";
			ConstForwardSound.gameObject.SetActive (false);
			FrwardConstBtn.gameObject.SetActive (false);
			BckwrdConstBtn.gameObject.SetActive (false);
			RodAssemblyFrwd.gameObject.SetActive (false);
			RodAssemblyBack.gameObject.SetActive (false);
			HydrulicDownBtn.gameObject.SetActive (true);
			FourthBridgeStoppingPoints [3].gameObject.SetActive (false);
			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}
			roadAssemblyCamera.gameObject.SetActive (true);

			HydrulicPressDownObj.gameObject.GetComponent<BoxCollider> ().enabled = true;

			FourthBridgeStoppingPoints [4].gameObject.SetActive (true);
			constructorReachToSecondPillar = 0;
		}

		// Span-four rod at its second point. Driving resumes through userTextFuncs44.
		if (rodAssemblySecondPoint == 44) {
			AssemblyFrwrdSound.gameObject.SetActive (false);
			RodAssemblyFrwd.gameObject.SetActive (false);
			RodAssemblyBack.gameObject.SetActive (false);

			StartCoroutine (userTextFuncs44 ());
			guideText.text = "You Done Good Job";
			rodAssemblySecondPoint = 0;
		}
		// Span four at the drop point. It clears BridgeDown.down and hit before lowering.
		if (FirstBridgeLastStop == 44) {
			ConstForwardSound.gameObject.SetActive (false);
			FrwardConstBtn.gameObject.SetActive (false);
			BckwrdConstBtn.gameObject.SetActive (false);
			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}
			roadAssemblyCamera.gameObject.SetActive (false);
			cameraMoveBack.gameObject.SetActive (true);
			InternalConstBridge.gameObject.GetComponent<BoxCollider> ().enabled = true;
			BridgePosition[bridgeCounter].gameObject.SetActive(true);
			BridgeDownbtn.gameObject.SetActive (true);
			BridgeDown.down = 0;
			BridgeDown.hit = 0;
			BridgeUpbtn.gameObject.SetActive (true);
			FirstBridgeLastStop = 0;
		}
		// Span four set down. It clears the span-four markers and advances bridgeCounter to 4 for
		// the final span.
		if (correctBridgeOn == 44) {

			HydrulicUpSound.gameObject.SetActive (false);
			BridgePosition[bridgeCounter].gameObject.SetActive(false);
			Bridges[bridgeCounter].gameObject.SetActive (true);
			InternalConstBridge.gameObject.SetActive (false);
			BridgeDownbtn.gameObject.SetActive (false);
			BridgeUpbtn.gameObject.SetActive (false);
			BridgeDown.down = 0;
			BridgeDown.hit = 1;

			StartCoroutine (userTextFuncs3 ());
			guideText.text = "Now Load another Bridge by Moving Constructor Back";

			movingTowardsNext = 0;
			for (int a = 0; a < FourthBridgeStoppingPoints.Length; a++) {
				FourthBridgeStoppingPoints [a].gameObject.SetActive (false);
			}
			bridgeCounter = bridgeCounter + 1;
			correctBridgeOn = 0;

		}
			
		// Final span (code 55). It is carried on InternalSmallConstBridge rather than
		// InternalConstBridge, so that object's collider is the one enabled.
		if (FirstBridgeLastStop == 55) {
			ConstForwardSound.gameObject.SetActive (false);
			FrwardConstBtn.gameObject.SetActive (false);
			BckwrdConstBtn.gameObject.SetActive (false);

			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}
			roadAssemblyCamera.gameObject.SetActive (false);
			cameraMoveBack.gameObject.SetActive (true);
			InternalSmallConstBridge.gameObject.GetComponent<BoxCollider> ().enabled = true;
			BridgePosition[bridgeCounter].gameObject.SetActive(true);
			BridgeDownbtn.gameObject.SetActive (true);
			BridgeDown.down = 0;
			BridgeDown.hit = 0;
			BridgeUpbtn.gameObject.SetActive (true);
			FirstBridgeLastStop = 0;
		}

		// Final span set down. There is no counter increment and no return-trip coroutine. All
		// driving views are turned off and GameManger.Level8ConstComplete is set to 1 to signal
		// that the level's construction is complete.
		if (correctBridgeOn == 55) {

			HydrulicUpSound.gameObject.SetActive (false);
			BridgePosition[bridgeCounter].gameObject.SetActive(false);
			Bridges[bridgeCounter].gameObject.SetActive (true);
			InternalSmallConstBridge.gameObject.SetActive (false);
			BridgeDownbtn.gameObject.SetActive (false);
			BridgeUpbtn.gameObject.SetActive (false);
			BridgeDown.down = 0;
			BridgeDown.hit = 1;
			for (int a = 0; a < BridgeCOnstructorCamera.Length; a++) {
				BridgeCOnstructorCamera[a].gameObject.SetActive (false);
			}
			cameraMoveBack.gameObject.SetActive(false);
			print ("One Side Bridge Complete");
			GameManger.Level8ConstComplete = 1;
			correctBridgeOn = 0;
		}
		
	}

	/// <summary>
	/// Each Up/Stay pair works the same way: Up turns the sound object on and writes 1 to a static
	/// control flag, and Stay turns it off and writes 2. Here the flag is Forward.bridgeConstFrwd.
	/// </summary>
	public void OnPntrUpForward(){
		ConstForwardSound.gameObject.SetActive (true);
		Forward.bridgeConstFrwd = 1;

	}
	public void OnPntrStayForward(){
		ConstForwardSound.gameObject.SetActive (false);
		Forward.bridgeConstFrwd = 2;

	}


	/// <summary>
	/// Same pattern, for Forward.bridgeConstBkwd. It shares the same sound object as driving
	/// forward.
	/// </summary>
	public void OnPntrUpBackward(){
		ConstForwardSound.gameObject.SetActive (true);
		Forward.bridgeConstBkwd = 1;

	}
	public void OnPntrStayBackward(){
		ConstForwardSound.gameObject.SetActive (false);
		Forward.bridgeConstBkwd = 2;

	}

	/// <summary>
	/// Same pattern, for ParentChild.rodAssemblyFrwd.
	/// </summary>
	public void OnPntrUpAsmblyForward(){
		AssemblyFrwrdSound.gameObject.SetActive (true);
		ParentChild.rodAssemblyFrwd = 1;

	}
	public void OnPntrStayAsmblyForward(){
		AssemblyFrwrdSound.gameObject.SetActive (false);
		ParentChild.rodAssemblyFrwd = 2;

	}


	/// <summary>
	/// Same pattern, for ParentChild.rodAssemblyBckwd. Both directions use AssemblyFrwrdSound.
	/// </summary>
	public void OnPntrUpAsmblyBackward(){
		AssemblyFrwrdSound.gameObject.SetActive (true);
		ParentChild.rodAssemblyBckwd = 1;

	}
	public void OnPntrStayAsmblyBackward(){
		AssemblyFrwrdSound.gameObject.SetActive (false);
		ParentChild.rodAssemblyBckwd = 2;

	}

	/// <summary>
	/// Same pattern, for HyrulicDown.down, using HydrulicUpSound.
	/// </summary>
	public void OnPntrUpHydrulicDown(){
		HydrulicUpSound.gameObject.SetActive (true);
		HyrulicDown.down = 1;

	}
	public void OnPntrStayHydrulicDown(){
		HydrulicUpSound.gameObject.SetActive (false);
		HyrulicDown.down = 2;

	}

	/// <summary>
	/// Same pattern, for BridgeDown.down, also using HydrulicUpSound.
	/// </summary>
	public void OnPntrUpBridgeDown(){
		HydrulicUpSound.gameObject.SetActive (true);
		BridgeDown.down = 1;

	}
	public void OnPntrStayBridgeDown(){
		HydrulicUpSound.gameObject.SetActive (false);
		BridgeDown.down = 2;

	}

	/// <summary>
	/// Lowers the rod onto the pillar: sets ParentChild.assemblyDowntoPillar, plays the sound for
	/// two seconds, and continues after 2.5 seconds. The span flags are checked from fourth down.
	/// On span one none is set, so StopSecondPosition runs. Invoke finds methods by name, so these
	/// strings must match the method names exactly.
	/// </summary>
	public void downRodBTn(){
		ParentChild.assemblyDowntoPillar = 1;
		RodAssemblyDownBtn.gameObject.SetActive (false);
		HydrulicUpSound.gameObject.SetActive (true);
		Invoke ("HydtulicSoundOff", 2f);
		if (fourthBridge == 1) {
			
			Invoke ("StopSecondPosition2222", 2.5f);
		} 
		else if (thirdBridge == 1) {
			
			Invoke ("StopSecondPosition2222", 2.5f);
		} 

		else if (secondBridge == 1) {
			
			Invoke ("StopSecondPosition2222", 2.5f);
		} else {
			
			Invoke ("StopSecondPosition", 2.5f);
		}


	}
	/// <summary>
	/// Cycles the driving view 0, 1, 2, 0, turning off the camera at the current index and turning
	/// on the next. For example, with cameraChange at 0, camera 0 goes off, camera 1 comes on, and
	/// cameraChange becomes 1. Other code that switches cameras does not update cameraChange.
	/// </summary>
	public void ConstructorCameras(){
		if (cameraChange == 0) {
			BridgeCOnstructorCamera [0].gameObject.SetActive (false);
			BridgeCOnstructorCamera [1].gameObject.SetActive (true);
			cameraChange = cameraChange + 1;
		} else if(cameraChange == 1){
			BridgeCOnstructorCamera [1].gameObject.SetActive (false);
			BridgeCOnstructorCamera [2].gameObject.SetActive (true);
			cameraChange = cameraChange + 1;
		} else if(cameraChange == 2){
			BridgeCOnstructorCamera [2].gameObject.SetActive (false);
			BridgeCOnstructorCamera [0].gameObject.SetActive (true);
			cameraChange = 0;
		}
	}

	/// <summary>
	/// Intro hint. The 26-second wait places it after the 18-second outline preview, and it stays
	/// up for four seconds.
	/// </summary>
	IEnumerator userTextManageFunc(){
		yield return new WaitForSeconds (26f);
		UserGuideText.gameObject.SetActive (true);
		guideText.text = "Now drive the Bridge Constructor in forward";
		yield return new WaitForSeconds (4f);
		guideText.text = string.Empty;
		UserGuideText.gameObject.SetActive (false);
	}
	/// <summary>
	/// Shows the guide panel with whatever text the caller set, one second after it is called. Four
	/// seconds later it clears the text and hides the panel.
	/// </summary>
	IEnumerator userTextFuncs(){
		yield return new WaitForSeconds (1f);
		UserGuideText.gameObject.SetActive (true);
		yield return new WaitForSeconds (4f);
		guideText.text = string.Empty;
		UserGuideText.gameObject.SetActive (false);
	}
	/// <summary>
	/// Return trip after a span is placed. After the usual hint, it raises the rod assembly, resets
	/// the hydraulic and bridge-lowering parts to their default poses, advances the span flag, and
	/// sets up driving backward to the loading point.
	/// </summary>
	IEnumerator userTextFuncs3(){
		yield return new WaitForSeconds (1f);
		UserGuideText.gameObject.SetActive (true);
		yield return new WaitForSeconds (4f);
		ParentChild.assemblyUptoConstructor = 1;
		backTruckParkingPoint.gameObject.SetActive (true);
		Hydrulic.transform.position = DefaultPosHydrulic.transform.position;
		Hydrulic.transform.rotation = DefaultPosHydrulic.transform.rotation;
		BridgeDownObj.transform.position = defaultBridgeDown.transform.position;
		BridgeDownObj.transform.rotation = defaultBridgeDown.transform.rotation;
		// Span flags advance one step. For example, after span two, secondBridge goes from 1 to 0
		// and thirdBridge becomes 1, so loading later shows ThirdBridgeStoppingPoints[0]. After
		// span one no flag is set yet, so nothing changes and loading falls through to the
		// span-two markers.
		if(secondBridge == 1){
			secondBridge = 0;
			thirdBridge = 1;
		} else if(thirdBridge == 1){
			thirdBridge = 0;
			fourthBridge = 1;
		}else if(fourthBridge == 1){
			fourthBridge = 0;
			fifthBridge = 1;
		}
		LoaderBridge.gameObject.SetActive (true);
		FrwardConstBtn.gameObject.SetActive (true);
		// Only reversing is allowed here: the forward button's child is hidden and it is made
		// non-interactable, while the backward button is enabled.
		// NowMoveForwardToPlaceSecondBridge reverses this.
		FrwardConstBtn.gameObject.transform.GetChild (0).gameObject.SetActive (false);
		FrwrdBtn.interactable = false;
		BckwrdConstBtn.gameObject.SetActive (true);
		BckwrdConstBtn.gameObject.transform.GetChild (0).gameObject.SetActive (true);
		BackBtn.interactable = true;
		// Clears the backward-drive state so the drive back starts from idle.
		Forward.bridgeConstBkwd = 0;
		Forward.backHit = 0;
		for (int i = 0; i < BridgeCOnstructorCamera.Length; i++) {
			BridgeCOnstructorCamera[i].gameObject.SetActive (false);
		}
		cameraMoveBack.gameObject.SetActive (false);
		Backcamera.gameObject.SetActive (true);
		BackConstStopPoint.SetActive (true);
		yield return new WaitForSeconds (2f);
		guideText.text = string.Empty;
		UserGuideText.gameObject.SetActive (false);
	}
	/// <summary>
	/// Span one, after the rod reaches its second point. The praise text shows for four seconds,
	/// then driving reopens with movingTowardsNext set to 2, drive camera 0, and marker 5. A new
	/// hint follows two seconds later and stays for four.
	/// </summary>
	IEnumerator userTextFuncs2(){
		yield return new WaitForSeconds (2f);
		UserGuideText.gameObject.SetActive (true);
		yield return new WaitForSeconds (4f);
		guideText.text = string.Empty;
		movingTowardsNext = 2;
		Forward.bridgeConstFrwd = 0;
		Forward.hit = 0;
		BridgeCOnstructorCamera[0].gameObject.SetActive(true);
		roadAssemblyCamera.gameObject.SetActive(false);
		FrwardConstBtn.gameObject.SetActive (true);
		BckwrdConstBtn.gameObject.SetActive (true);
		AllStoppingPoints [5].gameObject.SetActive(true);
		guideText.text = "Now Move Bridge Constructor Forward";
		yield return new WaitForSeconds (2f);
		UserGuideText.gameObject.SetActive (true);
		yield return new WaitForSeconds (4f);
		guideText.text = string.Empty;
		UserGuideText.gameObject.SetActive (false);
	}
	/// <summary>
	/// Span-two version of userTextFuncs2. It also resets the hydraulic pose and shows marker 6 of
	/// the span-two set.
	/// </summary>
	IEnumerator userTextFuncs22(){
		yield return new WaitForSeconds (2f);
		UserGuideText.gameObject.SetActive (true);
		yield return new WaitForSeconds (4f);
		guideText.text = string.Empty;
		movingTowardsNext = 2;
		Forward.bridgeConstFrwd = 0;
		Forward.hit = 0;
		BridgeCOnstructorCamera[0].gameObject.SetActive(true);
		roadAssemblyCamera.gameObject.SetActive(false);
		FrwardConstBtn.gameObject.SetActive (true);
		BckwrdConstBtn.gameObject.SetActive (true);
		Hydrulic.transform.position = DefaultPosHydrulic.transform.position;
		Hydrulic.transform.rotation = DefaultPosHydrulic.transform.rotation;
		SecondBridgeStoppingPoints [6].gameObject.SetActive (true);
		guideText.text = "Now Move Bridge Constructor Forward";
		yield return new WaitForSeconds (2f);
		UserGuideText.gameObject.SetActive (true);
		yield return new WaitForSeconds (4f);
		guideText.text = string.Empty;
		UserGuideText.gameObject.SetActive (false);
	}
	/// <summary>
	/// Span-three version. It shows marker 6 of the span-three set.
	/// </summary>
	IEnumerator userTextFuncs33(){
		yield return new WaitForSeconds (2f);
		UserGuideText.gameObject.SetActive (true);
		yield return new WaitForSeconds (4f);
		guideText.text = string.Empty;
		movingTowardsNext = 2;
		Forward.bridgeConstFrwd = 0;
		Forward.hit = 0;
		BridgeCOnstructorCamera[0].gameObject.SetActive(true);
		roadAssemblyCamera.gameObject.SetActive(false);
		FrwardConstBtn.gameObject.SetActive (true);
		BckwrdConstBtn.gameObject.SetActive (true);
		Hydrulic.transform.position = DefaultPosHydrulic.transform.position;
		Hydrulic.transform.rotation = DefaultPosHydrulic.transform.rotation;
		ThirdBridgeStoppingPoints [6].gameObject.SetActive (true);
		guideText.text = "Now Move Bridge Constructor Forward";
		yield return new WaitForSeconds (2f);
		UserGuideText.gameObject.SetActive (true);
		yield return new WaitForSeconds (4f);
		guideText.text = string.Empty;
		UserGuideText.gameObject.SetActive (false);
	}
	/// <summary>
	/// Span-four version. It shows marker 6 of the span-four set.
	/// </summary>
	IEnumerator userTextFuncs44(){
		yield return new WaitForSeconds (2f);
		UserGuideText.gameObject.SetActive (true);
		yield return new WaitForSeconds (4f);
		guideText.text = string.Empty;
		movingTowardsNext = 2;
		Forward.bridgeConstFrwd = 0;
		Forward.hit = 0;
		BridgeCOnstructorCamera[0].gameObject.SetActive(true);
		roadAssemblyCamera.gameObject.SetActive(false);
		FrwardConstBtn.gameObject.SetActive (true);
		BckwrdConstBtn.gameObject.SetActive (true);
		Hydrulic.transform.position = DefaultPosHydrulic.transform.position;
		Hydrulic.transform.rotation = DefaultPosHydrulic.transform.rotation;
		FourthBridgeStoppingPoints [6].gameObject.SetActive (true);
		guideText.text = "Now Move Bridge Constructor Forward";
		yield return new WaitForSeconds (2f);
		UserGuideText.gameObject.SetActive (true);
		yield return new WaitForSeconds (4f);
		guideText.text = string.Empty;
		UserGuideText.gameObject.SetActive (false);
	}

	/// <summary>
	/// Span one after the rod is lowered. It reopens forward driving toward marker 2 with
	/// movingTowardsNext set to 1. The second text assignment replaces the first before the panel
	/// appears one second later.
	/// </summary>
	void StopSecondPosition(){
		RodAssemblyDownBtn.gameObject.SetActive (false);
		AllStoppingPoints [1].gameObject.SetActive (false);
		guideText.text = "You Done Good Job";
		StartCoroutine (userTextFuncs ());
		StartCoroutine (userTextFuncs ());
		guideText.text = "Now move forward the Constructor";
		Forward.bridgeConstFrwd = 0;
		Forward.hit = 0;
		movingTowardsNext = 1;
		BridgeCOnstructorCamera[0].gameObject.SetActive(true);
		roadAssemblyCamera.gameObject.SetActive(false);
		FrwardConstBtn.gameObject.SetActive (true);
		BckwrdConstBtn.gameObject.SetActive (true);
		AllStoppingPoints [2].gameObject.SetActive (true);
	}
	/// <summary>
	/// Spans two to four after the rod is lowered. The marker set is chosen by the span flags,
	/// checked fourth first and falling back to span two. Marker 2 of that set is hidden and marker
	/// 3 is shown.
	/// </summary>
	void StopSecondPosition2222(){
		RodAssemblyDownBtn.gameObject.SetActive (false);
		if (fourthBridge == 1) {
			FourthBridgeStoppingPoints [2].gameObject.SetActive (false);
		}else if(thirdBridge == 1){
			ThirdBridgeStoppingPoints [2].gameObject.SetActive (false);
		}else{
			SecondBridgeStoppingPoints [2].gameObject.SetActive (false);
		}

		guideText.text = "You Done Good Job";
		StartCoroutine (userTextFuncs ());
		StartCoroutine (userTextFuncs ());
		guideText.text = "Now move forward the Constructor";
		Forward.bridgeConstFrwd = 0;
		Forward.hit = 0;
		movingTowardsNext = 1;
		BridgeCOnstructorCamera[0].gameObject.SetActive(true);
		roadAssemblyCamera.gameObject.SetActive(false);
		FrwardConstBtn.gameObject.SetActive (true);
		BckwrdConstBtn.gameObject.SetActive (true);
		if (fourthBridge == 1) {
			FourthBridgeStoppingPoints [3].gameObject.SetActive (true);
		}else if(thirdBridge == 1){
			ThirdBridgeStoppingPoints [3].gameObject.SetActive (true);
		}else{
			SecondBridgeStoppingPoints [3].gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Picks up the next span by setting BridgeDown.pickUp. After three seconds it switches back to
	/// forward driving. The sound is turned off after two seconds.
	/// </summary>
	public void loadBridge(){
		HydrulicUpSound.gameObject.SetActive (true);
		Invoke ("HydtulicSoundOff", 2f);
		BridgeDown.pickUp = 1;
		loadBridgeBtn.SetActive (false);
		Invoke ("NowMoveForwardToPlaceSecondBridge", 3f);
	}

	/// <summary>
	/// Lets the player drive only forward again. It restores drive camera 0, turns off the load
	/// view, and shows the first marker of the span now being carried.
	/// </summary>
	void NowMoveForwardToPlaceSecondBridge(){
		FrwrdBtn.interactable = true;
		FrwardConstBtn.gameObject.transform.GetChild (0).gameObject.SetActive (true);
		BckwrdConstBtn.gameObject.transform.GetChild (0).gameObject.SetActive (false);
		BackBtn.interactable = false;
		FrwardConstBtn.gameObject.SetActive (true);
		BckwrdConstBtn.gameObject.SetActive (true);
		Forward.bridgeConstFrwd = 0;
		Forward.hit = 0;
		for (int i = 0; i < BridgeCOnstructorCamera.Length; i++) {
			BridgeCOnstructorCamera[i].gameObject.SetActive (false);
		}

		BridgeCOnstructorCamera[0].gameObject.SetActive (true);
		LoadBridgeCamera.gameObject.SetActive (false);
		// Marker choice by span flag, checked fifth first. For example, after span four,
		// fifthBridge is 1, so the span-four markers are cleared and lastBridgeThirdStopPoint
		// leads to drop point 55. With no flag set, span two's marker 0 is used.
		if (fifthBridge == 1) {
			for (int a = 0; a < FourthBridgeStoppingPoints.Length; a++) {
				FourthBridgeStoppingPoints [a].gameObject.SetActive (false);
			}
			lastBridgeThirdStopPoint.gameObject.SetActive (true);
		} else if(fourthBridge == 1){
			print ("fourthBridge");
			for (int a = 0; a < ThirdBridgeStoppingPoints.Length; a++) {
				ThirdBridgeStoppingPoints [a].gameObject.SetActive (false);
			}
			FourthBridgeStoppingPoints [0].gameObject.SetActive (true);
		}else if(thirdBridge == 1){
			print ("thirdBridge");
			for (int a = 0; a < SecondBridgeStoppingPoints.Length; a++) {
				SecondBridgeStoppingPoints [a].gameObject.SetActive (false);
			}
			ThirdBridgeStoppingPoints [0].gameObject.SetActive (true);
		}else{
			SecondBridgeStoppingPoints [0].gameObject.SetActive (true);
		}

	}
	/// <summary>
	/// Ends the intro preview, which is called by Invoke 18 seconds after Start. It hides every
	/// outline and shows the first marker and the sample bridge.
	/// </summary>
	void BridgePositionOff(){
		fakeBridgePos.gameObject.SetActive (false);
		for (int a = 0; a < BridgePosition.Length; a++) {
			BridgePosition [a].gameObject.SetActive (false);
		}
		firstBridgeFirstStop.gameObject.SetActive (true);
		firstSampleBridge.SetActive (true);

	}

	/// <summary>
	/// Target of several delayed Invoke calls. It hides HydrulicUpSound whichever action turned it
	/// on.
	/// </summary>
	void HydtulicSoundOff(){
		HydrulicUpSound.gameObject.SetActive (false);
	}

}
