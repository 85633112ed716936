/*
 * Wraps a TutorialSlideItemTO, reading title and description straight from it and resolving the
 * image id through the shared GameConfig each time image is read. CreateAndPopulate constructs and
 * populates in one call. Populate only replaces the message, since the item has no lists.
 */
using ProtoBuf;


namespace com.torvinex.wolf.config
{
    public class TutorialSlideItem
    {
        protected GameConfig root;
        public com.torvinex.wolf.config.TutorialSlideItemTO tutorialSlideItemTO;

        protected TutorialSlideItem(GameConfig root, com.torvinex.wolf.config.TutorialSlideItemTO tutorialSlideItemTO)
        {
            this.root = root;
            this.tutorialSlideItemTO = tutorialSlideItemTO;
        }

        public string title {
            get { return tutorialSlideItemTO.title; }
        }

        public string desc {
            get { return tutorialSlideItemTO.desc; }
        }

        public com.torvinex.wolf.config.UnityAsset image
        {
            // Only a null id skips the lookup; nothing is cached between reads.
            get { return tutorialSlideItemTO.image != null ? root.GetUnityAssetById(tutorialSlideItemTO.image) : null; }
        }



        /// <summary>
        /// Used by TutorialSlide.Populate for every entry of a slide's item list.
        /// </summary>
        public static com.torvinex.wolf.config.TutorialSlideItem CreateAndPopulate(com.torvinex.wolf.config.GameConfig root, com.torvinex.wolf.config.TutorialSlideItemTO tutorialSlideItemTO)
        {
            var config = new com.torvinex.wolf.config.TutorialSlideItem(root, tutorialSlideItemTO);
            config.Populate(tutorialSlideItemTO);
            return config;
    
        }

        public void Populate(com.torvinex.wolf.config.TutorialSlideItemTO tutorialSlideItemTO)
        {
            this.tutorialSlideItemTO = tutorialSlideItemTO;


        }

    }
}
