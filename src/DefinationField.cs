namespace 图像快快V
{
    /// <summary>
    /// An interval in math notation, [a,b], (a,b), [a,b) or (a,b], whose ends are formulas. A round
    /// bracket leaves its end out, so that end moves one step inward.
    /// </summary>
    class DefinationField
    {
        public double Start;
        public double End;

        /// <summary>
        /// Reads the interval; returns false when the text is no such interval.
        /// </summary>
        public bool SetNew(string field, double step)
        {
            field = field.Trim();
            if (field.Length < 2 || (field[0] != '[' && field[0] != '(') || (field[field.Length - 1] != ']' && field[field.Length - 1] != ')'))
                return false;
            string inner = field.Substring(1, field.Length - 2);
            // The comma that splits the ends is the one outside any bracket, so an end may be
            // max(a,b).
            int depth = 0, comma = -1;
            for (int i = 0; i < inner.Length; i++)
            {
                if (inner[i] == '(' || inner[i] == '[' || inner[i] == '{')
                    depth++;
                else if (inner[i] == ')' || inner[i] == ']' || inner[i] == '}')
                    depth--;
                else if (inner[i] == ',' && depth == 0)
                {
                    if (comma >= 0)
                        return false;
                    comma = i;
                }
            }
            if (comma < 0 || inner.Substring(0, comma).Trim() == "" || inner.Substring(comma + 1).Trim() == "")
                return false;
            Start = new formula(inner.Substring(0, comma)).calculate();
            End = new formula(inner.Substring(comma + 1)).calculate();
            if (field[0] == '(')
                Start += step;
            if (field[field.Length - 1] == ')')
                End -= step;
            return true;
        }
    }
}
