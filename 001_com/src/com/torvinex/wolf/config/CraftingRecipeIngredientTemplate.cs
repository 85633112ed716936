/*
 * Describes one recipe ingredient: an amount, text for where it is found, a name summary and a
 * list of alternative ingredient options. These are stored under keys 3, 6, 7 and 8 of the binary
 * stream. Write leaves out zero, empty strings and a null option array, matching the values
 * ReadKey leaves when a key is absent.
 */
using JsonFx.Json;
using raksha;
using com.torvinex.wolf.config;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class CraftingRecipeIngredientTemplate : RakshaItem {
        public CraftingRecipeIngredientTemplate() {}
        public CraftingRecipeIngredientTemplate(RakshaRoot root) : base(root) { }
        [DefaultValue(0)]
        public int amount;
        [DefaultValue("")]
        public string locationDescription = string.Empty;
        public CraftingRecipeOptionalIngredientTemplate[] ingredientOptions = new CraftingRecipeOptionalIngredientTemplate[0];
        [DefaultValue("")]
        public string nameSummary = string.Empty;
        /// <summary>
        /// Keys do not follow declaration order: amount, declared first, is key 7. Keys 1, 2, 4 and
        /// 5 have no case and are skipped.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 3:
                    locationDescription = _input.ReadString();
                    break;
                case 6:
                    ingredientOptions = (CraftingRecipeOptionalIngredientTemplate[])_input.ReadObjects(typeof(CraftingRecipeOptionalIngredientTemplate));
                    break;
                case 7:
                    amount = _input.ReadInt();
                    break;
                case 8:
                    nameSummary = _input.ReadString();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }
        public override void Write(ProtoOutput _output) {
            if (locationDescription != string.Empty) {
                _output.Write(3, locationDescription);
            }
            if (ingredientOptions != null) {
                _output.Write(6, ingredientOptions);
            }
            if (amount != 0) {
                _output.Write(7, amount);
            }
            if (nameSummary != string.Empty) {
                _output.Write(8, nameSummary);
            }
        }
    }
}
