/*
 * Pairs a resource type with a reward claim method, both enums carried as unsigned integers:
 * ReadKey casts each incoming uint through int to the enum, and Write casts the enum back to uint.
 */
using System.ComponentModel;
using raksha;
namespace com.torvinex.wolf.config
{
	public class DuplicateTitanCurrencyClaimMode : RakshaItem
	{
		
			[DefaultValue(ResourceType.NA)]
		public ResourceType type;
		
			[DefaultValue(RewardClaimMethod.RewardClaimMethodStash)]
		public RewardClaimMethod claimMethod;
		
		public DuplicateTitanCurrencyClaimMode():base()
		{
		}
		
		public DuplicateTitanCurrencyClaimMode(RakshaRoot root):base(root)
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
                    {
                    case 0x1: {
                        // Casting through int accepts any number, including one with no named enum
                        // member; no range check happens here.
                        this.type = (ResourceType) (int) _input.ReadUint();
                        break;
                    }
                    
                    case 0x2: {
                        this.claimMethod = (RewardClaimMethod) (int) _input.ReadUint();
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
				// The test is against numeric zero, not the DefaultValue names. An enum at zero is
				// left out and reads back as zero, because zero is the field's initial value.
				if (this.type != (ResourceType) (int) (0))
                    {
                        _output.Write(0x1, (uint) this.type);
                    }
                    if (this.claimMethod != (RewardClaimMethod) (int) (0))
                    {
                        _output.Write(0x2, (uint) this.claimMethod);
                    }
		}
	}
}
