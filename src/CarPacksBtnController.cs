/*
 * Each frame, this shows, hides or locks one shop or car-select object based on purchase flags in
 * PlayerPrefs, and the object's GameObject name picks which rule applies. Pack offer buttons are
 * deactivated once their pack counts as owned. A car button is treated as owned when its own key,
 * its pack's key or the full-pack key is 1; some cars also accept the pack-4 key. An owned car
 * keeps its button but stops taking clicks in the "MainMenu" scene, and its object is deactivated
 * in any other scene. The flags are only read here, never written.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarPacksBtnController : MonoBehaviour {
	
	// Update is called once per frame
	void Update ()
    {     
            // Pack offer buttons come first. The names are exact, case-sensitive matches, so an
            // object whose name matches no branch is left as it is.
            if (this.gameObject.name == "CarPacks")
            {
            // The combined offer hides only when all three single packs are owned. A key that was
            // never set reads as 0, so a fresh install shows the offer. For example, pack1=1,
            // pack2=1 and pack3=0 keep it visible.
            if ((PlayerPrefs.GetInt("PurchaseCarPack1")==1)
                                  &&(PlayerPrefs.GetInt("PurchaseCarPack2") == 1)
                                  &&(PlayerPrefs.GetInt("PurchaseCarPack3") == 1))
                {
                    this.gameObject.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("PurchaseCarPackFull") == 1)
                {
                    // Owning the full pack hides the combined offer even if no single pack was
                    // bought. Once the object is inactive its Update no longer runs, so the check
                    // stops repeating.
                    this.gameObject.SetActive(false);
                }
                
            }
            else if (this.gameObject.name == "CarPacks1")
            {
                // In this chain only pack 1 and pack 3 have their own offer objects. Each one
                // hides as soon as its single-pack key reads 1.
                if (PlayerPrefs.GetInt("PurchaseCarPack1") == 1)
                {
                    this.gameObject.SetActive(false);
                }
            }
            else if (this.gameObject.name == "CarPacks3")
            {
                if (PlayerPrefs.GetInt("PurchaseCarPack3") == 1)
                {
                    this.gameObject.SetActive(false);
                }
            }
            else if (this.gameObject.name == "NoAds")
            {
            // Only a stored value of exactly 1 counts as purchased. Any other number, including
            // the 0 returned for a missing key, takes the branch that sets the object active.
            if (PlayerPrefs.GetInt("NoAdsPurchase")==1)
                    {
                        this.gameObject.SetActive(false);
                    }
                else
                    {
                        this.gameObject.SetActive(true);
                    }
            }
            else if (this.gameObject.name == "LimitedOffer")
            {
                // The limited offer is tied to pack 4. The same key also counts as ownership for
                // WhiteChevorlete2, PickUp, MiniPajero and Van further down.
                if (PlayerPrefs.GetInt("PurchaseCarPack4") == 1)
                {
                    this.gameObject.SetActive(false);
                }
                else
                {
                    this.gameObject.SetActive(true);
                }
            }
        

        // A separate if chain starts here, so it is checked even after the pack chain above ran.
        // No name appears in both chains, so at most one branch acts per frame. The pack 1 cars
        // follow.
        if (this.gameObject.name == "Formula_Car")
        {
            // Any one of the three keys at 1 is enough. For example, Formula_Car=0,
            // PurchaseCarPack1=0 and PurchaseCarPackFull=1 still count as owned.
            if ((PlayerPrefs.GetInt("PurchaseCarPack1") == 1)
                || (PlayerPrefs.GetInt("PurchaseCarPackFull") == 1)
                || (PlayerPrefs.GetInt("Formula_Car") == 1))
            {
                // In "MainMenu" the car stays visible, but GetComponent<Button>() must find a
                // Button on this object or the access throws. In any other scene the whole object
                // is deactivated instead.
                if(Application.loadedLevelName== "MainMenu")
                {
                    GetComponent<Button>().interactable = false;
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
            }
            else
            {
                // When the car is not owned, the button is made clickable in MainMenu. Because
                // this is reapplied every frame, interactable follows the stored keys whenever
                // they change.
                if (Application.loadedLevelName == "MainMenu")
                {
                    GetComponent<Button>().interactable = true;
                }
                else
                {
                    this.gameObject.SetActive(true);
                }
            }
        }
        else if (this.gameObject.name == "RedBenz")
        {
            // This uses the same three-key rule as Formula_Car, with this car's own name as its
            // key.
            if ((PlayerPrefs.GetInt("PurchaseCarPack1") == 1)
                || (PlayerPrefs.GetInt("PurchaseCarPackFull") == 1)
                || (PlayerPrefs.GetInt("RedBenz") == 1))
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    GetComponent<Button>().interactable = false;
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
            }
            else
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    GetComponent<Button>().interactable = true;
                }
                else
                {
                    this.gameObject.SetActive(true);
                }
            }
        }
        else if (this.gameObject.name == "YellowMuscleCar")
        {
            if ((PlayerPrefs.GetInt("PurchaseCarPack1") == 1)
                || (PlayerPrefs.GetInt("PurchaseCarPackFull") == 1)
                || (PlayerPrefs.GetInt("YellowMuscleCar") == 1))
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    GetComponent<Button>().interactable = false;
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
            }
            else
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    GetComponent<Button>().interactable = true;
                }
                else
                {
                    this.gameObject.SetActive(true);
                }
            }
        }
        else if (this.gameObject.name == "WhiteFerrari")
        {
            // This is the last pack 1 car. The chain ends here, and the pack 2 branches below form
            // a new chain.
            if ((PlayerPrefs.GetInt("PurchaseCarPack1") == 1)
                || (PlayerPrefs.GetInt("PurchaseCarPackFull") == 1)
                || (PlayerPrefs.GetInt("WhiteFerrari") == 1))
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    GetComponent<Button>().interactable = false;
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
            }
            else
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    GetComponent<Button>().interactable = true;
                }
                else
                {
                    this.gameObject.SetActive(true);
                }
            }
        }
        //_______________________________________________________________________________________PACK NO2 CARS
        if (this.gameObject.name == "BlackMercides")
        {
            // Pack 2 cars use PurchaseCarPack2 where pack 1 cars use PurchaseCarPack1. The
            // full-pack key still unlocks every car.
            if ((PlayerPrefs.GetInt("PurchaseCarPack2") == 1)
                || (PlayerPrefs.GetInt("PurchaseCarPackFull") == 1)
                || (PlayerPrefs.GetInt("BlackMercides") == 1))
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    GetComponent<Button>().interactable = false;
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
            }
            else
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    GetComponent<Button>().interactable = true;
                }
                else
                {
                    this.gameObject.SetActive(true);
                }
            }
        }
        else if (this.gameObject.name == "WhiteChevorlete")
        {
            if ((PlayerPrefs.GetInt("PurchaseCarPack2") == 1)
                || (PlayerPrefs.GetInt("PurchaseCarPackFull") == 1)
                || (PlayerPrefs.GetInt("WhiteChevorlete") == 1))
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    GetComponent<Button>().interactable = false;
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
            }
            else
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    GetComponent<Button>().interactable = true;
                }
                else
                {
                    this.gameObject.SetActive(true);
                }
            }
        }
        else if (this.gameObject.name == "BlackCar")
        {
            if ((PlayerPrefs.GetInt("PurchaseCarPack2") == 1)
                || (PlayerPrefs.GetInt("PurchaseCarPackFull") == 1)
                || (PlayerPrefs.GetInt("BlackCar") == 1))
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    GetComponent<Button>().interactable = false;
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
            }
            else
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    GetComponent<Button>().interactable = true;
                }
                else
                {
                    this.gameObject.SetActive(true);
                }
            }
        }
        else if (this.gameObject.name == "WhiteChevorlete2")
        {
            // WhiteChevorlete2 accepts four keys, so PurchaseCarPack4=1 alone disables its button
            // even with pack 2 and the full pack unowned.
            if ((PlayerPrefs.GetInt("PurchaseCarPack2") == 1)
                || (PlayerPrefs.GetInt("PurchaseCarPackFull") == 1)
                || (PlayerPrefs.GetInt("PurchaseCarPack4") == 1)
                || (PlayerPrefs.GetInt("WhiteChevorlete2") == 1))
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    GetComponent<Button>().interactable = false;
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
            }
            else
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    GetComponent<Button>().interactable = true;
                }
                else
                {
                    this.gameObject.SetActive(true);
                }
            }
        }
        //_______________________________________________________________________________________PACK NO3 CARS
        else if (this.gameObject.name == "jeep")
        {
            // Pack 3 cars continue the else-if chain begun by the pack 2 cars and are keyed on
            // PurchaseCarPack3.
            if ((PlayerPrefs.GetInt("PurchaseCarPack3") == 1)
                || (PlayerPrefs.GetInt("PurchaseCarPackFull") == 1)
                || (PlayerPrefs.GetInt("jeep") == 1))
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    this.GetComponent<Button>().interactable = false;
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
            }
            else
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    this.GetComponent<Button>().interactable = true;
                }
                else
                {
                    this.gameObject.SetActive(true);
                }
            }
        }
        else if (this.gameObject.name == "Burgervan")
        {
            if ((PlayerPrefs.GetInt("PurchaseCarPack3") == 1)
                || (PlayerPrefs.GetInt("PurchaseCarPackFull") == 1)
                || (PlayerPrefs.GetInt("Burgervan") == 1))
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    this.GetComponent<Button>().interactable = false;
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
            }
            else
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    this.GetComponent<Button>().interactable = true;
                }
                else
                {
                    this.gameObject.SetActive(true);
                }
            }
        }
        else if (this.gameObject.name == "cartoonish")
        {
            if ((PlayerPrefs.GetInt("PurchaseCarPack3") == 1)
                || (PlayerPrefs.GetInt("PurchaseCarPackFull") == 1)
                || (PlayerPrefs.GetInt("cartoonish") == 1))
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    this.GetComponent<Button>().interactable = false;
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
            }
            else
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    this.GetComponent<Button>().interactable = true;
                }
                else
                {
                    this.gameObject.SetActive(true);
                }
            }
        }
        else if (this.gameObject.name == "PickUp")
        {
            // Like WhiteChevorlete2, PickUp, MiniPajero and Van also count pack 4 as ownership.
            if ((PlayerPrefs.GetInt("PurchaseCarPack3") == 1)
                || (PlayerPrefs.GetInt("PurchaseCarPackFull") == 1)
                || (PlayerPrefs.GetInt("PurchaseCarPack4") == 1)
                || (PlayerPrefs.GetInt("PickUp") == 1))
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    this.GetComponent<Button>().interactable = false;
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
            }
            else
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    this.GetComponent<Button>().interactable = true;
                }
                else
                {
                    this.gameObject.SetActive(true);
                }
            }
        }
        else if (this.gameObject.name == "MiniPajero")
        {
            if ((PlayerPrefs.GetInt("PurchaseCarPack3") == 1)
                || (PlayerPrefs.GetInt("PurchaseCarPackFull") == 1)
                || (PlayerPrefs.GetInt("PurchaseCarPack4") == 1)
                || (PlayerPrefs.GetInt("MiniPajero") == 1))
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    this.GetComponent<Button>().interactable = false;
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
            }
            else
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    this.GetComponent<Button>().interactable = true;
                }
                else
                {
                    this.gameObject.SetActive(true);
                }
            }
        }
        else if (this.gameObject.name == "Van")
        {
            // Van is the final branch. An object matching none of the names in either chain is not
            // touched by this method.
            if ((PlayerPrefs.GetInt("PurchaseCarPack3") == 1)
                || (PlayerPrefs.GetInt("PurchaseCarPackFull") == 1)
                || (PlayerPrefs.GetInt("PurchaseCarPack4") == 1)
                || (PlayerPrefs.GetInt("Van") == 1))
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    this.GetComponent<Button>().interactable = false;
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
            }
            else
            {
                if (Application.loadedLevelName == "MainMenu")
                {
                    this.GetComponent<Button>().interactable = true;
                }
                else
                {
                    this.gameObject.SetActive(true);
                }
            }
        }
   
    }

}
