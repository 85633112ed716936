/*
 * Carries two strings, cinta under key 1 and username under key 2, reading each by key and
 * skipping any others.
 */
using System.ComponentModel;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using raksha;
namespace com.torvinex.wolf.model
{
    public class AuthenticationSettingsTO : ProtoItem
    {
        public AuthenticationSettingsTO() { }

        [DefaultValueAttribute("")]
        public string cinta = string.Empty;

        [DefaultValueAttribute("")]
        public string username = string.Empty;

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1: { cinta = _input.ReadString(); break; }
                case 2: { username = _input.ReadString(); break; }
                default: { _input.Skip(); break; }

            }
        }
        /// <summary>
        /// Each string is written only when non-null and non-empty. An instance with both empty
        /// therefore produces no fields at all, and reading that back leaves both at string.Empty.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if (!string.IsNullOrEmpty(cinta))
            {
                _output.Write(1, cinta);
            }
            if (!string.IsNullOrEmpty(username))
            {
                _output.Write(2, username);
            }
        }
    }
}
