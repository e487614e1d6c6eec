/*
 * Converts a text list of surveyed points into a DXF drawing. Each line holds a point number, X,
 * Y, an optional Z and a trailing code. ConvertToDXF first writes a fixed header that defines the
 * layers, the text styles and block DT. For each valid line it writes one INSERT of DT with three
 * attribute labels, and it ends with a footer. FindSeparator detects the field separator from the
 * first line that yields one, and that separator is reused for all later lines, while Line splits
 * the tokens. The IConverterDelegate gets progress once per line read, and for each bad line it
 * decides whether to skip it or abort with ConvertException.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace DXFConverter
{
    class Converter
    {
        /// <summary>
        /// Label text heights per unit of drawing scale for the point number, the height and the
        /// code. ConvertToDXF multiplies them by mjerilo, so at 1:500 (mjerilo 0.5) the number text
        /// is 0.75 high. The values match the 1.5, 1.4 and 1.2 heights of the attribute definitions
        /// and styles in Header.
        /// </summary>
        private static double MTB = 1.5; // Marker tocke broj
        private static double MTV = 1.4; // Marker tocke visina
        private static double MTK = 1.2; // Marker tocke kod
        private int numberOfLinesWithError = 0;
        /// <summary>
        /// This is a 1-based count of every line read, blank ones included, and it feeds both
        /// progress reports and error messages. Like separator, ConvertToDXF never resets it, so a
        /// second call on the same instance continues the count.
        /// </summary>
        private int currentLineNumber = 0;

        /// <summary>
        /// Char.MinValue means no separator has been detected yet. Once FindSeparator returns
        /// anything else, the value stays fixed for the rest of this instance's lifetime.
        /// </summary>
        private char separator = Char.MinValue;

        // Pomalo hardcoded lol :D
        private static string Header =
        "0" + Environment.NewLine +
        "SECTION" + Environment.NewLine +
        "2" + Environment.NewLine +
        "HEADER" + Environment.NewLine +
        "9" + Environment.NewLine +
        "$ACADVER" + Environment.NewLine +
        "1" + Environment.NewLine +
        "AC1009" + Environment.NewLine +
        "9" + Environment.NewLine +
        "$CLAYER" + Environment.NewLine +
        "8" + Environment.NewLine +
        "0" + Environment.NewLine +
        "0" + Environment.NewLine +
        "ENDSEC" + Environment.NewLine +
        "0" + Environment.NewLine +
        "SECTION" + Environment.NewLine +
        "2" + Environment.NewLine +
        "TABLES" + Environment.NewLine +
        "0" + Environment.NewLine +
        "TABLE" + Environment.NewLine +
        "2" + Environment.NewLine +
        "LAYER" + Environment.NewLine +
        "70" + Environment.NewLine +
        "9" + Environment.NewLine +
            // postavljamo layere
        "0" + Environment.NewLine +
        "LAYER" + Environment.NewLine +
        "2" + Environment.NewLine +
        "VISINE" + Environment.NewLine +
        "70" + Environment.NewLine +
        "0" + Environment.NewLine +
        "62" + Environment.NewLine +
        "34" + Environment.NewLine +
        "6" + Environment.NewLine +
        "CONTINUOUS" + Environment.NewLine +
        "0" + Environment.NewLine +
        "LAYER" + Environment.NewLine +
        "2" + Environment.NewLine +
        "BROJEVI" + Environment.NewLine +
        "70" + Environment.NewLine +
        "0" + Environment.NewLine +
        "62" + Environment.NewLine +
        "7" + Environment.NewLine +
        "6" + Environment.NewLine +
        "CONTINUOUS" + Environment.NewLine +
        "0" + Environment.NewLine +
        "LAYER" + Environment.NewLine +
        "2" + Environment.NewLine +
        "TOCKE" + Environment.NewLine +
        "70" + Environment.NewLine +
        "0" + Environment.NewLine +
        "62" + Environment.NewLine +
        "1" + Environment.NewLine +
        "6" + Environment.NewLine +
        "CONTINUOUS" + Environment.NewLine +
        "0" + Environment.NewLine +
        "LAYER" + Environment.NewLine +
        "2" + Environment.NewLine +
        "KODOVI" + Environment.NewLine +
        "70" + Environment.NewLine +
        "0" + Environment.NewLine +
        "62" + Environment.NewLine +
        "3" + Environment.NewLine +
        "6" + Environment.NewLine +
        "CONTINUOUS" + Environment.NewLine +
        "0" + Environment.NewLine +
        "LAYER" + Environment.NewLine +
        "2" + Environment.NewLine +
        "0" + Environment.NewLine +
        "70" + Environment.NewLine +
        "0" + Environment.NewLine +
        "62" + Environment.NewLine +
        "7" + Environment.NewLine +
        "6" + Environment.NewLine +
        "CONTINUOUS" + Environment.NewLine +
            // Zavrsavamo tabelu nakon unosa layera
        "0" + Environment.NewLine +
        "ENDTAB" + Environment.NewLine +
        "0" + Environment.NewLine +
        "TABLE" + Environment.NewLine +
        "2" + Environment.NewLine +
        "STYLE" + Environment.NewLine +
        "70" + Environment.NewLine +
        "4" + Environment.NewLine +
        "0" + Environment.NewLine +
        "STYLE" + Environment.NewLine +
        "2" + Environment.NewLine +
        "STANDARD" + Environment.NewLine +
        "70" + Environment.NewLine +
        "0" + Environment.NewLine +
        "40" + Environment.NewLine +
        "0.0" + Environment.NewLine +
        "41" + Environment.NewLine +
        "1.0" + Environment.NewLine +
        "50" + Environment.NewLine +
        "0.0" + Environment.NewLine +
        "71" + Environment.NewLine +
        "0" + Environment.NewLine +
        "42" + Environment.NewLine +
        "2.5" + Environment.NewLine +
        "3" + Environment.NewLine +
        "txt" + Environment.NewLine +
        "4" + Environment.NewLine +
        "" + Environment.NewLine +

        "0" + Environment.NewLine +
        "STYLE" + Environment.NewLine +
        "2" + Environment.NewLine +
        "BROJEVI_TOCAKA" + Environment.NewLine +
        "70" + Environment.NewLine +
        "0" + Environment.NewLine +
        "40" + Environment.NewLine +
        "1.5" + Environment.NewLine +
        "41" + Environment.NewLine +
        "1.0" + Environment.NewLine +
        "50" + Environment.NewLine +
        "0.0" + Environment.NewLine +
        "71" + Environment.NewLine +
        "0" + Environment.NewLine +
        "42" + Environment.NewLine +
        "1.5" + Environment.NewLine +
        "3" + Environment.NewLine +
        "ARIALN.TTF" + Environment.NewLine +
        "4" + Environment.NewLine +
        "" + Environment.NewLine +

        "0" + Environment.NewLine +
        "STYLE" + Environment.NewLine +
        "2" + Environment.NewLine +
        "VISINE" + Environment.NewLine +
        "70" + Environment.NewLine +
        "0" + Environment.NewLine +
        "40" + Environment.NewLine +
        "1.399999999999999" + Environment.NewLine +
        "41" + Environment.NewLine +
        "1.0" + Environment.NewLine +
        "50" + Environment.NewLine +
        "0.0" + Environment.NewLine +
        "71" + Environment.NewLine +
        "0" + Environment.NewLine +
        "42" + Environment.NewLine +
        "1.399999999999999" + Environment.NewLine +
        "3" + Environment.NewLine +
        "ARIAL" + Environment.NewLine +
        "4" + Environment.NewLine +
        "" + Environment.NewLine +

        "0" + Environment.NewLine +
        "STYLE" + Environment.NewLine +
        "2" + Environment.NewLine +
        "KODOVI" + Environment.NewLine +
        "70" + Environment.NewLine +
        "0" + Environment.NewLine +
        "40" + Environment.NewLine +
        "1.1999999999999991" + Environment.NewLine +
        "41" + Environment.NewLine +
        "0.9" + Environment.NewLine +
        "50" + Environment.NewLine +
        "0.0" + Environment.NewLine +
        "71" + Environment.NewLine +
        "0" + Environment.NewLine +
        "42" + Environment.NewLine +
        "1.1999999999999991" + Environment.NewLine +
        "3" + Environment.NewLine +
        "ARIALN.TTF" + Environment.NewLine +
        "4" + Environment.NewLine +
        "" + Environment.NewLine +

        // Zavrseno unosenje!
        "0" + Environment.NewLine +
        "ENDTAB" + Environment.NewLine +
        "0" + Environment.NewLine +
        "ENDSEC" + Environment.NewLine +
        "0" + Environment.NewLine +
        "SECTION" + Environment.NewLine +
        "2" + Environment.NewLine +
        "BLOCKS" + Environment.NewLine +
        "0" + Environment.NewLine +
        "BLOCK" + Environment.NewLine +
        "8" + Environment.NewLine +
        "0" + Environment.NewLine +
        "2" + Environment.NewLine +
        "$MODEL_SPACE" + Environment.NewLine +
        "70" + Environment.NewLine +
        "0" + Environment.NewLine +
        "10" + Environment.NewLine +
        "0" + Environment.NewLine +
        "20" + Environment.NewLine +
        "0" + Environment.NewLine +
        "30" + Environment.NewLine +
        "0" + Environment.NewLine +
        "3" + Environment.NewLine +
        "$MODEL_SPACE" + Environment.NewLine +
        "1" + Environment.NewLine +
        "" + Environment.NewLine +
        "0" + Environment.NewLine +
        "ENDBLK" + Environment.NewLine +
        "8" + Environment.NewLine +
        "0" + Environment.NewLine +
        "0" + Environment.NewLine +
        "BLOCK" + Environment.NewLine +
        "67" + Environment.NewLine +
        "1" + Environment.NewLine +
        "8" + Environment.NewLine +
        "0" + Environment.NewLine +
        "2" + Environment.NewLine +
        "$PAPER_SPACE" + Environment.NewLine +
        "70" + Environment.NewLine +
        "0" + Environment.NewLine +
        "10" + Environment.NewLine +
        "0" + Environment.NewLine +
        "20" + Environment.NewLine +
        "0" + Environment.NewLine +
        "30" + Environment.NewLine +
        "0" + Environment.NewLine +
        "3" + Environment.NewLine +
        "$PAPER_SPACE" + Environment.NewLine +
        "1" + Environment.NewLine +
        "" + Environment.NewLine +
        "0" + Environment.NewLine +
        "ENDBLK" + Environment.NewLine +
        "67" + Environment.NewLine +
        "1" + Environment.NewLine +
        "8" + Environment.NewLine +
        "0" + Environment.NewLine +
        "0" + Environment.NewLine +


            // Sada unosimo prvi blok elementi, specificno informacioni
        "BLOCK" + Environment.NewLine +
        "8" + Environment.NewLine +
        "0" + Environment.NewLine +
        "2" + Environment.NewLine +
        "DT" + Environment.NewLine +
        "70" + Environment.NewLine +
        "2" + Environment.NewLine +

        "10" + Environment.NewLine +
        "0.0" + Environment.NewLine +
        "20" + Environment.NewLine +
        "0.0" + Environment.NewLine +
        "30" + Environment.NewLine +
        "0.0" + Environment.NewLine +

        "3" + Environment.NewLine +
        "DT" + Environment.NewLine +
        "1" + Environment.NewLine +
        "" + Environment.NewLine +
            // Ovde pocinju podatci o mjerenju
        "0" + Environment.NewLine +
        "ATTDEF" + Environment.NewLine +
        "5" + Environment.NewLine +
        "C6" + Environment.NewLine +
        "8" + Environment.NewLine +
        "BROJEVI" + Environment.NewLine +
        "10" + Environment.NewLine +
        "0.7397769807294026" + Environment.NewLine +
        "20" + Environment.NewLine +
        "0.9999999999999431" + Environment.NewLine +
        "30" + Environment.NewLine +
        "0.0" + Environment.NewLine +
        "40" + Environment.NewLine +
        "1.5" + Environment.NewLine +
        "1" + Environment.NewLine +
        "" + Environment.NewLine +
        "7" + Environment.NewLine +
        "BROJEVI_TOCAKA" + Environment.NewLine +
        "3" + Environment.NewLine +
        "BROJ:" + Environment.NewLine + // broj vrijednost
        "2" + Environment.NewLine +
        "BROJ" + Environment.NewLine + // broj
        "70" + Environment.NewLine +
        "0" + Environment.NewLine +

            // Pocinju podaci o visini
        "0" + Environment.NewLine +
        "ATTDEF" + Environment.NewLine +
        "5" + Environment.NewLine +
        "C7" + Environment.NewLine +
        "8" + Environment.NewLine +
        "VISINE" + Environment.NewLine +
        "10" + Environment.NewLine +
        "0.7397769807294026" + Environment.NewLine +
        "20" + Environment.NewLine +
        "-1.0" + Environment.NewLine +
        "30" + Environment.NewLine +
        "0.0" + Environment.NewLine +
        "40" + Environment.NewLine +
        "1.399999999999999" + Environment.NewLine +
        "1" + Environment.NewLine +
        "" + Environment.NewLine +
        "7" + Environment.NewLine +
        "VISINE" + Environment.NewLine +
        "3" + Environment.NewLine +
        "VISINA:" + Environment.NewLine + // naziv reda
        "2" + Environment.NewLine +
        "VISINA" + Environment.NewLine + // vrijednost u DOUBLE
        "70" + Environment.NewLine +
        "0" + Environment.NewLine +

            // Pocinju podaci o kodovima
        "0" + Environment.NewLine +
        "ATTDEF" + Environment.NewLine +
        "5" + Environment.NewLine +
        "C8" + Environment.NewLine +
        "8" + Environment.NewLine +
        "KODOVI" + Environment.NewLine +
        "10" + Environment.NewLine +
        "0.7397769807294026" + Environment.NewLine +
        "20" + Environment.NewLine +
        "-2.500000000000056" + Environment.NewLine +
        "30" + Environment.NewLine +
        "0.0" + Environment.NewLine +
        "40" + Environment.NewLine +
        "1.1999999999999991" + Environment.NewLine +
        "1" + Environment.NewLine +
        "" + Environment.NewLine +
        "41" + Environment.NewLine +
        "0.9" + Environment.NewLine +
        "7" + Environment.NewLine +
        "KODOVI" + Environment.NewLine +
        "3" + Environment.NewLine +
        "KOD:" + Environment.NewLine +
        "2" + Environment.NewLine +
        "KOD" + Environment.NewLine + // kod
        "70" + Environment.NewLine +
        "0" + Environment.NewLine +

        "0" + Environment.NewLine +
        "POINT" + Environment.NewLine +
        "5" + Environment.NewLine +
        "C9" + Environment.NewLine +
        "8" + Environment.NewLine +
        "TOCKE" + Environment.NewLine +
        "10" + Environment.NewLine +
        "0.0" + Environment.NewLine +
        "20" + Environment.NewLine +
        "0.0" + Environment.NewLine +
        "30" + Environment.NewLine +
        "0.0" + Environment.NewLine +
        "0" + Environment.NewLine +
        "ENDBLK" + Environment.NewLine +
        "5" + Environment.NewLine +
        "C5" + Environment.NewLine +
        "8" + Environment.NewLine +
        "0" + Environment.NewLine +
        "0" + Environment.NewLine +
        "ENDSEC" + Environment.NewLine +
        "0" + Environment.NewLine +
        "SECTION" + Environment.NewLine +
        "2" + Environment.NewLine +
        "ENTITIES" + Environment.NewLine;

        /// <summary>
        /// Closes the ENTITIES section that Header opened and ends the file. It uses literal \r\n
        /// instead of Environment.NewLine and has no line break after EOF.
        /// </summary>
        private static string Footer =
        "0\r\n" +
        "ENDSEC\r\n" +
        "0\r\n"+
        "EOF";

        /// <summary>
        /// One point as an INSERT of block DT on layer TOCKE. Group 66 = 1 announces that
        /// attributes follow, and the scale {3} is applied to X, Y and Z through groups 41-43.
        /// Three ATTRIB entities follow, on layers BROJEVI, VISINE and KODOVI, each with style
        /// BROJEVI_TOCAKA and with the tag BROJ, VISINA or KOD that matches the ATTDEF tags in
        /// Header. SEQEND closes the attribute sequence. Placeholder {2} is repeated as the Z of
        /// every label, and {15} holds the formatted height text.
        /// </summary>
        private static string PointTemplate =
        "0" + Environment.NewLine +
        "INSERT" + Environment.NewLine +
        "8" + Environment.NewLine +
        "TOCKE" + Environment.NewLine +
        "66" + Environment.NewLine +
        "1" + Environment.NewLine +
        "2" + Environment.NewLine +
        "DT" + Environment.NewLine +
        "10" + Environment.NewLine+
        "{0}" + Environment.NewLine+ //x - double
        "20" + Environment.NewLine + 
        "{1}" + Environment.NewLine+ // y - double
        "30" + Environment.NewLine + 
        "{2}" + Environment.NewLine+ // z - double
        "41" + Environment.NewLine +
        "{3}" + Environment.NewLine+ // mjerilo tocaka - double
        "42" + Environment.NewLine +
        "{3}" + Environment.NewLine+
        "43" + Environment.NewLine +
        "{3}" + Environment.NewLine+
        "0" + Environment.NewLine +

        "ATTRIB" + Environment.NewLine +
        "8" + Environment.NewLine +
        "BROJEVI" + Environment.NewLine +
        "10" + Environment.NewLine +
        "{4}" + Environment.NewLine + // rightTextX
        "20" + Environment.NewLine + 
        "{5}" + Environment.NewLine + // rightTextY
        "30" + Environment.NewLine + 
        "{2}" + Environment.NewLine + // z - double
        "40" + Environment.NewLine +
        "{6}" + Environment.NewLine + // mjerilo broj - double
        "1" + Environment.NewLine +
        "{7}"+Environment.NewLine+ // brojTacke string
        "41" + Environment.NewLine +
        "1" + Environment.NewLine +
        "7" + Environment.NewLine +
        "BROJEVI_TOCAKA" + Environment.NewLine +
        "2" + Environment.NewLine +
        "BROJ" + Environment.NewLine +
        "70" + Environment.NewLine +
        "0" + Environment.NewLine +
        "0" + Environment.NewLine +

        "ATTRIB" + Environment.NewLine +
        "8" + Environment.NewLine +
        "VISINE" + Environment.NewLine +
        "10" + Environment.NewLine +
        "{8}" + Environment.NewLine + // rightTextX
        "20" + Environment.NewLine + 
        "{9}" + Environment.NewLine + // rightTextY
        "30" + Environment.NewLine + 
        "{2}" + Environment.NewLine + // z - double
        "40" + Environment.NewLine +
        "{10}" + Environment.NewLine + // mjerilo visina - double
        "1" + Environment.NewLine +
        "{15}" + Environment.NewLine + // visinaFixed - double
        "41" + Environment.NewLine +
        "1" + Environment.NewLine +
        "7" + Environment.NewLine +
        "BROJEVI_TOCAKA" + Environment.NewLine +
        "2" + Environment.NewLine +
        "VISINA" + Environment.NewLine +
        "70" + Environment.NewLine +
        "0" + Environment.NewLine +
        "0" + Environment.NewLine +

        "ATTRIB" + Environment.NewLine +
        "8" + Environment.NewLine +
        "KODOVI" + Environment.NewLine +
        "10" + Environment.NewLine +
        "{11}" + Environment.NewLine + // rightTextX - koordinata
        "20" + Environment.NewLine + 
        "{12}" + Environment.NewLine + // rightTextY
        "30" + Environment.NewLine + 
        "{2}" + Environment.NewLine + // z - double
        "40" + Environment.NewLine +
        "{13}" + Environment.NewLine + // velicina kodova - double
        "1" + Environment.NewLine +
        "{14}" + Environment.NewLine + // kod - string
        "41" + Environment.NewLine +
        "1" + Environment.NewLine +
        "7" + Environment.NewLine +
        "BROJEVI_TOCAKA" + Environment.NewLine +
        "2" + Environment.NewLine +
        "KOD" + Environment.NewLine +
        "70" + Environment.NewLine +
        "0" + Environment.NewLine +
        "0" + Environment.NewLine +

        "SEQEND" + Environment.NewLine;

        // Provjera da li je vec iden separator
        private bool IsSeparatorFound()
        {
            // This stays false while FindSeparator keeps returning Char.MinValue, so detection is
            // retried on each new line until one succeeds.
            return separator != Char.MinValue;
        }

        // Funkcija koja trazi i vraca oznaku za separaciju
        private char FindSeparator(string line)
        {
            // Collects the prefix of the line up to the first token that starts with a digit. The
            // rest of the method then takes the separator from the characters just before that
            // token.
            char output = Char.MinValue;

            StringBuilder sb = new StringBuilder();
            int i = 0;
            // Punimo separator do broja
            for (; i < line.Length; ++i)
            {
                // A digit stops the scan only at the start of the line or right after a space or
                // comma. Digits inside a token such as "P12" do not stop it. For "P12 100 200" the
                // '1' and '2' follow 'P' and '1', so the scan stops at the '1' of "100".
                if(line[i] >= '0' && line[i] <= '9' && (i == 0 || (line[i-1] == ' ' || line[i-1] == ',')))
                    break;
                sb.Append(line[i]);
            }
            // Scans the prefix backwards and stops at the first character that is not a space or
            // tab: a comma gives ',', anything else gives ' '. For "P1 100 200" the prefix is "P1 "
            // and the result is ' '; for "P1,100,200" it is ','.
            i = sb.Length - 1;
            // Provjeravamo poteencijalni separator sa konca separator kako bi provjerili koji od njih je prijasnji od broja
            for (; i >= 0 && output == Char.MinValue; --i)
            {
                // Provjeravamo da li je separator ',' prvi od broja
                if(sb[i] == ',')
                {
                    // A comma wins even when blanks stand between it and the number. "P1, 100"
                    // (prefix "P1, ") skips the space and returns ','.
                    output = ',';
                }
                else
                {
                    // Any other character, such as the '1' of "P1", ends the scan with a space
                    // separator.
                    if (sb[i] != ' ' && sb[i] != ',' && sb[i] != '\t')
                        output = ' ';
                }
            }

            // Char.MinValue comes back when the prefix is empty or holds only blanks. An example
            // is a line that starts with a digit, such as "100 200 300". ConvertToDXF then hands
            // that line to Line with Char.MinValue and tries detection again on the next line. A
            // line with no digit-led token at all, such as "abc", yields ' '.
            return output;
        }

        // Konvertovanja u .dxf format
        public void ConvertToDXF(StreamReader inputFile, StreamWriter outputFile, bool use2D, double mjeriloCrteza, int numberOfDecimals, IConverterDelegate converterDelegate)
        {

            // A fixed-point format string such as "F3", which turns 12.3456 into "12.346". It is
            // applied only to the height label text {15}; coordinates and sizes print at full
            // precision.
            string decimalstrformat = string.Format("F{0}", numberOfDecimals);
            // Turns the drawing scale into a block scale factor, for example 500 into 0.5. This
            // factor sizes the block, the label heights and the label offsets.
            double mjerilo = mjeriloCrteza / 1000.0;

            // The header is written before any input is read, so an empty input still gives a
            // header followed by the footer. It sets $ACADVER to AC1009 and defines layers VISINE,
            // BROJEVI, TOCKE, KODOVI and 0. It also defines the text styles and block DT, whose
            // ATTDEFs BROJ, VISINA and KOD sit at Y offsets 1, -1 and -2.5 from the block origin.
            // Finally it opens the ENTITIES section that every point is written into.
            outputFile.Write(Header);
            string line;
            // ReadLine returns null only at the end of the stream. A ConvertException thrown
            // inside the loop leaves the method before the footer is written.
            while ((line = inputFile.ReadLine()) != null)
            {
                // Proslijedjuje liniju i broj 
                currentLineNumber++;
                // Progress is reported before any check, so blank and rejected lines are counted
                // too.
                converterDelegate.ReportProgress(currentLineNumber);

                // Blank lines are skipped after the progress report, so they produce no entity and
                // no error.
                line = line.Trim();

                if (String.IsNullOrEmpty(line))
                    continue;

                // Collapses every run of whitespace, tabs included, into a single space.
                // "P1\t\t100" becomes "P1 100", so FindSeparator and Line see only single spaces.
                // Error messages also show this normalised text.
                line = Regex.Replace(line, @"\s+", " ");

                // The separator found on the first successful line is used for all following
                // lines, even if later lines use a different delimiter.
                if (IsSeparatorFound() == false)
                    separator = FindSeparator(line);

              


                // Tokens are taken in a fixed order: point number, X, Y, Z, and then the remaining
                // text as the code. Each Get call continues from where the previous one stopped,
                // so this order must be kept.
                Line newLine = new Line(line,separator);

                string brojTacke = newLine.GetToken();
                // When GetToken yields nothing, the point number is read as a numeric token
                // instead.
                if (String.IsNullOrEmpty(brojTacke))
                    brojTacke = newLine.GetNumberToken();

                string x = newLine.GetNumberToken();
                string y = newLine.GetNumberToken();
                // Z is optional. An empty result is later treated as height 0.
                string z = newLine.GetNumberToken();
                // Whatever follows Z, possibly empty, becomes the code label {14} unchanged.
                string kod = newLine.GetStringFromCurrentIndexToEnd();

                // Provjera da li su dobre sve vrijednosti
                if(String.IsNullOrEmpty(brojTacke) || String.IsNullOrEmpty(x) || String.IsNullOrEmpty(y))
                {
                    // A line with no point number, X or Y produces no entity. If the delegate
                    // answers true, the conversion aborts with ConvertException. Otherwise the
                    // line is skipped and conversion goes on.
                    if (converterDelegate.ShouldStopForError(String.Format("Greška u liniji {0}: \"{1}\"\nŽelite li nastaviti sa konverzijom?", currentLineNumber, line)))
                        throw new ConvertException("Greška", null);
                    
                    continue;
                }

                 double dx,dy,dz;

                // Parsing uses invariant culture, so '.' is the decimal mark whatever the system
                // locale is.
                try
                {
                    dx = Double.Parse(x, System.Globalization.CultureInfo.InvariantCulture);
                    dy = Double.Parse(y, System.Globalization.CultureInfo.InvariantCulture);
                    // Without a Z token the point is placed at height 0. With "F3" its height
                    // label reads "0.000".
                    if (String.IsNullOrEmpty(z) == false)
                        dz = Double.Parse(z, System.Globalization.CultureInfo.InvariantCulture);
                    else
                        dz = 0;

                }
                catch(Exception)
                {
                    // Parse failures get the same stop-or-skip choice, but the message does not
                    // ask whether to continue.
                    if (converterDelegate.ShouldStopForError(String.Format("Greška u liniji {0}: \"{1}\"", currentLineNumber, line)))
                        throw new ConvertException("Greška", null);
                    continue;
                }

                // {0}-{2} give the insert point and {3} the uniform block scale, at full precision
                // like the label positions and heights, so 1:333 prints as "0.333". The
                // format itself uses invariant culture so that the unconverted doubles ({4}-{6},
                // {8}-{13}) also print with '.'. The label Y offsets +1, -1 and -2.5 follow the
                // ATTDEF positions in block DT, scaled by mjerilo: at 1:500 a point at (100, 200)
                // gets its number at (100.375, 200.5). In 2D mode only the Z coordinates become
                // 0.0; the height text {15} still shows dz.
                string outline =
                    string.Format(
                        System.Globalization.CultureInfo.InvariantCulture,
                        PointTemplate,
                        dx.ToString(System.Globalization.CultureInfo.InvariantCulture),
                        dy.ToString(System.Globalization.CultureInfo.InvariantCulture),
                        use2D ? "0.0" : dz.ToString(System.Globalization.CultureInfo.InvariantCulture),
                        mjerilo.ToString(System.Globalization.CultureInfo.InvariantCulture),
                        dx + mjerilo * 0.75,
                        dy + mjerilo,
                        mjerilo * MTB,
                        brojTacke,
                        dx + mjerilo * 0.75,
                        dy - mjerilo,
                        MTV * mjerilo,
                        dx + mjerilo * 0.75,
                        dy - mjerilo * 2.5,
                        MTK * mjerilo,
                        kod,
                        dz.ToString(decimalstrformat, System.Globalization.CultureInfo.InvariantCulture)
                        );

                // Each point is written as soon as it is parsed; nothing is buffered across lines.
                outputFile.Write(outline);
            }
            // The footer is reached only when the whole input has been read without an abort.
            outputFile.Write(Footer);
        }
    }
}
