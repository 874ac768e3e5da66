/*
 * Runs the main menu flow. Play opens truck selection and AfterSelectingTruck opens the mode
 * choice. Endless mode leads to an environment choice and then, after an eight-second loading
 * panel, to build scene 2. The chosen truck is saved under PlayerPrefs key "T" (1 to 5). Trucks 2
 * to 5 show a buy button and lock until their "Truck2Bought" to "Truck5Bought" flag is 1.
 * Purchases and a one-time coin gift read and write the "PlayerScore" balance. Unless "ADSUNLOCK"
 * is 1, the mode screen shows two native banners, which the environment handlers and onBackTruck
 * remove by name.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

[System.Serializable]
public class MainUI : MonoBehaviour
{
    public GameObject LoadingPanel;
    public GameObject MainPanel;
    public GameObject LevelSlectionPanel, EnvirnmentSelectionPanel, TruckSelectionPanel, EndlessRaceTT, LevelSelectionRace;
    public GameObject NextButton;
    public GameObject BackButton;
    public GameObject ArrowRight;
    public GameObject ArrowLeft;
    public GameObject lockImage;
    public GameObject lockImage3;
    public GameObject lockImage4;
    public GameObject lockImage5;
    public GameObject BuyTruck2;
    public GameObject BuyTruck3;
    public GameObject BuyTruck4;
    public GameObject BuyTruck5;
    public GameObject lowCoinsPanel2;
    public GameObject lowCoinsPanel3;
    public GameObject lowCoinsPanel4;
    public GameObject lowCoinsPanel5;
    public GameObject nextlock;
    public GameObject ClickSound;
    public GameObject getcoins;
    public Text ScoreMain;

    /// <summary>
    /// Working copy of the balance. Each method that uses it first reloads it from PlayerPrefs,
    /// except Start, which sets it to zero.
    /// </summary>
    private int currentScore;
    public Text UnlockTTFORNEXTTWO;
    public GameObject shop;
    public GameObject mainShop;
    public GameObject AskPanel, AskPanel3, AskPanel4, AskPanel5;
    public Text score;
    public GameObject[] trucks;
    public static int num = 0;
    public GameObject HowMuchCoins;
    public GameObject InstructionPanel1;
    public GameObject InstructionPanel2;
    public GameObject InstructionPanel3;
    public GameObject InstructionPanel4;
    public GameObject InstructionPanel5;
    public static int flag;

    void Start()
    {
        admob.Admob.Instance().removeNativeBanner("LoadingToMainNat");

        // "FirstTime" becomes 1 once getCoin has granted the gift, so the gift button appears only
        // until the gift is claimed.
        if (PlayerPrefs.GetInt("FirstTime") == 1)
        {
            getcoins.SetActive(false);
        }
        else
        {
            getcoins.SetActive(true);
        }
        currentScore = 0;
        // Clears TimeTrialScript's finish flag, which keeps its value across scene loads because
        // it is static.
        TimeTrialScript.playerhasreached = false;
        nextlock.SetActive(false);
        lockImage.SetActive(false);
        flag = 0;
        // Truck 1 is the stored choice whenever this menu starts; any later onTruck call
        // overwrites it.
        PlayerPrefs.SetInt("T", 1);
    }
    /// <summary>
    /// Opens truck selection with truck 1's instruction panel showing. The gift button stays hidden
    /// until Start runs again.
    /// </summary>
    public void OnPlay()
    {
        StartCoroutine(PlayClick());
        MainPanel.SetActive(false);
        TruckSelectionPanel.SetActive(true);
        InstructionPanel1.SetActive(true);

        getcoins.SetActive(false);
        
    }

    public void onNextTruck()
    {
    }
    /// <summary>
    /// Each onTruck handler shows only its own instruction panel and truck preview, hides the other
    /// trucks' buy buttons and lock images, and stores its number under "T". Truck 1 needs no
    /// purchase, so it hides every lock and buy button.
    /// </summary>
    public void onTruck01()
    {
        StartCoroutine(PlayClick());
        InstructionPanel1.SetActive(true);
        InstructionPanel2.SetActive(false);
        InstructionPanel3.SetActive(false);
        InstructionPanel4.SetActive(false);
        InstructionPanel5.SetActive(false);
        BuyTruck2.SetActive(false);
        BuyTruck3.SetActive(false);
        BuyTruck4.SetActive(false);
        BuyTruck5.SetActive(false);
        lockImage.SetActive(false);
        lockImage3.SetActive(false);
        lockImage4.SetActive(false);
        lockImage5.SetActive(false);
        nextlock.SetActive(false);

        // Index n-1 holds truck n, so trucks needs at least five entries.
        trucks[1].gameObject.SetActive(false);
        trucks[2].gameObject.SetActive(false);
        trucks[3].gameObject.SetActive(false);
        trucks[4].gameObject.SetActive(false);

        trucks[0].gameObject.SetActive(true);
        PlayerPrefs.SetInt("T", 1);
    }
    public void onTruck02()
    {
        StartCoroutine(PlayClick());
        InstructionPanel1.SetActive(false);
        InstructionPanel2.SetActive(true);
        InstructionPanel3.SetActive(false);
        InstructionPanel4.SetActive(false);
        InstructionPanel5.SetActive(false);

        lockImage3.SetActive(false);
        lockImage4.SetActive(false);
        lockImage5.SetActive(false);
        BuyTruck5.SetActive(false);
        BuyTruck3.SetActive(false);
        BuyTruck4.SetActive(false);
        // Any value but 1 counts as unbought, including the 0 read for a key that was never set.
        // nextlock is shown together with the lock image.
        if (PlayerPrefs.GetInt("Truck2Bought") != 1)
        {
            BuyTruck2.SetActive(true);
            lockImage.SetActive(true);
            nextlock.SetActive(true);
        }
        else
        {
            nextlock.SetActive(false);
            lockImage.SetActive(false);
            BuyTruck2.SetActive(false);
        }
        trucks[0].gameObject.SetActive(false);
        trucks[2].gameObject.SetActive(false);
        trucks[3].gameObject.SetActive(false);
        trucks[4].gameObject.SetActive(false);
        trucks[1].gameObject.SetActive(true);
        PlayerPrefs.SetInt("T", 2);
    }
    public void onTruck03()
    {
        StartCoroutine(PlayClick());
        InstructionPanel1.SetActive(false);
        InstructionPanel2.SetActive(false);
        InstructionPanel3.SetActive(true);
        InstructionPanel4.SetActive(false);
        InstructionPanel5.SetActive(false);
        BuyTruck4.SetActive(false);
        BuyTruck5.SetActive(false);
        BuyTruck2.SetActive(false);
        lockImage.SetActive(false);
        lockImage4.SetActive(false);
        lockImage5.SetActive(false);
        // These are shown unconditionally and then settled by the check below, so they end up
        // hidden only when truck 3 is bought.
        BuyTruck3.SetActive(true);
        lockImage3.SetActive(true);
        if (PlayerPrefs.GetInt("Truck3Bought") != 1)
        {
            BuyTruck3.SetActive(true);
            lockImage3.SetActive(true);
            nextlock.SetActive(true);
        }
        else
        {
            nextlock.SetActive(false);
            lockImage3.SetActive(false);
            BuyTruck3.SetActive(false);
        }
        trucks[0].gameObject.SetActive(false);
        trucks[3].gameObject.SetActive(false);
        trucks[1].gameObject.SetActive(false);
        trucks[4].gameObject.SetActive(false);
        trucks[2].gameObject.SetActive(true);
        PlayerPrefs.SetInt("T", 3);
    }
    public void onTruck04()
    {
        StartCoroutine(PlayClick());
        InstructionPanel1.SetActive(false);
        InstructionPanel2.SetActive(false);
        InstructionPanel3.SetActive(false);
        InstructionPanel4.SetActive(true);
        InstructionPanel5.SetActive(false);
        BuyTruck4.SetActive(true);
        BuyTruck2.SetActive(false);
        BuyTruck3.SetActive(false);
        // Same pattern as truck 3: the ownership check below decides the final state.
        lockImage4.SetActive(true);
        lockImage.SetActive(false);
        lockImage3.SetActive(false);
        lockImage5.SetActive(false);
        BuyTruck5.SetActive(false);
        if (PlayerPrefs.GetInt("Truck4Bought") != 1)
        {
            BuyTruck4.SetActive(true);
            lockImage4.SetActive(true);
            nextlock.SetActive(true);

        }
        else
        {
            nextlock.SetActive(false);
            lockImage4.SetActive(false);
            BuyTruck4.SetActive(false);
        }
        trucks[0].gameObject.SetActive(false);
        trucks[2].gameObject.SetActive(false);
        trucks[1].gameObject.SetActive(false);
        trucks[4].gameObject.SetActive(false);
        trucks[3].gameObject.SetActive(true);
        PlayerPrefs.SetInt("T", 4);
    }

    public void onTruck05()
    {
        StartCoroutine(PlayClick());
        InstructionPanel1.SetActive(false);
        InstructionPanel2.SetActive(false);
        InstructionPanel3.SetActive(false);
        InstructionPanel4.SetActive(false);
        InstructionPanel5.SetActive(true);
        BuyTruck5.SetActive(true);
        BuyTruck2.SetActive(false);
        BuyTruck3.SetActive(false);
        BuyTruck4.SetActive(false);
        lockImage5.SetActive(true);
        lockImage.SetActive(false);
        lockImage3.SetActive(false);
        lockImage4.SetActive(false);
        if (PlayerPrefs.GetInt("Truck5Bought") != 1)
        {
            BuyTruck5.SetActive(true);
            lockImage5.SetActive(true);
            nextlock.SetActive(true);

        }
        else
        {
            nextlock.SetActive(false);
            lockImage5.SetActive(false);
            BuyTruck5.SetActive(false);
        }
        trucks[0].gameObject.SetActive(false);
        trucks[2].gameObject.SetActive(false);
        trucks[1].gameObject.SetActive(false);
        trucks[3].gameObject.SetActive(false);
        trucks[4].gameObject.SetActive(true);
        PlayerPrefs.SetInt("T", 5);
    }
    /// <summary>
    /// Leaves truck selection for the mode panel. The UnlockTTFORNEXTTWO text stays visible until
    /// "Level6" is 1.
    /// </summary>
    public void AfterSelectingTruck()
    {
        StartCoroutine(PlayClick());
        TruckSelectionPanel.SetActive(false);
        EndlessRaceTT.SetActive(true);
        if (PlayerPrefs.GetInt("Level6") == 1)
        {
            UnlockTTFORNEXTTWO.enabled = false;
        }
        else
        {
            UnlockTTFORNEXTTWO.enabled = true;
        }


        // Two 280x80 native banners appear at the top-left and top-right. Their names, "smallenvi"
        // and "smallenvi1", are what onBackTruck and the environment handlers pass to
        // removeNativeBanner.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80),
       admob.AdPosition.TOP_LEFT, 0, "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "smallenvi");

            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80),
          admob.AdPosition.TOP_RIGHT, 0, "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "smallenvi1");
        }
    }
    /// <summary>
    /// Returns to truck selection from level or race selection and removes both mode-screen banners
    /// by the names they were shown under.
    /// </summary>
    public void onBackTruck()
    {
        admob.Admob.Instance().removeNativeBanner("smallenvi");
        admob.Admob.Instance().removeNativeBanner("smallenvi1");
        LevelSlectionPanel.SetActive(false);
        TruckSelectionPanel.SetActive(true);
        LevelSelectionRace.SetActive(false);
        TruckSelectionPanel.SetActive(true);
    }

    public void onLevelSelection()
    {
        StartCoroutine(PlayClick());
        LevelSlectionPanel.SetActive(true);
    }
    public void LeftRight(bool LeftOrRight)
    {


    }

    /// <summary>
    /// Each environment handler stores its code under "Environments" (forest 1, desert 2, snow 3)
    /// and starts the delayed load. It removes both banners at once, eight seconds before the scene
    /// changes.
    /// </summary>
    public void onForest()
    {
        StartCoroutine(PlayClick());
        PlayerPrefs.SetInt("Environments", 1);
        StartCoroutine(GetToGame());
        admob.Admob.Instance().removeNativeBanner("smallenvi");
        admob.Admob.Instance().removeNativeBanner("smallenvi1");
    }
    public void onSnow()
    {
        StartCoroutine(PlayClick());
        PlayerPrefs.SetInt("Environments", 3);
        StartCoroutine(GetToGame());
        admob.Admob.Instance().removeNativeBanner("smallenvi");
        admob.Admob.Instance().removeNativeBanner("smallenvi1");
    }
    public void onDesert()
    {
        StartCoroutine(PlayClick());
        PlayerPrefs.SetInt("Environments", 2);
        StartCoroutine(GetToGame());
        admob.Admob.Instance().removeNativeBanner("smallenvi");
        admob.Admob.Instance().removeNativeBanner("smallenvi1");
    }


    /// <summary>
    /// Endless mode goes through the environment choice, while TimeTrial and onRace open their own
    /// level panels instead.
    /// </summary>
    public void onEndless()
    {
        StartCoroutine(PlayClick());
        EndlessRaceTT.SetActive(false);
        EnvirnmentSelectionPanel.SetActive(true);
    }

    public void TimeTrial()
    {
        StartCoroutine(PlayClick());
        EndlessRaceTT.SetActive(false);
        LevelSlectionPanel.SetActive(true);
    }
    /// <summary>
    /// WaitForSeconds counts scaled time, so at time scale 1 the load happens eight seconds after
    /// the panel appears.
    /// </summary>
    IEnumerator GetToGame()
    {

        LoadingPanel.SetActive(true);
        yield return new WaitForSeconds(8.0F);
        Application.LoadLevel(2);
    }
    /// <summary>
    /// Turns the click-sound object on for 0.2 seconds, then off.
    /// </summary>
    IEnumerator PlayClick()
    {
        ClickSound.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        ClickSound.SetActive(false);

    }
    public void onRace()
    {
        StartCoroutine(PlayClick());
        EndlessRaceTT.SetActive(false);
        LevelSelectionRace.SetActive(true);
    }

    public void onBuyTruck2()
    {
        StartCoroutine(PlayClick());
        // Prices are 200000, 300000, 400000 and 500000 coins for trucks 2 to 5, checked against
        // "PlayerScore". A balance equal to the price passes: exactly 200000 opens the confirm
        // panel and would leave 0.
        if (PlayerPrefs.GetInt("PlayerScore") >= 200000)
        {
            BuyTruck2.SetActive(false);
            // Only the confirm panel opens here; coins are deducted in onBuyTruck2Yes.
            AskPanel.SetActive(true);
        }

        else
        {
            lowCoinsPanel2.SetActive(true);
        }

    }
    /// <summary>
    /// Re-reads the stored balance, subtracts 200000, saves it along with "Truck2Bought" = 1 and
    /// shows the new total in score. For example, 250000 becomes 50000.
    /// </summary>
    public void onBuyTruck2Yes()
    {
        StartCoroutine(PlayClick());
        currentScore = PlayerPrefs.GetInt("PlayerScore");
        currentScore = currentScore - 200000;
        PlayerPrefs.SetInt("PlayerScore", currentScore);
        PlayerPrefs.SetInt("Truck2Bought", 1);

        score.text = string.Empty + currentScore;
        AskPanel.SetActive(false);
        lockImage.SetActive(false);


    }
    /// <summary>
    /// Declining closes the confirm panel only. The buy button hidden by onBuyTruck2 stays hidden
    /// until onTruck02 runs again and finds the truck unbought.
    /// </summary>
    public void onBuyTruck2No()
    {
        StartCoroutine(PlayClick());
        AskPanel.SetActive(false);
    }
    public void onBuyTruck3()
    {
        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("PlayerScore") >= 300000)
        {
            BuyTruck3.SetActive(false);
            AskPanel3.SetActive(true);
        }

        else
        {
            lowCoinsPanel3.SetActive(true);
        }

    }
    public void onBuyTruck3Yes()
    {
        StartCoroutine(PlayClick());
        currentScore = PlayerPrefs.GetInt("PlayerScore");
        currentScore = currentScore - 300000;
        PlayerPrefs.SetInt("PlayerScore", currentScore);
        PlayerPrefs.SetInt("Truck3Bought", 1);
        score.text = string.Empty + currentScore;
        AskPanel3.SetActive(false);
        lockImage3.SetActive(false);

    }
    public void onBuyTruck3No()
    {
        StartCoroutine(PlayClick());
        AskPanel3.SetActive(false);
    }
    public void onBuyTruck4()
    {
        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("PlayerScore") >= 400000)
        {
            BuyTruck4.SetActive(false);
            AskPanel4.SetActive(true);
        }

        else
        {
            lowCoinsPanel4.SetActive(true);
        }

    }
    public void onBuyTruck4Yes()
    {
        StartCoroutine(PlayClick());
        // Same steps as onBuyTruck2Yes with a price of 400000. The total is shown before the
        // ownership flag is saved, which does not change the result.
        currentScore = PlayerPrefs.GetInt("PlayerScore");
        currentScore = currentScore - 400000;
        PlayerPrefs.SetInt("PlayerScore", currentScore);
        score.text = string.Empty + currentScore;
        PlayerPrefs.SetInt("Truck4Bought", 1);
        AskPanel4.SetActive(false);
        lockImage4.SetActive(false);
    }
    public void onBuyTruck4No()
    {
        StartCoroutine(PlayClick());
        AskPanel4.SetActive(false);
    }
    public void onBuyTruck5()
    {
        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("PlayerScore") >= 500000)
        {
            BuyTruck5.SetActive(false);
            AskPanel5.SetActive(true);
        }
        else
        {
            // A balance even one coin short of 500000, such as 499999, opens the low-coin panel.
            lowCoinsPanel5.SetActive(true);
        }

    }
    public void onBuyTruck5Yes()
    {
        StartCoroutine(PlayClick());
        currentScore = PlayerPrefs.GetInt("PlayerScore");
        currentScore = currentScore - 500000;
        PlayerPrefs.SetInt("PlayerScore", currentScore);
        score.text = string.Empty + currentScore;
        PlayerPrefs.SetInt("Truck5Bought", 1);
        AskPanel5.SetActive(false);
        lockImage5.SetActive(false);
    }
    public void onBuyTruck5No()
    {
        StartCoroutine(PlayClick());
        AskPanel5.SetActive(false);
    }

    public void onShop()
    {
        shop.SetActive(true);
    }
    public void closelowCoinPanel2()
    {
        StartCoroutine(PlayClick());
        lowCoinsPanel2.SetActive(false);
    }
    public void closelowCoinPanel3()
    {
        StartCoroutine(PlayClick());
        lowCoinsPanel3.SetActive(false);
    }
    public void ClosemainShop()
    {
        shop.SetActive(false);
    }
    public void closelowCoinPanel4()
    {
        StartCoroutine(PlayClick());
        lowCoinsPanel4.SetActive(false);
    }
    public void closelowCoinPanel5()
    {
        StartCoroutine(PlayClick());
        lowCoinsPanel5.SetActive(false);
    }
    /// <summary>
    /// Hides truck selection and shows the main panel; getcoins stays as OnPlay left it.
    /// </summary>
    public void getBacktomainMenu()
    {
        TruckSelectionPanel.SetActive(false);
        MainPanel.SetActive(true);
    }
    /// <summary>
    /// Hides all four low-coin panels before opening the coin-amount panel, so only that dialog
    /// remains.
    /// </summary>
    public void onPurchaseCoins()
    {
        lowCoinsPanel5.SetActive(false);
        lowCoinsPanel4.SetActive(false);
        lowCoinsPanel3.SetActive(false);
        lowCoinsPanel2.SetActive(false);
        HowMuchCoins.SetActive(true);
    }
    public void onClosePurchaseCoins()
    {
        HowMuchCoins.SetActive(false);
    }
    /// <summary>
    /// The gift adds 100000 once; after "FirstTime" is set to 1, later calls change nothing. For
    /// example, a balance of 0 becomes 100000 and both score texts show it.
    /// </summary>
    public void getCoin()
    {

        if (PlayerPrefs.GetInt("FirstTime") != 1)
        {
            currentScore = PlayerPrefs.GetInt("PlayerScore");
            currentScore = currentScore + 100000;
            PlayerPrefs.SetInt("PlayerScore", currentScore);
            score.text = string.Empty + currentScore;
            ScoreMain.text = string.Empty + currentScore;
            PlayerPrefs.SetInt("FirstTime", 1);

        }
    }

    /// <summary>
    /// Opens the game's store listing with Application.OpenURL.
    /// </summary>
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.truckracing&hl=en");

    }
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
    }
}
