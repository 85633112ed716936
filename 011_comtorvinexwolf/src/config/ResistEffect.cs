/*
 * Read-only view over a ResistEffectTO. Every property reads straight from the current TO, so
 * replacing it with Populate changes all values at once.
 */
using ProtoBuf;
using com.torvinex.wolf.protobuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
    public class ResistEffect
	{
        protected GameConfig root;
        public ResistEffectTO resistEffectTO;

        protected ResistEffect(GameConfig root, ResistEffectTO resistEffectTO)
		{
			this.root = root;
			this.resistEffectTO = resistEffectTO;
		}

        // resistEffectTO.resistTypes
        public string[] resistTypes
        {
			get { return resistEffectTO.resistTypes; }
        }

        // resistEffectTO.effectStackKeys
        public string[] effectStackKeys
        {
			get { return resistEffectTO.effectStackKeys; }
        }

        // resistEffectTO.modifier
        public float modifier
        {
			get { return resistEffectTO.modifier; }
        }

        // resistEffectTO.multiplicative
        public bool multiplicative
        {
			get { return resistEffectTO.multiplicative; }
        }

        /// <summary>
        /// The only factory here. The constructor already stores the TO, so the stub's getters work
        /// before any Populate, and Populate just swaps in another record.
        /// </summary>
        public static ResistEffect CreateStub(GameConfig root, ResistEffectTO resistEffectTO)
        {
            return new ResistEffect(root, resistEffectTO);
        }

		public void Populate (ResistEffectTO resistEffectTO)
		{
			this.resistEffectTO = resistEffectTO;
		}
	}
}
