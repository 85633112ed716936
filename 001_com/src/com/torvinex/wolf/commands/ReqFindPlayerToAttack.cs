/*
 * Carries one int battle stage under key 2. There is no key 1, so a key 1 on input is skipped like
 * any unknown key.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;
    using System.ComponentModel;

    public class ReqFindPlayerToAttack : ProtoItem
    {
        [DefaultValue(0)]
        public int battleStage;

        public ReqFindPlayerToAttack()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_key != 2)
            {
                _input.Skip();
            }
            else
            {
                this.battleStage = _input.ReadInt();
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // A stage of 0 is not written and reads back as 0.
            if (this.battleStage != 0)
            {
                _output.Write(2, this.battleStage);
            }
        }
    }
}
