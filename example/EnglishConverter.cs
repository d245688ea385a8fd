using System.Collections.Generic;
using DallaVo.Localisation;

namespace DallaVo.Example
{
    /// <summary>
    /// The example's own language table, handed to the nodes as a game's localisation would be.
    /// </summary>
    public class EnglishConverter : ILocalisationConverter
    {
        private readonly Dictionary<string, string> table = new Dictionary<string, string>
        {
            { "menu.title", "Main menu" },
            { "menu.play", "Play" },
        };

        public string Convert(string key)
        {
            return table[key];
        }
    }
}
