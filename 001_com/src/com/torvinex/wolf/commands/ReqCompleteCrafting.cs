/*
 * Carries a recipe id, a completion time and the workshop building id under keys 1, 2 and 3;
 * unknown keys are skipped.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;

    public class ReqCompleteCrafting : ProtoItem
    {
        public long completionTime;
        public int alchemyWorkshopBuildingId;
        public string recipeId = string.Empty;

        public ReqCompleteCrafting()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    this.recipeId = _input.ReadString();
                    break;

                case 2:
                    this.completionTime = _input.ReadLong();
                    break;

                case 3:
                    this.alchemyWorkshopBuildingId = _input.ReadInt();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// All three fields are written unconditionally in key order, so an empty recipe id or a
        /// zero time still produces its key; none of them has a DefaultValue attribute.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, this.recipeId);
            _output.Write(2, this.completionTime);
            _output.Write(3, this.alchemyWorkshopBuildingId);
        }
    }
}
