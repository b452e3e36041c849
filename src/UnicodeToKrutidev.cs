using System.Collections.Generic;
using System.Text;

/// <summary>
/// Converts Unicode Devanagari into the legacy encoding of the KrutiDev font, in which Latin code
/// points carry Devanagari glyphs. That encoding writes glyphs in the order they are drawn, so the
/// short i-matra (ि) comes before its consonants and the reph (र् over a syllable) after them.
/// Every character that is not Devanagari is left as it is.
/// </summary>
public static class UnicodeToKrutidev
{
	const char Halant = '\u094D', Nukta = '\u093C', IMatra = '\u093F', Ra = '\u0930';

	static readonly Dictionary<char, string> consonants = new Dictionary<char, string>
	{
		{'क', "d"}, {'ख', "[k"}, {'ग', "x"}, {'घ', "?k"}, {'ङ', "³"},
		{'च', "p"}, {'छ', "N"}, {'ज', "t"}, {'झ', ">"}, {'ञ', "¥"},
		{'ट', "V"}, {'ठ', "B"}, {'ड', "M"}, {'ढ', "<"}, {'ण', ".k"},
		{'त', "r"}, {'थ', "Fk"}, {'द', "n"}, {'ध', "/k"}, {'न', "u"},
		{'प', "i"}, {'फ', "Q"}, {'ब', "c"}, {'भ', "Hk"}, {'म', "e"},
		{'य', ";"}, {'र', "j"}, {'ल', "y"}, {'व', "o"},
		{'श', "'k"}, {'ष', "\"k"}, {'स', "l"}, {'ह', "g"}
	};

	// Half forms, where the font has a glyph of its own; the rest take the halant sign.
	static readonly Dictionary<char, string> halfForms = new Dictionary<char, string>
	{
		{'क', "D"}, {'ख', "["}, {'ग', "X"}, {'घ', "?"}, {'च', "P"}, {'ज', "T"}, {'ण', "."},
		{'त', "R"}, {'थ', "F"}, {'ध', "/"}, {'न', "U"}, {'प', "I"}, {'ब', "C"}, {'भ', "H"},
		{'म', "E"}, {'य', "¸"}, {'ल', "Y"}, {'व', "O"}, {'श', "'"}, {'ष', "\""}, {'स', "L"}
	};

	// Conjuncts drawn as one glyph.
	static readonly Dictionary<string, string> conjuncts = new Dictionary<string, string>
	{
		{"क्ष", "{k"}, {"त्र", "="}, {"ज्ञ", "K"}, {"श्र", "J"}, {"द्ध", ")"}, {"द्य", "|"}
	};

	static readonly Dictionary<char, string> signs = new Dictionary<char, string>
	{
		{'अ', "v"}, {'आ', "vk"}, {'इ', "b"}, {'ई', "bZ"}, {'उ', "m"}, {'ऊ', "Å"}, {'ऋ', "_"},
		{'ए', ","}, {'ऐ', ",s"}, {'ओ', "vks"}, {'औ', "vkS"},
		{'ा', "k"}, {'ि', "f"}, {'ी', "h"}, {'ु', "q"}, {'ू', "w"}, {'ृ', "`"},
		{'े', "s"}, {'ै', "S"}, {'ो', "ks"}, {'ौ', "kS"},
		{'ं', "a"}, {'ँ', "¡"}, {'ः', "%"}, {'्', "~"}, {'़', "+"}, {'।', "A"}, {'॥', "AA"}
	};

	public static string UnicodeToKrutiDev(string text)
	{
		// Precomposed nukta letters (क़ to य़) are written as letter and nukta; other scripts stay as they are.
		StringBuilder decomposed = new StringBuilder();
		foreach (char c in text)
		{
			decomposed.Append(c >= '\u0900' && c <= '\u097F' ? c.ToString().Normalize(NormalizationForm.FormD) : c.ToString());
		}
		text = decomposed.ToString();
		StringBuilder output = new StringBuilder();
		int i = 0;
		while (i < text.Length)
		{
			bool reph = text[i] == Ra && At(text, i + 1) == Halant && consonants.ContainsKey(At(text, i + 2));
			int start = reph ? i + 2 : i;
			if (!consonants.ContainsKey(text[start]))
			{
				output.Append(Sign(text[i]));
				i++;
				continue;
			}

			// The consonant cluster: consonants joined by halants, each with its nukta.
			StringBuilder cluster = new StringBuilder();
			int j = start;
			while (true)
			{
				string conjunct = j + 2 < text.Length ? text.Substring(j, 3) : "";
				if (conjuncts.ContainsKey(conjunct))
				{
					cluster.Append(conjuncts[conjunct]);
					j += 3;
					break;
				}
				char consonant = text[j];
				bool nukta = At(text, j + 1) == Nukta;
				int next = nukta ? j + 2 : j + 1;
				if (At(text, next) != Halant || !consonants.ContainsKey(At(text, next + 1)))
				{
					cluster.Append(Full(consonant, nukta));
					j = next;
					break;
				}
				if (At(text, next + 1) == Ra)
				{
					// A consonant followed by ra takes the ra-stroke.
					cluster.Append(Full(consonant, nukta)).Append('z');
					j = next + 2;
					break;
				}
				cluster.Append(halfForms.ContainsKey(consonant) && !nukta ? halfForms[consonant] : Full(consonant, nukta) + "~");
				j = next + 1;
			}

			bool shortI = At(text, j) == IMatra;
			if (shortI) j++;
			StringBuilder matras = new StringBuilder();
			while (j < text.Length && IsVowelSign(text[j]))
			{
				matras.Append(Sign(text[j]));
				j++;
			}

			if (shortI) output.Append('f');
			output.Append(cluster).Append(matras);
			if (reph) output.Append('Z');
			i = j;
		}
		return output.ToString();
	}

	static char At(string text, int index)
	{
		return index < text.Length ? text[index] : '\0';
	}

	static string Full(char consonant, bool nukta)
	{
		string glyph = consonants[consonant];
		if (!nukta) return glyph;
		// The nukta dot goes before the vertical bar of letters that have one.
		return glyph.EndsWith("k") ? glyph.Substring(0, glyph.Length - 1) + "+k" : glyph + "+";
	}

	static bool IsVowelSign(char c)
	{
		return (c >= '\u093E' && c <= '\u094C') || c == Halant;
	}

	static string Sign(char c)
	{
		if (c >= '\u0966' && c <= '\u096F') return ((char)('0' + c - '\u0966')).ToString();
		return signs.TryGetValue(c, out string glyph) ? glyph : c.ToString();
	}
}
