using System.Collections.Generic;

namespace TorviNex.Lang
{
    /// <summary>
    /// Holds values bound to placeholder keys and writes a text with each "[key]" replaced by
    /// its bound value.
    /// </summary>
    public class CharReplacer
    {
        /// <summary>
        /// A value bound to Key that writes itself into the output.
        /// </summary>
        public interface IBinding
        {
            string Key { get; set; }
            void WriteTo(CharArray charArray);
        }

        readonly List<IBinding> _bindings = new List<IBinding>();

        public CharReplacer Bind(string key, int value)
        {
            var binding = GetBinding<IntBinding>();
            binding.Key = key;
            binding.value = value;
            AddBinding(binding);
            return this;
        }

        /// <summary>
        /// Gives a fresh binding to fill in; it takes effect once passed to AddBinding.
        /// </summary>
        public T GetBinding<T>() where T : struct, IBinding
        {
            return default(T);
        }

        public void AddBinding<T>(T binding) where T : struct, IBinding
        {
            _bindings.Add(binding);
        }

        public void Clear()
        {
            _bindings.Clear();
        }

        /// <summary>
        /// Each "[key]" with a binding is written by that binding (the first bound under the key);
        /// brackets naming no binding are written as they stand.
        /// </summary>
        public void WriteReplacedTo(CharArray str, string text)
        {
            int pos = 0;
            while (pos < text.Length)
            {
                int open = text.IndexOf('[', pos);
                int close = (open < 0) ? -1 : text.IndexOf(']', open + 1);
                if (close < 0)
                {
                    str.Write(text.Substring(pos));
                    return;
                }

                str.Write(text.Substring(pos, open - pos));
                IBinding binding = Find(text.Substring(open + 1, close - open - 1));
                if (binding != null)
                    binding.WriteTo(str);
                else
                    str.Write(text.Substring(open, close - open + 1));
                pos = close + 1;
            }
        }

        IBinding Find(string key)
        {
            foreach (IBinding binding in _bindings)
            {
                if (binding.Key == key)
                    return binding;
            }
            return null;
        }

        struct IntBinding : IBinding
        {
            public string Key { get; set; }
            public int value;
            public void WriteTo(CharArray charArray) { charArray.Write(value.ToString(Lang.Culture)); }
        }
    }
}
