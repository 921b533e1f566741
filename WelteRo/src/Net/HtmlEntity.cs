/*
 * Pairs characters with their HTML named entity and their decimal numeric reference in one static
 * table. Text can be escaped into HTML, or read back from it, by matching a row on any of its
 * three forms. Each row is an HtmlEntity whose Char, Name and Number10 spell the same character
 * three ways, for example "<", "&lt;" and "&#60;". The table is a single list shared by all
 * callers, and the static initializer fills it before its first use. The class has no lookup of
 * its own, so any search over the table is a scan in stored order.
 */
using System;
using System.Collections.Generic;

namespace WelteRo.Net
{
    /// <summary>
    /// One row of the entity table, holding three strings for the same character, all set through
    /// object initializers in Entities. The type has no logic and no checks, so nothing keeps the
    /// three values consistent with one another. A row whose Name stands for a different character
    /// than its Number10 would be accepted as it is.
    /// </summary>
    public class HtmlEntity
    {
        /// <summary>
        /// Rows are grouped, not sorted by code point, so a binary search by number would miss
        /// rows. For example, &amp;piv; (982) sits before &amp;phiv; (981), and &amp;times; (215)
        /// and &amp;divide; (247) come before &amp;Agrave; (192). If text is escaped by replacing
        /// each Char with its Name in list order, the ampersand row must come first. Otherwise
        /// "&lt;" becomes "&amp;lt;", and the later ampersand pass turns it into "&amp;amp;lt;".
        /// The field is public, static and a plain List, so an Add or Remove made anywhere changes
        /// what every later reader sees.
        /// </summary>
        public static List<HtmlEntity> Entities = new List<HtmlEntity> {
            new HtmlEntity
            {
                // The first five entries are the characters that carry markup meaning: ampersand,
                // quote, apostrophe and the two angle brackets. The entries after them only
                // keep non-ASCII text readable in pages whose encoding cannot hold it.
                Char = "&",
                Name = "&amp;",
                Number10 = "&#38;"
            },
            new HtmlEntity
            {
                Char = "\"",
                Name = "&quot;",
                Number10 = "&#34;"
            },
            new HtmlEntity
            {
                Char = "'",
                Name = "&apos;",
                Number10 = "&#39;"
            },
            new HtmlEntity
            {
                Char = "<",
                Name = "&lt;",
                Number10 = "&#60;"
            },
            new HtmlEntity
            {
                Char = ">",
                Name = "&gt;",
                Number10 = "&#62;"
            },
            new HtmlEntity
            {
                Char = "∀",
                Name = "&forall;",
                Number10 = "&#8704;"
            },
            new HtmlEntity
            {
                Char = "∂",
                Name = "&part;",
                Number10 = "&#8706;"
            },
            new HtmlEntity
            {
                Char = "∃",
                Name = "&exists;",
                Number10 = "&#8707;"
            },
            new HtmlEntity
            {
                Char = "∅",
                Name = "&empty;",
                Number10 = "&#8709;"
            },
            new HtmlEntity
            {
                Char = "∇",
                Name = "&nabla;",
                Number10 = "&#8711;"
            },
            new HtmlEntity
            {
                Char = "∈",
                Name = "&isin;",
                Number10 = "&#8712;"
            },
            new HtmlEntity
            {
                Char = "∉",
                Name = "&notin;",
                Number10 = "&#8713;"
            },
            new HtmlEntity
            {
                Char = "∋",
                Name = "&ni;",
                Number10 = "&#8715;"
            },
            new HtmlEntity
            {
                Char = "∏",
                Name = "&prod;",
                Number10 = "&#8719;"
            },
            new HtmlEntity
            {
                Char = "∑",
                Name = "&sum;",
                Number10 = "&#8721;"
            },
            new HtmlEntity
            {
                Char = "−",
                Name = "&minus;",
                Number10 = "&#8722;"
            },
            new HtmlEntity
            {
                Char = "∗",
                Name = "&lowast;",
                Number10 = "&#8727;"
            },
            new HtmlEntity
            {
                Char = "√",
                Name = "&radic;",
                Number10 = "&#8730;"
            },
            new HtmlEntity
            {
                Char = "∝",
                Name = "&prop;",
                Number10 = "&#8733;"
            },
            new HtmlEntity
            {
                Char = "∞",
                Name = "&infin;",
                Number10 = "&#8734;"
            },
            new HtmlEntity
            {
                Char = "∠",
                Name = "&ang;",
                Number10 = "&#8736;"
            },
            new HtmlEntity
            {
                Char = "∧",
                Name = "&and;",
                Number10 = "&#8743;"
            },
            new HtmlEntity
            {
                Char = "∨",
                Name = "&or;",
                Number10 = "&#8744;"
            },
            new HtmlEntity
            {
                Char = "∩",
                Name = "&cap;",
                Number10 = "&#8745;"
            },
            new HtmlEntity
            {
                Char = "∪",
                Name = "&cup;",
                Number10 = "&#8746;"
            },
            new HtmlEntity
            {
                Char = "∫",
                Name = "&int;",
                Number10 = "&#8747;"
            },
            new HtmlEntity
            {
                Char = "∴",
                Name = "&there4;",
                Number10 = "&#8756;"
            },
            new HtmlEntity
            {
                Char = "∼",
                Name = "&sim;",
                Number10 = "&#8764;"
            },
            new HtmlEntity
            {
                Char = "≅",
                Name = "&cong;",
                Number10 = "&#8773;"
            },
            new HtmlEntity
            {
                Char = "≈",
                Name = "&asymp;",
                Number10 = "&#8776;"
            },
            new HtmlEntity
            {
                Char = "≠",
                Name = "&ne;",
                Number10 = "&#8800;"
            },
            new HtmlEntity
            {
                Char = "≡",
                Name = "&equiv;",
                Number10 = "&#8801;"
            },
            new HtmlEntity
            {
                Char = "≤",
                Name = "&le;",
                Number10 = "&#8804;"
            },
            new HtmlEntity
            {
                Char = "≥",
                Name = "&ge;",
                Number10 = "&#8805;"
            },
            new HtmlEntity
            {
                Char = "⊂",
                Name = "&sub;",
                Number10 = "&#8834;"
            },
            new HtmlEntity
            {
                Char = "⊃",
                Name = "&sup;",
                Number10 = "&#8835;"
            },
            new HtmlEntity
            {
                Char = "⊄",
                Name = "&nsub;",
                Number10 = "&#8836;"
            },
            new HtmlEntity
            {
                Char = "⊆",
                Name = "&sube;",
                Number10 = "&#8838;"
            },
            new HtmlEntity
            {
                Char = "⊇",
                Name = "&supe;",
                Number10 = "&#8839;"
            },
            new HtmlEntity
            {
                Char = "⊕",
                Name = "&oplus;",
                Number10 = "&#8853;"
            },
            new HtmlEntity
            {
                Char = "⊗",
                Name = "&otimes;",
                Number10 = "&#8855;"
            },
            new HtmlEntity
            {
                Char = "⊥",
                Name = "&perp;",
                Number10 = "&#8869;"
            },
            new HtmlEntity
            {
                Char = "⋅",
                Name = "&sdot;",
                Number10 = "&#8901;"
            },
            new HtmlEntity
            {
                Char = "Α",
                Name = "&Alpha;",
                Number10 = "&#913;"
            },
            new HtmlEntity
            {
                Char = "Β",
                Name = "&Beta;",
                Number10 = "&#914;"
            },
            new HtmlEntity
            {
                Char = "Γ",
                Name = "&Gamma;",
                Number10 = "&#915;"
            },
            new HtmlEntity
            {
                Char = "Δ",
                Name = "&Delta;",
                Number10 = "&#916;"
            },
            new HtmlEntity
            {
                Char = "Ε",
                Name = "&Epsilon;",
                Number10 = "&#917;"
            },
            new HtmlEntity
            {
                Char = "Ζ",
                Name = "&Zeta;",
                Number10 = "&#918;"
            },
            new HtmlEntity
            {
                Char = "Η",
                Name = "&Eta;",
                Number10 = "&#919;"
            },
            new HtmlEntity
            {
                Char = "Θ",
                Name = "&Theta;",
                Number10 = "&#920;"
            },
            new HtmlEntity
            {
                Char = "Ι",
                Name = "&Iota;",
                Number10 = "&#921;"
            },
            new HtmlEntity
            {
                Char = "Κ",
                Name = "&Kappa;",
                Number10 = "&#922;"
            },
            new HtmlEntity
            {
                Char = "Λ",
                Name = "&Lambda;",
                Number10 = "&#923;"
            },
            new HtmlEntity
            {
                Char = "Μ",
                Name = "&Mu;",
                Number10 = "&#924;"
            },
            new HtmlEntity
            {
                Char = "Ν",
                Name = "&Nu;",
                Number10 = "&#925;"
            },
            new HtmlEntity
            {
                Char = "Ξ",
                Name = "&Xi;",
                Number10 = "&#926;"
            },
            new HtmlEntity
            {
                Char = "Ο",
                Name = "&Omicron;",
                Number10 = "&#927;"
            },
            new HtmlEntity
            {
                Char = "Π",
                Name = "&Pi;",
                Number10 = "&#928;"
            },
            new HtmlEntity
            {
                Char = "Ρ",
                Name = "&Rho;",
                Number10 = "&#929;"
            },
            new HtmlEntity
            {
                Char = "Σ",
                Name = "&Sigma;",
                Number10 = "&#931;"
            },
            new HtmlEntity
            {
                Char = "Τ",
                Name = "&Tau;",
                Number10 = "&#932;"
            },
            new HtmlEntity
            {
                Char = "Υ",
                Name = "&Upsilon;",
                Number10 = "&#933;"
            },
            new HtmlEntity
            {
                Char = "Φ",
                Name = "&Phi;",
                Number10 = "&#934;"
            },
            new HtmlEntity
            {
                Char = "Χ",
                Name = "&Chi;",
                Number10 = "&#935;"
            },
            new HtmlEntity
            {
                Char = "Ψ",
                Name = "&Psi;",
                Number10 = "&#936;"
            },
            new HtmlEntity
            {
                Char = "Ω",
                Name = "&Omega;",
                Number10 = "&#937;"
            },
            new HtmlEntity
            {
                Char = "α",
                Name = "&alpha;",
                Number10 = "&#945;"
            },
            new HtmlEntity
            {
                Char = "β",
                Name = "&beta;",
                Number10 = "&#946;"
            },
            new HtmlEntity
            {
                Char = "γ",
                Name = "&gamma;",
                Number10 = "&#947;"
            },
            new HtmlEntity
            {
                Char = "δ",
                Name = "&delta;",
                Number10 = "&#948;"
            },
            new HtmlEntity
            {
                Char = "ε",
                Name = "&epsilon;",
                Number10 = "&#949;"
            },
            new HtmlEntity
            {
                Char = "ζ",
                Name = "&zeta;",
                Number10 = "&#950;"
            },
            new HtmlEntity
            {
                Char = "η",
                Name = "&eta;",
                Number10 = "&#951;"
            },
            new HtmlEntity
            {
                Char = "θ",
                Name = "&theta;",
                Number10 = "&#952;"
            },
            new HtmlEntity
            {
                Char = "ι",
                Name = "&iota;",
                Number10 = "&#953;"
            },
            new HtmlEntity
            {
                Char = "κ",
                Name = "&kappa;",
                Number10 = "&#954;"
            },
            new HtmlEntity
            {
                Char = "λ",
                Name = "&lambda;",
                Number10 = "&#955;"
            },
            new HtmlEntity
            {
                Char = "μ",
                Name = "&mu;",
                Number10 = "&#956;"
            },
            new HtmlEntity
            {
                Char = "ν",
                Name = "&nu;",
                Number10 = "&#957;"
            },
            new HtmlEntity
            {
                Char = "ξ",
                Name = "&xi;",
                Number10 = "&#958;"
            },
            new HtmlEntity
            {
                Char = "ο",
                Name = "&omicron;",
                Number10 = "&#959;"
            },
            new HtmlEntity
            {
                Char = "π",
                Name = "&pi;",
                Number10 = "&#960;"
            },
            new HtmlEntity
            {
                Char = "ρ",
                Name = "&rho;",
                Number10 = "&#961;"
            },
            new HtmlEntity
            {
                Char = "ς",
                Name = "&sigmaf;",
                Number10 = "&#962;"
            },
            new HtmlEntity
            {
                Char = "σ",
                Name = "&sigma;",
                Number10 = "&#963;"
            },
            new HtmlEntity
            {
                Char = "τ",
                Name = "&tau;",
                Number10 = "&#964;"
            },
            new HtmlEntity
            {
                Char = "υ",
                Name = "&upsilon;",
                Number10 = "&#965;"
            },
            new HtmlEntity
            {
                Char = "φ",
                Name = "&phi;",
                Number10 = "&#966;"
            },
            new HtmlEntity
            {
                Char = "χ",
                Name = "&chi;",
                Number10 = "&#967;"
            },
            new HtmlEntity
            {
                Char = "ψ",
                Name = "&psi;",
                Number10 = "&#968;"
            },
            new HtmlEntity
            {
                Char = "ω",
                Name = "&omega;",
                Number10 = "&#969;"
            },
            new HtmlEntity
            {
                Char = "ϑ",
                Name = "&thetasym;",
                Number10 = "&#977;"
            },
            new HtmlEntity
            {
                Char = "ϒ",
                Name = "&upsih;",
                Number10 = "&#978;"
            },
            new HtmlEntity
            {
                Char = "ϖ",
                Name = "&piv;",
                Number10 = "&#982;"
            },
            new HtmlEntity
            {
                Char = "ϕ",
                Name = "&phiv;",
                Number10 = "&#981;"
            },
            new HtmlEntity
            {
                Char = "Œ",
                Name = "&OElig;",
                Number10 = "&#338;"
            },
            new HtmlEntity
            {
                Char = "œ",
                Name = "&oelig;",
                Number10 = "&#339;"
            },
            new HtmlEntity
            {
                Char = "Š",
                Name = "&Scaron;",
                Number10 = "&#352;"
            },
            new HtmlEntity
            {
                Char = "š",
                Name = "&scaron;",
                Number10 = "&#353;"
            },
            new HtmlEntity
            {
                Char = "Ÿ",
                Name = "&Yuml;",
                Number10 = "&#376;"
            },
            new HtmlEntity
            {
                Char = "ƒ",
                Name = "&fnof;",
                Number10 = "&#402;"
            },
                new HtmlEntity
            {
                Char = "ˆ",
                Name = "&circ;",
                Number10 = "&#710;"
            },
            new HtmlEntity
            {
                Char = "˜",
                Name = "&tilde;",
                Number10 = "&#732;"
            },
            new HtmlEntity
            {
                Char = "–",
                Name = "&ndash;",
                Number10 = "&#8211;"
            },
            new HtmlEntity
            {
                Char = "—",
                Name = "&mdash;",
                Number10 = "&#8212;"
            },
            new HtmlEntity
            {
                Char = "‘",
                Name = "&lsquo;",
                Number10 = "&#8216;"
            },
            new HtmlEntity
            {
                Char = "’",
                Name = "&rsquo;",
                Number10 = "&#8217;"
            },
            new HtmlEntity
            {
                Char = "‚",
                Name = "&sbquo;",
                Number10 = "&#8218;"
            },
            new HtmlEntity
            {
                Char = "“",
                Name = "&ldquo;",
                Number10 = "&#8220;"
            },
            new HtmlEntity
            {
                Char = "”",
                Name = "&rdquo;",
                Number10 = "&#8221;"
            },
            new HtmlEntity
            {
                Char = "„",
                Name = "&bdquo;",
                Number10 = "&#8222;"
            },
            new HtmlEntity
            {
                Char = "†",
                Name = "&dagger;",
                Number10 = "&#8224;"
            },
            new HtmlEntity
            {
                Char = "‡",
                Name = "&Dagger;",
                Number10 = "&#8225;"
            },
            new HtmlEntity
            {
                Char = "•",
                Name = "&bull;",
                Number10 = "&#8226;"
            },
            new HtmlEntity
            {
                Char = "…",
                Name = "&hellip;",
                Number10 = "&#8230;"
            },
            new HtmlEntity
            {
                Char = "‰",
                Name = "&permil;",
                Number10 = "&#8240;"
            },
            new HtmlEntity
            {
                Char = "′",
                Name = "&prime;",
                Number10 = "&#8242;"
            },
            new HtmlEntity
            {
                Char = "″",
                Name = "&Prime;",
                Number10 = "&#8243;"
            },
            new HtmlEntity
            {
                Char = "‹",
                Name = "&lsaquo;",
                Number10 = "&#8249;"
            },
            new HtmlEntity
            {
                Char = "›",
                Name = "&rsaquo;",
                Number10 = "&#8250;"
            },
            new HtmlEntity
            {
                Char = "‾",
                Name = "&oline;",
                Number10 = "&#8254;"
            },
            new HtmlEntity
            {
                Char = "€",
                Name = "&euro;",
                Number10 = "&#8364;"
            },
            new HtmlEntity
            {
                Char = "™",
                Name = "&trade;",
                Number10 = "&#8482;"
            },
            new HtmlEntity
            {
                Char = "←",
                Name = "&larr;",
                Number10 = "&#8592;"
            },
            new HtmlEntity
            {
                Char = "↑",
                Name = "&uarr;",
                Number10 = "&#8593;"
            },
            new HtmlEntity
            {
                Char = "→",
                Name = "&rarr;",
                Number10 = "&#8594;"
            },
            new HtmlEntity
            {
                Char = "↓",
                Name = "&darr;",
                Number10 = "&#8595;"
            },
            new HtmlEntity
            {
                Char = "↔",
                Name = "&harr;",
                Number10 = "&#8596;"
            },
            new HtmlEntity
            {
                Char = "↵",
                Name = "&crarr;",
                Number10 = "&#8629;"
            },
            new HtmlEntity
            {
                Char = "⌈",
                Name = "&lceil;",
                Number10 = "&#8968;"
            },
            new HtmlEntity
            {
                Char = "⌉",
                Name = "&rceil;",
                Number10 = "&#8969;"
            },
            new HtmlEntity
            {
                Char = "⌊",
                Name = "&lfloor;",
                Number10 = "&#8970;"
            },
            new HtmlEntity
            {
                Char = "⌋",
                Name = "&rfloor;",
                Number10 = "&#8971;"
            },
            new HtmlEntity
            {
                Char = "◊",
                Name = "&loz;",
                Number10 = "&#9674;"
            },
            new HtmlEntity
            {
                Char = "♠",
                Name = "&spades;",
                Number10 = "&#9824;"
            },
            new HtmlEntity
            {
                Char = "♣",
                Name = "&clubs;",
                Number10 = "&#9827;"
            },
            new HtmlEntity
            {
                Char = "♥",
                Name = "&hearts;",
                Number10 = "&#9829;"
            },
            new HtmlEntity
            {
                Char = "♦",
                Name = "&diams;",
                Number10 = "&#9830;"
            },
            new HtmlEntity
            {
                Char = " ",
                Name = "&nbsp;",
                Number10 = "&#160;"
            },
            new HtmlEntity
            {
                Char = "¡",
                Name = "&iexcl;",
                Number10 = "&#161;"
            },
            new HtmlEntity
            {
                Char = "¢",
                Name = "&cent;",
                Number10 = "&#162;"
            },
            new HtmlEntity
            {
                Char = "£",
                Name = "&pound;",
                Number10 = "&#163;"
            },
            new HtmlEntity
            {
                Char = "¤",
                Name = "&curren;",
                Number10 = "&#164;"
            },
            new HtmlEntity
            {
                Char = "¥",
                Name = "&yen;",
                Number10 = "&#165;"
            },
            new HtmlEntity
            {
                Char = "¦",
                Name = "&brvbar;",
                Number10 = "&#166;"
            },
            new HtmlEntity
            {
                Char = "§",
                Name = "&sect;",
                Number10 = "&#167;"
            },
            new HtmlEntity
            {
                Char = "¨",
                Name = "&uml;",
                Number10 = "&#168;"
            },
            new HtmlEntity
            {
                Char = "©",
                Name = "&copy;",
                Number10 = "&#169;"
            },
            new HtmlEntity
            {
                Char = "ª",
                Name = "&ordf;",
                Number10 = "&#170;"
            },
            new HtmlEntity
            {
                Char = "«",
                Name = "&laquo;",
                Number10 = "&#171;"
            },
            new HtmlEntity
            {
                Char = "¬",
                Name = "&not;",
                Number10 = "&#172;"
            },
            new HtmlEntity
            {
                Char = "",
                Name = "&shy;",
                Number10 = "&#173;"
            },
            new HtmlEntity
            {
                Char = "®",
                Name = "&reg;",
                Number10 = "&#174;"
            },
            new HtmlEntity
            {
                Char = "¯",
                Name = "&macr;",
                Number10 = "&#175;"
            },
            new HtmlEntity
            {
                Char = "°",
                Name = "&deg;",
                Number10 = "&#176;"
            },
            new HtmlEntity
            {
                Char = "±",
                Name = "&plusmn;",
                Number10 = "&#177;"
            },
            new HtmlEntity
            {
                Char = "²",
                Name = "&sup2;",
                Number10 = "&#178;"
            },
            new HtmlEntity
            {
                Char = "³",
                Name = "&sup3;",
                Number10 = "&#179;"
            },
            new HtmlEntity
            {
                Char = "´",
                Name = "&acute;",
                Number10 = "&#180;"
            },
            new HtmlEntity
            {
                Char = "µ",
                Name = "&micro;",
                Number10 = "&#181;"
            },
            new HtmlEntity
            {
                Char = "¶",
                Name = "&para;",
                Number10 = "&#182;"
            },
            new HtmlEntity
            {
                Char = "·",
                Name = "&middot;",
                Number10 = "&#183;"
            },
            new HtmlEntity
            {
                Char = "¸",
                Name = "&cedil;",
                Number10 = "&#184;"
            },
            new HtmlEntity
            {
                Char = "¹",
                Name = "&sup1;",
                Number10 = "&#185;"
            },
            new HtmlEntity
            {
                Char = "º",
                Name = "&ordm;",
                Number10 = "&#186;"
            },
            new HtmlEntity
            {
                Char = "»",
                Name = "&raquo;",
                Number10 = "&#187;"
            },
            new HtmlEntity
            {
                Char = "¼",
                Name = "&frac14;",
                Number10 = "&#188;"
            },
            new HtmlEntity
            {
                Char = "½",
                Name = "&frac12;",
                Number10 = "&#189;"
            },
            new HtmlEntity
            {
                Char = "¾",
                Name = "&frac34;",
                Number10 = "&#190;"
            },
            new HtmlEntity
            {
                Char = "¿",
                Name = "&iquest;",
                Number10 = "&#191;"
            },
            new HtmlEntity
            {
                Char = "×",
                Name = "&times;",
                Number10 = "&#215;"
            },
            new HtmlEntity
            {
                Char = "÷",
                Name = "&divide;",
                Number10 = "&#247;"
            },
            new HtmlEntity
            {
                Char = "À",
                Name = "&Agrave;",
                Number10 = "&#192;"
            },
            new HtmlEntity
            {
                Char = "Á",
                Name = "&Aacute;",
                Number10 = "&#193;"
            },
            new HtmlEntity
            {
                Char = "Â",
                Name = "&Acirc;",
                Number10 = "&#194;"
            },
            new HtmlEntity
            {
                Char = "Ã",
                Name = "&Atilde;",
                Number10 = "&#195;"
            },
            new HtmlEntity
            {
                Char = "Ä",
                Name = "&Auml;",
                Number10 = "&#196;"
            },
            new HtmlEntity
            {
                Char = "Å",
                Name = "&Aring;",
                Number10 = "&#197;"
            },
            new HtmlEntity
            {
                Char = "Æ",
                Name = "&AElig;",
                Number10 = "&#198;"
            },
            new HtmlEntity
            {
                Char = "Ç",
                Name = "&Ccedil;",
                Number10 = "&#199;"
            },
            new HtmlEntity
            {
                Char = "È",
                Name = "&Egrave;",
                Number10 = "&#200;"
            },
            new HtmlEntity
            {
                Char = "É",
                Name = "&Eacute;",
                Number10 = "&#201;"
            },
            new HtmlEntity
            {
                Char = "Ê",
                Name = "&Ecirc;",
                Number10 = "&#202;"
            },
            new HtmlEntity
            {
                Char = "Ë",
                Name = "&Euml;",
                Number10 = "&#203;"
            },
            new HtmlEntity
            {
                Char = "Ì",
                Name = "&Igrave;",
                Number10 = "&#204;"
            },
            new HtmlEntity
            {
                Char = "Í",
                Name = "&Iacute;",
                Number10 = "&#205;"
            },
            new HtmlEntity
            {
                Char = "Î",
                Name = "&Icirc;",
                Number10 = "&#206;"
            },
            new HtmlEntity
            {
                Char = "Ï",
                Name = "&Iuml;",
                Number10 = "&#207;"
            },
            new HtmlEntity
            {
                Char = "Ð",
                Name = "&ETH;",
                Number10 = "&#208;"
            },
            new HtmlEntity
            {
                Char = "Ñ",
                Name = "&Ntilde;",
                Number10 = "&#209;"
            },
            new HtmlEntity
            {
                Char = "Ò",
                Name = "&Ograve;",
                Number10 = "&#210;"
            },
            new HtmlEntity
            {
                Char = "Ó",
                Name = "&Oacute;",
                Number10 = "&#211;"
            },
            new HtmlEntity
            {
                Char = "Ô",
                Name = "&Ocirc;",
                Number10 = "&#212;"
            },
            new HtmlEntity
            {
                Char = "Õ",
                Name = "&Otilde;",
                Number10 = "&#213;"
            },
            new HtmlEntity
            {
                Char = "Ö",
                Name = "&Ouml;",
                Number10 = "&#214;"
            },
            new HtmlEntity
            {
                Char = "Ø",
                Name = "&Oslash;",
                Number10 = "&#216;"
            },
            new HtmlEntity
            {
                Char = "Ù",
                Name = "&Ugrave;",
                Number10 = "&#217;"
            },
            new HtmlEntity
            {
                Char = "Ú",
                Name = "&Uacute;",
                Number10 = "&#218;"
            },
            new HtmlEntity
            {
                Char = "Û",
                Name = "&Ucirc;",
                Number10 = "&#219;"
            },
            new HtmlEntity
            {
                Char = "Ü",
                Name = "&Uuml;",
                Number10 = "&#220;"
            },
            new HtmlEntity
            {
                Char = "Ý",
                Name = "&Yacute;",
                Number10 = "&#221;"
            },
            new HtmlEntity
            {
                Char = "Þ",
                Name = "&THORN;",
                Number10 = "&#222;"
            },
            new HtmlEntity
            {
                Char = "ß",
                Name = "&szlig;",
                Number10 = "&#223;"
            },
            new HtmlEntity
            {
                Char = "à",
                Name = "&agrave;",
                Number10 = "&#224;"
            },
            new HtmlEntity
            {
                Char = "á",
                Name = "&aacute;",
                Number10 = "&#225;"
            },
            new HtmlEntity
            {
                Char = "â",
                Name = "&acirc;",
                Number10 = "&#226;"
            },
            new HtmlEntity
            {
                Char = "ã",
                Name = "&atilde;",
                Number10 = "&#227;"
            },
            new HtmlEntity
            {
                Char = "ä",
                Name = "&auml;",
                Number10 = "&#228;"
            },
            new HtmlEntity
            {
                Char = "å",
                Name = "&aring;",
                Number10 = "&#229;"
            },
            new HtmlEntity
            {
                Char = "æ",
                Name = "&aelig;",
                Number10 = "&#230;"
            },
            new HtmlEntity
            {
                Char = "ç",
                Name = "&ccedil;",
                Number10 = "&#231;"
            },
            new HtmlEntity
            {
                Char = "è",
                Name = "&egrave;",
                Number10 = "&#232;"
            },
            new HtmlEntity
            {
                Char = "é",
                Name = "&eacute;",
                Number10 = "&#233;"
            },
            new HtmlEntity
            {
                Char = "ê",
                Name = "&ecirc;",
                Number10 = "&#234;"
            },
            new HtmlEntity
            {
                Char = "ë",
                Name = "&euml;",
                Number10 = "&#235;"
            },
            new HtmlEntity
            {
                Char = "ì",
                Name = "&igrave;",
                Number10 = "&#236;"
            },
            new HtmlEntity
            {
                Char = "í",
                Name = "&iacute;",
                Number10 = "&#237;"
            },
            new HtmlEntity
            {
                Char = "î",
                Name = "&icirc;",
                Number10 = "&#238;"
            },
            new HtmlEntity
            {
                Char = "ï",
                Name = "&iuml;",
                Number10 = "&#239;"
            },
            new HtmlEntity
            {
                Char = "ð",
                Name = "&eth;",
                Number10 = "&#240;"
            },
            new HtmlEntity
            {
                Char = "ñ",
                Name = "&ntilde;",
                Number10 = "&#241;"
            },
            new HtmlEntity
            {
                Char = "ò",
                Name = "&ograve;",
                Number10 = "&#242;"
            },
            new HtmlEntity
            {
                Char = "ó",
                Name = "&oacute;",
                Number10 = "&#243;"
            },
            new HtmlEntity
            {
                Char = "ô",
                Name = "&ocirc;",
                Number10 = "&#244;"
            },
            new HtmlEntity
            {
                Char = "õ",
                Name = "&otilde;",
                Number10 = "&#245;"
            },
            new HtmlEntity
            {
                Char = "ö",
                Name = "&ouml;",
                Number10 = "&#246;"
            },
            new HtmlEntity
            {
                Char = "ø",
                Name = "&oslash;",
                Number10 = "&#248;"
            },
            new HtmlEntity
            {
                Char = "ù",
                Name = "&ugrave;",
                Number10 = "&#249;"
            },
            new HtmlEntity
            {
                Char = "ú",
                Name = "&uacute;",
                Number10 = "&#250;"
            },
            new HtmlEntity
            {
                Char = "û",
                Name = "&ucirc;",
                Number10 = "&#251;"
            },
            new HtmlEntity
            {
                Char = "ü",
                Name = "&uuml;",
                Number10 = "&#252;"
            },
            new HtmlEntity
            {
                Char = "ý",
                Name = "&yacute;",
                Number10 = "&#253;"
            },
            new HtmlEntity
            {
                Char = "þ",
                Name = "&thorn;",
                Number10 = "&#254;"
            },
            new HtmlEntity
            {
                Char = "ÿ",
                Name = "&yuml;",
                Number10 = "&#255;"
            },
            new HtmlEntity
            {
                Char = "•",
                Name = "&bull;",
                Number10 = "&#8226;"
            }
        };
        /// <summary>
        /// The literal character, held as a string so it can be passed straight to the string
        /// overloads of Replace or IndexOf. Its code point, written in decimal, is the number
        /// inside Number10. For example, "é" is U+00E9, which is 233, giving "&amp;#233;".
        /// </summary>
        public string Char { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// The named reference with its leading ampersand and closing semicolon, so it can be
        /// written into output or matched in input unchanged. Names are case-sensitive in HTML:
        /// "&amp;Alpha;" is Α (913) and "&amp;alpha;" is α (945). Likewise, "&amp;sigmaf;" and
        /// "&amp;sigma;" are the two separate forms ς (962) and σ (963). Compare Name ordinally and
        /// without ignoring case. "&amp;apos;" is named in XML and HTML5 but not in HTML 4, where
        /// the numeric form is the one that is read.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// The decimal numeric reference, made of "&amp;#", then the code point in base 10, then
        /// ";". For example, "&gt;" is U+003E, which is 62, written "&amp;#62;". Browsers read this
        /// form whether or not a name exists for the character, so it works where a Name is not
        /// recognized, as with &amp;apos; under HTML 4. Hexadecimal forms such as "&amp;#x3E;" are
        /// not stored, so input written that way will not match this field.
        /// </summary>
        public string Number10 { get; set; }
    }
}
