/*
 * Loads three typefaces and a set of text colors once into static fields, then applies them to
 * text views and buttons and builds colored explanation text. initFonts must run before any other
 * member, since until then every field still holds its default value. Each apply method pairs one
 * typeface with one cached color. The TextSwitcher methods fill the switcher's next view with HTML
 * whose highlighted part uses the explanation color, then call ShowNext so the new text is swapped
 * in. buildSeparateColoredText instead builds spans, alternating two colors across pieces of the
 * input.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using Android.Content.Res;

namespace GuessBinaryAndroidApp.Activities.Helper
{
    public static class FontManager
    {
        /// <summary>
        /// Assigned only by initFonts. The bold look comes from the Teko-Medium font file rather
        /// than from a style flag, so every apply method passes TypefaceStyle.Normal.
        /// </summary>
        private static Typeface fontReg;
        private static Typeface fontBold;
        private static Typeface fontNumbers;
        /// <summary>
        /// Loaded from a string resource and pasted unquoted into the color attribute of every font
        /// tag this class builds, so it must be a color value that Html.FromHtml understands.
        /// </summary>
        private static string explainHighlightColor;
        private static Color textColor;
        private static Color textColorBlue;
        private static Color textColorLocked;
        private static Color textColorWhite;
        private static Color textColorInactive;
        private static Color textColorDark;

        /// <summary>
        /// Reads three font files from the app's assets plus one string and six color resources. A
        /// later call simply overwrites every cached value.
        /// </summary>
        public static void initFonts(Context context)
        {
            fontReg = Typeface.CreateFromAsset(context.Assets, "fonts/Teko-Light.ttf");
            fontBold = Typeface.CreateFromAsset(context.Assets, "fonts/Teko-Medium.ttf");
            fontNumbers = Typeface.CreateFromAsset(context.Assets, "fonts/ShareTechMono-UI.ttf");
            explainHighlightColor = context.GetString(Resource.String.explainColor);
            textColor = context.Resources.GetColor(Resource.Color.textColor);
            textColorBlue = context.Resources.GetColor(Resource.Color.textColorBlue);
            textColorLocked = context.Resources.GetColor(Resource.Color.textColorLocked);
            textColorWhite = context.Resources.GetColor(Resource.Color.textColorWhite);
            textColorInactive = context.Resources.GetColor(Resource.Color.textColorInactive);
            textColorDark = context.Resources.GetColor(Resource.Color.colorNeutralDark);

        }

        /// <summary>
        /// Regular typeface with the default text color. The sibling methods below differ only in
        /// which typeface and which cached color they pair.
        /// </summary>
        public static void applyFont(TextView view)
        {
            view.SetTypeface(fontReg, Android.Graphics.TypefaceStyle.Normal);
            view.SetTextColor(textColor);
        }

        public static void applyFontBlue(TextView view)
        {
            view.SetTypeface(fontReg, Android.Graphics.TypefaceStyle.Normal);
            view.SetTextColor(textColorBlue);
        }

        public static void applyFontBold(TextView view)
        {
            view.SetTypeface(fontBold, Android.Graphics.TypefaceStyle.Normal);
            view.SetTextColor(textColor);
        }

        public static void applyFontBoldBlue(TextView view)
        {
            view.SetTypeface(fontBold, Android.Graphics.TypefaceStyle.Normal);
            view.SetTextColor(textColorBlue);
        }

        public static void applyFontBoldWhite(TextView view)
        {
            view.SetTypeface(fontBold, Android.Graphics.TypefaceStyle.Normal);
            view.SetTextColor(textColorWhite);
        }

        public static void applyFontLocked(TextView view)
        {
            view.SetTypeface(fontReg, Android.Graphics.TypefaceStyle.Normal);
            view.SetTextColor(textColorLocked);
        }

        public static void applyFontInactive(TextView view)
        {
            view.SetTypeface(fontReg, Android.Graphics.TypefaceStyle.Normal);
            view.SetTextColor(textColorInactive);
        }

        public static void applyFontDark(TextView view)
        {
            view.SetTypeface(fontReg, Android.Graphics.TypefaceStyle.Normal);
            view.SetTextColor(textColorDark);
        }

        /// <summary>
        /// Uses the separate numbers typeface; the White variant below pairs it with textColorWhite
        /// instead of the default color.
        /// </summary>
        public static void applyNumberFont(TextView view)
        {
            view.SetTypeface(fontNumbers, Android.Graphics.TypefaceStyle.Normal);
            view.SetTextColor(textColor);
        }

        public static void applyNumberFontWhite(TextView view)
        {
            view.SetTypeface(fontNumbers, Android.Graphics.TypefaceStyle.Normal);
            view.SetTextColor(textColorWhite);
        }

        /// <summary>
        /// Button derives from TextView, so the TextView overloads would also accept buttons; C#
        /// picks this more specific overload when the argument is typed as Button.
        /// </summary>
        public static void applyFont(Button view)
        {
            view.SetTypeface(fontReg, Android.Graphics.TypefaceStyle.Normal);
            view.SetTextColor(textColor);
        }

        public static void applyFontBold(Button view)
        {
            view.SetTypeface(fontBold, Android.Graphics.TypefaceStyle.Normal);
            view.SetTextColor(textColor);
        }

        public static void applyFontWhite(TextView view)
        {
            view.SetTypeface(fontReg, Android.Graphics.TypefaceStyle.Normal);
            view.SetTextColor(textColorWhite);
        }

        /// <summary>
        /// Writes into NextView rather than the visible view, so ShowNext swaps to it using the
        /// switcher's animations. Example: valueBase 2 gives a highlighted "2".
        /// </summary>
        public static void applyBaseString(TextSwitcher textSwitcher, int valueBase)
        {
            ((TextView)textSwitcher.NextView).SetText(Html.FromHtml("<font color="+explainHighlightColor+ ">" + valueBase + "</font>"), Android.Widget.TextView.BufferType.Spannable);
            textSwitcher.ShowNext();
        }

        /// <summary>
        /// The base stays plain and only the superscripted exponent is highlighted. Example: base 2
        /// and power 3 show 2 with a highlighted superscript 3.
        /// </summary>
        public static void applyPowerString(TextSwitcher textSwitcher, int valueBase, int power)
        {
            ((TextView)textSwitcher.NextView).SetText(Html.FromHtml(valueBase + "<sup><font color=" + explainHighlightColor + ">" + power + "</font></sup>"), Android.Widget.TextView.BufferType.Spannable);
            textSwitcher.ShowNext();
        }

        /// <summary>
        /// With plusOne true, a highlighted "+1" is appended inside the superscript. Example: 2, 3,
        /// true shows 2 with superscript "3+1". With false, only 2 with superscript 3 is shown and
        /// nothing is highlighted.
        /// </summary>
        public static void applyPowerPlusOneString(TextSwitcher textSwitcher, int valueBase, int power, bool plusOne)
        {
            ((TextView)textSwitcher.NextView).SetText(Html.FromHtml(valueBase + "<sup>" + power + (plusOne ? "<font color=" + explainHighlightColor + ">+1</font>" : "") + "</sup>"), Android.Widget.TextView.BufferType.Spannable);
            textSwitcher.ShowNext();
        }

        /// <summary>
        /// Shows "bit x base^power" with only the bit highlighted. Example: 1, 2, 4 shows "1 x 2"
        /// with superscript 4.
        /// </summary>
        public static void applyBitValueString(TextSwitcher textSwitcher, int valuebase, int power, int bitValue)
        {
            ((TextView)textSwitcher.NextView).SetText(Html.FromHtml("<font color=" + explainHighlightColor + ">" + bitValue + "</font>" + " x " + valuebase + "<sup>" + power + "</sup>"), Android.Widget.TextView.BufferType.Spannable);
            textSwitcher.ShowNext();
        }

        /// <summary>
        /// The "#,0" format adds group separators of the current culture and no decimals. Example:
        /// 1 and 65536 show "1 x 65,536" under en-US, with the second number highlighted.
        /// </summary>
        public static void applyFinalHexString(TextSwitcher textSwitcher, int bitValue, long basePowerValue)
        {
            ((TextView)textSwitcher.NextView).SetText(Html.FromHtml(bitValue + " x <font color=" + explainHighlightColor + ">" + basePowerValue.ToString("#,0") + "</font>"), Android.Widget.TextView.BufferType.Spannable);
            textSwitcher.ShowNext();
        }

        /// <summary>
        /// When marked is true, the base is highlighted through the NextView and ShowNext path.
        /// When it is false, TextSwitcher.SetText puts plain text such as "16 -&gt; 10" into the
        /// next view and shows it.
        /// </summary>
        public static void applyBaseConversionString(TextSwitcher textSwitcher, uint valueBase, bool marked)
        {
            if (marked)
            {
                ((TextView)textSwitcher.NextView).SetText(Html.FromHtml("<font color=" + explainHighlightColor + ">" + valueBase + "</font> -> 10"), Android.Widget.TextView.BufferType.Spannable);
                textSwitcher.ShowNext();
            }
            else
            {
                textSwitcher.SetText(valueBase + " -> 10");
            }
        }

        /// <summary>
        /// The text is placed inside the HTML unescaped, so any markup it contains is interpreted
        /// by Html.FromHtml.
        /// </summary>
        public static void applyExplanationColor(TextSwitcher textSwitcher, string text)
        {
            ((TextView)textSwitcher.NextView).SetText(Html.FromHtml("<font color="+explainHighlightColor+">" + text + "</font>"), Android.Widget.TextView.BufferType.Spannable);
            textSwitcher.ShowNext();
        }

        public static void applySeparateColoredText(string text, TextView textView)
        {
            textView.SetText(buildSeparateColoredText(text), Android.Widget.TextView.BufferType.Spannable);
        }

        /// <summary>
        /// Split with StringSplitOptions.None keeps empty pieces, so the color alternation stays
        /// aligned with the "[]" markers. Example: "a []b []c" yields "a " in blue, "b " in
        /// textColor and "c" in blue. Input without "[]" becomes a single blue piece, and a null
        /// text throws from Split.
        /// </summary>
        public static SpannableStringBuilder buildSeparateColoredText(string text)
        {
            //The input should look like that: text []red []blue...
            //=> A click('[') and CloseBrace(']') indicates separation
            string[] stringSplitArray = { "[]" };
            string[] splittedTexts = text.Split(stringSplitArray, System.StringSplitOptions.None);

            //We don't want to have the output string through the whole method
            var outputText = new SpannableStringBuilder();

            for (int i = 0; i < splittedTexts.Length; i++)
            {
                // Even indexes, including the first piece, get textColorBlue and odd indexes get
                // textColor.
                appendColorString(outputText, splittedTexts[i], (i%2 == 1) ? textColor : textColorBlue);
            }

            return outputText;
        }

        /// <summary>
        /// The span covers the whole piece. An empty piece adds a zero-length span and no visible
        /// text.
        /// </summary>
        private static void appendColorString(SpannableStringBuilder builder, string text, Android.Graphics.Color color)
        {
            var builderSubText = new SpannableString(text);
            builderSubText.SetSpan(new ForegroundColorSpan(color), 0, text.Length, 0);
            builder.Append(builderSubText);
        }
    }
}
