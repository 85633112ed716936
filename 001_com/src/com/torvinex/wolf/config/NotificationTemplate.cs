/*
 * Holds one notification definition that is read from and written to the raksha key-based stream.
 * ReadKey fills one field per key, Write emits them back, and requirement looks up requirement_id
 * in the GameConfig database when it is needed. Write leaves out each field that equals its
 * initial value, so a missing key on read leaves that initial value in place. The nested actions,
 * defaultAction and image entries are read as objects of their own types.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using com.torvinex.wolf.config;
	
	public class NotificationTemplate : RakshaItem
	{
		[System.ComponentModel.DefaultValueAttribute(NotificationGroup.NotificationGroupUnknown)]
		public NotificationGroup type;
		/// <summary>
		/// Cache for the requirement property. It stays valid only while it matches requirement_id,
		/// and requirement_id is the value that is actually serialized.
		/// </summary>
		private RequirementTemplate _requirement;
		[System.ComponentModel.DefaultValueAttribute(0.0f)]
		public float scheduleMinutes;
		[System.ComponentModel.DefaultValueAttribute(0L)]
		public long scheduleTime;
		[System.ComponentModel.DefaultValueAttribute(null)]
		public NotificationAction defaultAction;
		[System.ComponentModel.DefaultValueAttribute(NotificationPref.NotificationPrefUnknown)]
		public NotificationPref preference;
		[System.ComponentModel.DefaultValueAttribute(0.0f)]
		public float minMinutesInFuture;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string id = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string title = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string subtitle = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string tickerText = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string imageDefunctFrampt = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string bigImage = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string bigTitle = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string bigLargeIcon = string.Empty;
		/// <summary>
		/// Starts as an empty array rather than null, so Write emits an actions entry, even an
		/// empty one, unless a caller sets it to null.
		/// </summary>
		public NotificationAction[] actions = new NotificationAction[0];
		[System.ComponentModel.DefaultValueAttribute("")]
		public string requirement_id = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string iosText = string.Empty;
		public EnvironmentString[] image = new EnvironmentString[0];
		public NotificationTemplate() { }
		public NotificationTemplate(RakshaRoot root) : base(root) { }

		/// <summary>
		/// Resolved lazily: the GameConfig lookup runs only when _IsPropertyDirty reports that the
		/// cached object no longer fits requirement_id, and the result is kept in _requirement.
		/// JsonIgnore keeps the resolved object out of JSON, so only requirement_id is serialized.
		/// </summary>
		[JsonFx.Json.JsonIgnore]
		public RequirementTemplate requirement
		{
			get
			{
				if (_IsPropertyDirty(_requirement, requirement_id))
				{
					_requirement = GetDb<GameConfig>().GetRequirementById(requirement_id);
				}
				return _requirement;
			}
		}
		
		/// <summary>
		/// Called once per field key read from the stream. Each case must read exactly the value
		/// type that Write emitted for that key, or the keys after it would be misread.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case (int)NotificationTemplateFields.IdKey: id = _input.ReadString(); break;
				case (int)NotificationTemplateFields.TypeKey: type = (NotificationGroup)_input.ReadUint(); break;
				case (int)NotificationTemplateFields.TitleKey: title = _input.ReadString(); break;
				case (int)NotificationTemplateFields.SubtitleKey: subtitle = _input.ReadString(); break;
				case (int)NotificationTemplateFields.TickerTextKey: tickerText = _input.ReadString(); break;
				case (int)NotificationTemplateFields.ImageKeyDefunctFramptKey: imageDefunctFrampt = _input.ReadString(); break;
				case (int)NotificationTemplateFields.BigImageKey: bigImage = _input.ReadString(); break;
				case (int)NotificationTemplateFields.BigTitleKey: bigTitle = _input.ReadString(); break;
				case (int)NotificationTemplateFields.BigLargeIconKey: bigLargeIcon = _input.ReadString(); break;
				case (int)NotificationTemplateFields.ActionsKey: actions = (NotificationAction[])_input.ReadObjects(typeof(NotificationAction)); break;
				case (int)NotificationTemplateFields.Requirement_idKey: requirement_id = _input.ReadString(); break;
				case (int)NotificationTemplateFields.ScheduleMinutesKey: scheduleMinutes = _input.ReadFloat(); break;
				// scheduleTime uses the Z long read, which pairs with WriteZ in Write; change both
				// together or neither.
				case (int)NotificationTemplateFields.ScheduleTimeKey: scheduleTime = _input.ReadLongZ(); break;
				case (int)NotificationTemplateFields.IosTextKey: iosText = _input.ReadString(); break;
				// defaultAction is a single nested object, unlike actions, which is read as an
				// array of the same type.
				case (int)NotificationTemplateFields.DefaultActionKey: defaultAction = (NotificationAction)_input.ReadObject(typeof(NotificationAction)); break;
				case (int)NotificationTemplateFields.PreferenceKey: preference = (NotificationPref)_input.ReadUint(); break;
				case (int)NotificationTemplateFields.ImageKey: image = (EnvironmentString[])_input.ReadObjects(typeof(EnvironmentString)); break;
				case (int)NotificationTemplateFields.MinMinutesInFutureKey: minMinutesInFuture = _input.ReadFloat(); break;
				// Unknown keys are skipped, so data carrying fields this class does not know about
				// still loads.
				default: _input.Skip(); break;
			}
		}

		/// <summary>
		/// Each field that equals its initial value is left out, and its absence on read restores
		/// that value. Example: scheduleMinutes of 0.0f is not written, and the template read back
		/// keeps 0.0f.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if(!string.IsNullOrEmpty(id))	{ _output.Write((uint)NotificationTemplateFields.IdKey, id); }
			if(type != NotificationGroup.NotificationGroupUnknown)	{ _output.Write((uint)NotificationTemplateFields.TypeKey, (uint)type); }
			if(title != string.Empty)	{ _output.Write((uint)NotificationTemplateFields.TitleKey, title); }
			if(subtitle != string.Empty)	{ _output.Write((uint)NotificationTemplateFields.SubtitleKey, subtitle); }
			if(tickerText != string.Empty)	{ _output.Write((uint)NotificationTemplateFields.TickerTextKey, tickerText); }
			if(!string.IsNullOrEmpty(imageDefunctFrampt))	{ _output.Write((uint)NotificationTemplateFields.ImageKeyDefunctFramptKey, imageDefunctFrampt); }
			if(!string.IsNullOrEmpty(bigImage))	{ _output.Write((uint)NotificationTemplateFields.BigImageKey, bigImage); }
			if(bigTitle != string.Empty)	{ _output.Write((uint)NotificationTemplateFields.BigTitleKey, bigTitle); }
			if(!string.IsNullOrEmpty(bigLargeIcon))	{ _output.Write((uint)NotificationTemplateFields.BigLargeIconKey, bigLargeIcon); }
			// Only null suppresses the array; an empty array is still written.
			if(actions != null)	{ _output.Write((uint)NotificationTemplateFields.ActionsKey, (ProtoItem[])actions); }
			if(!string.IsNullOrEmpty(requirement_id))	{ _output.Write((uint)NotificationTemplateFields.Requirement_idKey, requirement_id); }
			if(scheduleMinutes != 0.0f)	{ _output.Write((uint)NotificationTemplateFields.ScheduleMinutesKey, scheduleMinutes); }
			if(scheduleTime != 0L)	{ _output.WriteZ((uint)NotificationTemplateFields.ScheduleTimeKey, scheduleTime); }
			if(iosText != string.Empty)	{ _output.Write((uint)NotificationTemplateFields.IosTextKey, iosText); }
			if(defaultAction != null)	{ _output.Write((uint)NotificationTemplateFields.DefaultActionKey, (ProtoItem)defaultAction); }
			if(preference != NotificationPref.NotificationPrefUnknown)	{ _output.Write((uint)NotificationTemplateFields.PreferenceKey, (uint)preference); }
			if(image != null)	{ _output.Write((uint)NotificationTemplateFields.ImageKey, (ProtoItem[])image); }
			if(minMinutesInFuture != 0.0f)	{ _output.Write((uint)NotificationTemplateFields.MinMinutesInFutureKey, minMinutesInFuture); }
		}
	}
}
