/*
 * Rotates through the Ads prefabs while enabled. It spawns one copy under ParentOfAds at a fixed
 * local position, destroys it after 9 seconds, and spawns the next 10 seconds later through a
 * coroutine that restarts itself.
 */
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Stores;

public class InGameAdsScript : MonoBehaviour {

    public Transform ParentOfAds;
    public Transform[] Ads;
    private int counter;
    private bool CallCheck;

	void OnEnable () {
        CallCheck = true;
        counter = 0;
         // With an empty Ads array nothing is spawned and no coroutine starts.
         if (counter < Ads.Length)
         {
             GameObject newAd = Instantiate(Ads[counter].gameObject);
             newAd.transform.parent = ParentOfAds;
             newAd.transform.localPosition = new Vector3(425f, 7f, 0f);
             newAd.transform.localScale = new Vector3(1f, 1f, 1f);
             newAd.gameObject.SetActive(true);
             counter++;
             Destroy(newAd, 9f);
             StartCoroutine(AdsCall());
         }
	}

    void OnDisable () {
        CallCheck = false;
    }

    IEnumerator AdsCall()
    {
        // The index wraps before the wait, so three ads play in the order 0, 1, 2, 0, 1 and so on.
        if (counter >= Ads.Length)
        {
            counter = 0;
        }

        yield return new WaitForSeconds(10f);

        // The flag is checked after the wait, so disabling the component ends the chain at the
        // next tick.
        if (CallCheck)
        {
            GameObject newAd = Instantiate(Ads[counter].gameObject);
            newAd.transform.parent = ParentOfAds;
            newAd.transform.localPosition = new Vector3(425f, 7f, 0f);
            newAd.transform.localScale = new Vector3(1f, 1f, 1f);

            counter++;

            newAd.gameObject.SetActive(true);
            Destroy(newAd, 9f);
            StartCoroutine(AdsCall());
        }
    }
}
