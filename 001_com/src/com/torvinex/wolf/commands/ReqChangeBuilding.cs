/*
 * Carries an array of ChangeBuildingTO entries under key 1; all other keys are skipped.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;

    public class ReqChangeBuilding : ProtoItem
    {
        public ChangeBuildingTO[] buildingsToChange = new ChangeBuildingTO[0];

        public ReqChangeBuilding()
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
                this.buildingsToChange = (ChangeBuildingTO[]) _input.ReadObjects(typeof(ChangeBuildingTO));
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // A null array is left out entirely, so a reader starting from a fresh instance ends
            // up with the empty array from the initializer rather than null; an empty non-null
            // array is still written.
            if (this.buildingsToChange != null)
            {
                _output.Write(1, this.buildingsToChange);
            }
        }
    }
}
