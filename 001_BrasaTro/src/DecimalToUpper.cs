using System;
using System.Text;

namespace BrasaTro
{
    /// <summary>
    /// Writes an amount in Chinese capital numerals for receipts, rounded to fen:
    /// 0 gives 零元整, 0.5 伍角整, 1.05 壹元零伍分, 10010 壹万零壹拾元整, -3 负叁元整.
    /// </summary>
    public static class DecimalToUpper
    {
        private const string Digits = "零壹贰叁肆伍陆柒捌玖";
        private static readonly string[] Units = { "", "拾", "佰", "仟" };
        private static readonly string[] Groups = { "", "万", "亿", "万亿" };

        public static string ToUpper(decimal amount)
        {
            amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
            StringBuilder sb = new StringBuilder();
            if (amount < 0)
            {
                sb.Append("负");
                amount = -amount;
            }
            decimal yuan = decimal.Truncate(amount);
            int fen100 = (int)((amount - yuan) * 100);
            int jiao = fen100 / 10, fen = fen100 % 10;

            // The yuan part, four digits a group (个, 万, 亿, 万亿), highest first.
            string s = yuan.ToString("0");
            int ngroups = (s.Length + 3) / 4;
            s = s.PadLeft(ngroups * 4, '0');
            // zero: digits skipped since the last one written, to be read as one 零 before the
            // next digit (zeros at the end of a group are not read).
            bool written = false, zero = false;
            for (int g = 0; g < ngroups; g++)
            {
                string grp = s.Substring(g * 4, 4);
                if (grp == "0000")
                {
                    zero = written;
                    continue;
                }
                if (written && grp[0] == '0') zero = true;
                bool ingroup = false;
                for (int i = 0; i < 4; i++)
                {
                    int d = grp[i] - '0';
                    if (d == 0)
                    {
                        if (ingroup) zero = true;
                        continue;
                    }
                    if (zero) sb.Append('零');
                    sb.Append(Digits[d]).Append(Units[3 - i]);
                    ingroup = true;
                    zero = false;
                }
                sb.Append(Groups[ngroups - 1 - g]);
                written = true;
                zero = false;
            }
            if (written) sb.Append('元');

            if (jiao == 0 && fen == 0)
            {
                if (!written) sb.Append("零元");
                sb.Append('整');
            }
            else
            {
                if (jiao > 0) sb.Append(Digits[jiao]).Append('角');
                else if (written) sb.Append('零');
                if (fen > 0) sb.Append(Digits[fen]).Append('分');
                else sb.Append('整');
            }
            return sb.ToString();
        }
    }
}
