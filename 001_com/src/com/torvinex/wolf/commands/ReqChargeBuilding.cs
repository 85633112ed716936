/*
 * Carries a building id, a new charge and a start time, typed int, int and long, under keys 1 to
 * 3.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;

    public class ReqChargeBuilding : ProtoItem
    {
        public int buildingId;
        public int newCharge;
        public long startTime;

        public ReqChargeBuilding()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    this.buildingId = _input.ReadInt();
                    break;

                case 2:
                    this.newCharge = _input.ReadInt();
                    break;

                case 3:
                    // startTime is read as a long, and Write passes the long field, so the
                    // matching long overload is chosen by its declared type.
                    this.startTime = _input.ReadLong();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // All three values are written even when zero, so a zero buildingId still goes out
            // under key 1.
            _output.Write(1, this.buildingId);
            _output.Write(2, this.newCharge);
            _output.Write(3, this.startTime);
        }
    }
}
