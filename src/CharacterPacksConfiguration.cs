/*
 * Reads character pack settings by re-serializing the config file to JSON text and deserializing
 * it with Newtonsoft.Json into the nested data classes below, exposed through Data. Filename
 * supplies the key, and CanRefresh returning true allows reloading.
 */
using System;
using System.Collections.Generic;
using TelraTia.BBDrift.Common;
using TelraTia.JsonUtilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TelraTia.BBDrift
{
    /// <summary>
    /// Configuration for character packs.
    /// </summary>
    public class CharacterPacksConfiguration : ABTestableConfiguration
    {
        private const string DATA_SERVER_CLIENT_KEY = "CharacterPacks";

        public CharacterPackConfigData Data { get; private set; }
        public override string Filename => DATA_SERVER_CLIENT_KEY;
        protected override bool CanRefresh => true;

        protected override void LoadFromJsonFile(JSONFile jsonFile)
        {
            // Data stays null until this first runs; each call replaces it with a new object
            // rather than merging into the old one.
            Data = JsonConvert.DeserializeObject<CharacterPackConfigData>(jsonFile.ToJson(false));
        }

        [Serializable]
        public class CharacterPackConfigData
        {
            public List<CharacterPackData> Packs;

            /// <summary>
            /// Key of the pack that is available from the start.
            /// </summary>
            public string StartingPackKey;
        }

        [Serializable]
        public class CharacterPackData
        {
            /// <summary>
            /// This lets the JSON give Character as an eCars member name; an unknown name makes
            /// deserialization throw.
            /// </summary>
            [JsonConverter(typeof(StringEnumConverter))]
            public CarUtilities.eCars Character;
            public string Key;
            public string PassKey;
            public string FailKey;
            public float DaysAvailable;
        }
    }
}
