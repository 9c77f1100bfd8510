/// <summary>
/// Process-wide static flags; tests set them before a component wakes, then reset them.
/// </summary>
public class GlobalVariables {

    public static bool fullGameOwned;
    public static bool removeAdsOwned;
}
