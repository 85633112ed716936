/*
 * Pairs one AttackFrequencyConfigTO with the ServerConfig root by storing the reference, without
 * copying or checking any value.
 */
namespace com.torvinex.wolf.serverconfig {
    public class AttackFrequencyConfig
    {
        ServerConfig                    root;

        public AttackFrequencyConfigTO  attackFrequencyConfigTO;

        public AttackFrequencyConfig(ServerConfig root, AttackFrequencyConfigTO attackFrequencyConfigTO)
        {
            this.root = root;
            if(attackFrequencyConfigTO != null)
                Populate(attackFrequencyConfigTO);
        }

        /// <summary>
        /// Populate only stores the reference, so the second call after the constructor leaves the
        /// same state. With a null argument the field simply stays null.
        /// </summary>
        public static AttackFrequencyConfig CreateAndPopulate(ServerConfig root, AttackFrequencyConfigTO attackFrequencyConfigTO)
        {
            AttackFrequencyConfig instance = new AttackFrequencyConfig(root, attackFrequencyConfigTO);
            instance.Populate(attackFrequencyConfigTO);
            return instance;
        }

        public void Populate(AttackFrequencyConfigTO attackFrequencyConfigTO)
        {
            this.attackFrequencyConfigTO = attackFrequencyConfigTO;
        }
    }
}
