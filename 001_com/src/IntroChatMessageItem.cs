/*
 * Fills a chat channel header row. The channel name is always shown. Whisper channels also get the
 * more-info icon, the description and a tap area that opens a context overlay for the other
 * player. Any other channel hides the more-info icon.
 */
using UnityEngine;

public class IntroChatMessageItem : MonoBehaviour
{
    [SerializeField]
    private UILabel channelLbl;
    [SerializeField]
    private UILabel descriptionLabel;

    [SerializeField]
    private UISprite moreInfo;

    [SerializeField]
    private UIWidget hitColliderStretch;

    [SerializeField]
    private ChatMessageContextOverlay contextOverlayPrefab;

    public void Populate(ChatChannel channel)
    {
        // A null channel shows an empty name and takes the non-whisper branch, since a null
        // reference is never a WhisperChannel.
        PopulateUtil.Populate(channelLbl, channel != null ? channel.GetChannelName() : string.Empty);
        if (channel is WhisperChannel)
        {
            WhisperChannel chatChannel = (WhisperChannel)channel;
            if (hitColliderStretch && contextOverlayPrefab)
            {
                hitColliderStretch.gameObject.AddComponent<ButtonSymbolMessage>().OnClickAction = () =>
                {
                    // The overlay is anchored at the more-info icon and gets the whisper partner's
                    // Clide, name and personal flag.
                    ChatMessageContextOverlay overlay = RootUI.AddPrefab<ChatMessageContextOverlay>(contextOverlayPrefab.gameObject);
                    overlay.Set(moreInfo.transform, chatChannel.Clide, chatChannel.PlayerName, chatChannel.GetPersonalFlag(), null);
                };
            }

            GameObjectUtils.SetActiveIfExists(moreInfo, true);
            GameObjectUtils.SetActiveIfExists(descriptionLabel, true);
            // When the channel's Clide equals the recruitment marker string, the tap area is
            // disabled and the more-info icon and description are hidden. Any other Clide keeps
            // all three enabled.
            if(hitColliderStretch != null && chatChannel != null)
            {
                bool isRecruitingAlliance = chatChannel.Clide != "RECRUITMENT_CHANNEL_FAKE_CLIDE";
                hitColliderStretch.enabled = isRecruitingAlliance;
                GameObjectUtils.SetActiveIfExists(moreInfo, isRecruitingAlliance);
                GameObjectUtils.SetActiveIfExists(descriptionLabel, isRecruitingAlliance);
            }
        }
        else
        {
            GameObjectUtils.SetActiveIfExists(moreInfo, false);
        }
    }
}
