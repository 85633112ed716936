/*
 * Shows help for one FAQ category, or goes straight to contact when there is nothing to show. The
 * static Show checks in order. With no category, it starts the feedback email task. With a news
 * feed id that resolves to a story, it prepares the news feed behind a transition and shows that
 * story. With no usable body translation or no dialog prefab configured, it starts contact for the
 * category. Otherwise it adds the dialog prefab and sets the category, which Start reads to fill
 * the title, body and button. Links in the body open on tap, and the button starts contact for the
 * category.
 */
using System.Collections;
using com.torvinex.wolf.config;
using com.torvinex.wolf.newsconfig;
using UnityEngine;

public class ContactUsCategoryDialog : BaseDialog
{
    /// <summary>
    /// Start reads this, so it must be set before the dialog's first update, which Show does right
    /// after adding the prefab.
    /// </summary>
    FaqCategory category;

    UILabel titleLbl;

    [SerializeField]
    UILabel bodyLbl;
    [SerializeField]
    ButtonSymbol button;


    protected override void Start()
    {
        base.Start();

        if( category != null )
        {
            if( Dialog )
            {
                Dialog.Title = Lang.Tran( category.title );
            }
            bodyLbl.Populate( Lang.Tran( category.body ) );
        }

        if( button )
        {
            button.OnClick += HandleContactClicked;
            // The prefab's button text is kept unless the category names a button text key that
            // has a translation.
            if( category != null && !string.IsNullOrEmpty( category.buttonText ) && Lang.HasTran( category.buttonText ) )
            {
                button.SetText( Lang.Tran( category.buttonText ) );
            }
        }

        if ( bodyLbl ) {
            UIEventListener.Get( bodyLbl.gameObject ).onClick = OnLabelClick;
        }
    }

    void OnLabelClick( GameObject go ) {
        if ( bodyLbl ) {
            // Looks up a link in the label text under the last touch or click point; a tap outside
            // any link opens nothing.
            string url = bodyLbl.GetUrlAtPosition( UICamera.lastWorldPosition );
            if ( !string.IsNullOrEmpty( url ) ) {
                Application.OpenURL( url );
            }
        }
    }

    void HandleContactClicked( ButtonSymbol obj )
    {
        ContactUsCommand.StartContact( category );
    }

    public static void Show( FaqCategory category )
    {
        if( category == null )
        {
            ContactUsCommand.StartSendTask();
            return;
        }

        // try show the news item instead
        if( !string.IsNullOrEmpty( category.newsFeedId ) )
        {
            com.torvinex.wolf.newsconfig.NewsFeedStory story = Config.NewsConfig.GetStoryById( category.newsFeedId );
            if( story != null )
            {
                Session.Instance.StartCoroutine( LoadNewsTask( story ) );
                return;
            }
        }

        // Treats the body as missing when it has no translation, translates to empty, or
        // translates to its own key. In any of these cases, or when no dialog prefab is
        // configured, contact starts directly instead of showing the dialog.
        if( !Lang.HasTran( category.body ) ||
            string.IsNullOrEmpty( Lang.TranWithoutDebug( category.body, string.Empty ) ) ||
            Lang.TranWithoutDebug( category.body, string.Empty ) == category.body ||
            Config.Shared.uiConfig.faqCategoryDialog == null )
        {
            ContactUsCommand.StartContact( category );
            return;
        }

        var dialogPrefab = ResourceLoader.Instance.Load( Config.Shared.uiConfig.faqCategoryDialog, false );
        if( dialogPrefab )
        {
            var dlg = RootUI.AddDialogPrefab<ContactUsCategoryDialog>( dialogPrefab );
            if( dlg )
            {
                dlg.category = category;
            }
        }
        else
        {
            // If the prefab can't be loaded, the feedback email task starts with the category id,
            // skipping the category's button URL.
            ContactUsCommand.StartSendTask( category.id );
        }
    }

    static IEnumerator LoadNewsTask( com.torvinex.wolf.newsconfig.NewsFeedStory story )
    {
        Transition.Lock transition = Transition.Show( TransitionType.QuickLoad );

        // Runs the news feed preparation steps inside this coroutine, so the transition stays up
        // until they finish.
        foreach( var yi in NewsFeed.Prepare() )
        {
            yield return yi;
        }

        Session.Instance.StartCoroutine( NewsFeed.ShowAlertTask( story, null ) );
        // The transition is released once the alert coroutine is started, not when it finishes.
        transition.Release();
    }
}
