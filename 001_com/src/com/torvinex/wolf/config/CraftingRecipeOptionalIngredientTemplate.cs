/*
 * Pairs one reward, built by BaseReward.ReadAndCreate from key 1, with an int order from key 2.
 * Write omits a null reward and an order of 0.
 */
using JsonFx.Json;
using raksha;
using com.torvinex.wolf.config;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class CraftingRecipeOptionalIngredientTemplate : RakshaItem {
        public CraftingRecipeOptionalIngredientTemplate() {}
        public CraftingRecipeOptionalIngredientTemplate(RakshaRoot root) : base(root) { }
        /// <summary>
        /// Holds one BaseReward; it stays null when key 1 is absent and is then not written.
        /// </summary>
        [DefaultValue(null)]
        public BaseReward ingredientOptions;
        /// <summary>
        /// order is signed; a negative value differs from 0 and is therefore written.
        /// </summary>
        [DefaultValue(0)]
        public int order;
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    ingredientOptions = BaseReward.ReadAndCreate(_input);
                    break;
                case 2:
                    order = _input.ReadInt();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }
        public override void Write(ProtoOutput _output) {
            if (ingredientOptions != null) {
                _output.Write(1, ingredientOptions);
            }
            if (order != 0) {
                _output.Write(2, order);
            }
        }
    }
}
