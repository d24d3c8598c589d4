/*
 * Parses JSON text once into a Newtonsoft token tree. Invalid text throws here. ToJson writes the
 * tree back out, either indented or on one line.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TelraTia.JsonUtilities
{
    /// <summary>
    /// A JSON document.
    /// </summary>
    public class JSONFile
    {
        private readonly JToken m_Root;

        public JSONFile(string json)
        {
            m_Root = JToken.Parse(json);
        }

        public string ToJson(bool prettyPrint)
        {
            return m_Root.ToString(prettyPrint ? Formatting.Indented : Formatting.None);
        }
    }
}
