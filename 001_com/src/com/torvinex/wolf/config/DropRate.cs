/*
 * Holds one category name with an integer rate and moves both to and from keyed fields. ReadKey
 * fills one field per key it is handed, and Write emits only fields that differ from their initial
 * values, so a default item produces no output.
 */
using System.ComponentModel;
using raksha;
namespace com.torvinex.wolf.config
{
	public class DropRate : RakshaItem
	{
		
			[DefaultValue(0)]
		public int rate;
		
		[DefaultValue("")]
		public string category = string.Empty;
		
		public DropRate():base()
		{
		}
		
		public DropRate(RakshaRoot root):base(root)
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			// Key 0x1 carries category and 0x2 carries rate; any other key goes to Skip and leaves
			// both fields unchanged.
			switch (_key)
                    {
                    case 0x1: {
                        this.category = _input.ReadString();
                        break;
                    }
                    
                    case 0x2: {
                        this.rate = _input.ReadInt();
                        break;
                    }
                    
                    default: {
                        _input.Skip();
                        break;
                    }
                }
		}
		
		public override void Write(ProtoOutput _output)
		{
				if (this.category != string.Empty)
                    {
                        _output.Write(0x1, this.category);
                    }
                    if (this.rate != (int) (0))
                    {
                        _output.Write(0x2, this.rate);
                    }
		}
	}
}
