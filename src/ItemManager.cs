/*
 * Drives one row of a shop list. Start fills the row's texts, icon, cost and buttons from its
 * public fields and from the ListitemManager on the object named List, and decides whether the
 * Block lock cover stays shown. The buy button is wired only at level 0 and runs OnClick. OnClick
 * takes coins or diamonds, raises the item's stored level string in the ListitemManager array
 * chosen by TYPE, updates scene objects and asks Playermanager to refresh; "Dollar" rows hand off
 * to Shopiap instead. The upgrade button is wired only above level 0 and runs OnUpdateClick, then
 * onAnim and processUpgrade, which charge the player, raise the stored level and reprice the row
 * through updateTempLevel and setCost. Balances and flags live in static Playermanager fields that
 * every row shares.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;



/// <summary>
/// One instance per shop row. Start reads the public fields once to build the row, so values
/// changed later reach the screen only through setCost or updateTempLevel.
/// </summary>
public class ItemManager : MonoBehaviour
{

    /// <summary>
    /// 1-based position of the row within its category: every ListitemManager array is read at id -
    /// 1, and even ids hide the row's ImageBG. Example: id 3 reads index 2 and keeps ImageBG shown.
    /// </summary>
    public int id;

    public string nameItem;
    public string descItem;
    /// <summary>
    /// Kept as text and parsed with int.Parse wherever it is used, so it must hold a whole number
    /// or Start, OnClick and the upgrade path throw.
    /// </summary>
    public string priceItem;
    /// <summary>
    /// Also text; 0 means not owned yet, which decides in Start whether Buy or Upgrade is wired,
    /// and the value is shown in the "id" label.
    /// </summary>
    public string levelItem;

    /// <summary>
    /// Category switch read across the class: "building", "people", "premium" and "daimond" each
    /// pick a different ListitemManager array and lock rule.
    /// </summary>
    public string TYPE;
    /// <summary>
    /// Currency selector: "C" charges currentCoin, "D" charges currentDiamond, and "Dollar" goes
    /// through Shopiap in OnClick and shows a currency-formatted price.
    /// </summary>
    public string TYPEpurchase = "C";
    public string iconname;

    /// <summary>
    /// Price at level 0; updateTempLevel falls back to it when the level is not above zero and
    /// otherwise passes it to FromulaManager.upgradePrice.
    /// </summary>
    public int tempStartPrice;

    /// <summary>
    /// Second argument to FromulaManager.upgradePrice, used together with tempStartPrice.
    /// </summary>
    public int tempPercent;

    /// <summary>
    /// Found by name in Start; purchase sounds play through it, so the scene needs an object named
    /// buttonClick with an AudioSource.
    /// </summary>
    AudioSource audiosrc;

    /// <summary>
    /// Built when the component is created; setIcon and setCost pull sprites from it by path.
    /// </summary>
    SpriteCollection spritesIcon = new SpriteCollection("Minipolis Building R2");

    /// <summary>
    /// The object named List, which holds the ListitemManager arrays (levels, requirements, status)
    /// and the Shopiap component used for money purchases.
    /// </summary>
    GameObject listPrice;


    /// <summary>
    /// Set in Start from the ButtonUpgrade child; onAnim and animDone scale it.
    /// </summary>
    GameObject buttonUpgrade;

    /// <summary>
    /// The "id" level label and its BgLevel background, cached in Start for onAnimLv and
    /// updateTempLevel; both stay null if those children are missing.
    /// </summary>
    GameObject iconLev, bgIconLev;

    // Use this for initialization
    void Start()
    {
        // GameObject.Find returns null for a name it cannot find, so this line throws if no active
        // buttonClick object exists.
        audiosrc = GameObject.Find("buttonClick").gameObject.GetComponent<AudioSource>();
        listPrice = GameObject.Find("List");

        // Every direct child passes through every name test below; each block acts only on the
        // child whose name it matches.
        foreach (Transform child in transform)
        {

            if (child.name == "id")
            {
                iconLev = child.gameObject;
                int currentLev = this.id;
                // Shows the level first; "daimond" rows and Dollar rows then replace it with "$".
                iconLev.GetComponent<Text>().text = this.levelItem.ToString();
                if (this.TYPE == "daimond" || this.TYPEpurchase == "Dollar")
                {
                    iconLev.GetComponent<Text>().text = "$";
                }
                Debug.Log(child.name + " , " + this.id);
            }

            if (child.name == "BgLevel")
            {
                bgIconLev = child.gameObject;
            }

            if (child.name == "ImageBG")
            {
                child.gameObject.SetActive(true);
                // Alternating background: id 1 keeps ImageBG, id 2 hides it, id 3 keeps it, and so
                // on.
                if (id % 2 == 0)
                {
                    child.gameObject.SetActive(false);
                }
            }

            if (child.name == "TextName")
            {
                child.GetComponent<Text>().text = nameItem;
            }

            if (child.name == "TextDesc")
            {
                child.GetComponent<Text>().text = descItem;
            }

            // Picks which of the two icon slots gets the sprite. People rows use itemImageIcon,
            // premium ids 1 and 3 use itemImageIcon, and all others use itemImageIcon2; the unused
            // slot is hidden.
            if (TYPE == "people")
            {
                if (child.name == "itemImageIcon")
                {
                    setIcon(child.GetComponent<Image>(), iconname);
                }
                if (child.name == "itemImageIcon2")
                {
                    child.gameObject.SetActive(false);
                }
            }
            else if (TYPE == "premium")
            {
                if (id == 1 || id == 3)
                {
                    if (child.name == "itemImageIcon")
                    {
                        setIcon(child.GetComponent<Image>(), iconname);
                    }
                    if (child.name == "itemImageIcon2")
                    {
                        child.gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (child.name == "itemImageIcon")
                    {
                        child.gameObject.SetActive(false);
                    }
                    if (child.name == "itemImageIcon2")
                    {
                        setIcon(child.GetComponent<Image>(), iconname);
                    }
                }

            }
            else
            {
                if (child.name == "itemImageIcon")
                {
                    child.gameObject.SetActive(false);
                }
                if (child.name == "itemImageIcon2")
                {
                    setIcon(child.GetComponent<Image>(), iconname);
                }
            }
            // Sits inside the loop, so the cost texts are rewritten once per child with the same
            // price; the result after the last pass is what shows.
            setCost(int.Parse(priceItem));


            // Buy is wired only at level 0 and Upgrade only above it, so a row carries at most one
            // live purchase handler.
            if (child.name == "ButtonBuy")
            {

                if (int.Parse(levelItem) == 0)
                {
                    child.GetComponent<Button>().onClick.AddListener(() => { OnClick(); });
                }
                else
                {
                    child.gameObject.SetActive(false);
                }
            }

            if (child.name == "ButtonUpgrade")
            {
                buttonUpgrade = child.gameObject;
                if (int.Parse(levelItem) == 0)
                {
                    buttonUpgrade.SetActive(false);
                }
                else
                {
                    buttonUpgrade.GetComponent<Button>().onClick.AddListener(() => { OnUpdateClick(); });
                }
            }

            // Block is a lock cover: hiding it unlocks the row, while keeping it shown puts the
            // reason text from ListitemManager on it.
            if (child.name == "Block")
            {

                if (this.TYPE == "building")
                {

                    Debug.Log("land : " + int.Parse(Playermanager.LandPermit));

                    // Unlocks when the player's LandPermit is at least the requirement at id - 1.
                    // Example: LandPermit "2" against itemRequire "3" keeps the cover and shows
                    // itemRequireDesc at the same index.
                    if (int.Parse(Playermanager.LandPermit) >= int.Parse(listPrice.GetComponent<ListitemManager>().itemRequire[id - 1]))
                    {
                        child.gameObject.SetActive(false);
                    }
                    else
                    {
                        child.GetComponentInChildren<Text>().text = listPrice.GetComponent<ListitemManager>().itemRequireDesc[id - 1];
                    }
                }
                else if (this.TYPE == "people")
                {
                    Debug.Log("land : " + int.Parse(Playermanager.LandPermit));

                    if (int.Parse(Playermanager.LandPermit) >= int.Parse(listPrice.GetComponent<ListitemManager>().peopleRequire[id - 1]))
                    {
                        child.gameObject.SetActive(false);
                    }
                    else
                    {
                        child.GetComponentInChildren<Text>().text = listPrice.GetComponent<ListitemManager>().peopleRequireDesc[id - 1];
                    }
                }
                else if(this.TYPE == "premium")
                {

                    // Premium locks are tested in this order: id 1 needs at least 25 peoples; a
                    // Monas or Landmark row is blocked once monasLvl is above 0; id 3 is blocked
                    // while efekPRJ is true; any other premium row is unlocked.
                    if(id == 1)
                    {
                        if (Playermanager.peoples >= 25)
                        {
                            child.gameObject.SetActive(false);
                        }
                        else
                        {
                            child.GetComponentInChildren<Text>().text = listPrice.GetComponent<ListitemManager>().premiumlistReq[id - 1];
                        }
                    } else if (nameItem == "Monas" || nameItem == "Landmark")
                    {
                        if (int.Parse(Playermanager.monasLvl) > 0)
                        {
                            child.gameObject.SetActive(true);
                            child.GetComponentInChildren<Text>().text = "Not Avabile";

                        }
                        else
                        {
                            child.gameObject.SetActive(false);
                        }
                    } else if (id == 3)
                    {
                        if (Playermanager.efekPRJ == true)
                        {
                            child.gameObject.SetActive(true);
                            child.GetComponentInChildren<Text>().text = listPrice.GetComponent<ListitemManager>().premiumlistReq[id - 1];
                        } else if (Playermanager.efekPRJ == false)
                        {
                            child.gameObject.SetActive(false);
                        }


                    }
                    else
                    {
                        child.gameObject.SetActive(false);
                    }

                }else if (this.TYPE == "daimond")
                {
                    
                    // daimond rows are never locked.
                    child.gameObject.SetActive(false);
                }
            }

        }
    }

    /// <summary>
    /// Looks up a sprite under the Building/ path of spritesIcon by the given name.
    /// </summary>
    void setIcon(Image TargetIcon, string nameSprite)
    {
        TargetIcon.sprite = spritesIcon.GetSingleSprite("Building/" + nameSprite);
    }

    /// <summary>
    /// Returns the upgrade button to normal size over one second after the quick grow in onAnim.
    /// </summary>
    public void animDone()
    {
        iTween.ScaleTo(buttonUpgrade, iTween.Hash("x", 1f, "y", 1f, "easeType", "easeOutElastic", "oncompletetarget", this.gameObject, "time", 1f));
    }


    /// <summary>
    /// Grows the upgrade button to 1.1 in 0.1 s and chains animDone on completion; processUpgrade
    /// runs right away, not after the tween ends.
    /// </summary>
    void onAnim()
    {
        iTween.ScaleTo(buttonUpgrade, iTween.Hash("x", 1.1f, "y", 1.1f, "easeType", "easeOutElastic", "time", .1f, "oncomplete", "animDone", "oncompletetarget", this.gameObject));
        processUpgrade();
    }




    /// <summary>
    /// Reprices and refreshes the row for a new level. Levels above 0 get
    /// FromulaManager.upgradePrice(Levels, tempPercent, tempStartPrice) and the level-label bounce;
    /// 0 or less resets the price to tempStartPrice. Either way the level label ends up showing
    /// Levels.
    /// </summary>
    void updateTempLevel(int Levels)
    {
        if (Levels > 0)
        {
            int newTempPrice = FromulaManager.upgradePrice(Levels, tempPercent, tempStartPrice);

            priceItem = newTempPrice.ToString();
            onAnimLv(Levels);
        }
        else
        {
            priceItem = tempStartPrice.ToString();
        }

        // priceItem is what the next OnUpdateClick and processUpgrade check against the balance,
        // so this sets the cost of the next upgrade.
        setCost(int.Parse(priceItem));

        // Finds the "id" child but writes through the cached iconLev, so Start must have run
        // first.
        foreach (Transform child in transform)
        {
            if (child.name == "id")
            {
                iconLev.GetComponent<Text>().text = Levels.ToString();
            }
        }


    }

    /// <summary>
    /// Writes the price into TextCost and the currency image into ImageArrow under both ButtonBuy
    /// and ButtonUpgrade. Iterating a Transform includes inactive children, so the hidden button is
    /// updated too.
    /// </summary>
    void setCost(int price)
    {
        foreach (Transform childButton in transform)
        {

            if (childButton.name == "ButtonUpgrade" || childButton.name == "ButtonBuy")
            {
                foreach (Transform child in childButton.transform)
                {
                    if (child.name == "TextCost")
                    {
                        if (this.nameItem == "Land Permit")
                        {

                            // Land Permit keeps its own level in userOtherStatus; at 4 the cost
                            // shows "-", matching the cap that processUpgrade enforces.
                            int status = int.Parse(listPrice.GetComponent<ListitemManager>().userOtherStatus[id - 1]);
                            Debug.Log("land Permit " + status);
                            if (status == 4)
                            {
                                child.GetComponent<Text>().text = "-";
                            }
                            else
                            {
                                child.GetComponent<Text>().text = "" + Playermanager.formatTextCoinDisplay(price.ToString());
                            }

                        }
                        else
                        {
                            child.GetComponent<Text>().text = "" + Playermanager.formatTextCoinDisplay(price.ToString());
                        }

                        // Runs after the coin text is set, so a Dollar row always ends up showing
                        // the currency-formatted price.
                        if (this.TYPEpurchase == "Dollar")
                        {
                            string FormatDollars = valueToDollars(price);
                            child.GetComponent<Text>().text = FormatDollars;
                        }
                    }

                    if (child.name == "ImageArrow")
                    {
                        // C shows the coin image, D the diamond image, and Dollar hides the image;
                        // any other value leaves it unchanged.
                        if (TYPEpurchase == "C")
                        {
                            child.GetComponent<Image>().sprite = spritesIcon.GetSingleSprite("Interface/Purchase page/Coin");
                        }
                        else if (TYPEpurchase == "D")
                        {
                            child.GetComponent<Image>().sprite = spritesIcon.GetSingleSprite("Interface/Purchase page/Diamond");
                        }
                        else if (TYPEpurchase == "Dollar")
                        {
                            child.gameObject.SetActive(false);
                        }
                    }
                }
            }

        }
    }

    /// <summary>
    /// Uses the "C" currency format specifier, so the symbol and separators follow the current
    /// culture; int prices widen to float on the way in.
    /// </summary>
    public static string valueToDollars(float num)
    {
        return string.Format("{0:C}", num);
    }

    /// <summary>
    /// Charges the upgrade price in the row's currency and raises the stored level string for the
    /// row's TYPE. It then calls updateTempLevel to show the new price and
    /// Playermanager.updateUpgrade to refresh. Nothing happens when the balance is short or when
    /// TYPEpurchase is neither C nor D.
    /// </summary>
    public void processUpgrade()
    {

        Debug.Log("prosses upgrade");
        int price = int.Parse(priceItem);

        if (TYPEpurchase == "C")
        {
            // A Land Permit at 4 is at its cap: nothing is taken and nothing changes.
            if (Playermanager.currentCoin >= price && !(nameItem == "Land Permit" && listPrice.GetComponent<ListitemManager>().userOtherStatus[id - 1] == "4"))
            {
                
                // The sound plays only after the balance check passes, so a failed purchase is
                // silent.
                if (Playermanager.soundEffect_on)
                {

                    AudioClip clip = Resources.Load("Audio/sfx_purchase", typeof(AudioClip)) as AudioClip;
                    audiosrc.PlayOneShot(clip);
                }

                Playermanager.currentCoin -= price;

                if (TYPE == "building")
                {

                    // Levels are stored as strings: parse, add one, write back. Example: "2"
                    // becomes 3, is saved as "3", and updateTempLevel(3) prices level 3.
                    int tempIndex = int.Parse(listPrice.GetComponent<ListitemManager>().userBuildinglevel[id - 1]);

                    tempIndex += 1;
                    listPrice.GetComponent<ListitemManager>().userBuildinglevel[id - 1] = tempIndex.ToString();

                    updateTempLevel(tempIndex);

                }
                else if (TYPE == "people")
                {
                    int tempIndex = int.Parse(listPrice.GetComponent<ListitemManager>().userPeoplelevel[id - 1]);

                    tempIndex += 1;
                    listPrice.GetComponent<ListitemManager>().userPeoplelevel[id - 1] = tempIndex.ToString();

                    updateTempLevel(tempIndex);

                }
                else if (TYPE == "premium")
                {
                    int tempIndex = int.Parse(listPrice.GetComponent<ListitemManager>().userOtherStatus[id - 1]);

                    if (nameItem == "Land Permit")
                    {
                        // Land Permit stops at 4, and generateObstacle receives the new value,
                        // from 1 to 4.
                        if (tempIndex < 4)
                        {
                            tempIndex += 1;

                            GameObject.Find("PlayerManager").GetComponent<Playermanager>().generateObstacle(tempIndex);
                        }
                    }
                    else
                    {
                        tempIndex += 1;
                    }

                    listPrice.GetComponent<ListitemManager>().userOtherStatus[id - 1] = tempIndex.ToString();

                    updateTempLevel(tempIndex);

                }
                else if (TYPE == "daimond")
                {
                    int tempIndex = int.Parse(listPrice.GetComponent<ListitemManager>().userDaimond[id - 1]);

                    tempIndex += 1;
                    listPrice.GetComponent<ListitemManager>().userDaimond[id - 1] = tempIndex.ToString();

                    updateTempLevel(tempIndex);

                }


                // Runs for every TYPE once payment succeeds, including a TYPE that matches none of
                // the branches above.
                GameObject.Find("PlayerManager").GetComponent<Playermanager>().updateUpgrade();
            }
        }
        else if (TYPEpurchase == "D")
        {
            // The diamond path mirrors the coin path, using currentDiamond and the diamond sound.
            // Land Permit gets no special case here; its status rises by one like any premium row.
            if (Playermanager.currentDiamond >= price)
            {
                if (Playermanager.soundEffect_on)
                {
                    AudioClip clip = Resources.Load("Audio/sfx_diamond", typeof(AudioClip)) as AudioClip;
                    audiosrc.PlayOneShot(clip);
                }


                Playermanager.currentDiamond -= price;

                if (TYPE == "building")
                {

                    int tempIndex = int.Parse(listPrice.GetComponent<ListitemManager>().userBuildinglevel[id - 1]);

                    tempIndex += 1;
                    listPrice.GetComponent<ListitemManager>().userBuildinglevel[id - 1] = tempIndex.ToString();

                    updateTempLevel(tempIndex);

                }
                else if (TYPE == "people")
                {
                    int tempIndex = int.Parse(listPrice.GetComponent<ListitemManager>().userPeoplelevel[id - 1]);

                    tempIndex += 1;
                    listPrice.GetComponent<ListitemManager>().userPeoplelevel[id - 1] = tempIndex.ToString();

                    updateTempLevel(tempIndex);

                }
                else if (TYPE == "premium")
                {
                    int tempIndex = int.Parse(listPrice.GetComponent<ListitemManager>().userOtherStatus[id - 1]);

                    tempIndex += 1;

                    listPrice.GetComponent<ListitemManager>().userOtherStatus[id - 1] = tempIndex.ToString();

                    updateTempLevel(tempIndex);

                }
                else if (TYPE == "daimond")
                {
                    int tempIndex = int.Parse(listPrice.GetComponent<ListitemManager>().userDaimond[id - 1]);

                    tempIndex += 1;
                    listPrice.GetComponent<ListitemManager>().userDaimond[id - 1] = tempIndex.ToString();

                    updateTempLevel(tempIndex);

                }




                GameObject.Find("PlayerManager").GetComponent<Playermanager>().updateUpgrade();
            }
        }
    }

    /// <summary>
    /// Resets both level graphics to scale 1. It is the completion callback of both tweens in
    /// onAnimLv, so it can run twice per bounce with the same result.
    /// </summary>
    public void animDoneLv()
    {

        iTween.ScaleTo(iconLev, iTween.Hash("x", 1f, "y", 1f, "easeType", "easeOutElastic", "time", 1f));
        iTween.ScaleTo(bgIconLev, iTween.Hash("x", 1f, "y", 1f, "easeType", "easeOutElastic", "time", 1f));
    }


    /// <summary>
    /// Writes the new level into the label, then grows the label to 1.1 and its background to 1.2
    /// over 0.1 s before animDoneLv eases them back.
    /// </summary>
    void onAnimLv(int Levels)
    {

        iconLev.GetComponent<Text>().text = Levels.ToString();
        iTween.ScaleTo(iconLev, iTween.Hash("x", 1.1f, "y", 1.1f, "easeType", "easeOutElastic", "time", .1f, "oncomplete", "animDoneLv", "oncompletetarget", this.gameObject));
        iTween.ScaleTo(bgIconLev, iTween.Hash("x", 1.2f, "y", 1.2f, "easeType", "easeOutElastic", "time", .1f, "oncomplete", "animDoneLv", "oncompletetarget", this.gameObject));

    }

    /// <summary>
    /// Bound to ButtonUpgrade in Start. A Dollar row passes neither test, so its upgrade button
    /// does nothing.
    /// </summary>
    public void OnUpdateClick()
    {
        int price = int.Parse(priceItem);
        // The price is compared with the row's own currency.
        if ((TYPEpurchase == "C" && Playermanager.currentCoin >= price) || (TYPEpurchase == "D" && Playermanager.currentDiamond >= price))
        {
            onAnim();

        }

    }


    /// <summary>
    /// Calls ListGoogleplay.CompleteArchivment with googleplaygames_premium when
    /// Playermanager.googlePlayGamesLogin is true and a single purchase costs 10 or more, in coins
    /// or diamonds alike.
    /// </summary>
    void CekSpeendDaiomd(int Price)
    {
        if (Playermanager.googlePlayGamesLogin)
        {
            if (Price >= 10)
            {
                ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_premium);
            }

        }
    }

    /// <summary>
    /// Calls ListGoogleplay.CompleteArchivment with googleplaygames_loyalcitizen, only when
    /// googlePlayGamesLogin is true; OnClick calls it for every daimond-row Dollar purchase.
    /// </summary>
    void BuyDiamondArchivment()
    {

        if (Playermanager.googlePlayGamesLogin)
        {
            ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_loyalcitizen);
        }


    }

    /// <summary>
    /// Bound to ButtonBuy in Start. Charges the balance, plays the sound and raises the stored
    /// level for the row's TYPE. It also updates the matching scene objects, then asks
    /// Playermanager to refresh.
    /// </summary>
    public void OnClick()
    {
        // Throws if the scene has no object named Trace with a Text component.
        GameObject.Find("Trace").GetComponent<Text>().text = "Item # " + id.ToString() + " Clicked";


        Debug.Log("BUYING");
        int price = int.Parse(priceItem);

        if (TYPEpurchase == "C")
        {
            if (Playermanager.currentCoin >= price)
            {
                // Coins are deducted before the CekSpeendDaiomd check and the sound.
                Playermanager.currentCoin -= price;

                CekSpeendDaiomd(price);

                if (Playermanager.soundEffect_on)
                {

                    AudioClip clip = Resources.Load("Audio/sfx_purchase", typeof(AudioClip)) as AudioClip;
                    audiosrc.PlayOneShot(clip);
                }


                // load the objects sprite
                SpriteCollection AlSprites = new SpriteCollection("Minipolis Building R2");

                if (this.TYPE == "building")
                {

                    // This icon name maps to four scene objects named building{id-1}{i} instead of
                    // one. Example: id 5 sets building40 through building43 to R1 through R4.
                    if (iconname == "Rambu 1/R1")
                    {
                        string[] R1F = { "Rambu 1/R1", "Rambu 1/R2", "Rambu 1/R3", "Rambu 1/R4" };
                        for (int i = 0; i < R1F.Length; i++)
                        {
                            GameObject.Find("building" + (id - 1) + "" + i).GetComponent<SpriteRenderer>().sprite = AlSprites.GetSingleSprite("Building/" + R1F[i]);

                            GameObject.Find("building" + (id - 1) + "" + i).GetComponent<BuildingManager>().Changes();
                        }
                    }
                    else
                    {
                        // The single object building{id-1} takes the sprite and the name, then its
                        // BuildingManager's Changes is called. Example: id 2 updates building1.
                        GameObject.Find("building" + (id - 1)).GetComponent<SpriteRenderer>().sprite = AlSprites.GetSingleSprite("Building/" + this.iconname);
                        GameObject.Find("building" + (id - 1)).GetComponent<BuildingManager>()._name = this.iconname;
                        GameObject.Find("building" + (id - 1)).GetComponent<BuildingManager>().Changes();
                    }


                    int tempIndex = int.Parse(listPrice.GetComponent<ListitemManager>().userBuildinglevel[id - 1]);

                    tempIndex += 1;
                    listPrice.GetComponent<ListitemManager>().userBuildinglevel[id - 1] = tempIndex.ToString();

                    // Refreshes through onClickShopMenuBtn after the new level is stored.
                    GameObject.Find("PlayerManager").GetComponent<Playermanager>().onClickShopMenuBtn();
                }
                else if (this.TYPE == "people")
                {

                    int tempIndex = int.Parse(listPrice.GetComponent<ListitemManager>().userPeoplelevel[id - 1]);

                    tempIndex += 1;
                    listPrice.GetComponent<ListitemManager>().userPeoplelevel[id - 1] = tempIndex.ToString();

                    // People rows refresh through updateUpgrade and updateStatusItem instead of
                    // onClickShopMenuBtn.
                    GameObject.Find("PlayerManager").GetComponent<Playermanager>().updateUpgrade();
                    GameObject.Find("PlayerManager").GetComponent<Playermanager>().updateStatusItem();
                }
                else if (this.TYPE == "premium")
                {

                    int tempIndex = int.Parse(listPrice.GetComponent<ListitemManager>().userOtherStatus[id - 1]);

                    // Same cap as processUpgrade: the status rises and generateObstacle runs only
                    // while the value is below 4.
                    if (nameItem == "Land Permit")
                    {
                        if (tempIndex < 4)
                        {
                            tempIndex += 1;

                            GameObject.Find("PlayerManager").GetComponent<Playermanager>().generateObstacle(tempIndex);
                        }
                    }
                    else
                    {
                        tempIndex += 1;
                    }




                    listPrice.GetComponent<ListitemManager>().userOtherStatus[id - 1] = tempIndex.ToString();
                    GameObject.Find("PlayerManager").GetComponent<Playermanager>().onClickShopMenuBtn();
                }
                else if (this.TYPE == "daimond")
                {


                    int tempIndex = int.Parse(listPrice.GetComponent<ListitemManager>().userDaimond[id - 1]);

                    tempIndex += 1;
                    listPrice.GetComponent<ListitemManager>().userDaimond[id - 1] = tempIndex.ToString();
                    GameObject.Find("PlayerManager").GetComponent<Playermanager>().onClickShopMenuBtn();
                }


            }
        }
        else if (TYPEpurchase == "D")
        {
            Debug.Log("Daimond");
            if (Playermanager.currentDiamond >= price)
            {
                Playermanager.currentDiamond -= price;

                CekSpeendDaiomd(price);

                if (Playermanager.soundEffect_on)
                {
                    AudioClip clip = Resources.Load("Audio/sfx_diamond", typeof(AudioClip)) as AudioClip;
                    audiosrc.PlayOneShot(clip);
                }



                // load the objects sprite
                SpriteCollection AlSprites = new SpriteCollection("Minipolis Building R2");

                // A diamond buy stores the level and refreshes, but building rows change no scene
                // sprite on this path.
                if (this.TYPE == "building")
                {

                    int tempIndex = int.Parse(listPrice.GetComponent<ListitemManager>().userBuildinglevel[id - 1]);

                    tempIndex += 1;
                    listPrice.GetComponent<ListitemManager>().userBuildinglevel[id - 1] = tempIndex.ToString();

                    GameObject.Find("PlayerManager").GetComponent<Playermanager>().onClickShopMenuBtn();

                }
                else if (this.TYPE == "people")
                {

                    int tempIndex = int.Parse(listPrice.GetComponent<ListitemManager>().userPeoplelevel[id - 1]);

                    tempIndex += 1;
                    listPrice.GetComponent<ListitemManager>().userPeoplelevel[id - 1] = tempIndex.ToString();

                    GameObject.Find("PlayerManager").GetComponent<Playermanager>().updateUpgrade();
                    GameObject.Find("PlayerManager").GetComponent<Playermanager>().updateStatusItem();
                }
                else if (this.TYPE == "premium")
                {
                    // Premium rows other than Land Permit swap the sprite of
                    // buildingUpgrade{id-2}. Example: id 3 updates buildingUpgrade1.
                    if (nameItem != "Land Permit")
                    {
                        //load effected building 
                        GameObject.Find("buildingUpgrade" + (id - 2)).GetComponent<SpriteRenderer>().sprite = AlSprites.GetSingleSprite("Building/" + this.iconname);
                        GameObject.Find("buildingUpgrade" + (id - 2)).GetComponent<BuildingManager>().Changes();

                    }

                    int tempIndex = int.Parse(listPrice.GetComponent<ListitemManager>().userOtherStatus[id - 1]);

                    tempIndex += 1;

                    listPrice.GetComponent<ListitemManager>().userOtherStatus[id - 1] = tempIndex.ToString();
                    GameObject.Find("PlayerManager").GetComponent<Playermanager>().onClickShopMenuBtn();
                }
                else if (this.TYPE == "daimond")
                {
                    int tempIndex = int.Parse(listPrice.GetComponent<ListitemManager>().userDaimond[id - 1]);

                    tempIndex += 1;
                    listPrice.GetComponent<ListitemManager>().userDaimond[id - 1] = tempIndex.ToString();

                    GameObject.Find("PlayerManager").GetComponent<Playermanager>().onClickShopMenuBtn();
                }


            }
        }
        else if (TYPEpurchase == "Dollar")
        {
            // Dollar purchases take no in-game balance and store no level here; Shopiap handles
            // them. Only Monas or Landmark premium rows act.
            if (this.TYPE == "premium")
            {

                if (Playermanager.soundEffect_on)
                {
                }


                if (nameItem == "Monas" || nameItem == "Landmark")
                {

                    listPrice.GetComponent<Shopiap>().buyMonas();

                }
            }
            else if (this.TYPE == "daimond")
            {
                BuyDiamondArchivment();

                // Pack names map to Shopiap tiers 1 to 5. A name outside these five buys nothing,
                // though BuyDiamondArchivment has already run.
                if (this.nameItem == "3 Diamonds")
                {
                    listPrice.GetComponent<Shopiap>().buyDiamond(1);
                }
                else if (this.nameItem == "7 Diamonds")
                {
                    listPrice.GetComponent<Shopiap>().buyDiamond(2);
                }
                else if (this.nameItem == "18 Diamonds")
                {
                    listPrice.GetComponent<Shopiap>().buyDiamond(3);
                }
                else if (this.nameItem == "40 Diamonds")
                {
                    listPrice.GetComponent<Shopiap>().buyDiamond(4);
                }
                else if (this.nameItem == "85 Diamonds")
                {
                    listPrice.GetComponent<Shopiap>().buyDiamond(5);
                }
            }
        }
    }
}
