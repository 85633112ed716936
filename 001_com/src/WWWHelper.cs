/*
 * A coroutine, run with StartCoroutine, that downloads a URL with the legacy WWW class, retries on
 * error, and passes the result to a callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WWWHelper 
{
    public static System.Collections.IEnumerator Download(string url, System.Action<WWW> result, int numRetries=3) 
    {
        // A null callback ends the coroutine before any request is made.
        if (null == result) yield break;
        
        if (string.IsNullOrEmpty(url))
        {
            result(null);
            yield break;
        }
        
        WWW www = null;
        // numRetries counts total attempts, so the default of 3 makes at most three requests. If
        // all fail, the callback gets the last failed WWW; a value of 0 or less skips the loop and
        // passes null.
        while (numRetries > 0)
        {
            www = new WWW(url);
            yield return www;
            if (string.IsNullOrEmpty(www.error))
            {
                result(www);
                yield break;
            }
            --numRetries;
        }
        result(www);
    }
}
