/*
 * Produces row background colors from an integer id: either all white, or a striped palette where
 * odd ids are white and even ids rotate through one, two or three chosen colors. GetColor picks
 * the stripe, orderedColor maps the id to a palette slot, and colorFor turns a name and intensity
 * into RGB. GetColor2 derives a second shade from the same stripe.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TimesheetSidekick
{
    public class ColorManager
    {
        /// <summary>
        /// Settings read by every color method; only the constructor sets them.
        /// </summary>
        ColorScheme _scheme;
        ColorName _c1, _c2, _c3;
        ColorIntensity _intensity;

        public ColorManager(ColorScheme scheme, ColorName c1, ColorName c2, ColorName c3, ColorIntensity intensity)
        {
            _scheme = scheme;
            _c1 = c1; _c2 = c2; _c3 = c3;
            _intensity = intensity;
        }

        private void spit(string s)
        { 
        }

        public System.Drawing.Color GetColor(int intId)
        {
            if (_scheme == ColorScheme.AllWhite)
            {
                return Color.White;
            }
            else
            {
                return orderedColor(intId);
            }
        }

        private System.Drawing.Color orderedColor(int i)
        {
            //task id modulo 2 will determine if white (every other one is white)
            int whiteCounter = i % 2;
            // Odd ids get white, so colored rows alternate with white ones.
            if (whiteCounter == 1) { return Color.White; }

            //get the modulo cycle and counter
            int modCycle = 6;
            if (_scheme == ColorScheme.Ledger2) { modCycle = 4; }
            if (_scheme == ColorScheme.Ledger1) { modCycle = 2; }
            // Even ids step through slots: with a cycle of 6, ids 0, 2 and 4 give slots 0, 1 and
            // 2, and id 6 wraps to slot 0. Ledger2 uses slots 0 and 1, and Ledger1 uses only slot
            // 0.
            int modCounter = (i % modCycle) / 2;

            if (_scheme == ColorScheme.Ledger1)
            {
                if (modCounter == 0) { return colorFor(_c1); }
            }
            else if (_scheme == ColorScheme.Ledger2)
            {
                if (modCounter == 0) { return colorFor(_c1); }
                if (modCounter == 1) { return colorFor(_c2); }
            }
            else
            {
                if (modCounter == 0) { return colorFor(_c1); }
                if (modCounter == 1) { return colorFor(_c2); }
                if (modCounter == 2) { return colorFor(_c3); }
            }

            //if we fall through, return white
            return Color.White;
        }

        /// <summary>
        /// Strong channels stay at 255 and weak ones use lo, so Light gives paler tints and Dark
        /// gives deeper ones; any unlisted name gives white.
        /// </summary>
        private System.Drawing.Color colorFor(ColorName cn)
        {
            int hi = 255;
            int lo = 220;
            if (_intensity == ColorIntensity.Light) { lo = 235; }
            if (_intensity == ColorIntensity.Dark) { lo = 205; }

            if (cn == ColorName.Green) { return Color.FromArgb(lo, hi, lo); }
            if (cn == ColorName.Lavender) { return Color.FromArgb(lo, lo, hi); }
            if (cn == ColorName.Salmon) { return Color.FromArgb(hi, lo, lo); }
            if (cn == ColorName.Ivory) { return Color.FromArgb(hi, hi, lo); }
            if (cn == ColorName.Blue) 
            { 
                // Blue and Orange shift fixed base values by intensity, e.g. Dark Blue is 185,
                // 211, 254.
                int r = 207; int g = 228; int b = 254;
                if (_intensity == ColorIntensity.Light) { r += 22; g += 17; b += 0; }
                if (_intensity == ColorIntensity.Dark) { r -= 22; g -= 17; b += 0; }
                return Color.FromArgb(r, g, b); 
            }
            if (cn == ColorName.Orange) 
            { 
                int r = 255; int g = 224; int b = 192;
                if (_intensity == ColorIntensity.Light) { r += 0; g += 15; b += 30; }
                if (_intensity == ColorIntensity.Dark) { r -= 0; g -= 15; b -= 30; }
                return Color.FromArgb(r,g,b); 
            }

            //if we fall through, return white
            return Color.White;
        }

        /// <summary>
        /// Where GetColor gives white, the first palette color is used instead, so every id outside
        /// AllWhite gets a tint.
        /// </summary>
        public System.Drawing.Color GetColor2(int intId)
        {
            if (_scheme == ColorScheme.AllWhite) 
            {
                return Color.White; 
            }

            Color c1 = GetColor(intId);

            if (c1 == Color.White) { c1 = orderedColor(0); }

            int r = c1.R;
            int g = c1.G;
            int b = c1.B;

            return Color.FromArgb(ChangeColor(r), ChangeColor(g), ChangeColor(b));
        }

        /// <summary>
        /// Dark palettes are lightened and all others darkened, so the second shade differs from
        /// the first.
        /// </summary>
        private int ChangeColor(int i)
        {
            if (_intensity == ColorIntensity.Dark)
            {
                return LightenRgb(i);   
            }
            else
            {
                return DarkenRgb(i);
            }
        }

        private int DarkenRgb(int i)
        {
            if (i == 255) { return 255; }

            //otherwise darken three times by half the distance from full white
            int distance = 255 - i;
            // Integer halving is applied three times, e.g. 220 has distance 35, loses 17 three
            // times and becomes 169.
            i -= distance / 2;
            i -= distance / 2;
            i -= distance / 2;
            // Channels more than about 102 below 255 would go negative, so they are held at 0.
            if (i < 0) { i = 0; }

            return i;
        }

        private int LightenRgb(int i)
        {
            if (i == 255) { return 255; }

            //otherwise lighten by half the distance to full white
            int distance = 255 - i;
            // For example, 220 becomes 220 + 17 = 237.
            return i + (distance / 2);
        }

    }
}
