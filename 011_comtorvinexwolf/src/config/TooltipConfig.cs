/*
 * Wraps a TooltipConfigTO. Its texts are read directly from the message, and the prefab id is
 * resolved through the shared GameConfig on every read. CreateStub only stores the message.
 * Populate must follow to build the actions array, the one member not read straight from the
 * message.
 */
using ProtoBuf;


namespace com.torvinex.wolf.config
{
    public class TooltipConfig
    {
        protected GameConfig root;
        public com.torvinex.wolf.config.TooltipConfigTO tooltipConfigTO;

        /// <summary>
        /// Null until Populate runs. Afterwards it holds one BaseAction per entry of the message's
        /// actions list, in the same order.
        /// </summary>
        public com.torvinex.wolf.config.BaseAction[] actions;


        protected TooltipConfig(GameConfig root, com.torvinex.wolf.config.TooltipConfigTO tooltipConfigTO)
        {
            this.root = root;
            this.tooltipConfigTO = tooltipConfigTO;
        }

        public string id {
            get { return tooltipConfigTO.id; }
        }

        public string title {
            get { return tooltipConfigTO.title; }
        }

        public string description {
            get { return tooltipConfigTO.description; }
        }

        public com.torvinex.wolf.config.UnityAsset prefab
        {
            // The lookup is skipped only when the id is null. Each read repeats the lookup and
            // nothing is cached.
            get { return tooltipConfigTO.prefab != null ? root.GetUnityAssetById(tooltipConfigTO.prefab) : null; }
        }

        public string ctaText {
            get { return tooltipConfigTO.ctaText; }
        }



        public static com.torvinex.wolf.config.TooltipConfig CreateStub(GameConfig root, com.torvinex.wolf.config.TooltipConfigTO tooltipConfigTO)
        {
            return new com.torvinex.wolf.config.TooltipConfig(root, tooltipConfigTO);
        }

        public void Populate(com.torvinex.wolf.config.TooltipConfigTO tooltipConfigTO)
        {
            this.tooltipConfigTO = tooltipConfigTO;
            {
                var indexedList = tooltipConfigTO.actions;
                // A null list leaves actions as it was; an empty list gives a zero-length array.
                if (indexedList != null) {
                    var count = indexedList.Length;
                    actions = new com.torvinex.wolf.config.BaseAction[count];
                    for (var i = 0; i < count;i++) {
                        actions[i] = com.torvinex.wolf.config.BaseAction.CreateAndPopulate(root, indexedList[i]);
                    }
                }
            }



        }

    }
}
