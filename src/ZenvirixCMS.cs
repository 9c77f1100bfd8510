/// <summary>
/// One process-wide static flag, false until something assigns it.
/// </summary>
public class ZenvirixCMS {

    public static bool bannerVisible;
}
