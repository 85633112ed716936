/*
 * Links one ManaElement to this slot through two-way references, keeping element.ManaSlot and the
 * slot's ManaElement in step. SetManaElement swaps elements by disconnecting the old one before
 * connecting the new one. DisconnectManaElement drops the link and any animator role this slot
 * holds, while DestroyManaElement also destroys the element's GameObject. Mismatched links are
 * reported through Logger.Error, but the operation still goes ahead. SetAsAnimator makes the slot
 * drive the element and moves the element under the slot's transform.
 */
using UnityEngine;
using System.Linq;

public class ManaSlot : MonoBehaviour, IManaParticleAnimator {
    public UIWidget InFrontOf;
    public ManaElement ManaElement { get; private set; }

    public void SetManaElement(ManaElement newManaElement) {
        // Passing the element that is already connected does nothing, so the link is not torn down
        // and rebuilt.
        if(newManaElement != this.ManaElement) {
            if(this.ManaElement) {
                DisconnectManaElement();
            }

            if(newManaElement) {
                ConnectManaElement(newManaElement);
            }
        }
    }

    public void DestroyManaElement() {
        if(this.ManaElement) {
            // Logs when another object is animating the element, yet still destroys it.
            if(this.ManaElement.ManaAnimator != null && ! this.ManaElement.IsManaAnimator(this)) {
                Logger.Error(-1, "Can't remove element ", this.ManaElement, " from ", this, " as its animator is ", this.ManaElement.ManaAnimator);
            }

            if(this.ManaElement.ManaSlot != this) {
                Logger.Error(-1, "Incorrectly connected mana element/slot", this.ManaElement);
            }

            Destroy(this.ManaElement.gameObject);
            this.ManaElement.ManaSlot = null;
            this.ManaElement = null;
        }
    }

    public void DisconnectManaElement() {
        if(this.ManaElement) {
            if(this.ManaElement.IsManaAnimator(this)) {
                // Clears the animator only when this slot holds that role, so an animator set by
                // someone else is left in place.
                this.ManaElement.SetNewAnimator(null);
            }

            if(this.ManaElement.ManaSlot != this) {
                Logger.Error(-1, "Incorrectly connected mana element/slot", this.ManaElement);
            }

            this.ManaElement.ManaSlot = null;
            this.ManaElement = null;
        }
    }

    public void ConnectManaElement(ManaElement newManaElement) {
        if(this.ManaElement != null) {
            Logger.Error(-1, "Mana slot already has an element", this.ManaElement);
        }

        if(newManaElement.ManaSlot != null) {
            Logger.Error(-1, "Mana element already has a slot!", newManaElement);
        }

        this.ManaElement = newManaElement;
        this.ManaElement.ManaSlot = this;


        // When InFrontOf is set, a RenderQueueModifier is added if missing and pointed at that
        // widget so the element draws in front of it.
        if(InFrontOf) {
            RenderQueueModifier renderMod = newManaElement.gameObject.AddMissingComponent<RenderQueueModifier>();
            renderMod.m_type = RenderQueueModifier.RenderType.FRONT;
            renderMod.m_target = InFrontOf;
            renderMod.enabled = true;
        }
    }

    /// <summary>
    /// Requires a connected element, since it dereferences ManaElement directly.
    /// </summary>
    public void SetAsAnimator() {
        this.ManaElement.SetNewAnimator(this);
        this.ManaElement.transform.parent = transform;
        this.ManaElement.transform.position = transform.position;
    }

    public void ReleaseManaElement(ManaElement element) {
    }
}
