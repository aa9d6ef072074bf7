/*
 * Sells the game's in-app products through Unity Purchasing and turns each delivered purchase into
 * a saved unlock or a coin grant. Awake copies either the Android or the iOS product ID table into
 * the active ID fields, and Start registers those active IDs with one configuration builder. The
 * store answers through the IStoreListener callbacks below. OnInitialized keeps the controller and
 * extension provider in static fields and writes localized prices into scene labels, and every
 * click handler goes through BuyProductID. ProcessPurchase matches the delivered ID against the
 * active IDs, records ownership in PlayerPrefs or through the ControllingLvls reference, and
 * returns Complete on every path.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Firebase;
using Firebase.Analytics;

/// <summary>
/// One component builds the product catalog and is also the listener passed to
/// UnityPurchasing.Initialize, so the store's callbacks arrive on this same object and can reach
/// its scene fields such as the price labels, buttons and MM.
/// </summary>
public class INAPP : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Both store references are static, so they survive scene changes and are shared by every
    /// INAPP instance. IsInitialized treats purchasing as ready only once OnInitialized has set
    /// both of them.
    /// </summary>
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    /// <summary>
    /// Active product IDs. Their declarations give them no value, and Awake fills them from one of
    /// the platform tables below. Purchases, price lookups and the matching in ProcessPurchase all
    /// read these active fields, never the platform tables directly.
    /// </summary>
    public static string NoAdsid;

    public static string UnlockAllModes_id;

    public static string UnlockAllLevels_id;


    public static string UnlockAllCars_id;

    public static string UnlockCarsPack1_id;

    public static string UnlockCarsPack2_id;


    public static string UnlockCarsPack3_id;

    public static string UnlockCarsPack4_id;


    public static string UnlockFormulacar_id;

    public static string UnlockRedBenz_id;

    public static string UnlockYellowMuscle_id;

    public static string UnlockWhiteFerrari_id;

    public static string UnlockBlackMercides_id;

    public static string UnlockWhiteChevorlete_id;

    public static string UnlockBlackCar_id;

    public static string UnlockWhiteChevorlete2r_id;

    public static string Unlockjeep_id;

    public static string UnlockBurgervan_id;

    public static string Unlockcartoonish_id;

    public static string UnlockPickUp_id;

    public static string UnlockMiniPajero_id;

    public static string UnlockVan_id;


    /// <summary>
    /// Consumable coin packs. Five active coin-pack IDs exist, and ProcessPurchase grants a
    /// different amount for each one.
    /// </summary>
    public static string MoneyPack_1_id;

    public static string MoneyPack_2_id;

    public static string MoneyPack_3_id;

    public static string MoneyPack_4_id;

    public static string MoneyPack_5_id;


    //ios Store IDs

    public static string NoAdsid_ios = "com.examplegames.traffic.taxirun.escape.runner.removeads";

    /// <summary>
    /// iOS product IDs, copied into the active fields by Awake when the player runs on iPhone.
    /// ProcessPurchase compares delivered IDs ordinally, so each string must match the store's
    /// identifier character for character, including case.
    /// </summary>
    public static string UnlockAllModes_id_ios = "com.sampleapps.drivingschool2016.modern.simulator.allmodes";

    public static string UnlockAllLevels_id_ios = "com.sampleapps.drivingschool2016.modern.simulator.unlockalllevels";

    public static string UnlockAllCars_id_ios = "com.examplegames.traffic.taxirun.escape.runner.allcars";

    public static string MoneyPack_1_id_ios = "com.examplegames.traffic.taxirun.escape.runner.pack1";

    public static string MoneyPack_2_id_ios = "com.examplegames.traffic.taxirun.escape.runner.pack2";

    public static string MoneyPack_3_id_ios = "com.examplegames.traffic.taxirun.escape.runner.pack3";

    public static string MoneyPack_4_id_ios = "com.examplegames.traffic.taxirun.escape.runner.pack4";

    public static string MoneyPack_5_id_ios = "com.examplegames.traffic.taxirun.escape.runner.pack5";

    public static string MoneyPack_6_id_ios = "com.examplegames.traffic.taxirun.escape.runner.pack6";

    public static string UnlockCarsPack1_id_ios = "com.examplegames.traffic.taxirun.escape.runner.carspack1";

    public static string UnlockCarsPack2_id_ios = "com.examplegames.traffic.taxirun.escape.runner.carspack2";

    public static string UnlockCarsPack3_id_ios = "com.examplegames.traffic.taxirun.escape.runner.carspack3";

    public static string UnlockCarsPack4_id_ios = "com.examplegames.traffic.taxirun.escape.runner.carspack4";

    public static string UnlockFormulacar_id_ios = "com.examplegames.traffic.taxirun.escape.runner.formulacar";

    public static string UnlockRedBenz_id_ios = "com.examplegames.traffic.taxirun.escape.runner.redbenz";

    public static string UnlockYellowMuscle_id_ios = "com.examplegames.traffic.taxirun.escape.runner.yellowmuscle";

    public static string UnlockWhiteFerrari_id_ios = "com.examplegames.traffic.taxirun.escape.runner.whiteferrari";

    public static string UnlockBlackMercides_id_ios = "com.examplegames.traffic.taxirun.escape.runner.blackmercides";

    public static string UnlockWhiteChevorlete_id_ios = "com.examplegames.traffic.taxirun.escape.runner.whitechevorlete";

    public static string UnlockBlackCar_id_ios = "com.examplegames.traffic.taxirun.escape.runner.blackcar";

    public static string UnlockWhiteChevorlete2r_id_ios = "com.examplegames.traffic.taxirun.escape.runner.whitechevorlete2r";

    public static string Unlockjeep_id_ios = "com.examplegames.traffic.taxirun.escape.runner.jeep";

    public static string UnlockBurgervan_id_ios = "com.examplegames.traffic.taxirun.escape.runner.burgervan";

    public static string Unlockcartoonish_id_ios = "com.examplegames.traffic.taxirun.escape.runner.cartoonishcar";

    public static string UnlockPickUp_id_ios = "com.examplegames.traffic.taxirun.escape.runner.pickup";

    public static string UnlockMiniPajero_id_ios = "com.examplegames.traffic.taxirun.escape.runner.minipajero";

    public static string UnlockVan_id_ios = "com.examplegames.traffic.taxirun.escape.runner.van";


    //Android Store IDs

    public static string NoAdsid_Android = "com.examplegames.traffic.taxirun.escape.runner.removeads";

    /// <summary>
    /// Android product IDs. Awake uses this table both on Android devices and in the Windows
    /// editor, so purchases made in the editor run against the Android catalog.
    /// </summary>
    public static string UnlockAllModes_id_Android = "com.examplegames.drivingschool.cardriver2016.test.allmodes";

    public static string UnlockAllLevels_id_Android = "com.examplegames.drivingschool.cardriver2016.test.alllevels";

    public static string UnlockAllCars_id_Android = "com.examplegames.traffic.taxirun.escape.runner.allcars";

    public static string UnlockCarsPack1_id_Android = "com.examplegames.traffic.taxirun.escape.runner.carspack1";

    public static string UnlockCarsPack2_id_Android = "com.examplegames.traffic.taxirun.escape.runner.carspack2";

    public static string UnlockCarsPack3_id_Android = "com.examplegames.traffic.taxirun.escape.runner.carspack3";

    public static string UnlockCarsPack4_id_Android = "com.examplegames.traffic.taxirun.escape.runner.carspack4";

    public static string UnlockFormulacar_id_Android = "com.examplegames.traffic.taxirun.escape.runner.formulacar";

    public static string UnlockRedBenz_id_Android = "com.examplegames.traffic.taxirun.escape.runner.redbenz";

    public static string UnlockYellowMuscle_id_Android = "com.examplegames.traffic.taxirun.escape.runner.yellowmuscle";

    public static string UnlockWhiteFerrari_id_Android = "com.examplegames.traffic.taxirun.escape.runner.whiteferrari";

    public static string UnlockBlackMercides_id_Android = "com.examplegames.traffic.taxirun.escape.runner.blackmercides";

    public static string UnlockWhiteChevorlete_id_Android = "com.examplegames.traffic.taxirun.escape.runner.whitechevorlete";

    public static string UnlockBlackCar_id_Android = "com.examplegames.traffic.taxirun.escape.runner.blackcar";

    public static string UnlockWhiteChevorlete2r_id_Android = "com.examplegames.traffic.taxirun.escape.runner.whitechevorlete2r";

    public static string Unlockjeep_id_Android = "com.examplegames.traffic.taxirun.escape.runner.jeep";

    public static string UnlockBurgervan_id_Android = "com.examplegames.traffic.taxirun.escape.runner.burgervan";

    public static string Unlockcartoonish_id_Android = "com.examplegames.traffic.taxirun.escape.runner.cartoonishcar";

    public static string UnlockPickUp_id_Android = "com.examplegames.traffic.taxirun.escape.runner.pickup";

    public static string UnlockMiniPajero_id_Android = "com.examplegames.traffic.taxirun.escape.runner.minipajero";

    public static string UnlockVan_id_Android = "com.examplegames.traffic.taxirun.escape.runner.van";

    public static string MoneyPack_1_id_Android = "com.examplegames.traffic.taxirun.escape.runner.pack1";

    public static string MoneyPack_2_id_Android = "com.examplegames.traffic.taxirun.escape.runner.pack2";

    public static string MoneyPack_3_id_Android = "com.examplegames.traffic.taxirun.escape.runner.pack3";

    public static string MoneyPack_4_id_Android = "com.examplegames.traffic.taxirun.escape.runner.pack4";

    public static string MoneyPack_5_id_Android = "com.examplegames.traffic.taxirun.escape.runner.pack5";

    public static string MoneyPack_6_id_Android = "com.examplegames.traffic.taxirun.escape.runner.pack6";

    /// <summary>
    /// Menu buttons that Start and ProcessPurchase set from purchase state. A bought item's button
    /// stays visible but cannot be pressed, and an unbought item's button is activated. Both
    /// methods touch these fields only in the scene named NewMenu.
    /// </summary>
    public GameObject NoAdsBuyBtn, UnlockAllLevelsBtn, UnlockAllCarsBtn;

    /// <summary>
    /// Purchase panels that ProcessPurchase hides after a pack purchase. Index 0 is pack 1, index 1
    /// is pack 2, index 2 is pack 3 and index 3 is the all-cars product. The inspector array must
    /// keep that order and hold at least four slots.
    /// </summary>
    public GameObject[] CarPackagesPack;

    /// <summary>
    /// Receives the unlock calls for car packs, single cars and coin pack 1 in ProcessPurchase. It
    /// must be assigned in any scene where those products can be delivered, because those branches
    /// call it directly.
    /// </summary>
    public ControllingLvls MM;

    /// <summary>
    /// Lazily resolved singleton. The first read finds an INAPP in the loaded scene and marks its
    /// GameObject to survive scene loads. Later reads return the cached object. That marking
    /// happens only through this getter, so an instance never read through Instance is destroyed
    /// with its scene as usual.
    /// </summary>
    static INAPP _instance;
    public static INAPP Instance
    {
        get
        {
            // The search runs only while nothing is cached. A destroyed cached object also
            // compares equal to null under Unity's overloaded operator, so it triggers a new
            // search.
            if (_instance == null)
            {
                // FindObjectOfType returns null when no active INAPP exists, so the following call
                // needs one to be present on the first access.
                _instance = GameObject.FindObjectOfType<INAPP>();
                DontDestroyOnLoad(_instance.gameObject);
            }
            return _instance;
        }
    }
    /// <summary>
    /// Runs before Start, which is why the active IDs are ready when Start registers products. The
    /// branch depends on Application.platform. Android and the Windows editor take the Android
    /// table, and an iPhone player takes the iOS table. On any other platform the active fields
    /// keep whatever values they already held.
    /// </summary>
    void Awake()
    {
        
           // Android players copy every Android constant into its matching active field, one field
           // per product.
           if (Application.platform == RuntimePlatform.Android)
           {
               NoAdsid = NoAdsid_Android;

               UnlockAllModes_id = UnlockAllModes_id_Android;

               UnlockAllLevels_id = UnlockAllLevels_id_Android;

               UnlockAllCars_id = UnlockAllCars_id_Android;

               UnlockCarsPack1_id = UnlockCarsPack1_id_Android;

               UnlockCarsPack2_id = UnlockCarsPack2_id_Android;

               UnlockCarsPack3_id = UnlockCarsPack3_id_Android;

               UnlockCarsPack4_id = UnlockCarsPack4_id_Android;


               UnlockFormulacar_id = UnlockFormulacar_id_Android;

               UnlockRedBenz_id = UnlockRedBenz_id_Android;

               UnlockYellowMuscle_id = UnlockYellowMuscle_id_Android;

               UnlockWhiteFerrari_id = UnlockWhiteFerrari_id_Android;

               UnlockBlackMercides_id = UnlockBlackMercides_id_Android;

               UnlockWhiteChevorlete_id = UnlockWhiteChevorlete_id_Android;

               UnlockBlackCar_id = UnlockBlackCar_id_Android;

               UnlockWhiteChevorlete2r_id = UnlockWhiteChevorlete2r_id_Android;

               Unlockjeep_id = Unlockjeep_id_Android;

               UnlockBurgervan_id = UnlockBurgervan_id_Android;

               Unlockcartoonish_id = Unlockcartoonish_id_Android;

               UnlockPickUp_id = UnlockPickUp_id_Android;

               UnlockMiniPajero_id = UnlockMiniPajero_id_Android;

               UnlockVan_id = UnlockVan_id_Android;


               MoneyPack_1_id = MoneyPack_1_id_Android;

               MoneyPack_2_id = MoneyPack_2_id_Android;

               MoneyPack_3_id = MoneyPack_3_id_Android;

               MoneyPack_4_id = MoneyPack_4_id_Android;

               MoneyPack_5_id = MoneyPack_5_id_Android;
           }
           else if (Application.platform == RuntimePlatform.IPhonePlayer)
           {
               // iPhone players copy the iOS constants instead. From here on every purchase and
               // price lookup uses the iOS identifiers.
               NoAdsid = NoAdsid_ios;

               UnlockAllModes_id = UnlockAllModes_id_ios;

               UnlockAllLevels_id = UnlockAllLevels_id_ios;

               UnlockAllCars_id = UnlockAllCars_id_ios;

              

               UnlockCarsPack1_id = UnlockCarsPack1_id_ios;

               UnlockCarsPack2_id = UnlockCarsPack2_id_ios;

               UnlockCarsPack3_id = UnlockCarsPack3_id_ios;

               UnlockCarsPack4_id = UnlockCarsPack4_id_ios;


               UnlockFormulacar_id = UnlockFormulacar_id_ios;

               UnlockRedBenz_id = UnlockRedBenz_id_ios;

               UnlockYellowMuscle_id = UnlockYellowMuscle_id_ios;

               UnlockWhiteFerrari_id = UnlockWhiteFerrari_id_ios;

               UnlockBlackMercides_id = UnlockBlackMercides_id_ios;

               UnlockWhiteChevorlete_id = UnlockWhiteChevorlete_id_ios;

               UnlockBlackCar_id = UnlockBlackCar_id_ios;

               UnlockWhiteChevorlete2r_id = UnlockWhiteChevorlete2r_id_ios;

               Unlockjeep_id = Unlockjeep_id_ios;

               UnlockBurgervan_id = UnlockBurgervan_id_ios;

               Unlockcartoonish_id = Unlockcartoonish_id_ios;

               UnlockPickUp_id = UnlockPickUp_id_ios;

               UnlockMiniPajero_id = UnlockMiniPajero_id_ios;

               UnlockVan_id = UnlockVan_id_ios;


               MoneyPack_1_id = MoneyPack_1_id_ios;

               MoneyPack_2_id = MoneyPack_2_id_ios;

               MoneyPack_3_id = MoneyPack_3_id_ios;

               MoneyPack_4_id = MoneyPack_4_id_ios;

               MoneyPack_5_id = MoneyPack_5_id_ios;
           }
           else if (Application.platform == RuntimePlatform.WindowsEditor)
           {
               // The Windows editor reuses the Android table, so purchases started in the editor
               // carry the Android identifiers.
               NoAdsid = NoAdsid_Android;

               UnlockAllModes_id = UnlockAllModes_id_Android;

               UnlockAllLevels_id = UnlockAllLevels_id_Android;

               UnlockAllCars_id = UnlockAllCars_id_Android;

               UnlockCarsPack1_id = UnlockCarsPack1_id_Android;

               UnlockCarsPack2_id = UnlockCarsPack2_id_Android;

               UnlockCarsPack3_id = UnlockCarsPack3_id_Android;

               UnlockCarsPack4_id = UnlockCarsPack4_id_Android;

               UnlockAllCars_id = UnlockAllCars_id_Android;

               UnlockCarsPack1_id = UnlockCarsPack1_id_Android;

               UnlockCarsPack2_id = UnlockCarsPack2_id_Android;

               UnlockCarsPack3_id = UnlockCarsPack3_id_Android;

               UnlockCarsPack4_id = UnlockCarsPack4_id_Android;


               UnlockFormulacar_id = UnlockFormulacar_id_Android;

               UnlockRedBenz_id = UnlockRedBenz_id_Android;

               UnlockYellowMuscle_id = UnlockYellowMuscle_id_Android;

               UnlockWhiteFerrari_id = UnlockWhiteFerrari_id_Android;

               UnlockBlackMercides_id = UnlockBlackMercides_id_Android;

               UnlockWhiteChevorlete_id = UnlockWhiteChevorlete_id_Android;

               UnlockBlackCar_id = UnlockBlackCar_id_Android;

               UnlockWhiteChevorlete2r_id = UnlockWhiteChevorlete2r_id_Android;

               Unlockjeep_id = Unlockjeep_id_Android;

               UnlockBurgervan_id = UnlockBurgervan_id_Android;

               Unlockcartoonish_id = Unlockcartoonish_id_Android;

               UnlockPickUp_id = UnlockPickUp_id_Android;

               UnlockMiniPajero_id = UnlockMiniPajero_id_Android;

               UnlockVan_id = UnlockVan_id_Android;


               MoneyPack_1_id = MoneyPack_1_id_Android;

               MoneyPack_2_id = MoneyPack_2_id_Android;

               MoneyPack_3_id = MoneyPack_3_id_Android;

               MoneyPack_4_id = MoneyPack_4_id_Android;

               MoneyPack_5_id = MoneyPack_5_id_Android;
           }
       
    }


    /// <summary>
    /// Price and coin labels. OnInitialized fills the price labels from store metadata, and the
    /// pairing there decides which price each label shows, not the label's name. For example,
    /// Toyo86_Text gets the Formulacar price and Camry_Text gets the RedBenz price. Coins_Text
    /// shows the saved Money balance after coin packs 2 to 5 are bought.
    /// </summary>
    public Text NoAdsText, UnlockAllLevelsText, UnlockAllCarsText,MoneyPack_1_Text, MoneyPack_2_Text, MoneyPack_3_Text, MoneyPack_4_Text, MoneyPack_5_Text, MoneyPack_4Copy_Text, MoneyPack_3Copy_Text,Toyo86_Text,Camry_Text,MayBach_Text,Hatchback_Text,YellowCar_Text,SilverCar_Text,Sedan_Text,Van_Text,Compact4_Text,PickUp_3C_Text,SUV_1A_Text,Truck_1_Text,
    BlackCar_Text,BlueCar_Text,CarPack1_Text,CarPack2_Text,CamryRed_Text,CarPack3_Text,CarPackFull_Text,CarPack4_Text,Coins_Text;
    /// <summary>
    /// Starts the store connection only when no controller exists yet. Because that reference is
    /// static, a later instance in another scene skips initialization. Start then syncs the three
    /// menu buttons with the saved purchase flags, but only in the scene named NewMenu, so those
    /// button fields can stay unassigned in other scenes.
    /// </summary>
    void Start()
    {
        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
           
        }
        // A flag value of 1 marks ownership. PlayerPrefs.GetInt returns 0 for a missing key, so an
        // item never bought counts as unbought.
        if (PlayerPrefs.GetInt("NoAdsPurchase") == 1)
        {
            // Application.loadedLevelName gives the active scene's name, and the comparison is
            // exact, so renaming the scene changes which branch runs.
            if (Application.loadedLevelName == "NewMenu")
            {
                // The button is made non-interactive rather than hidden, so it keeps its place in
                // the layout while a second purchase of the non-consumable is blocked.
                NoAdsBuyBtn.GetComponent<Button>().interactable = false;
            }
        }
        else
        {
            if (Application.loadedLevelName == "NewMenu")
            {
                NoAdsBuyBtn.SetActive(true);
            }
        }
        // Reads the same AllLevelsDB key that ProcessPurchase writes when the all-levels product
        // is delivered.
        if (PlayerPrefs.GetInt("AllLevelsDB") == 1)
        {
            if (Application.loadedLevelName == "NewMenu")
            {
                UnlockAllLevelsBtn.GetComponent<Button>().interactable = false;
            }
        }
        else
        {
            if (Application.loadedLevelName == "NewMenu")
            {
                UnlockAllLevelsBtn.SetActive(true);
            }
        }
        // ProcessPurchase does not set AllCarsDB itself. It hands the all-cars purchase to
        // MM.PurchaseCarPackFull, so this key reflects whatever that method stores.
        if (PlayerPrefs.GetInt("AllCarsDB") == 1)
        {
            if (Application.loadedLevelName == "NewMenu")
            {
                UnlockAllCarsBtn.GetComponent<Button>().interactable = false;
            }
        }
        else
        {
            if (Application.loadedLevelName == "NewMenu")
            {
                UnlockAllCarsBtn.SetActive(true);
            }
        }
        
    }


    /// <summary>
    /// Registers every active ID with Unity Purchasing and starts the asynchronous store
    /// connection. The outcome arrives later in OnInitialized or OnInitializeFailed, not when this
    /// method returns. Each ID is passed as a single identifier, so it serves both as the general
    /// ID that BuyProductID looks up and as the store-specific ID that OnInitialized looks up.
    /// </summary>
    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }
        // StandardPurchasingModule picks the store backend for the platform the build runs on.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        // NonConsumable products are owned permanently, and the stores can deliver them again on
        // restore. ProcessPurchase therefore has to treat a repeated delivery as harmless, which
        // setting a flag to 1 already does.
        builder.AddProduct(NoAdsid, ProductType.NonConsumable);

        builder.AddProduct(UnlockAllModes_id, ProductType.NonConsumable);

        builder.AddProduct(UnlockAllLevels_id, ProductType.NonConsumable);

        builder.AddProduct(UnlockAllCars_id, ProductType.NonConsumable);

        builder.AddProduct(UnlockCarsPack1_id, ProductType.NonConsumable);

        builder.AddProduct(UnlockCarsPack2_id, ProductType.NonConsumable);

        builder.AddProduct(UnlockCarsPack3_id, ProductType.NonConsumable);

        builder.AddProduct(UnlockCarsPack4_id, ProductType.NonConsumable);

        builder.AddProduct(UnlockFormulacar_id, ProductType.NonConsumable);

        builder.AddProduct(UnlockRedBenz_id, ProductType.NonConsumable);

        builder.AddProduct(UnlockYellowMuscle_id, ProductType.NonConsumable);

        builder.AddProduct(UnlockWhiteFerrari_id, ProductType.NonConsumable);

        builder.AddProduct(UnlockBlackMercides_id, ProductType.NonConsumable);

        builder.AddProduct(UnlockWhiteChevorlete_id, ProductType.NonConsumable);

        builder.AddProduct(UnlockBlackCar_id, ProductType.NonConsumable);

        builder.AddProduct(UnlockWhiteChevorlete2r_id, ProductType.NonConsumable);

        builder.AddProduct(Unlockjeep_id, ProductType.NonConsumable);

        builder.AddProduct(UnlockBurgervan_id, ProductType.NonConsumable);

        builder.AddProduct(Unlockcartoonish_id, ProductType.NonConsumable);

        builder.AddProduct(UnlockPickUp_id, ProductType.NonConsumable);

        builder.AddProduct(UnlockMiniPajero_id, ProductType.NonConsumable);

        builder.AddProduct(UnlockVan_id, ProductType.NonConsumable);


        // Consumable products can be bought again and again, and each delivery reaches
        // ProcessPurchase, where the balance grows once per purchase.
        builder.AddProduct(MoneyPack_1_id, ProductType.Consumable);

        builder.AddProduct(MoneyPack_2_id, ProductType.Consumable);
        
        builder.AddProduct(MoneyPack_3_id, ProductType.Consumable);
        
        builder.AddProduct(MoneyPack_4_id, ProductType.Consumable);

        builder.AddProduct(MoneyPack_5_id, ProductType.Consumable);
        
        // Passes this component as the listener, so the IStoreListener methods below receive the
        // outcome. IsInitialized becomes true only after OnInitialized stores both references.
        UnityPurchasing.Initialize(this, builder);
    }

    
    /// <summary>
    /// OnInitialized assigns both references together, so once it has run both are set, and until
    /// then both are null.
    /// </summary>
    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }


    public void BuyNoAdsProduct_Click()
    {
        // Buy the product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(NoAdsid);
    }

    /// <summary>
    /// Click handlers like this one are meant to be wired to UI buttons. Each passes one active ID
    /// to BuyProductID and does nothing else, so it only works after Awake has set the IDs and the
    /// store has finished initializing.
    /// </summary>
    public void BuyAllModes_Product_Click()
    {
        BuyProductID(UnlockAllModes_id);
    }

    public void BuyAllLevels_Product_Click()
    {
        BuyProductID(UnlockAllLevels_id);
    }

    public void BuyAllCars_Product_Click()
    {
        BuyProductID(UnlockAllCars_id);
    }

    /// <summary>
    /// Car pack handlers. On success, ProcessPurchase calls the matching ControllingLvls method and
    /// hides the pack's panel.
    /// </summary>
    public void UnlockCarsPack1_id_Product_Click()
    {
        BuyProductID(UnlockCarsPack1_id);
    }

    public void UnlockCarsPack2_id_Product_Click()
    {
        BuyProductID(UnlockCarsPack2_id);
    }

    public void UnlockCarsPack3_id_Product_Click()
    {
        BuyProductID(UnlockCarsPack3_id);
    }

    public void UnlockCarsPack4_id_Product_Click()
    {
        BuyProductID(UnlockCarsPack4_id);

    }

    /// <summary>
    /// Single-car handlers. The unlock itself is applied in ProcessPurchase by the matching
    /// ControllingLvls method, not here.
    /// </summary>
    public void UnlockFormulacar_id_Product_Click()
    {
        BuyProductID(UnlockFormulacar_id);
    }

    public void UnlockRedBenz_id_Product_Click()
    {
        BuyProductID(UnlockRedBenz_id);
    }

    public void UnlockYellowMuscle_id_Product_Click()
    {
        BuyProductID(UnlockYellowMuscle_id);
    }

    public void UnlockWhiteFerrari_id_Product_Click()
    {
        BuyProductID(UnlockWhiteFerrari_id);
    }

    public void UnlockBlackMercides_id_Product_Click()
    {
        BuyProductID(UnlockBlackMercides_id);
    }

    public void UnlockWhiteChevorlete_id_Product_Click()
    {
        BuyProductID(UnlockWhiteChevorlete_id);
    }

    public void UnlockBlackCar_id_Product_Click()
    {
        BuyProductID(UnlockBlackCar_id);
    }

    public void UnlockWhiteChevorlete2r_id_Product_Click()
    {
        BuyProductID(UnlockWhiteChevorlete2r_id);
    }

    public void Unlockjeep_id_Product_Click()
    {
        BuyProductID(Unlockjeep_id);
    }

    public void UnlockBurgervan_id_Product_Click()
    {
        BuyProductID(UnlockBurgervan_id);
    }

    public void Unlockcartoonish_id_Product_Click()
    {
        BuyProductID(Unlockcartoonish_id);
    }

    public void UnlockPickUp_id_Product_Click()
    {
        BuyProductID(UnlockPickUp_id);
    }

    public void UnlockMiniPajero_id_Product_Click()
    {
        BuyProductID(UnlockMiniPajero_id);
    }

    public void UnlockVan_id_Product_Click()
    {
        BuyProductID(UnlockVan_id);
    }

    /// <summary>
    /// Coin pack handlers. The coin amount is decided in ProcessPurchase when the store delivers
    /// the purchase, not at click time.
    /// </summary>
    public void BuyMoneyPack_1_Product_Click()
    {
        BuyProductID(MoneyPack_1_id);
    }

    public void BuyMoneyPack_2_Product_Click()
    {
        BuyProductID(MoneyPack_2_id);
    }

    public void BuyMoneyPack_3_Product_Click()
    {
        BuyProductID(MoneyPack_3_id);
    }

    public void BuyMoneyPack_4_Product_Click()
    {
        BuyProductID(MoneyPack_4_id);
    }

    public void BuyMoneyPack_5_Product_Click()
    {
        BuyProductID(MoneyPack_5_id);
    }

    /// <summary>
    /// Common purchase path for every click handler. Nothing is bought synchronously. On success it
    /// only asks the store to start a purchase, and the result comes back through ProcessPurchase
    /// or OnPurchaseFailed. A call made before initialization, or one for an ID the store did not
    /// return or cannot sell right now, is logged and dropped without a retry.
    /// </summary>
    private void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing 
            // system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                // asynchronously.
                m_StoreController.InitiatePurchase(product);
            }
            // Otherwise ...
            else
            {
                // ... report the product look-up failure situation  
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        // Otherwise ...
        else
        {
            // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
            // retrying initiailization.
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }

    // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
    // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            Debug.Log("RestorePurchases started ...");

            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) =>
            {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });

            
        }
        else if(Application.platform == RuntimePlatform.WindowsEditor)
        {
           // In the Windows editor restore makes no store call. Instead it resets each listed
           // ownership flag that holds 1 back to 0, which returns those items to the unbought
           // state. Keys not listed here, such as AllLevelsDB, AllCarsDB and AllModesDB, are left
           // unchanged.
           Debug.Log("RestorePurchases started ...");

            // Each check rewrites only keys already set to 1, so the reset never creates a key
            // that was missing.
            if (PlayerPrefs.GetInt("NoAdsPurchase") == 1)
            {
                PlayerPrefs.SetInt("NoAdsPurchase", 0);

            }
            if (PlayerPrefs.GetInt("PurchaseCarPack1") == 1)
            {
                PlayerPrefs.SetInt("PurchaseCarPack1", 0);
            }
            if (PlayerPrefs.GetInt("PurchaseCarPack2") == 1)
            {
                PlayerPrefs.SetInt("PurchaseCarPack2", 0);
            }
            if (PlayerPrefs.GetInt("PurchaseCarPack3") == 1)
            {
                PlayerPrefs.SetInt("PurchaseCarPack3", 0);
            }
            if (PlayerPrefs.GetInt("PurchaseCarPack4") == 1)
            {
                PlayerPrefs.SetInt("PurchaseCarPack4", 0);
            }
            if (PlayerPrefs.GetInt("PurchaseCarPackFull") == 1)
            {
                PlayerPrefs.SetInt("PurchaseCarPackFull", 0);
            }
            if (PlayerPrefs.GetInt("Formula_Car") == 1)
            {
                PlayerPrefs.SetInt("Formula_Car", 0);
            }
            if (PlayerPrefs.GetInt("RedBenz") == 1)
            {
                PlayerPrefs.SetInt("RedBenz", 0);
            }
            if (PlayerPrefs.GetInt("YellowMuscleCar") == 1)
            {
                PlayerPrefs.SetInt("YellowMuscleCar", 0);
            }
            if (PlayerPrefs.GetInt("WhiteFerrari") == 1)
            {
                PlayerPrefs.SetInt("WhiteFerrari", 0);
            }
            if (PlayerPrefs.GetInt("BlackMercides") == 1)
            {
                PlayerPrefs.SetInt("BlackMercides", 0);
            }
            if (PlayerPrefs.GetInt("WhiteChevorlete") == 1)
            {
                PlayerPrefs.SetInt("WhiteChevorlete", 0);
            }
            if (PlayerPrefs.GetInt("BlackCar") == 1)
            {
                PlayerPrefs.SetInt("BlackCar", 0);
            }
            if (PlayerPrefs.GetInt("WhiteChevorlete2") == 1)
            {
                PlayerPrefs.SetInt("WhiteChevorlete2", 0);
            }
            if (PlayerPrefs.GetInt("jeep") == 1)
            {
                PlayerPrefs.SetInt("jeep", 0);
            }
            if (PlayerPrefs.GetInt("Burgervan") == 1)
            {
                PlayerPrefs.SetInt("Burgervan", 0);
            }
            if (PlayerPrefs.GetInt("cartoonish") == 1)
            {
                PlayerPrefs.SetInt("cartoonish", 0);
            }
            if (PlayerPrefs.GetInt("PickUp") == 1)
            {
                PlayerPrefs.SetInt("PickUp", 0);
            }
            if (PlayerPrefs.GetInt("MiniPajero") == 1)
            {
                PlayerPrefs.SetInt("MiniPajero", 0);
            }
            if (PlayerPrefs.GetInt("Van") == 1)
            {
                PlayerPrefs.SetInt("Van", 0);
            }
        }
        else
        {
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }


    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;

        // Prices are read right after the references are stored. WithStoreSpecificID finds each
        // product because it was registered with one ID acting as both its general and
        // store-specific identifier. localizedPriceString is the store's price text, already
        // formatted for the player's currency.
        string priceNoAds = m_StoreController.products.WithStoreSpecificID(NoAdsid).metadata.localizedPriceString;
        // NoAdsText is filled before the scene check, so it must be assigned in every scene where
        // this component runs.
        NoAdsText.text = priceNoAds.ToString();

        // In the scene named MainMenu every coin pack, every single car and three car packs get
        // labels. Any other scene fills only car packs 1 and 3, coin packs 4 and 5 and the
        // YellowMuscle price. Every label a branch writes must be assigned in that scene.
        if (Application.loadedLevelName == "MainMenu")
        {
            string priceMoney_Pack1 = m_StoreController.products.WithStoreSpecificID(MoneyPack_1_id).metadata.localizedPriceString;
            MoneyPack_1_Text.text = priceMoney_Pack1.ToString();

            string priceMoney_Pack2 = m_StoreController.products.WithStoreSpecificID(MoneyPack_2_id).metadata.localizedPriceString;
            MoneyPack_2_Text.text = priceMoney_Pack2.ToString();

            string priceMoney_Pack3 = m_StoreController.products.WithStoreSpecificID(MoneyPack_3_id).metadata.localizedPriceString;
            MoneyPack_3_Text.text = priceMoney_Pack3.ToString();

            string priceMoney_Pack4 = m_StoreController.products.WithStoreSpecificID(MoneyPack_4_id).metadata.localizedPriceString;
            MoneyPack_4_Text.text = priceMoney_Pack4.ToString();

            string priceMoney_Pack5 = m_StoreController.products.WithStoreSpecificID(MoneyPack_5_id).metadata.localizedPriceString;
            MoneyPack_5_Text.text = priceMoney_Pack5.ToString();


            // Single-car prices go into labels named after other cars. Changing a label means
            // changing its pairing here, since the product ID, not the label's name, picks the
            // price.
            string p1 = m_StoreController.products.WithStoreSpecificID(UnlockFormulacar_id).metadata.localizedPriceString;
            Toyo86_Text.text = p1;

            string p2 = m_StoreController.products.WithStoreSpecificID(UnlockRedBenz_id).metadata.localizedPriceString;
            Camry_Text.text = p2;

            string p3 = m_StoreController.products.WithStoreSpecificID(UnlockYellowMuscle_id).metadata.localizedPriceString;
            MayBach_Text.text = p3;


            string p4 = m_StoreController.products.WithStoreSpecificID(UnlockWhiteFerrari_id).metadata.localizedPriceString;
            Hatchback_Text.text = p4;


            string p5 = m_StoreController.products.WithStoreSpecificID(UnlockBlackMercides_id).metadata.localizedPriceString;
            YellowCar_Text.text = p5;


            string p6 = m_StoreController.products.WithStoreSpecificID(UnlockWhiteChevorlete_id).metadata.localizedPriceString;
            SilverCar_Text.text = p6;


            string p7 = m_StoreController.products.WithStoreSpecificID(UnlockBlackCar_id).metadata.localizedPriceString;
            BlackCar_Text.text = p7;


            string p8 = m_StoreController.products.WithStoreSpecificID(UnlockWhiteChevorlete2r_id).metadata.localizedPriceString;
            BlueCar_Text.text = p8;


            string p9 = m_StoreController.products.WithStoreSpecificID(Unlockjeep_id).metadata.localizedPriceString;
            Sedan_Text.text = p9;


            string p10 = m_StoreController.products.WithStoreSpecificID(UnlockBurgervan_id).metadata.localizedPriceString;
            Van_Text.text = p10;


            string p11 = m_StoreController.products.WithStoreSpecificID(Unlockcartoonish_id).metadata.localizedPriceString;
            Compact4_Text.text = p11;


            string p12 = m_StoreController.products.WithStoreSpecificID(UnlockPickUp_id).metadata.localizedPriceString;
            PickUp_3C_Text.text = p12;


            string p13 = m_StoreController.products.WithStoreSpecificID(UnlockMiniPajero_id).metadata.localizedPriceString;
            SUV_1A_Text.text = p13;


            string p14 = m_StoreController.products.WithStoreSpecificID(UnlockVan_id).metadata.localizedPriceString;
            Truck_1_Text.text = p14;



            // CarPack1, CarPack2 and CarPack3 show the three pack prices, and CarPackFull shows
            // the all-cars product.
            string p1a = m_StoreController.products.WithStoreSpecificID(UnlockCarsPack1_id).metadata.localizedPriceString;
            CarPack1_Text.text = p1a.ToString();

            string p1b = m_StoreController.products.WithStoreSpecificID(UnlockCarsPack2_id).metadata.localizedPriceString;
            CarPack2_Text.text = p1b.ToString();

            string p1c = m_StoreController.products.WithStoreSpecificID(UnlockCarsPack3_id).metadata.localizedPriceString;
            CarPack3_Text.text = p1c.ToString();

            string p1e = m_StoreController.products.WithStoreSpecificID(UnlockAllCars_id).metadata.localizedPriceString;
            CarPackFull_Text.text = p1e.ToString();
        }
        else
        {
            // Outside MainMenu only a few labels exist, and each one is filled from the same
            // product that the MainMenu branch uses for it.
            string p1a = m_StoreController.products.WithStoreSpecificID(UnlockCarsPack1_id).metadata.localizedPriceString;
            CarPack1_Text.text = p1a.ToString();

            string p1c = m_StoreController.products.WithStoreSpecificID(UnlockCarsPack3_id).metadata.localizedPriceString;
            CarPack3_Text.text = p1c.ToString();

            string priceMoney_Pack4 = m_StoreController.products.WithStoreSpecificID(MoneyPack_4_id).metadata.localizedPriceString;
            MoneyPack_4_Text.text = priceMoney_Pack4.ToString();

            string priceMoney_Pack5 = m_StoreController.products.WithStoreSpecificID(MoneyPack_5_id).metadata.localizedPriceString;
            MoneyPack_5_Text.text = priceMoney_Pack5.ToString();

            string p2 = m_StoreController.products.WithStoreSpecificID(UnlockYellowMuscle_id).metadata.localizedPriceString;
            MayBach_Text.text = p2;

        }
    }

    /// <summary>
    /// Only logs the reason. The references stay null, so IsInitialized stays false, and every
    /// later purchase or restore call logs a failure and returns without doing anything.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    /// <summary>
    /// Called by Unity Purchasing for each delivered purchase, including deliveries replayed by a
    /// restore or left over from an interrupted session. The ID is compared ordinally against the
    /// active IDs in a fixed order, and only the first match runs. Unlocks set a flag or call MM,
    /// and coin packs add to the saved Money balance. Returning Complete tells the store that the
    /// delivery is finished and should not be sent again.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A product has been purchased by this user.
        if (string.Equals(args.purchasedProduct.definition.id, NoAdsid, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            // Start reads this same key on later loads to disable the no-ads button.
            PlayerPrefs.SetInt("NoAdsPurchase", 1);
        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockAllModes_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            PlayerPrefs.SetInt("AllModesDB", 1);

        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockAllLevels_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            // When the purchase finishes while NewMenu is open, the button is disabled at once,
            // matching what Start does on later loads.
            PlayerPrefs.SetInt("AllLevelsDB", 1);

            if (Application.loadedLevelName == "NewMenu")
            {
                UnlockAllLevelsBtn.GetComponent<Button>().interactable = false;
            }

        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockAllCars_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

           // Storing car-pack ownership is left to ControllingLvls, and this branch only hides the
           // matching panel afterwards.
           MM.PurchaseCarPackFull();

            // Index 3 is the all-cars panel, following the array order described on
            // CarPackagesPack.
            CarPackagesPack[3].SetActive(false);

        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockCarsPack1_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

          MM.PurchaseCarPack1();

            // Unity's overloaded null check also treats a destroyed panel as null, so the panel is
            // hidden only when it still exists.
            if (CarPackagesPack[0] != null)
            {
                CarPackagesPack[0].SetActive(false);
            }

        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockCarsPack2_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

          MM.PurchaseCarPack2();

            CarPackagesPack[1].SetActive(false);

        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockCarsPack3_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

           MM.PurchaseCarPack3();


            if (CarPackagesPack[2] != null)
            {
                CarPackagesPack[2].SetActive(false);
            }

        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockCarsPack4_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockFormulacar_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            // Each single-car branch hands the unlock to a ControllingLvls method. How ownership
            // is saved is decided there.
            MM.FormulaCar();

        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockRedBenz_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            MM.RedBenz();

        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockYellowMuscle_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            // Called on the type rather than through MM, so this branch works without the scene
            // reference.
            ControllingLvls.YellowMuscleCar ();
        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockWhiteFerrari_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            MM.WhiteFerrari();
        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockBlackMercides_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            MM.BlackMercides();
        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockWhiteChevorlete_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            MM.WhiteChevorlete();

        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockBlackCar_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            MM.BlackCar();

        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockWhiteChevorlete2r_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            MM.WhiteChevorlete2();
        }
        else if (string.Equals(args.purchasedProduct.definition.id, Unlockjeep_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            MM.jeep();
        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockBurgervan_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            MM.Burgervan();

        }
        else if (string.Equals(args.purchasedProduct.definition.id, Unlockcartoonish_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            MM.cartoonish();

        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockPickUp_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            MM.PickUp();
        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockMiniPajero_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            MM.MiniPajero();

        }
        else if (string.Equals(args.purchasedProduct.definition.id, UnlockVan_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            MM.Van();

        }
        else if (string.Equals(args.purchasedProduct.definition.id, MoneyPack_1_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            // Coin pack 1 hands the grant to MM, while packs 2 to 5 update Money directly below.
            MM.TwentyThousands();
        }
        else if (string.Equals(args.purchasedProduct.definition.id, MoneyPack_2_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
       

            // Adds to the stored balance, and a missing Money key reads as 0. Example: a balance
            // of 10000 becomes 50000.
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 40000);

            // The label is optional in a scene. The balance is saved either way, and the label
            // shows the new total read back from PlayerPrefs.
            if (Coins_Text != null)
            {
                Coins_Text.text = PlayerPrefs.GetInt("Money").ToString();
            }
        }
        else if (string.Equals(args.purchasedProduct.definition.id, MoneyPack_3_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
      

            // Example: a balance of 50000 becomes 110000.
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 60000);

            if (Coins_Text != null)
            {
                Coins_Text.text = PlayerPrefs.GetInt("Money").ToString();
            }
        }
        else if (string.Equals(args.purchasedProduct.definition.id, MoneyPack_4_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
      

            // Example: a balance of 0 becomes 75000.
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 75000);

            if (Coins_Text != null)
            {
                Coins_Text.text = PlayerPrefs.GetInt("Money").ToString();
            }
        }
        else if (string.Equals(args.purchasedProduct.definition.id, MoneyPack_5_id, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
     

            // Example: a balance of 25000 becomes 125000.
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 100000);

            if (Coins_Text != null)
            {
                Coins_Text.text = PlayerPrefs.GetInt("Money").ToString();
            }
        }

        else
        {
            // Unknown IDs are only logged, and the method still returns Complete below, so the
            // store will not deliver them again.
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }
        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }


    /// <summary>
    /// Logs the store-specific ID and the reason and changes no flag, so the item stays unbought
    /// and its button keeps the state Start gave it.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }

}
