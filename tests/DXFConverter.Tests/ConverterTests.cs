/*
 * Drives Converter.ConvertToDXF entirely in memory and checks the DXF text it writes. Convert
 * feeds a string in and returns the output as UTF-8 text. Inserts cuts that text into group
 * code/value pairs, one list per INSERT, and Values pulls one code's values in order.
 * RecordingDelegate logs progress and errors and answers each error with its Stop field, covering
 * both the skip and abort paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace DXFConverter.Tests
{
    public class ConverterTests
    {
        // Biljezi napredak i greske; Stop odredjuje odgovor na gresku
        private class RecordingDelegate : IConverterDelegate
        {
            /// <summary>
            /// Same answer for every error: false skips the bad line, true aborts with
            /// ConvertException.
            /// </summary>
            public bool Stop;
            public List<int> Progress = new List<int>();
            public List<string> Errors = new List<string>();

            public void ReportProgress(int lineNumber) { Progress.Add(lineNumber); }

            public bool ShouldStopForError(string errorMessage)
            {
                Errors.Add(errorMessage);
                return Stop;
            }
        }

        private static string Convert(string input, bool use2D, double mjerilo, int decimals, RecordingDelegate converterDelegate)
        {
            var output = new MemoryStream();
            using (var reader = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(input))))
            using (var writer = new StreamWriter(output))
            {
                new Converter().ConvertToDXF(reader, writer, use2D, mjerilo, decimals, converterDelegate);
            }
            // Read after the using block: disposing the writer flushes it, and
            // MemoryStream.ToArray still works on the closed stream.
            return Encoding.UTF8.GetString(output.ToArray());
        }

        // Parovi (kod grupe, vrijednost) svakog INSERT-a do SEQEND
        private static List<List<KeyValuePair<string, string>>> Inserts(string dxf)
        {
            // Trimming '\r' after splitting on '\n' accepts both line-ending styles; pairing by
            // index assumes each pair's group code sits at an even line.
            string[] lines = dxf.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
            var inserts = new List<List<KeyValuePair<string, string>>>();
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                // A new group opens at each INSERT; the SEQEND pair is dropped, pairs before the
                // first INSERT are ignored, and later pairs, including those after a SEQEND, join
                // the newest group.
                if (lines[i] == "0" && lines[i + 1] == "INSERT")
                    inserts.Add(new List<KeyValuePair<string, string>>());
                else if (lines[i] == "0" && lines[i + 1] == "SEQEND")
                    continue;
                if (inserts.Count > 0)
                    inserts.Last().Add(new KeyValuePair<string, string>(lines[i], lines[i + 1]));
            }
            return inserts;
        }

        private static string[] Values(List<KeyValuePair<string, string>> insert, string code)
        {
            return insert.Where(p => p.Key == code).Select(p => p.Value).ToArray();
        }

        [Fact]
        public void ConvertToDXF_WritesOneScaledBlockPerPoint()
        {
            var converterDelegate = new RecordingDelegate();
            // Three input lines, one of them empty: progress still counts 1 to 3, yet the empty
            // line adds no INSERT and no error.
            string dxf = Convert("P1 100 200 50.5 KOD1\n\n2 300 400\n", false, 500, 3, converterDelegate);

            Assert.StartsWith("0" + Environment.NewLine + "SECTION" + Environment.NewLine + "2" + Environment.NewLine + "HEADER", dxf);
            Assert.EndsWith("ENDSEC\r\n0\r\nEOF", dxf);
            Assert.Contains(string.Join(Environment.NewLine, "0", "TABLE", "2", "LAYER"), dxf);
            Assert.Equal(new[] { 1, 2, 3 }, converterDelegate.Progress);
            Assert.Empty(converterDelegate.Errors);

            var inserts = Inserts(dxf);
            Assert.Equal(2, inserts.Count);
            var p1 = inserts[0];
            // INSERT, pa BROJ, VISINA i KOD
            Assert.Equal(new[] { "100", "100.375", "100.375", "100.375" }, Values(p1, "10"));
            Assert.Equal(new[] { "200", "200.5", "199.5", "198.75" }, Values(p1, "20"));
            Assert.Equal(new[] { "50.5", "50.5", "50.5", "50.5" }, Values(p1, "30"));
            // At scale 500 the INSERT's code 41 is 0.5 while each attribute keeps 1; the INSERT
            // has no code 40, so only three heights appear.
            Assert.Equal(new[] { "0.5", "1", "1", "1" }, Values(p1, "41"));
            Assert.Equal(new[] { "0.75", "0.7", "0.6" }, Values(p1, "40"));
            // The height text uses the 3 requested decimals, and a line without height or code
            // yields "0.000" and an empty code.
            Assert.Equal(new[] { "P1", "50.500", "KOD1" }, Values(p1, "1"));
            Assert.Equal(new[] { "2", "0.000", "" }, Values(inserts[1], "1"));

            // With use2D every code 30 becomes "0.0", but the height attribute text still shows
            // 50.500.
            var p1In2D = Inserts(Convert("P1 100 200 50.5 KOD1", true, 500, 3, new RecordingDelegate()))[0];
            Assert.Equal(new[] { "0.0", "0.0", "0.0", "0.0" }, Values(p1In2D, "30"));
            Assert.Equal("50.500", Values(p1In2D, "1")[1]);
        }

        [Fact]
        public void ConvertToDXF_SkipsBadLinesWhenToldToContinue()
        {
            var converterDelegate = new RecordingDelegate();
            string dxf = Convert("1 100 200\n7 abc 4900060 100\n8 1 2 1.2.3\n9 300 400", false, 1000, 2, converterDelegate);

            Assert.Equal(new[] { "1", "9" }, Inserts(dxf).Select(p => Values(p, "1")[0]));
            Assert.Equal(2, converterDelegate.Errors.Count);
            Assert.StartsWith("Greška u liniji 2: \"7 abc 4900060 100\"", converterDelegate.Errors[0]);
            Assert.Equal("Greška u liniji 3: \"8 1 2 1.2.3\"", converterDelegate.Errors[1]);
            Assert.EndsWith("EOF", dxf);
        }

        [Theory]
        [InlineData("7 abc 4900060 100")]
        [InlineData("8 1 2 1.2.3")]
        public void ConvertToDXF_ThrowsWhenToldToStop(string badLine)
        {
            var converterDelegate = new RecordingDelegate { Stop = true };

            Assert.Throws<ConvertException>(() => Convert("1 100 200\n" + badLine + "\n9 300 400", false, 1000, 2, converterDelegate));
            Assert.Single(converterDelegate.Errors);
            Assert.Equal(new[] { 1, 2 }, converterDelegate.Progress);
        }

        /// <summary>
        /// Covers space and comma separators, lettered names, a multi-word code kept whole, spaces
        /// after commas, tabs and a missing height; in "6 6500050 4900050 K6" the fourth token
        /// starts with a letter, so it becomes the code and z stays "0".
        /// </summary>
        [Theory]
        [InlineData("1 6500000.12 4900000.34 101.5 KOD1", "1", "6500000.12", "4900000.34", "101.5", "KOD1")]
        [InlineData("1,6500000.12,4900000.34,101.5,KOD1", "1", "6500000.12", "4900000.34", "101.5", "KOD1")]
        [InlineData("P2 6500010 4900010 102.25 RUB CESTE", "P2", "6500010", "4900010", "102.25", "RUB CESTE")]
        [InlineData("P3,6500020,4900020,103,K3", "P3", "6500020", "4900020", "103", "K3")]
        [InlineData("P1, 100, 200", "P1", "100", "200", "0", "")]
        [InlineData("  5\t6500040   4900040 ", "5", "6500040", "4900040", "0", "")]
        [InlineData("6 6500050 4900050 K6", "6", "6500050", "4900050", "0", "K6")]
        public void ConvertToDXF_ReadsEachSeparator(string line, string broj, string x, string y, string z, string kod)
        {
            var converterDelegate = new RecordingDelegate();
            var point = Assert.Single(Inserts(Convert(line, false, 1000, 2, converterDelegate)));

            Assert.Empty(converterDelegate.Errors);
            Assert.Equal(new[] { broj, x, y, z, kod }, new[] { Values(point, "1")[0], Values(point, "10")[0], Values(point, "20")[0], Values(point, "30")[0], Values(point, "1")[2] });
        }
    }
}
