/*
 * Wraps a TutorialSlideTO. Texts and the visible item count come straight from the message, and
 * the dialog and panel prefab ids are resolved through the shared GameConfig on each read. The
 * items array is built from the message's item list. CreateStub only stores the message, so
 * Populate must run before items is used.
 */
using ProtoBuf;


namespace com.torvinex.wolf.config
{
    public class TutorialSlide
    {
        protected GameConfig root;
        public com.torvinex.wolf.config.TutorialSlideTO tutorialSlideTO;

        /// <summary>
        /// Null until Populate; then one TutorialSlideItem per message entry, in message order.
        /// </summary>
        public com.torvinex.wolf.config.TutorialSlideItem[] items;


        protected TutorialSlide(GameConfig root, com.torvinex.wolf.config.TutorialSlideTO tutorialSlideTO)
        {
            this.root = root;
            this.tutorialSlideTO = tutorialSlideTO;
        }

        public string id {
            get { return tutorialSlideTO.id; }
        }

        public int visibleItems {
            get { return tutorialSlideTO.visibleItems; }
        }

        public com.torvinex.wolf.config.UnityAsset dialogPrefab
        {
            get { return tutorialSlideTO.dialogPrefab != null ? root.GetUnityAssetById(tutorialSlideTO.dialogPrefab) : null; }
        }

        public com.torvinex.wolf.config.UnityAsset panelPrefab
        {
            get { return tutorialSlideTO.panelPrefab != null ? root.GetUnityAssetById(tutorialSlideTO.panelPrefab) : null; }
        }

        public string title {
            get { return tutorialSlideTO.title; }
        }

        public string cta {
            get { return tutorialSlideTO.cta; }
        }

        public string ctaURL {
            get { return tutorialSlideTO.ctaURL; }
        }



        public static com.torvinex.wolf.config.TutorialSlide CreateStub(GameConfig root, com.torvinex.wolf.config.TutorialSlideTO tutorialSlideTO)
        {
            return new com.torvinex.wolf.config.TutorialSlide(root, tutorialSlideTO);
        }

        /// <summary>
        /// Each item is fully built by TutorialSlideItem.CreateAndPopulate. A null list keeps the
        /// previous array, and an empty list gives length 0. For example, three item messages give
        /// items.Length of 3, whatever visibleItems says.
        /// </summary>
        public void Populate(com.torvinex.wolf.config.TutorialSlideTO tutorialSlideTO)
        {
            this.tutorialSlideTO = tutorialSlideTO;
            {
                var indexedList = tutorialSlideTO.items;
                if (indexedList != null) {
                    var count = indexedList.Length;
                    items = new com.torvinex.wolf.config.TutorialSlideItem[count];
                    for (var i = 0; i < count;i++) {
                        items[i] = com.torvinex.wolf.config.TutorialSlideItem.CreateAndPopulate(root, indexedList[i]);
                    }
                }
            }



        }

    }
}
