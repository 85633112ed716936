/*
 * Carries one ProjectContributionStatus under key 1, read with ReadUint and cast to the enum.
 * Write leaves it out when it equals ContributionStatusUnkown, so a message without key 1 reads
 * back as that value.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands {
	public class RespContributeToAllianceProject: ProtoItem {
		[DefaultValue(ProjectContributionStatus.ContributionStatusUnkown)]
		public ProjectContributionStatus status = ProjectContributionStatus.ContributionStatusUnkown;
	
		public RespContributeToAllianceProject():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: status = (ProjectContributionStatus)_input.ReadUint(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			if( status != ProjectContributionStatus.ContributionStatusUnkown ) _output.Write(1, (uint)status);
		}
		
	}
}
