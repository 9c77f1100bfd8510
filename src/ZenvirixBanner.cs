/*
 * Shows a cross-promotion banner that cycles through parallel arrays of icons, app names and
 * links. Each entry stays up for timePeriodOfChange seconds, and a click opens the shown app's
 * link. The rotation is a coroutine that is started by name, so the show and hide methods can stop
 * it by name.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ZenvirixBanner : MonoBehaviour {

    private RawImage iconHolder;
    private Text appNameText;
    public Texture[] listOfIcons;
    public string[] listOfAppNames;
    public string[] listOfAppLinks;
    private int currentAppNumber;
    private string appLink;
    public float timePeriodOfChange = 15f;

    void Awake()
    {
        this.transform.name = "ZenvirixBanner";
        // These lookups go by hierarchy path. They depend on the rename above and on this child
        // layout existing, or they fail with a null reference.
        iconHolder = GameObject.Find("ZenvirixBanner/AnimationHolder/Icon").GetComponent<RawImage>();
        appNameText = GameObject.Find("ZenvirixBanner/AnimationHolder/Text").GetComponent<Text>();

        if (ZenvirixCMS.bannerVisible || GlobalVariables.removeAdsOwned)
        {
            HideZenvirixBanner();
        }
        else
        {
            StartCoroutine("RefreshBanner");
        }
    }
	
	private IEnumerator RefreshBanner()
    {
        iconHolder.texture = listOfIcons[currentAppNumber];
        appNameText.text = listOfAppNames[currentAppNumber];
        appLink = listOfAppLinks[currentAppNumber];

        // The index moves on after the entry is displayed, so currentAppNumber already points at
        // the next app. With 3 icons, the order is 0, 1, 2, 0.
        if (currentAppNumber < listOfIcons.Length - 1)
        {
            currentAppNumber += 1;
            Debug.Log("Changed " + currentAppNumber);
        }
        else
        {
            currentAppNumber = 0;
        }
        yield return new WaitForSeconds(timePeriodOfChange);
        // The coroutine restarts itself after the wait, which makes the rotation run endlessly
        // until it is stopped by name.
        StartCoroutine("RefreshBanner");
    }

    public void BannerClicked()
    {
        Debug.Log("BannerClicked " + currentAppNumber);
        string url = string.Empty;
        string[] linkParts = appLink.Split('?');
        if (linkParts.Length > 1)
        {
            url = "market://details?" + linkParts[1];
        }
        Debug.Log(url);

        if (!string.IsNullOrEmpty(url))
        {
            Application.OpenURL(url);
        }
        else
        { 
            Application.OpenURL(appLink);
        }
    }

    public void ShowZenvirixBanner()
    {
        this.transform.GetChild(0).gameObject.SetActive(true);
        // Stopping first prevents repeated Show calls from stacking several rotations.
        StopCoroutine("RefreshBanner");
        StartCoroutine("RefreshBanner");
    }

    public void HideZenvirixBanner()
    {
        StopCoroutine("RefreshBanner");
        this.transform.GetChild(0).gameObject.SetActive(false);
    }
}
