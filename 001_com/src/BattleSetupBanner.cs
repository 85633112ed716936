/*
 * Shows one banner slot in battle setup: the portrait of the assigned troop, a count label, a bar
 * for each size of troop, and a bar for the slots left free. A hover preview (hoveringTroop) takes
 * priority over the assigned troop in every display. The static currentlyHovered keeps the hover
 * on one banner at a time across all instances. Setting Troop redraws the portrait and count, then
 * raises OnTroopChanged. Awake records each bar's designed width as a per-slot unit and collapses
 * the bar, so it must run before any count update scales those widths.
 */
using System;
using com.torvinex.wolf.config;
using UnityEngine;

    public class BattleSetupBanner : MonoBehaviour
    {
        public TroopSelectorDraggableTroop DraggableTroop;
        public GameObject HoveringHighlight;
        public GameObject SlotEmpty;
        public UILabel TroopCount;
        public ButtonSymbol Button;
        public BannerTemplate Banner;

        /// <summary>
        /// Raised only from the Troop setter, after the portrait and count have been redrawn. Hover
        /// changes never raise it.
        /// </summary>
        public event Action OnTroopChanged;

        TroopTemplate troop;
        public TroopTemplate Troop
        {
            get { return troop; }
            set
            {
                troop = value;
                UpdatePortrait();
                UpdateCount();
                if (this.OnTroopChanged != null)
                {
                    this.OnTroopChanged();
                }
            }
        }

        TroopTemplate hoveringTroop;
        public UIWidget TroopSpaceBar;
        /// <summary>
        /// Designed width of TroopSpaceBar, taken in Awake and used as the width of one free slot.
        /// </summary>
        int TroopSpaceBarWidth;
        public UIWidget[] TroopSpaceUseds = new UIWidget[0];
        /// <summary>
        /// Designed unit widths taken in Awake. Index i belongs to troops that need i + 1 banner
        /// slots.
        /// </summary>
        int[] TroopSpaceUsedsWidth;

        /// <summary>
        /// Shared by every banner, so that UpdateHovered can clear the previous banner's highlight.
        /// </summary>
        static BattleSetupBanner currentlyHovered;

        public void Awake()
        {
            if (TroopSpaceBar)
            {
                TroopSpaceBarWidth = TroopSpaceBar.width;

                TroopSpaceBar.width = 0;
            }

            int n = TroopSpaceUseds.Length;
            TroopSpaceUsedsWidth = new int[n];
            for (int i = 0; i < n; ++i)
            {
                UIWidget widget = TroopSpaceUseds[i];
                if (widget)
                {
                    TroopSpaceUsedsWidth[i] = widget.width;

                    widget.gameObject.SetActive(false);

                    widget.width = 0;
                }
            }
            // Resets the hover state and draws the first state of the banner, either empty or
            // showing the assigned troop.
            SetHovered(null);
        }

        public void UpdateHovered(TroopTemplate hoveredBy)
        {
            // Another banner loses its highlight first, so two banners never show a hover preview
            // together.
            if (currentlyHovered != null && currentlyHovered != this)
            {
                currentlyHovered.SetHovered(null);
            }
            // An unchanged hover skips the redraw. currentlyHovered is also only updated when the
            // hover changes.
            if (hoveringTroop != hoveredBy)
            {
                SetHovered(hoveredBy);
                currentlyHovered = this;
            }
        }

        public static void ClearHover()
        {
            if (currentlyHovered != null)
            {
                currentlyHovered.SetHovered(null);
                currentlyHovered = null;
            }
        }

        void SetHovered(TroopTemplate hoveredBy)
        {
            hoveringTroop = hoveredBy;

            if (hoveredBy != null)
            {
                // Fades the highlight in or out over 0.1 seconds, then redraws the count and
                // portrait for the new troop.
                TweenAlpha.Begin(HoveringHighlight, 0.1f, 1.0f);
            }
            else
            {
                TweenAlpha.Begin(HoveringHighlight, 0.1f, 0.0f);
            }

            UpdateCount();
            UpdatePortrait();
        }

        void UpdatePortrait()
        {
            // A troop being dragged over the banner is previewed in place of the assigned one.
            TroopTemplate renderTroop = hoveringTroop ?? troop;
            BooleanSwitcher.SetSwitch(gameObject, (renderTroop != null));

            if (DraggableTroop != null)
            {
                DraggableTroop.SetTroop(renderTroop, true);
            }

            bool showSlotEmpty = (renderTroop == null);
            GameObjectUtils.SetActiveIfExists(SlotEmpty, showSlotEmpty);
        }

        void UpdateCount()
        {
            UpdateCount(GetTroopCount());
        }

        public int GetTroopCount()
        {
            return GetTroopCount(Banner, hoveringTroop ?? troop);
        }

        /// <summary>
        /// With no banner the count is 0. With a banner but no troop it is the banner's full
        /// numTroopSlots. Otherwise BannerUtils works out how many of that troop fit.
        /// </summary>
        int GetTroopCount(BannerTemplate banner, TroopTemplate troop)
        {
            int troopCount = 0;
            if (banner != null)
            {
                if (troop != null)
                {
                    troopCount = BannerUtils.GetTroopCountForBanner(banner, troop, 0);
                }
                else
                {
                    troopCount = banner.numTroopSlots;
                }
            }

            return troopCount;
        }

        void UpdateCount(int amount)
        {
            if (TroopCount)
            {
                // A count of zero or less clears the label and does not show "x0".
                if (amount > 0)
                {
                    TroopCount.text = Lang.Tran("troop-quantity-short", new System.Collections.Generic.Dictionary<string, string>() { { "Amount", amount.ToString() } }, "x[Amount]");
                }
                else
                {
                    TroopCount.text = string.Empty;
                }
            }

            TroopTemplate troop = hoveringTroop ?? this.troop;
            int spaceUsedbyBiggestTroop = 0;
            Vector3 pos = new Vector3();
            for (int i = 0; i < TroopSpaceUseds.Length; ++i)
            {
                UIWidget widget = TroopSpaceUseds[i];
                if (widget)
                {
                    // Only the widget at index bannerSlotsRequired - 1 gets a width. For example,
                    // 3 troops needing 2 slots each, with a unit width of 20, give widget[1] a
                    // width of 60 and every other widget a width of 0, which also hides it.
                    int width = troop != null && (i + 1) == troop.bannerSlotsRequired ? amount * TroopSpaceUsedsWidth[i] : 0;
                    widget.gameObject.SetActive(width > 0);
                    widget.width = width;
                    // The test is >=, so an equal or zero width still moves pos. The free-space
                    // bar is placed at the left edge of the widest widget, or at the last widget
                    // when every width is 0.
                    if (width >= spaceUsedbyBiggestTroop)
                    {
                        spaceUsedbyBiggestTroop = width;
                        pos = widget.transform.localPosition - new Vector3(width, 0, 0);
                    }
                }
            }

            if (TroopSpaceBar)
            {
                // Used slots are amount × slots per troop, and the free bar covers the slots that
                // remain. For example, 6 banner slots holding 2 troops of 2 slots leave 2 free
                // slots, so the bar is 2 × TroopSpaceBarWidth wide. A width of 0 or less hides the
                // bar.
                int barWidth = troop != null ? amount * troop.bannerSlotsRequired : 0;
                int availableWidth = Banner != null ? (Banner.numTroopSlots - barWidth) * TroopSpaceBarWidth : 0;
                TroopSpaceBar.gameObject.SetActive(availableWidth > 0);
                TroopSpaceBar.width = availableWidth;

                TroopSpaceBar.transform.localPosition = pos;
            }
        }
    }
