/*
 * Shows one chest in the selection list and fills its labels and image. On click it opens the
 * chest dialog for that video chest, and when that dialog reports a video being shown, the parent
 * selection dialog closes.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class VideoAdSelectItem : MonoBehaviour
{
    [SerializeField] UIScalingSprite image;
    [SerializeField] UILabel nameLabel;
    [SerializeField] UILabel descriptionLabel;
    private BaseDialog dialog;
    private string chestId;
    
    public void Setup(ClientChestTemplate chestConfig, BaseDialog parentDialog)
    {
        dialog = parentDialog;
        chestId = chestConfig.id;

        PopulateUtil.Populate(nameLabel, Lang.Tran(chestConfig.name));
        // The description is the translated text followed directly by the drop-rate text, with no
        // separator added.
        PopulateUtil.Populate(descriptionLabel, Lang.Tran(chestConfig.descr) + chestConfig.GetChestDropRateTranslation());

        // Loading is skipped when either the sprite slot or the chest image is absent, so the
        // prefab's image stays.
        if(image != null && chestConfig.uiImage != null)
        {
            ResourceLoader.Instance.LoadInto(image, chestConfig.uiImage);
        }
    }

    public void OnClick()
    {
        // Setup must have run first, since chestId and dialog come from it.
        var popup = ChestDialog.ShowVideoChest(VideoAds.SourceTypes.Canvas, chestId);
        popup.OnShowVideo += ()=>
        {
            dialog.Close();
        };
    }
}
