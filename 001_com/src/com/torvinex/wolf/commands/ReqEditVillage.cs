/*
 * Carries an array of MoveBuildingTO entries under key 1; other keys are skipped.
 */
namespace com.torvinex.wolf.commands
{
    using com.torvinex.wolf.model;
    using raksha;

    public class ReqEditVillage : ProtoItem
    {
        public MoveBuildingTO[] moveBuildings = new MoveBuildingTO[0];

        public ReqEditVillage()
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
                this.moveBuildings = (MoveBuildingTO[]) _input.ReadObjects(typeof(MoveBuildingTO));
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // A null array skips key 1, which a reader sees as the initial empty array; an empty
            // array is still written.
            if (this.moveBuildings != null)
            {
                _output.Write(1, this.moveBuildings);
            }
        }
    }
}
