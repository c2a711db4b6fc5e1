using System.Text.RegularExpressions;

/// <summary>
/// The chat's filter: every rude word of a message is masked with as many asterisks as it has
/// letters. English words are matched whole; Russian ones by their stems, with any ending.
/// </summary>
public static class DirtyWordService
{
    private static readonly string[] Words =
    {
        "fuck", "fucks", "fucked", "fucker", "fuckers", "fucking", "motherfucker", "shit", "shits", "shitty", "bullshit",
        "bitch", "bitches", "bastard", "bastards", "asshole", "assholes", "dick", "dickhead", "cunt", "cunts", "whore",
        "slut", "cock", "pussy", "twat", "wanker", "bollocks", "faggot", "nigger", "retard"
    };

    private static readonly string[] Stems =
    {
        "хуй", "хуе", "хуё", "хуя", "пизд", "ебан", "ебат", "ебал", "ебну", "ёбан", "бляд", "блят", "сука", "суки", "сучк",
        "мудак", "мудил", "пидор", "пидар", "гандон", "залуп", "шлюх"
    };

    private static readonly Regex DirtyWords = new Regex(
        @"\b(?:" + string.Join("|", Words) + @")\b|(?<!\w)(?:" + string.Join("|", Stems) + @")\w*",
        RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

    public static string ReplaceDirtyWords(string message)
    {
        if (string.IsNullOrEmpty(message))
        {
            return message;
        }

        return DirtyWords.Replace(message, match => new string('*', match.Length));
    }
}
