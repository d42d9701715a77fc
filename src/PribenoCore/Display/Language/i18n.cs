/*
 * Translates English label words into French when Language is "fr" and otherwise returns them
 * unchanged. After the lookup, Word keeps only the first letter for Short, so "Width" gives "W" in
 * English and "L" (from "Largeur") in French. Language is one static field for the whole process,
 * so changing it affects every label built afterwards on any thread.
 */
using System.Collections.Generic;

namespace PribenoCore.Display.Language
{
    public static class i18n
    {
        /// <summary>
        /// Only the exact, case-sensitive value "fr" selects French.
        /// </summary>
        public static string Language = "en"; // code à deux lettres

        // Mots anglais et leur traduction française
        private static readonly Dictionary<string, string> French = new Dictionary<string, string>
        {
            { "Cabinet", "Cabinet" },
            { "Pitch", "Pitch" },
            { "Cabinet width", "Largeur du cabinet" },
            { "Cabinet height", "Hauteur du cabinet" },
            { "Cabinet resolution", "Résolution du cabinet" },
            { "Dimensions", "Dimensions" },
            { "Width", "Largeur" },
            { "Height", "Hauteur" },
            { "Area", "Surface" },
            { "Diagonal", "Diagonale" },
            { "Ratio", "Ratio" },
            { "Resolution", "Résolution" },
            { "Format", "Format" },
            { "Quantity", "Quantité" },
            { "cabinets", "cabinets" },
            { "Horizontal quantity", "Quantité horizontale" },
            { "Vertical quantity", "Quantité verticale" },
            { "Type", "Type" },
            { "Brightness", "Luminosité" },
            { "Refresh rate", "Taux de rafraîchissement" },
            { "Average consumption", "Consommation moyenne" },
            { "Max consumption", "Consommation maximale" },
            { "Weight", "Poids" },
            { "Screen price", "Prix de l'écran" },
            { "Workforce time", "Temps de main d'oeuvre" },
            { "hours", "heures" },
            { "Workforce price", "Prix de la main d'oeuvre" },
            { "Total price", "Prix total" },
            { "Maintenance price", "Prix de la maintenance" },
            { "month", "mois" }
        };

        // Un mot absent de la table revient tel quel
        public static string Word(string word, LanguageType type = LanguageType.Long)
        {
            string result = word;
            // The null check keeps a null word out of the dictionary lookup, which throws on a
            // null key.
            if (Language == "fr" && word != null && French.TryGetValue(word, out string fr))
                result = fr;
            // With Long a null word comes back as null; with Short a null or empty word throws
            // here.
            return type == LanguageType.Short ? result.Substring(0, 1) : result;
        }
    }
}
