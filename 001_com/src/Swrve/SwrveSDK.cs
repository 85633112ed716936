using System;
using System.Collections.Generic;

namespace Swrve
{
	/// <summary>
	/// A null userId selects storage that is not tied to a particular user.
	/// </summary>
	public interface ISwrveStorage
	{
		void Save(string tag, string data, string userId = null);
		string Load(string tag, string userId = null);
		void Remove(string tag, string userId = null);

		/// <summary>
		/// Sets the secure failed listener. Called when loading back the secure cache
		/// signature doesn't match.
		/// </summary>
		/// <param name="callback">Callback.</param>
		void SetSecureFailedListener(System.Action callback);

		/// <summary>
		/// Saves secured content to the local store
		/// </summary>
		/// <param name="tag">Tag.</param>
		/// <param name="data">Data.</param>
		void SaveSecure(string tag, string data, string userId = null);

		/// <summary>
		/// Load secured content from the local store
		/// </summary>
		/// <returns>The secure.</returns>
		/// <param name="tag">Tag.</param>
		string LoadSecure(string tag, string userId = null);
	}

	/// <summary>
	/// Selects a region; US is 0 and therefore the default.
	/// </summary>
	public enum Stack { US, EU }
}
