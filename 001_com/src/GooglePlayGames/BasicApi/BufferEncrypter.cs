/*
 * Declares a callback that turns one byte buffer into another, with the encrypt flag choosing the
 * direction.
 */
namespace GooglePlayGames.BasicApi
{
	public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
