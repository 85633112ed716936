/*
 * Request with a country code and an array of LatencyReportItem entries. ReadObjects reads each
 * entry as a nested object.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands
{
public class ReqLatencyReport : raksha.ProtoItem
{
	[DefaultValueAttribute("")]
	public string countryCode = string.Empty;
	public LatencyReportItem[] items = (new LatencyReportItem[0]);
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.countryCode = _input.ReadString();
				break;
			case 2:
				this.items = (LatencyReportItem[])_input.ReadObjects(typeof(LatencyReportItem));
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// The country code is optional on the wire. items is skipped only when null, so an empty
		// array is still written under key 2.
		if (!string.IsNullOrEmpty(this.countryCode)) {
			_output.Write(1, this.countryCode);
		}
		if (this.items != null) {
			_output.Write(2, this.items);
		}
	}
}
}
