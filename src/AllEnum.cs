/// <summary>
/// Enumerations shared by game-flow and ads code: game states, ad networks, ad types, banner
/// positions and network roles.
/// </summary>
public enum eGameStates
{
    NONE,

    MAINMENU,
    GAMEPLAY,
    GAMEOVER
}

public enum eAdsNetwork
{
    NONE = 0,

    ADMOB = 1,
    CHARTBOOST = 2
}

public enum eAdsType
{
    BANNER = 0,
    INTERSTITIAL = 1,
    VIDEO = 2
}

public enum eBannerAdPosition
{
    TOP = 0,
    BOTTOM = 1
}


public enum eAdsNetworkType
{
    MONETIZATION = 0,
    CROSSPROMO = 1
}
