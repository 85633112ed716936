/*
 * One row in a sidebar list of chat channels, showing the name, an emblem, a preview of the last
 * message, an unread tint and counter, and an activity dot for whisper channels. Populate moves
 * the Added subscription from the previous channel to the new one, so a reused row follows only
 * its current channel. It then sets up the emblem and calls UpdateChat, and every later chat item
 * added to the channel calls UpdateChat again. Clicks on the ButtonSymbol are raised as Clicked
 * with this row, and OnDestroy drops the subscription.
 */
using UnityEngine;
using System.Collections.Generic;

#pragma warning disable 108 // redundant also constains


public class SideBarLobbyItem : MonoBehaviour, SATablePopulatable<ChatChannel>
{
    public event System.Action<SideBarLobbyItem> Clicked;

    [SerializeField]
    private GameObject portraitChat;
    [SerializeField]
    private GameObject groupChat;
    [SerializeField]
    private List<UIWidget> unreadTintWidgets;

    [SerializeField]
    private EmblemSymbol emblem;

    [SerializeField]
    private UILabel nameLbl;

    [SerializeField]
    private UILabel lastChatLbl;

    [SerializeField]
    private RoosterSymbol rooster;

    [SerializeField]
    private Color unreadMsgColor;

    [SerializeField]
    private UISprite activitySprite;

    public ChatChannel Channel { get; private set; }

    /// <summary>
    /// Captured from the name label in Awake and restored once the channel has no unread messages.
    /// </summary>
    private Color readChannelColor;

    private void Awake()
    {
        if (nameLbl)
        {
            readChannelColor = nameLbl.color;
        }

        if (rooster)
        {
            // The rooster gets a callback instead of a value, so each Refresh reads the current
            // UnreadCount; before any channel is set it reads 0.
            rooster.SetRoosterFormula(GetRoosterCount);
        }
    }

    private void Start()
    {
        ButtonSymbol button = GetComponent<ButtonSymbol>();
        if (button)
        {
            button.OnClick += (obj) =>
            {
                if (Clicked != null)
                {
                    Clicked(this);
                }
            };
        }
    }

    public void Populate(ChatChannel data)
    {
        if(Channel != null)
        {
            Channel.Added -= HandleAdded;
        }

        Channel = data;
        // data is used directly, so Populate needs a non-null channel.
        Channel.Added += HandleAdded;

        PopulateUtil.Populate(nameLbl, data.GetChannelName());

        bool isPortraitChannel = false;
        if (emblem != null)
        {
            var personalFlag = Channel.GetPersonalFlag();
            if (personalFlag != null)
            {
                string clideToUse = null;
                // Only whisper channels supply a clide; for other channels it stays null when
                // passed to Setup.
                if(data is WhisperChannel)
                {
                    clideToUse = (data as WhisperChannel).Clide;
                }
                // The recruitment marker clide hides the emblem and leaves the row in group
                // layout, even though the channel has a personal flag.
                if(clideToUse == "RECRUITMENT_CHANNEL_FAKE_CLIDE")
                {
                    emblem.gameObject.SetActive(false);
                }
                else
                {
                    isPortraitChannel = true;
                    emblem.Setup(personalFlag, clideToUse);
                    emblem.gameObject.SetActive(true);
                }
            }
            else
            {
                // The alliance flag is consulted only when there is no personal flag.
                var allianceFlag = Channel.GetAllianceFlag();
                if (allianceFlag != null)
                {
                    isPortraitChannel = true;
                    emblem.Setup(allianceFlag);
                    emblem.gameObject.SetActive(true);
                }
                else
                {
                    emblem.gameObject.SetActive(false);
                }
            }
        }
        // With no emblem assigned, isPortraitChannel stays false and the group layout is used.
        GameObjectUtils.SetActiveIfExists(portraitChat, isPortraitChannel);
        GameObjectUtils.SetActiveIfExists(groupChat, !isPortraitChannel);

        GameObjectUtils.SetActiveIfExists(activitySprite, Channel.Scope == com.torvinex.wolf.model.ChatTO.Scope.Whisper);

        UpdateChat();
    }

    private void Update()
    {
        if (activitySprite && Channel.Scope == com.torvinex.wolf.model.ChatTO.Scope.Whisper)
        {
            float seconds = Channel.SecondsSinceActivity();

            var thresholds = Config.Shared.globals.memberLastActivityThresholdsMins;
            // The first threshold is in minutes and is converted to seconds, defaulting to 300 s
            // when the list is empty. With a threshold of 10, a channel active 400 s ago shows the
            // dot.
            float thresholdInSeconds = thresholds.Length > 0 ? thresholds[0] * 60 : 300;
            activitySprite.gameObject.SetActive(seconds <= thresholdInSeconds);
        }
    }

    private void UpdateChat()
    {
        if (!lastChatLbl)
        {
            return;
        }

        int count = Channel.Chats.Count;
        if (count > 0)
        {
            // The preview is the newest item, which is the last in the list.
            var lastChat = Channel.Chats[count - 1];
            string output = lastChat.GetBasicText();

            // BBCode is parsed only for chats that allow it; for others any markup shows as
            // literal text.
            lastChatLbl.supportEncoding = lastChat.CanUseBbCode();
            lastChatLbl.text = output;
        }
        else
        {
            lastChatLbl.text = Lang.Tran("chat-nomessages", "No new messages");
        }

        if (nameLbl)
        {
            if (Channel.UnreadCount > 0)
            {
                nameLbl.color = unreadMsgColor;
            }
            else
            {
                nameLbl.color = readChannelColor;
            }
        }

        if (unreadTintWidgets != null)
        {
            // Unread tint widgets switch between the unread colour and plain white, not back to
            // their authored colours.
            Color setTo = Channel.UnreadCount > 0 ? unreadMsgColor : Color.white;
            unreadTintWidgets.ForEach(w =>
            {
                if (w)
                {
                    w.color = setTo;
                }
            });
        }

        if (rooster)
        {
            rooster.Refresh();
        }
    }

    private int GetRoosterCount()
    {
        return Channel != null ? Channel.UnreadCount : 0;
    }

    private void OnDestroy()
    {
        if (Channel != null)
        {
            Channel.Added -= HandleAdded;
        }
    }

    private void HandleAdded(ChatChannel channel, IChatItem item)
    {
        // Unity's overloaded bool is false once this object is destroyed, so an event arriving
        // afterwards does not touch destroyed labels.
        if (this)
        {
            UpdateChat();
        }
    }
}
