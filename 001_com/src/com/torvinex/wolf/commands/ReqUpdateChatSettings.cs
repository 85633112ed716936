/*
 * Wraps one nested ChatSettingsTO under key 1. ReadKey builds it through ReadObject with the type
 * passed in, and Write sends it only when it is not null, so a message without key 1 leaves
 * settings null.
 */
using com.torvinex.wolf.model;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqUpdateChatSettings: ProtoItem {
		[DefaultValue(null)]
		public com.torvinex.wolf.model.ChatSettingsTO settings = null;
	
		public ReqUpdateChatSettings():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: settings = (com.torvinex.wolf.model.ChatSettingsTO)_input.ReadObject(typeof(com.torvinex.wolf.model.ChatSettingsTO)); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			if( settings != null ) _output.Write(1, settings);
		}
		
	}
}
