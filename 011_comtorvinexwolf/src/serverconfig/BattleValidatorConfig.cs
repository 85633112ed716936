/*
 * Wraps a BattleValidatorConfigTO and turns each entry of its two EnvironmentBoolTO lists into an
 * EnvironmentBool built with the same root. The scalar settings are reached through the stored TO
 * reference; only the two lists get wrapper objects.
 */
using System.Collections.Generic;

namespace com.torvinex.wolf.serverconfig {
    public class BattleValidatorConfig
    {
        ServerConfig                    root;

        public BattleValidatorConfigTO  battleValidatorConfigTO;
        /// <summary>
        /// Both lists are readonly, so their references never change and a caller holding one sees
        /// the new contents after a later Populate.
        /// </summary>
        public readonly List<EnvironmentBool>    hardFail                        = new List<EnvironmentBool>();
        public readonly List<EnvironmentBool>    waitForValidationResult         = new List<EnvironmentBool>();

        public BattleValidatorConfig(ServerConfig root, BattleValidatorConfigTO battleValidatorConfigTO)
        {
            this.root = root;
            if(battleValidatorConfigTO != null)
                Populate(battleValidatorConfigTO);
        }

        public static BattleValidatorConfig CreateStub(ServerConfig root, BattleValidatorConfigTO battleValidatorConfigTO)
        {
            return new BattleValidatorConfig(root, battleValidatorConfigTO);
        }

        /// <summary>
        /// The argument must be non-null, since its lists are read directly; only the constructor
        /// checks for null. Each list is cleared before refilling, so repeated calls replace the
        /// contents: a TO with 2 entries and then one with 3 leaves 3, not 5.
        /// </summary>
        public void Populate(BattleValidatorConfigTO battleValidatorConfigTO)
        {
            this.battleValidatorConfigTO = battleValidatorConfigTO;

            this.hardFail.Clear();
            battleValidatorConfigTO.hardFail.ForEach((value) => this.hardFail.Add(EnvironmentBool.CreateAndPopulate(root, value)));

            this.waitForValidationResult.Clear();
            battleValidatorConfigTO.waitForValidationResult.ForEach((value) => this.waitForValidationResult.Add(EnvironmentBool.CreateAndPopulate(root, value)));
        }
    }
}
