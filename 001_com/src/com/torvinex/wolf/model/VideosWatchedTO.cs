using System;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Protocol objects for tracking watched videos sent to us from a server.
	/// </summary>
	public class VideosWatchedTO : ProtoItem
	{
		/// <summary>
		/// Timestamps of all the videos watched in the last day.
		/// </summary>
		public long[] watchedTimestamps = new long[0];

		/// <summary>
		/// Actual info about the videos watched during the last day.
		/// </summary>
		public VideoWatchedTO[] watchedVideos = new VideoWatchedTO[0];
		
		#region ProtoItem interface
		/// <summary>
		/// Key 1 replaces the whole timestamp array rather than appending to it.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					watchedTimestamps = _input.ReadLongs();
					break;
				case 2:
					watchedVideos = (VideoWatchedTO[])_input.ReadObjects(typeof(VideoWatchedTO));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		/// <summary>
		/// Timestamps are written even when the array is empty; videos are skipped only when the
		/// array is null.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, watchedTimestamps);
			if (watchedVideos != null) _output.Write(2, watchedVideos);
		}
		#endregion			
	}

	/// <summary>
	/// Defines a single instance of watching a video
	/// </summary>
	public class VideoWatchedTO : ProtoItem
	{
		/// <summary>
		/// Timestamp of when the video was watched in UTC
		/// </summary>
		public long timestamp;

		/// <summary>
		/// Type of chest the video was watched for
		/// </summary>
		[DefaultValue("")]
		public string chestId = string.Empty;
		
		#region ProtoItem interface
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					timestamp = _input.ReadLong();
					break;
				case 2:
					chestId = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, timestamp);
			// An empty chest id is omitted, so it reads back as string.Empty.
			if (!string.IsNullOrEmpty(chestId)) _output.Write(2, chestId);
		}
		#endregion			
	}
}
