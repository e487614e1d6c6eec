using System;

namespace DXFConverter
{
    // Cita tokene jedne linije (vec ocisceno, samo jednostruki razmaci) redom od trenutnog indeksa
    class Line
    {
        private string line;
        private char separator;
        private int currentIndex = 0;

        public Line(string line, char separator)
        {
            this.line = line;
            this.separator = separator;
        }

        // Dok separator nije pronadjen, token zavrsava razmakom ili zarezom
        private bool IsEndOfToken(char c)
        {
            if (separator == Char.MinValue)
                return c == ' ' || c == ',';
            return c == separator;
        }

        private void SkipSpaces()
        {
            while (currentIndex < line.Length && line[currentIndex] == ' ')
                currentIndex++;
        }

        // Cita do separatora i preskace ga
        private string ReadToken()
        {
            int start = currentIndex;
            while (currentIndex < line.Length && !IsEndOfToken(line[currentIndex]))
                currentIndex++;
            string token = line.Substring(start, currentIndex - start).TrimEnd();
            if (currentIndex < line.Length)
                currentIndex++;
            return token;
        }

        // Naziv tacke; bez separatora linija pocinje brojem, pa vraca "" i ne pomjera indeks
        public string GetToken()
        {
            if (separator == Char.MinValue)
                return "";
            SkipSpaces();
            return ReadToken();
        }

        // Sljedeci token ako pocinje cifrom, predznakom ili tackom, inace "" i indeks ostaje
        public string GetNumberToken()
        {
            int start = currentIndex;
            SkipSpaces();
            if (currentIndex >= line.Length || !(Char.IsDigit(line[currentIndex]) || line[currentIndex] == '-' || line[currentIndex] == '+' || line[currentIndex] == '.'))
            {
                currentIndex = start;
                return "";
            }
            return ReadToken();
        }

        // Ostatak linije (kod tacke), "" na kraju
        public string GetStringFromCurrentIndexToEnd()
        {
            SkipSpaces();
            return line.Substring(currentIndex);
        }
    }
}
