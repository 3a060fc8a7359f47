/*
 * Runs the level-selection scene. Start sets up ads, reads per-level unlock flags from
 * PlayerPrefs, picks which level card to show from GameManger.nextLevel, sets the labels for
 * Loading.language and shows the saved coin total. Buttons call modeSelect to store a work site
 * under "mode" and open its level panel, then levelSelection to store "Level" and run loadingON,
 * which shows ads and a loading panel before opening "Chapter1". Left and right move one visible
 * card using currentLevel, which Start sets. The Buy methods take coins and unlock a mode button
 * once a required flag is 1; otherwise they open lessPanel, which OK closes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using admob;

public class LevelManage : MonoBehaviour {
	//For Level Selection and its State After Loading
	public GameObject[] ModeLockImage;
	/// <summary>
	/// Needs four entries; when every level is done, Start shows entries 0 and 1 and hides 2 and 3.
	/// </summary>
	public GameObject[] CompletGame;
	public Button[] ModeButtons;
	/// <summary>
	/// LevelLockImage, LevelInstruction and LevelButtons are parallel arrays indexed by level.
	/// Start reads indices 1 to 11 and right can reach 11, so each needs at least 12 entries.
	/// </summary>
	public GameObject[] LevelLockImage;
	public GameObject[] LevelInstruction;
	public Button[] LevelButtons;
	//For Coin score
	public Text score;
	/// <summary>
	/// Message text inside lessPanel, written by the Buy methods when a required level is not
	/// complete.
	/// </summary>
	public Text less;
	//Translate
	public Text LlevelUnlockText;
	public Text LModeText;                      
	public Text LselectLevelText;
	public Text LselectLevelText1;
	public Text LselectLevelText2;
	public Text LselectLevelText3;
	public Text LselectLevelText4;
	public Text LBuyText4;
	public Text LBuyText8;
	public Text LBuyText12;
	public Text LBuyText16;
	//coin value
	private int currentScore;	
	//currentLevel
	private int currentLevel;

	//For Select Level Panels
	public GameObject LevelSelection_const;
	public GameObject LevelSelection_crane;
	public GameObject LevelSelection_craneBri;
	public GameObject LevelSelection_bridge;
	public GameObject LevelSelection_cityForest;
	//Panels   
	public GameObject ModePanel;
    public GameObject lessPanel;
    public GameObject LevelSelectionPanel;
    public GameObject LoadingPanel;

	void Start () {
		// Ads must be set up here, before loadingON, because loadingON may show an interstitial.
		Admob.Instance ().initAdmob ("YOUR_BANNER_AD_UNIT_ID", "YOUR_INTERSTITIAL_AD_UNIT_ID");
		// Asks for the first interstitial now so that isInterstitialReady can be true when
		// loadingON runs.
		Admob.Instance ().loadInterstitial ();		
		//if gone to gameplay from LevelSelection scene after complet the level show loading Screen for 4 seconds
		if (GameManger.restart == 1) {			
			// StartCoroutine runs loadingON until its first yield and then comes back. The rest of
			// Start still runs while the four-second wait before "Chapter1" goes on.
			StartCoroutine (loadingON ());
		}
		//For enable and disable the Level selection button
		currentLevel = 0;
		// Index 0 is left as the scene set it. For i = 3 the key is "Level3"; if that key is
		// missing, GetInt returns 0, so the level stays locked.
		for (int i = 1; i < 12; i++) {
			if (PlayerPrefs.GetInt ("Level" + i) == 1) {
				LevelButtons [i].interactable = true;		
				LevelLockImage [i].gameObject.SetActive (false);
			} else {
			    LevelButtons [i].interactable = false;		
				LevelLockImage [i].gameObject.SetActive (true);
			}
		}
		//after completing a level go to the next level and unlock the next level
		if (GameManger.nextLevel > 0 && GameManger.nextLevel < 12) {
			print ("212121");
			currentLevel = GameManger.nextLevel;
			LevelInstruction [0].gameObject.SetActive (false);
			LevelButtons [0].gameObject.SetActive (false);
			LevelInstruction [currentLevel].gameObject.SetActive (true);
			LevelButtons [currentLevel].gameObject.SetActive (true);
		}
		//all level complet
		if (GameManger.nextLevel == 12) {
			CompletGame [0].gameObject.SetActive (true);
			CompletGame [1].gameObject.SetActive (true);
			CompletGame [2].gameObject.SetActive (false);
			CompletGame [3].gameObject.SetActive (false);
			LevelInstruction [0].gameObject.SetActive (false);
			LevelButtons [0].gameObject.SetActive (false);
		}
		/*English Language*/
		if (Loading.language == 1) {
			LModeText.text = "SELECT WORK SITE";
			LselectLevelText.text = "SELECT LEVEL";
			LselectLevelText1.text = "SELECT LEVEL";
			LselectLevelText2.text = "SELECT LEVEL";
			LselectLevelText3.text = "SELECT LEVEL";
			LselectLevelText4.text = "SELECT LEVEL";
			LlevelUnlockText.text = "UNLOCK ALL LEVELS";
			LBuyText4.text = "BUY";
			LBuyText8.text = "BUY";
			LBuyText12.text = "BUY";
			LBuyText16.text = "BUY";
		
		/*Russian Language*/

		} else if (Loading.language == 2) {
			LModeText.text = "ВЫБЕРИТЕ РАБОТУ";
			LselectLevelText.text = "ВЫБЕРИТЕ УРОВЕНЬ";
			LselectLevelText1.text = "ВЫБЕРИТЕ УРОВЕНЬ";
			LselectLevelText2.text = "ВЫБЕРИТЕ УРОВЕНЬ";
			LselectLevelText3.text = "ВЫБЕРИТЕ УРОВЕНЬ";
			LselectLevelText4.text = "ВЫБЕРИТЕ УРОВЕНЬ";
			LlevelUnlockText.text =	"РАЗБЛОКИРОВАТЬ ВСЕ УРОВНИ";
			LBuyText4.text = "КУПИТЬ";
			LBuyText8.text = "КУПИТЬ";
			LBuyText12.text = "КУПИТЬ";
			LBuyText16.text = "КУПИТЬ";
		/*Hindi Language*/
		} else if (Loading.language == 3) {
			LModeText.text = "काम साइट चुनें";
			LselectLevelText.text = "स्तर चुनें";
			LselectLevelText1.text = "स्तर चुनें";
			LselectLevelText2.text = "स्तर चुनें";
			LselectLevelText3.text = "स्तर चुनें";
			LselectLevelText4.text = "स्तर चुनें";
			LlevelUnlockText.text =	"सभी स्तरों को अनलॉक करें";
			LBuyText4.text = "खरीदें";
			LBuyText8.text = "खरीदें";
			LBuyText12.text = "खरीदें";
			LBuyText16.text = "खरीदें";

		} else if (Loading.language == 4) {
			LModeText.text = "PILIH SITUS PEKERJAAN";
			LselectLevelText.text = "Tentukan TINGKAT";
			LselectLevelText1.text = "Tentukan TINGKAT";
			LselectLevelText2.text = "Tentukan TINGKAT";
			LselectLevelText3.text = "Tentukan TINGKAT";
			LselectLevelText4.text = "Tentukan TINGKAT";
			LlevelUnlockText.text = "UNLOCK ALL TINGKAT";
			LBuyText4.text = "MEMBELI";
			LBuyText8.text = "MEMBELI";
			LBuyText12.text = "MEMBELI";
			LBuyText16.text = "MEMBELI";
		} else if (Loading.language == 5) {
			LModeText.text = "SELECT SẢN PHẨM CÔNG VIỆC";
			LselectLevelText.text = "CHỌN CẤP ĐỘ";
			LselectLevelText1.text = "CHỌN CẤP ĐỘ";
			LselectLevelText2.text = "CHỌN CẤP ĐỘ";
			LselectLevelText3.text = "CHỌN CẤP ĐỘ";
			LselectLevelText4.text = "CHỌN CẤP ĐỘ";
			LlevelUnlockText.text = "UNLOCK TẤT CẢ CÁC MỨC";
			LBuyText4.text = "MUA";
			LBuyText8.text = "MUA";
			LBuyText12.text = "MUA";
			LBuyText16.text = "MUA";
		} else if (Loading.language == 6) {
			LModeText.text = "SELECT WORK SITE";
			LselectLevelText.text = "STUFE AUSWÄHLEN";
			LselectLevelText1.text = "STUFE AUSWÄHLEN";
			LselectLevelText2.text = "STUFE AUSWÄHLEN";
			LselectLevelText3.text = "STUFE AUSWÄHLEN";
			LselectLevelText4.text = "STUFE AUSWÄHLEN";
			LlevelUnlockText.text = "ENTDECKEN SIE ALLE LEVELS";
			LBuyText4.text = "KAUFEN";
			LBuyText8.text = "KAUFEN";
			LBuyText12.text = "KAUFEN";
			LBuyText16.text = "KAUFEN";
		}

		else if (Loading.language == 7) {
			LModeText.text = "SELEZIONA IL LAVORO";
			LselectLevelText.text = "SELEZIONA LIVELLO";
			LselectLevelText1.text = "SELEZIONA LIVELLO";
			LselectLevelText2.text = "SELEZIONA LIVELLO";
			LselectLevelText3.text = "SELEZIONA LIVELLO";
			LselectLevelText4.text = "SELEZIONA LIVELLO";
			LlevelUnlockText.text = "SBLOCCA TUTTI I LIVELLI";
			LBuyText4.text = "AFFARE";
			LBuyText8.text = "AFFARE";
			LBuyText12.text = "AFFARE";
			LBuyText16.text = "AFFARE";
		} else if (Loading.language == 8) {
			LModeText.text = "LOCAL DE CONSTRUÇÃO";
			LselectLevelText.text = "SELECIONE O NÍVEL";
			LselectLevelText1.text = "SELECIONE O NÍVEL";
			LselectLevelText2.text = "SELECIONE O NÍVEL";
			LselectLevelText3.text = "SELECIONE O NÍVEL";
			LselectLevelText4.text = "SELECIONE O NÍVEL";
			LlevelUnlockText.text = "DESLIGAR TODOS OS NÍVEIS";
			LBuyText4.text = "ACORDO";
			LBuyText8.text = "ACORDO";
			LBuyText12.text = "ACORDO";
			LBuyText16.text = "ACORDO";
		}
		// If "Score" was never saved this reads 0, so the label shows "0".
		currentScore = PlayerPrefs.GetInt ("Score");
		score.text = string.Empty + currentScore;
	}
	void Update () {
		
	}

	//Select GameMode in Different Work Site
	public void modeSelect(string name) {
		if (name == "construction") {
			PlayerPrefs.SetInt ("mode", 1);		
			ModePanel.gameObject.SetActive (false);
			LevelSelection_const.gameObject.SetActive(true);
		} else if (name == "crane") {
			PlayerPrefs.SetInt ("mode", 2);			
			ModePanel.gameObject.SetActive (false);
			LevelSelection_crane.gameObject.SetActive (true);
		} else if (name == "craneBri") {
			PlayerPrefs.SetInt ("mode", 3);			
			ModePanel.gameObject.SetActive (false);
			LevelSelection_craneBri.gameObject.SetActive (true);
		} else if (name == "bridge") {
			PlayerPrefs.SetInt ("mode", 4);
			ModePanel.gameObject.SetActive (false);
			LevelSelection_bridge.gameObject.SetActive (true);
		} else if (name == "CityForest") {
			PlayerPrefs.SetInt ("mode", 5);
			ModePanel.gameObject.SetActive (false);
			LevelSelection_cityForest.gameObject.SetActive (true);
		}
	}

	// Level Selection in Different Work Site
	public void levelSelection(int level) {
		// The key "Level" has no number after it, so it is separate from the "Level1" to "Level11"
		// unlock flags that Start reads.
		PlayerPrefs.SetInt ("Level",level);
		StartCoroutine (loadingON ());

	} 
	//Level Panels back to previous Panels
	public void levelPanelBack() {
		LevelSelection_const.gameObject.SetActive (false);   		
		LevelSelection_crane.gameObject.SetActive (false);   		
		LevelSelection_bridge.gameObject.SetActive (false);   		
		LevelSelection_craneBri.gameObject.SetActive (false); 
		LevelSelection_cityForest.gameObject.SetActive (false); 
		ModePanel.gameObject.SetActive (true);   		
	}

	//Unlock the work site after Complet Previous Work SIte
	public void Buy4() {
		// Runs only if the flag "Level4" is not 1. It shows the message and returns before the
		// score or any flag is changed.
		if (PlayerPrefs.GetInt ("Level4") != 1) {
			lessPanel.gameObject.SetActive (true);
			// The text is cleared first so that a language outside 1 to 8 shows an empty message
			// instead of old text.
			less.text = string.Empty;
			if (Loading.language == 1) {
				less.text = "Please Complete Level 4 Then Unlock";
			} else if (Loading.language == 2) {
				less.text = "Пожалуйста, завершите уровень 4, затем откройте";
			} else if (Loading.language == 3) {
				less.text = "कृपया स्तर 4 को पूरा करें तब अनलॉक करें";
			} else if (Loading.language == 4) {
				less.text = "Silakan Lengkapi Level 4 Lalu Unlock";
			} else if (Loading.language == 5) {
				less.text = "Vui lòng Hoàn thành Cấp 4 Sau đó Mở khóa";
			} else if (Loading.language == 6) {
				less.text = "Bitte Level abschließen und dann freischalten";
			} else if (Loading.language == 7) {
				less.text = "Si prega di completare il livello 4, quindi sbloccare";
			} else if (Loading.language == 8) {
				less.text = "Complete o Nível 4 e desbloqueie";
			}
			return;
		}
	
		currentScore = PlayerPrefs.GetInt ("Score");
		// The cost is 600. For example, a saved Score of 1000 becomes 400 and is written back
		// right away.
		currentScore = currentScore - 600;
		PlayerPrefs.SetInt ("Score", currentScore);
		score.text = string.Empty + currentScore;
		// Stores the unlock under "Buy4L"; the lines that follow only change the UI in this scene.
		PlayerPrefs.SetInt ("Buy4L", 1);
		ModeLockImage [0].gameObject.SetActive (false);
		ModeButtons [0].interactable = true;
	}

	//Unlock the work site after Complet Previous Work SIte
	public void Buy8() {
		// Needs the flag "Level14" to be 1; otherwise it shows the message and returns without
		// charging.
		if (PlayerPrefs.GetInt ("Level14") != 1) {
			lessPanel.gameObject.SetActive (true);
			less.text = string.Empty;
			if (Loading.language == 1) {
				less.text = "Please Complete Level 4 Then Unlock";
			} else if (Loading.language == 2) {
				less.text = "Пожалуйста, завершите уровень 8, затем откройте";
			} else if (Loading.language == 3) {
				less.text = "कृपया स्तर 8 पूर्ण करें अनलॉक करें";
			} else if (Loading.language == 4) {
				less.text = "Silahkan Lengkapi Level 8 Lalu Unlock";
			} else if (Loading.language == 5) {
				less.text = "Hãy hoàn thành cấp 8 rồi mở khóa";
			} else if (Loading.language == 6) {
				less.text = "Bitte Level abschließen und dann freischalten";
			} else if (Loading.language == 7) {
				less.text = "Si prega di completare il livello 8 quindi sbloccare";
			} else if (Loading.language == 8) {
				less.text = "Complete o Nível 8 e desbloqueie";
			}
			return;
		}

		currentScore = PlayerPrefs.GetInt ("Score");
		// The cost is 1200. A balance of 1500 becomes 300, and then mode slot 1 is unlocked.
		currentScore = currentScore - 1200;
		PlayerPrefs.SetInt ("Score", currentScore);
		score.text = string.Empty + currentScore;
		PlayerPrefs.SetInt ("Buy8L", 1);
		ModeLockImage [1].gameObject.SetActive (false);
		ModeButtons [1].interactable = true;
	}

	//Unlock the work site after Complet Previous Work SIte
	public void Buy12() {
		// Needs the flag "Level12" to be 1 before any coins are taken.
		if (PlayerPrefs.GetInt ("Level12") != 1) {
			lessPanel.gameObject.SetActive (true);
			less.text = string.Empty;
			if (Loading.language == 1) {
				less.text = "Please Complete Level 8 Then Unlock";
			} else if (Loading.language == 2) {
				less.text = "Пожалуйста, завершите уровень 12, затем откройте\n";
			} else if (Loading.language == 3) {
				less.text = "कृपया स्तर 12 को पूरा करें अनलॉक करें\n";
			} else if (Loading.language == 4) {
				less.text = "Silakan Lengkapi Level 12 Lalu Unlock";
			} else if (Loading.language == 5) {
				less.text = "Vui lòng hoàn thành Cấp 12 Sau đó, Mở khóa";
			} else if (Loading.language == 6) {
				less.text = "Bitte Level abschließen und dann freischalten";
			} else if (Loading.language == 7) {
				less.text = "Si prega di completare il livello 12 quindi sbloccare";
			} else if (Loading.language == 8) {
				less.text = "Complete o Nível 12 e desbloqueie";
			}
			return;
		}

		currentScore = PlayerPrefs.GetInt ("Score");
		// The cost is 1600, stored under "Buy12L", and unlocks mode slot 2.
		currentScore = currentScore - 1600;
		PlayerPrefs.SetInt ("Score", currentScore);
		score.text = string.Empty + currentScore;
		PlayerPrefs.SetInt ("Buy12L", 1);
		ModeLockImage [2].gameObject.SetActive (false);
		ModeButtons [2].interactable = true;
	}

	//Unlock the work site after Complet Previous Work SIte
	public void Buy16() {
		// Needs the flag "Level19" to be 1; otherwise only the message panel opens.
		if (PlayerPrefs.GetInt ("Level19") != 1) {
			lessPanel.gameObject.SetActive (true);
			less.text = string.Empty;
			if (Loading.language == 1) {
				less.text = "Please Complete Level 12 Then Unlock";
			} else if (Loading.language == 2) {
				less.text = "Пожалуйста, завершите уровень 16, затем откройте";
			} else if (Loading.language == 3) {
				less.text = "कृपया स्तर पूर्ण करें 16 फिर अनलॉक करें";
			} else if (Loading.language == 4) {
				less.text = "Silahkan Lengkapi Level 16 Lalu Unlock";
			} else if (Loading.language == 5) {
				less.text = "Vui lòng hoàn thành cấp 16 Sau đó Mở khóa";
			} else if (Loading.language == 6) {
				less.text = "Bitte Level abschalten und dann freischalten";
			} else if (Loading.language == 7) {
				less.text = "Si prega di completare il livello 16 quindi sbloccare";
			} else if (Loading.language == 8) {
				less.text = "Complete o Nível 16 e desbloqueie";
			}
			return;
		}
		
		currentScore = PlayerPrefs.GetInt ("Score");
		// The cost is 2000, stored under "Buy16L", and unlocks mode slot 3.
		currentScore = currentScore - 2000;
		PlayerPrefs.SetInt ("Score", currentScore);
		score.text = string.Empty + currentScore;
		PlayerPrefs.SetInt ("Buy16L", 1);
		ModeLockImage [3].gameObject.SetActive (false);
		ModeButtons [3].interactable = true;
	}
	//back to the Loading scene
	public void modeSelectionBack() {
		// Leaves this scene completely; the next time it loads, Start runs again and rebuilds all
		// the state.
		SceneManager.LoadScene ("Loading");
	}

    /// <summary>
    /// Only closes the message panel; nothing is charged or saved.
    /// </summary>
    public void OK() {
        lessPanel.gameObject.SetActive(false);
    }
    //After completing a Level, to select previous level
    public void Left() {      
		// Runs only for cards 1 to 11, so index currentLevel - 1 is never below 0. For example, 3
		// hides card 3, shows card 2 and sets currentLevel to 2.
		if (currentLevel > 0 && currentLevel < 12) {
			LevelInstruction [currentLevel].gameObject.SetActive (false);
			LevelInstruction [(currentLevel - 1)].gameObject.SetActive (true);
			LevelButtons [currentLevel].gameObject.SetActive (false);
			LevelButtons [(currentLevel - 1)].gameObject.SetActive (true);
			currentLevel = currentLevel - 1;
			// Card 0 is always made usable when reached, whatever its lock state was.
			if (currentLevel == 0) {
				LevelButtons [currentLevel].interactable = true;
				LevelLockImage [currentLevel].gameObject.SetActive (false);
			}
		
			print ("Left" + currentLevel);
		}
        
    }

	//After completing a Level, to select nextLevel
	public void right() {
		// The upper limit of 10 keeps currentLevel + 1 at 11 or less. For example, 10 moves to 11,
		// and a further right press does nothing.
		if (currentLevel >= 0 && currentLevel < 11) {
			LevelInstruction [currentLevel].gameObject.SetActive (false);
			LevelInstruction [(currentLevel + 1)].gameObject.SetActive (true);
			LevelButtons [currentLevel].gameObject.SetActive (false);
			LevelButtons [(currentLevel + 1)].gameObject.SetActive (true);
			// Card 0 is unlocked before the index moves on, so it is usable when Left brings it
			// back.
			if (currentLevel == 0) {
				LevelButtons [currentLevel].interactable = true;
				LevelLockImage [currentLevel].gameObject.SetActive (false);
			}
			currentLevel = currentLevel + 1;
			print ("Right" + currentLevel);
		}
    }

	//Level Loading
	IEnumerator loadingON() {
		// The interstitial is shown only if one has loaded. Another is requested right after, so
		// the next call has one ready.
		if (Admob.Instance ().isInterstitialReady ()) {
			Admob.Instance ().showInterstitial ();
			Admob.Instance ().loadInterstitial ();
		}
		// The native banner is added under the name "large"; that same name removes it later.
		Admob.Instance ().showNativeBannerRelative (new AdSize (580	, 320), AdPosition.TOP_LEFT, 0, "YOUR_NATIVE_AD_UNIT_ID", "large");
		LoadingPanel.SetActive (true);
		LevelSelectionPanel.SetActive (false);
        // The two waits add up to four seconds with the loading panel on screen before the scene
        // changes.
        yield return new WaitForSeconds(2.0f);
        yield return new WaitForSeconds(2.0f);
		// Removes the banner by its name before "Chapter1" replaces this scene.
		Admob.Instance().removeNativeBanner("large");
        SceneManager.LoadScene("Chapter1");

    }
}
