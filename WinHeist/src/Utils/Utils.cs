using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WinHeist.Properties;

namespace WinHeist.Utils
{
    public static class ResistorConvert
    {
        private const double RESISTOR_MIN = 0.1;
        private const double RESISTOR_MAX = 990000000.0;

        private static ResistorBand rb = new ResistorBand();

        public static ResistorBand ConvertResistorValueToBand(string value, string tol)
        {
            // The returned band object is one static instance, so each call changes the result a
            // caller got from an earlier call.
            rb.Error = string.Empty;
            // The pattern matches runs of spaces, so all spaces are removed before validation.
            Regex r = new Regex(" *");
            value = r.Replace(value, "");
            tol = r.Replace(tol, "");
            value = value.ToUpper();

            // Do some basic validation first
            if (!BasicValidation(value))
            {
                rb.Error = "Invalid Character";
            }

            // Calculation still runs after a character error, so the indexes may be filled even
            // when Error is set.
            DoCalculation(value);

            ConvertToleranceBand(tol);

            return rb;
        }

        private static bool BasicValidation(string str)
        {
            bool success = true;

            char[] valuechars = str.ToCharArray();
            // At most five characters are accepted, e.g. "4.7K" or "100K".
            if (valuechars.Length <= 5)
            {

                foreach (char c in valuechars)
                {
                    if ((c < '0') || (c > '9'))
                    {
                        switch (c)
                        {
                            case '.':
                            case 'K':
                            case 'M':
                                continue;
                            default:
                                success = false;
                                break;
                        }
                    }
                }
            }
            else
            {
                success = false;
            }
            return success;
        }

        private static void DoCalculation(string str)
        {
            // Only the text before the first K or M is parsed, so "4K7" reads as 4 and then
            // becomes 4000, not 4700.
            string[] workstr = str.Split('M', 'K');
            double value = 0;
            int scaledValue = 0;
            int digitBandCount = 0;
            int trailingzeros = 0;
            bool supress = false;

            // On a parse failure (empty, a lone K or M, two points) the shared band object keeps the
            // indexes from the previous call, so an error says they do not stand for the value.
            if (!double.TryParse(workstr[0], out value))
            {
                if (rb.Error == string.Empty)
                    rb.Error = "Invalid Value";
                return;
            }

            if (str.Contains('K'))
            {
                value *= 1000;
            }
            else if (str.Contains('M'))
            {
                value *= 1000000;
            }

            // A later check can replace this message; only the last error set is kept.
            if (value < RESISTOR_MIN)
            {
                rb.Error = "Value to small";
            }
            if (value > RESISTOR_MAX)
            {
                rb.Error = "Value to large";
            }
            if (value < 1)
            {
                // Below 1 ohm two significant digits are kept by scaling by 100 and using
                // multiplier index 11, e.g. 0.47 gives 47 and bands 4, 7, 11.
                scaledValue = (int)Math.Round(value * 100, 6);
                rb.BandIndexes[2] = 11;
                supress = true;
            }
            else if (value < 10)
            {
                // From 1 up to 10 the value is scaled by 10 with multiplier index 10, e.g. 4.7
                // gives 47 and bands 4, 7, 10.
                scaledValue = (int)Math.Round(value * 10, 6);
                rb.BandIndexes[2] = 10;
                supress = true;
            }
            else
            {
                scaledValue = (int)Math.Round(value, 6);
            }
            char[] digits = scaledValue.ToString().ToCharArray();
            // Only two significant digits fit in the bands, so later digits are zeroed and counted
            // as the multiplier, e.g. 4700 gives 4, 7, 2 and 4750 also gives 4, 7, 2.
            if (digits.Length > 2)
            {
                for (int i = 2; i < digits.Length; i++)
                {
                    digits[i] = '0';
                }
            }
            if (digits.Length > 0)
            {
                // Subtracting 48 turns an ASCII digit character into its numeric value.
                rb.BandIndexes[0] = digits[0] - 48;
                digitBandCount++;
            }
            if (digits.Length > 1)
            {
                rb.BandIndexes[1] = digits[1] - 48;
                digitBandCount++;
            }

            // The fractional ranges already set a fixed multiplier index, so trailing zeros must
            // not overwrite it.
            if (!supress)
            {
                for (int i = digitBandCount; i < digits.Length; i++)
                {
                    if (digits[i] == '0')
                    {
                        trailingzeros++;
                    }
                }

                rb.BandIndexes[2] = trailingzeros;
            }

        }

        /// <summary>
        /// An empty tolerance is treated as twenty percent.
        /// </summary>
        private static void ConvertToleranceBand(string tol)
        {
            // Five Percent
            if (tol == "5")
            {
                rb.BandIndexes[3] = 10;
                return;
            }
            // Ten Percent
            if (tol == "10")
            {
                rb.BandIndexes[3] = 11;
                return;
            }
            // Twenty Percent
            if (tol == string.Empty || tol == "20")
            {
                rb.BandIndexes[3] = 12;
                return;
            }
            
            // Invalid
            rb.Error = "Invalid Tolerance";
        }

    }

    public class ResistorBand
    {
        /// <summary>
        /// Four entries: two digit bands, the multiplier and the tolerance.
        /// </summary>
        public List<int> BandIndexes { get; set; }
        public string Error { get; set; }

        public ResistorBand()
        {
            // All four bands default to index zero, which a failed parse leaves in place on a
            // fresh object.
            BandIndexes = new List<int>() {0, 0, 0, 0};
            Error = string.Empty;
        }

    }


    public static class Helper
    {
        /// <summary>
        /// A helper function to replace single quotes with the proper SQLite escape characters
        /// </summary>
        /// <param name="src">The source string to be processed</param>
        /// <returns>The normalized string</returns>
        public static string NormalizeQuotes(this string src)
        {

            // Replace Single Quotes
            Regex sqReplace = new Regex("'");
            Regex dqReplace = new Regex("\"");

            // Each single quote is doubled, the SQL way of escaping a quote inside a string
            // literal.
            src = sqReplace.Replace(src, "''");
            src = dqReplace.Replace(src, "\"");

            return src;
        }

        /// <summary>
        /// Presents a dialog asking the user to validate if they want to delete a component
        /// </summary>
        /// <param name="name">The name of the component to display on the message box</param>
        /// <returns>True if the user confirms deletion</returns>
        public static bool ValidateDelete(string name)
        {
            // A new topmost form is the owner so the dialog appears above other windows.
            using (Form owner = new Form { TopMost = true })
            {
                var result = MessageBox.Show(owner, ResolveResource(Resources.DeleteWarning, "name", name), Resources.InformationMsg, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return (result == DialogResult.OK);
            }
        }

        public static void Alert(string content)
        {
            using (Form owner = new Form { TopMost = true })
                MessageBox.Show(owner, content, Resources.InformationMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult GetFeedback(string content, bool useCancel)
        {
            DialogResult result;
            Form owner = new Form { TopMost = true };

            if (useCancel)
            {
                result = MessageBox.Show(owner, content, Resources.QuestionMsg, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }
            else
            {
                result = MessageBox.Show(owner, content, Resources.QuestionMsg, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            owner.Dispose();

            return result;
        }

        /// <summary>
        /// Replaces a resource with #$replace$#
        /// </summary>
        /// <param name="setting">The resource to parse</param>
        /// <param name="context">The context to replace</param>
        /// <param name="replacementString">The replaced string</param>
        /// <returns>The parsed resource</returns>
        public static string ResolveResource(string setting, string context, string replacementString)
        {
            // The context is inserted into the pattern unescaped, so it is read as regex syntax.
            var regEx = new Regex("#" + context + "#");

            // A '$' in the replacement is doubled so that it is inserted as written.
            return regEx.Replace(setting, replacementString.Replace("$", "$$"));
        }

        /// <summary>
        /// Takes a field like {PN:300-10190-00,LINK:http://someurl.example} and turns it into a dictionary of actual properties
        /// </summary>
        /// <param name="pn">the source string</param>
        /// <returns>A Dictionary of the properties passed in</returns>
        public static Dictionary<string, string> ProcessPartNumber(string pn)
        {
            Dictionary<string, string> rtnValue = new Dictionary<string, string>();
            // Fields are split on "},{" so a comma inside a value does not break a field apart.
            string[] stopper = new string[] { "},{" };

            // An empty field gives an empty dictionary.
            if (pn == string.Empty)
            {
                return rtnValue;
            }

            // If there is only one item (old fashioned) Add it as just a PN
            if(pn[0] != '{')
            {
                rtnValue.Add("PN", pn);
                return rtnValue;
            }

            // Split the string into more manageable chuncks
            string[] pnFields = pn.Split(stopper, StringSplitOptions.RemoveEmptyEntries);
            string fieldData = string.Empty;
            string[] NVpair;
            string nvField = string.Empty;
            int c = 0;

            foreach (string s in pnFields)
            {
                c = 0;

                if(s[0] == '{')
                {
                    fieldData = s.Substring(1);
                    c = 1;
                }

                if(s[s.Length - 1] == '}')
                {
                    // With a leading brace c is 1, so both braces are cut off; for "{PN:1}" this
                    // gives "PN:1".
                    fieldData = s.Substring(c, (s.Length - (1 + c)));
                }

                NVpair = fieldData.Split(':');

                //If there is an imbeded :
                if(NVpair.Length > 2)
                {
                    nvField = NVpair[1];

                    for(int i = 2; i < NVpair.Length; i++)
                    {
                        nvField += ':' + NVpair[i];
                    }
                    // A repeated name makes Dictionary.Add throw.
                    rtnValue.Add(NVpair[0], nvField);
                }
                else if (NVpair.Length > 1)
                {
                    rtnValue.Add(NVpair[0], NVpair[1]);
                }
            }
            return rtnValue;
        }

        /// <summary>
        /// Turns two pieces of information into our proprietary field for the part number
        /// </summary>
        /// <param name="partNo">The part number</param>
        /// <param name="partURL">The URL to the part</param>
        /// <returns>Formatted Field</returns>
        public static string BuildPartNumberField(string partNo, string partURL)
        {
            string rtnString = string.Empty;

            // Handle the three cases
            if (partNo != string.Empty)
            {
                rtnString = "{PN:" + partNo + '}';
            }
            // The comma here matches the "},{" separator that ProcessPartNumber splits on.
            if (partNo != string.Empty && partURL != string.Empty)
            {
                rtnString += ',';
            }
            if (partURL != string.Empty)
            {
                rtnString += "{LINK:" + partURL + '}';
            }

            return rtnString;
        }
    }
}
