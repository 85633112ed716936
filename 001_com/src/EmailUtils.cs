/*
 * Builds a URL part as the prefix plus the escaped body with spaces as %20, or empty when the body
 * is empty.
 */
using System;
using UnityEngine;

public static class EmailUtils
{
    public static string URLPart(string prefix, string body)
    {
        if (string.IsNullOrEmpty(body))
        {
            return string.Empty;
        }
        return prefix + WWW.EscapeURL(body).Replace("+", "%20");
    }
}
