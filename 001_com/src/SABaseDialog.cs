using UnityEngine;
using System;

public class SABaseDialog : MonoBehaviour {

	public DialogSymbol Dialog = null;
	
	public event Action<SABaseDialog> Closed = null;
	
	public bool IsClosed { get; protected set; }
	
	protected virtual void Start() {
		if( Dialog ) {
			// Hooks up only when no handler exists, so a handler assigned earlier is kept.
			if( Dialog.CloseClicked == null ) {
				Dialog.CloseClicked += this.CloseClicked;
			}
			if( Dialog.BackClicked == null ) {
				Dialog.BackClicked += this.BackClicked;
			}
		}
	}

	protected virtual void Update() {
		// The IsClosed check stops a second Escape from closing again.
		if( Input.GetKeyUp( KeyCode.Escape ) && ( IsClosed == false ) ) {
			CloseFromEscKey();
		}
	}
	
	/// When the dialog gets displayed
	public virtual void DialogShown() {
		// A destroyed Unity object compares false, so late calls on a destroyed dialog are
		// ignored.
		if( this ) {
			TransitionDialogIn();
		}
	}
	
	/// When the dialog gets moved to the queue (not displayed)
	public virtual void MovedToDialogQueue() {
		if( this ) {
			TransitionDialogOut();
		}
	}
	
	/// When the dialog gets moved to the top of a dialog queue ( bamn! )
	public virtual void MovedDialogToTop() {
		if( this ) {
			TransitionDialogIn();
		}
	}

	protected virtual void TransitionDialogIn() {
        this.gameObject.SetActive( true );
    }
    
	protected virtual void TransitionDialogOut() {
        // Destroys the object only after Close; a queued dialog that is still open stays alive and
        // hidden.
        if( IsClosed == true ) {
            GameObject.Destroy( this.gameObject );
        }
        else {
            this.gameObject.SetActive( false );
        }
	}
	
	protected virtual void CloseClicked() {
		Close();
	}
	
	protected virtual void BackClicked() {
		Close();
	}
	
	public virtual void Close() {
		if( IsClosed == false ) {
			// Set before the transition so TransitionDialogOut destroys the object and repeated
			// Close calls do nothing.
			IsClosed = true;
			TransitionDialogOut();
			if( Closed != null ) {
				Closed( this );
			}
		}
	}
	
	public virtual void CloseFromBackground() {
		Close();
	}
	
	/// On esc button close dialog, override if you need to prevent this behaviour
	public virtual void CloseFromEscKey() {
		CloseFromBackground();
	}
    
    /// Whether we should allow pressing the button to open the Menu dialog while this dialog is open
    public virtual bool IsBlocking {
        get {
            return true;
        }
    }
}
