/*
 * Carries a single int building id under key 1; other keys are skipped.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;

    public class ReqClearBuildingMithril : ProtoItem
    {
        public int buildingId;

        public ReqClearBuildingMithril()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_key != 1)
            {
                _input.Skip();
            }
            else
            {
                this.buildingId = _input.ReadInt();
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // The id is written even when it is zero.
            _output.Write(1, this.buildingId);
        }
    }
}
