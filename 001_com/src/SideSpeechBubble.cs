/*
 * Shows a chat item's text for a set time and then destroys itself. Set restarts lifeLeft at
 * LifeGiven (3 s by default). IsAlive turns false when lifeLeft reaches 0, but Update destroys the
 * object only half a second later, once lifeLeft drops below -0.5.
 */
using UnityEngine;

#pragma warning disable 108 // redundant also constains

public class SideSpeechBubble : MonoBehaviour
{
    [SerializeField]
    private UILabel textLbl;

    private float lifeLeft = 0;
    [SerializeField]
    private float LifeGiven = 3;
    
    public void Set(IChatItem chatItem)
    {
        if (chatItem == null)
        {
            return;
        }
        
        lifeLeft = LifeGiven;
        PopulateUtil.Populate(textLbl, chatItem.GetBasicText());
    }

    void Update()
    {
        lifeLeft -= Time.deltaTime;
        if (lifeLeft < -0.5f)
        {
            Destroy(this.gameObject);
        }
    }

    public void Kill()
    {
        Destroy(this.gameObject);
    }

    public bool IsAlive()
    {
        return lifeLeft > 0;
    }

    public static bool ShouldShow(IChatItem chatItem)
    {
        return !string.IsNullOrEmpty(chatItem.GetBasicText());
    }
}
