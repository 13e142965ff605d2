/*
 * Spells a numeric amount out as text, built from word tables loaded from resources. The amount is
 * formatted, split at the comma into an integer part and two fractional digits, and the integer
 * part is read as six three-digit groups. Each group becomes hundreds, tens and ones words plus a
 * scale word. Resource suffixes are added after the integer words and after any fractional words.
 */
using System;
using System.Windows.Forms;

namespace VelnoVik
{
    public partial class Form1 : Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string yaziyaCevir(double tutar)
        {
            String sNumber, gr_no, kurus, grup, sonuc;
            int gr_no3, sPosition;
            string[] birler, onlar, binler;
            int basamak, tutar_int;

            // Dots become commas so the split below finds the separator. The formatted text needs
            // a separator with two digits after it; otherwise IndexOf returns -1 and Substring
            // throws.
            sNumber = tutar.ToString(ResourceLoader.GetString(22308)).Replace('.', ',');
            sPosition = sNumber.IndexOf(',');
            gr_no = sNumber.Substring(0, sPosition);
            kurus = sNumber.Substring(sPosition + 1, 2);

            sonuc = "";
            birler = new string[] { "", ResourceLoader.GetString(22316), ResourceLoader.GetString(22326), ResourceLoader.GetString(22336), ResourceLoader.GetString(22344), ResourceLoader.GetString(22356), ResourceLoader.GetString(22366), ResourceLoader.GetString(22378), ResourceLoader.GetString(22390), ResourceLoader.GetString(22404) };
            onlar = new string[] { "", ResourceLoader.GetString(22418), ResourceLoader.GetString(22426), ResourceLoader.GetString(22440), ResourceLoader.GetString(22452), ResourceLoader.GetString(22464), ResourceLoader.GetString(22476), ResourceLoader.GetString(22492), ResourceLoader.GetString(22508), ResourceLoader.GetString(22524) };
            // binler holds one scale word per group, left to right. Its last entry is empty, so
            // the lowest group gets none.
            binler = new string[] { ResourceLoader.GetString(22540), ResourceLoader.GetString(22564), ResourceLoader.GetString(22582), ResourceLoader.GetString(22598), ResourceLoader.GetString(22614), "" };
            gr_no3 = 6;

            // Padding to 18 digits makes every group exactly three characters. For example, "1234"
            // becomes "000000000000001234", whose last two groups are "001" and "234".
            gr_no = gr_no.PadLeft(gr_no3 * 3, '0');

            for (basamak = 0; basamak < (gr_no3 * 3); basamak += 3)
            {
                grup = "";

                if (gr_no.Substring(basamak, 1) != ResourceLoader.GetString(688))
                {
                    grup = grup + birler[Convert.ToInt32(gr_no.Substring(basamak, 1))] + ResourceLoader.GetString(22624);
                }

                if (grup == ResourceLoader.GetString(22634))
                {
                    grup = ResourceLoader.GetString(22624);
                }

                grup = grup + onlar[Convert.ToInt32(gr_no.Substring(basamak + 1, 1))];
                grup = grup + birler[Convert.ToInt32(gr_no.Substring(basamak + 2, 1))];

                if (grup != "")
                {
                    // basamak / 3 runs from 0 to 5. A group that produced no words gets no scale
                    // word.
                    grup = grup + binler[basamak / 3];
                }

                if (grup == ResourceLoader.GetString(22650))
                {
                    grup = ResourceLoader.GetString(22614);
                }

                sonuc = sonuc + grup;
            }

            if (sonuc != "")
            {
                sonuc = sonuc + ResourceLoader.GetString(22666);
            }

            // The length is saved before the fractional words so the check below can tell whether
            // any were added.
            tutar_int = sonuc.Length;

            if (kurus.Substring(0, 1) != ResourceLoader.GetString(688))
            {
                sonuc = sonuc + onlar[Convert.ToInt32(kurus.Substring(0, 1))];
            }

            if (kurus.Substring(1, 1) != ResourceLoader.GetString(688))
            {
                sonuc = sonuc + birler[Convert.ToInt32(kurus.Substring(1, 1))];
            }

            // The final suffix is added only when fractional words made the text longer.
            if (sonuc.Length > tutar_int)
            {
                sonuc = sonuc + ResourceLoader.GetString(22684);
            }

            return sonuc;
        }
    }
}
