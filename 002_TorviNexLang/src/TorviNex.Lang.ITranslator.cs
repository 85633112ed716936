/*
 * Contract for a translation source that Lang delegates its lookups to.
 */
using System.Collections.Generic;

namespace TorviNex.Lang
{
    public interface ITranslator
    {
        string Tran(string id, Dictionary<string, string> replacements, string fallback);

        bool HasTran(string id);

        IEnumerable<string> GetKeys();
    }
}
