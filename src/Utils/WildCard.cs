/*
 * Matches text against a wildcard pattern, ignoring case: '*' takes any run and '?' any character
 * but '.'. One shared index walks both strings; a star cuts both and restarts, and a later
 * mismatch drops one text character and retries.
 */
namespace FenviVan.Utils
{
    public static class WildCard
    {
        public static bool WildMatches(string pat, string str)
        {
            int s;
            bool star = false;

            while (true)
            {
                bool restart = false;
                bool mismatch = false;

                for (s = 0; !string.IsNullOrEmpty(str) && s < str.Length; s++)
                {
                    if (s >= pat.Length)
                    {
                        mismatch = true;
                        break;
                    }

                    switch (pat[s])
                    {
                        case '*':
                            star = true;

                            // Cutting both at the star lets the rest of the pattern start at index
                            // 0 at each later text position; "a*c" on "abc" tries "c" on "bc",
                            // then on "c".
                            str = str.Substring(s);
                            pat = pat.Substring(s);

                            do
                            {
                                pat = pat.Substring(1);
                            } while (!string.IsNullOrEmpty(pat) && pat[0] == '*');

                            if (string.IsNullOrEmpty(pat))
                            {
                                return true;
                            }

                            restart = true;
                            break;

                        case '?':
                            if (str[s] == '.')
                                mismatch = true;
                            break;

                        default:
                            if (char.ToUpper(str[s]) != char.ToUpper(pat[s]))
                                mismatch = true;
                            break;
                    }

                    if (restart || mismatch)
                        break;
                }

                if (restart)
                    continue;

                // The text ran out with no mismatch, so only trailing stars may remain; empty text
                // matches only an all-star pattern.
                if (!mismatch)
                {
                    while (s < pat.Length && pat[s] == '*')
                    {
                        s++;
                    }

                    return s >= pat.Length;
                }

                // Without a star no shift can help; with one, the star absorbs one more character.
                if (!star)
                    return false;
                str = str.Substring(1);
            }
        }
    }
}
