/*
 * Fills one row of the FAQ category table with the category's translated title, description and
 * image. It keeps the category so that a click on the row's button opens it through
 * ContactUsCategoryDialog.Show.
 */
using com.torvinex.wolf.config;
using UnityEngine;

[RequireComponent(typeof (ButtonSymbol))]
public class ContactUsItem : MonoBehaviour, SATablePopulatable<FaqCategory>
{
    [SerializeField]
    UILabel titleLbl;
    [SerializeField]
    UILabel descLbl;
    [SerializeField]
    UIScalingSprite image;

    ButtonSymbol button;

    FaqCategory category;

    void Awake()
    {
        button = GetComponent<ButtonSymbol>();
        if ( button ) {
            button.OnClick += HandleOnClick;
        }
    }

    public void Populate( FaqCategory data )
    {
        // Null data leaves the row and the stored category unchanged.
        if( data == null )
        {
            return;
        }
        category = data;

        titleLbl.Populate( Lang.Tran( data.title ) );
        descLbl.Populate( Lang.Tran( data.desc ) );
        if( image )
        {
            ResourceLoader.Instance.LoadInto( image, data.image, true );
        }
    }

    void HandleOnClick( ButtonSymbol obj )
    {
        if( category != null )
        {
            ContactUsCategoryDialog.Show( category );
        }
    }
}
