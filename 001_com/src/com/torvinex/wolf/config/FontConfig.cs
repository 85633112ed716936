/*
 * Describes a font set (id, font name, a character string, style names and integer sizes),
 * serialised by key through ReadKey and Write.
 */
using System;
using System.ComponentModel;

using JsonFx.Json;

using raksha;



namespace com.torvinex.wolf.config
{
	public class FontConfig : RakshaItem
	{
		[DefaultValue("")]
		public System.String id = System.String.Empty;
		
		[DefaultValue("")]
		public System.String fontName = System.String.Empty;
		
		[DefaultValue("")]
		public System.String characters = System.String.Empty;
		
		/// <summary>
		/// Starts empty and is replaced as a whole by ReadStrings when key 4 is present.
		/// </summary>
		public System.String[] styles = new System.String[0];
		
		public System.Int32[] sizes = new System.Int32[0];
		
		public FontConfig()
			: base()
		{
		}
		
		public FontConfig(RakshaRoot root)
			: base(root)
		{
		}
		
		protected override void ReadKey(System.Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
					case 1:
						id = _input.ReadString();
						break;
					case 2:
						fontName = _input.ReadString();
						break;
					case 3:
						characters = _input.ReadString();
						break;
					case 4:
						styles = _input.ReadStrings();
						break;
					case 5:
						// Read with ReadIntsZ to match the WriteZ call for key 5.
						sizes = _input.ReadIntsZ();
						break;
					default:
						_input.Skip();
						break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if (!String.IsNullOrEmpty(id)){ _output.Write(1, id); }
			if (!String.IsNullOrEmpty(fontName)){ _output.Write(2, fontName); }
			if (!String.IsNullOrEmpty(characters)){ _output.Write(3, characters); }
			// styles and sizes are written without a null or empty check, unlike the string fields
			// above.
			_output.Write(4, styles);
			_output.WriteZ(5, sizes);
		}
	}
}
