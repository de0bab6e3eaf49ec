/*
 * Keeps one banner-ad controller alive across scenes and drives the ADGUnitySDK banner through it.
 * Awake claims the singleton and initializes the SDK, and Start then applies the inspector
 * defaults. ShowAdBanner, SetBannerPos and the ADGReceiveAd callback all read and write
 * BannerInitFlg, which records whether the banner was last shown, so show and hide calls reach the
 * SDK only when that state changes.
 */
using UnityEngine;

public class AdManager : MonoBehaviour
{
    public enum ActivityType
    {
        MAIN,
        ADG,
    };

    /// <summary>
    /// The numeric values of Pos_X and Pos_Y index the name arrays in SetBannerPos, so the members
    /// must stay in the same order as those arrays.
    /// </summary>
    public enum Pos_X
    {
        REFT = 0,
        CENTER,
        RIGHT,
    }

    public enum Pos_Y
    {
        TOP = 0,
        BOTTOM,
    }

	private const int	ICON_HEIGHT = 50;

	//バナーのサイズ
	private const int	BANNER_SIZE_X = 320;
	private const int	BANNER_SIZE_Y = 50;

    public GameObject FelloObject;
    public bool START_FELLO_STATE;
    public bool ChangeBannerFlg = false;

    private static AdManager instance_ = null;

    public static AdManager instance {
		get { return instance_;}
	}

	//バナー情報
	public bool TestFlg = true;

	[System.Serializable]
	public class AdIconSetting
	{
		public int AD_ICON_CNT;
		public int AD_ICON_ANDROID_PUBLISH_ID;
		public int AD_ICON_ANDROID_MEDIA_ID;
		public int AD_ICON_ANDROID_SPOT_ID;
		public int AD_ICON_IOS_PUBLISH_ID;
		public int AD_ICON_IOS_MEDIA_ID;
		public int AD_ICON_IOS_SPOT_ID;
		public AdManager.Pos_Y       AD_ICON_POS_Y;
		
	}
    public AdIconSetting m_IconSetting;

	[System.Serializable]
	public class AdBannerSetting
	{
        public Pos_X       DEFFALT_AD_BANNER_X;
        public Pos_Y       DEFFALT_AD_BANNER_Y;
        public bool         START_BANNER_VIEWFLG;
		
	}
	public AdBannerSetting m_BannerSetting;
	/// <summary>
	/// True while the banner is treated as shown; Awake sets it to true right after initializing
	/// the SDK.
	/// </summary>
	private bool BannerInitFlg = false;

	#region Unity Lifecycle events

	void Awake()
    {
		if(null == instance)
        {
			instance_ = this;
			DontDestroyOnLoad(gameObject);
            //Android
			ADGUnitySDK.initADG();
            BannerInitFlg = true;

		} else { 
			// Any later AdManager is destroyed, so the first one stays the sole instance.
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Applies the inspector defaults once: position, then visibility (positioning shows the
	/// banner, so a start-hidden setting hides it again), then the promo object.
	/// </summary>
	void Start ()
    {
		SetBannerPos(m_BannerSetting.DEFFALT_AD_BANNER_X, m_BannerSetting.DEFFALT_AD_BANNER_Y);
		ShowAdBanner(m_BannerSetting.START_BANNER_VIEWFLG);
        SetFelloState(this.START_FELLO_STATE);   
	}

	void Update ()
    {
	}

	#endregion

    public void ShowAdBanner(bool _flg)
    {
        if (_flg)
        {
            Debug.Log("TRUE_VIEW");
            // Only a change of state calls the SDK; repeated calls with the same value only log.
            if (!BannerInitFlg)
            {
                BannerInitFlg = true;
                ADGUnitySDK.showADG();
                ADGUnitySDK.resumeADG();
            }
            
        }
        else
        {
            Debug.Log("F_VIEW");
            if (BannerInitFlg)
            {
                BannerInitFlg = false;
                ADGUnitySDK.pauseADG();
                ADGUnitySDK.hideADG();
            }
        }
    }

    public void SetBannerPos(Pos_X _posx, Pos_Y _posy)
    {
        if (!BannerInitFlg)
        {
            BannerInitFlg = true;
            ADGUnitySDK.showADG();
            ADGUnitySDK.resumeADG();
        }
        string[] _posx_name = 
        { "REFT","CENTER","RIGHT" };
        string[] _posy_name =
        { "TOP","BOTTOM" };
        // Example: (RIGHT, BOTTOM) casts to 2 and 1 and sends "RIGHT" and "BOTTOM"; a value
        // outside the arrays throws IndexOutOfRangeException.
        ADGUnitySDK.changeLocationADG(_posx_name[(int)_posx], _posy_name[(int)_posy]);

        Debug.Log("ScreenW_" + Screen.width + "  ScreenH_" + Screen.height);
        Debug.Log("ScreenRW_" + Screen.currentResolution.width + "  ScreenRH_" + Screen.currentResolution.height);

        ShowAdBanner(true);


    }

    public void SetFelloState(bool _flg)
    {
        // FelloObject must be set before Start runs, since a null reference throws here.
        FelloObject.SetActive(_flg);
    }

    void ADGReceiveAd(string msg)
    {
        // When an ad arrives while the banner is meant to be hidden, the banner is paused and
        // hidden again so it stays out of view.
        if(!BannerInitFlg)
        {
            Debug.Log("AAAAA");
            ADGUnitySDK.pauseADG();
            ADGUnitySDK.hideADG();
        }
    }
}
