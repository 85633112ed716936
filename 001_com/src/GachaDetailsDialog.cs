/*
 * Fills a details dialog's title and body for a chest, given a chest reward, a client chest
 * template, or a shop chest that is looked up as a client chest.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class GachaDetailsDialog : BaseDialog
{
    [SerializeField]
    private UILabel Details;

    public void Setup(ChestReward reward)
    {
        if (Details != null)
        {
            // Without a session profile only the title is set.
            if (Session.HasProfile)
            {
                Details.text = reward.GetRewardMessage(Session.Instance.Profile);
            }
        }
        Dialog.Title = Lang.Tran(reward.chestId.name, null);



    }

    public void Setup(ClientChestTemplate clientChest)
    {
        if (Details != null)
        {
            if (Session.HasProfile)
            {
                // Description and drop-rate text are joined directly, with no separator added
                // here.
                Details.text = Lang.Tran(clientChest.descr, null) + clientChest.GetChestDropRateTranslation();
            }
        }
        Dialog.Title = Lang.Tran(clientChest.name, null);
    }

    public void Setup(ShopChestItem chest)
    {
        if (chest!=null)
        {
            // A missing chest or an unknown chest id leaves the dialog unchanged.
            var clientChest = Config.Shared.GetClientChestById(chest.chestId);
            if (clientChest!=null)
            {
                Details.text = Lang.Tran(clientChest.descr, null) + clientChest.GetChestDropRateTranslation();
                Dialog.Title = Lang.Tran(clientChest.name, null);
            }
        }
    }

    
}
