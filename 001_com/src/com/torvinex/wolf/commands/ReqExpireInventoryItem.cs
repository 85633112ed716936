/*
 * Carries one InventoryItemTO under key 1, read with ReadObject by its concrete type; other keys
 * are skipped.
 */
namespace com.torvinex.wolf.commands
{
    using com.torvinex.wolf.model;
    using raksha;
    using System.ComponentModel;

    public class ReqExpireInventoryItem : ProtoItem
    {
        [DefaultValue((string) null)]
        public com.torvinex.wolf.model.InventoryItemTO item;

        public ReqExpireInventoryItem()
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
                this.item = (com.torvinex.wolf.model.InventoryItemTO) _input.ReadObject(typeof(com.torvinex.wolf.model.InventoryItemTO));
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // A null item writes nothing, so the message is empty and reads back with item still
            // null.
            if (this.item != null)
            {
                _output.Write(1, this.item);
            }
        }
    }
}
